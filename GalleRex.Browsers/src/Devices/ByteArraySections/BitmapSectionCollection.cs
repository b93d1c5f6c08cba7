using System;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    /// <summary>
    /// Classe che estende <see cref="SectionCollection{T}"/> e rappresenta una collezione di bitmap (<see cref="BitmapSection"/>).
    /// </summary>
    public class BitmapSectionCollection : SectionCollection<BitmapSection>
    {
        /// <summary>
        /// Construttore di BitmapSectionCollection.
        /// </summary>
        /// <param name="array">Contenitore di dati di tipo <c>byte</c>.</param>
        /// <param name="bitmapSize">Dimensione in byte della bitmap.</param>
        /// <param name="count">Numero di bitmap da gestire.</param>
        public BitmapSectionCollection(ISectionContainer array, uint bitmapSize, uint count)
            : base(array, bitmapSize, count)
        {

        }
        /// <summary>
        /// Construttore di BitmapSectionCollection.
        /// </summary>
        /// <param name="array">Contenitore di dati di tipo <c>byte</c>.</param>
        /// <param name="bitmapSize">Dimensione in byte della bitmap.</param>
        /// <param name="count">Numero di bitmap da gestire.</param>
        /// <param name="name">Nome della collezione.</param>
        public BitmapSectionCollection(ISectionContainer array, uint bitmapSize, uint count, String name)
            : base(array, bitmapSize, count,name)
        {

        }
        /// <summary>
        /// Crea un elemento di <c>this</c> secondo la dimensione indicata alla costruzione di
        /// <c>this</c>. 
        /// </summary>
        /// <param name="args">Argomenti, ignorati.</param>
        /// <returns></returns>
        protected override BitmapSection CreateElement(params object[] args)
        {
            // This is called while the base constructor is still running. It relies on ElementSize
            // already being set there. Each bitmap is given this collection as its container and
            // is ElementSize bytes long. The args are ignored.
            return new BitmapSection(this, this.ElementSize);
        }
        /// <summary>
        /// Crea un elemento di <c>this</c> secondo la dimensione indicata alla costruzione di
        /// <c>this</c> e con il nome <paramref name="name"/> specificato.
        /// </summary>
        /// <param name="name">Nome della bitmap.</param>
        /// <param name="args">Argomenti, ignorati.</param>
        /// <returns></returns>
        protected override BitmapSection CreateElement(String name, params object[] args)
        {
            // The name arrives already built by the base constructor as collection name +
            // "_elements" + index. The args are ignored.
            return new BitmapSection(this, this.ElementSize, name);
        }
    }
}
