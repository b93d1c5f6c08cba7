using System;
using System.Text;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    /// <summary>
    /// Questa classe è una collezione di tipo base di sezioni e estende <see cref="IndexedSection"/>.
    /// <para>
    /// Mentre le sezioni semplici ed indicizzate hanno campi difficilmente espandibili e possono esporre le collezioni solo in maniera statica ( cioè
    /// che necessitano un campo di tipo collezione in un punto specifico della memoria), questa classe permette di creare una collezione di sezioni (di tipo <typeparamref name="T"/>)
    /// che possono essere acceduti secondo il principio degli array.
    /// </para>
    /// </summary>
    /// <typeparam name="T">Il tipo base contenuto nella collezione.</typeparam>
    public abstract class SectionCollection<T> : IndexedSection<T> where T : ByteArraySection
    {
        /// <summary>
        /// Array contenente tutti gli elementi gestiti da <c>this</c>.
        /// </summary>
        private T[] _elements = null;
        /// <summary>
        /// Crea un elemento di <c>this</c> secondo gli argomenti <paramref name="args"/> forniti. 
        /// </summary>
        /// <param name="args">Argomenti personalizzati per ogni implementazione della classe base.</param>
        /// <returns></returns>
        protected abstract T CreateElement(params Object[] args);
        /// <summary>
        /// Costruttore di SectionCollection.
        /// </summary>
        /// <param name="array">Contenitore padre della collezione sul quale operare.</param>
        /// <param name="elementSize">Dimensione singola degli elementi contenuti.</param>
        /// <param name="count">Numero di elementi nella collezione.</param>
        /// <param name="args">Argomenti da utilizzare nella creazione degli elementi della collezione.</param>
        public SectionCollection(ISectionContainer array, uint elementSize, uint count, params Object[] args)
            : base(array, elementSize, count)
        {
            // Elements are built from the base constructor, so CreateElement overrides run before
            // any derived constructor body and may use only state set by the base. A count of 0
            // gives an empty array, and no element is created.
            _elements = new T[count];
            for (int i = 0; i < count; i++)
            {
                // Every element receives the same args array.
                _elements[i] = this.CreateElement(args);
            }
        }
        /// <summary>
        /// Costruttore di SectionCollection.
        /// </summary>
        /// <param name="array">Contenitore padre della collezione sul quale operare.</param>
        /// <param name="elementSize">Dimensione singola degli elementi contenuti.</param>
        /// <param name="count">Numero di elementi nella collezione.</param>
        /// <param name="name">Nome della collezione.</param>
        /// <param name="args">Argomenti da utilizzare nella creazione degli elementi della collezione.</param>
        public SectionCollection(ISectionContainer array, uint elementSize, uint count, String name, params Object[] args)
            : base(array, elementSize, count, name)
        {
            _elements = new T[count];
            for (int i = 0; i < count; i++)
            {
                // Names follow the pattern name + "_elements" + index. For example, a collection
                // named "Bmp" yields "Bmp_elements0", "Bmp_elements1" and so on. Name is read
                // here, after the base constructor has run.
                _elements[i] = this.CreateElement(Name + "_elements" + i, args);
            }
        }
        /// <summary>
        /// Crea un elemento di <c>this</c> secondo la dimensione indicata alla costruzione di
        /// this e gli argomenti <paramref name="args"/> forniti. 
        /// </summary>
        /// <param name="name">Nome dell'elemento da creare.</param>
        /// <param name="args">Argomenti personalizzati per ogni implementazione della classe base.</param>
        /// <returns></returns>
        protected virtual T CreateElement(String name, params Object[] args)
        {
            // By default the name is ignored and an unnamed element is created, so a subclass
            // keeps element names only by overriding this overload.
            return this.CreateElement(args);
        }
        /// <summary>
        /// Ottiene l'elemento di indice <paramref name="index"/>.
        /// </summary>
        /// <param name="index">Indice dell'elemento desiderato.</param>
        /// <returns>Sezione ad <paramref name="index"/> .</returns>
        protected override T GetElement(int index)
        {
            // An index outside 0..count-1 throws IndexOutOfRangeException from the array.
            return _elements[index];
        }
        /// <summary>
        /// Setter dell'elemento indice <paramref name="index"/>.  
        /// </summary>
        /// <param name="index">Indice dell'elemento.</param>
        /// <param name="value">Valore da settare in <paramref name="index"/></param>
        protected override void SetElement(int index, T value)
        {
            // The stored element object is never replaced. ElementSize bytes are copied from value
            // into it, so references already returned by GetElement keep seeing the new data.
            _elements[index].SetBytes(0, (value).GetBytes(0, ElementSize));
        }
    }
}
