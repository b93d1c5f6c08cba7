using System;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    /// <summary>
    /// Sezione formata da byte.
    /// </summary>
    public class ByteIndexedSection : IndexedSection<byte>
    {
        /// <summary>
        /// Inizializza una nuova sequenza di byte.
        /// </summary>
        /// <param name="array">Array che supporta il set degli archivi.</param>
        /// <param name="count">Numero di elementi presenti nella sezione.</param>
        public ByteIndexedSection(ISectionContainer array, uint count)
            : base(array, 1, count)
        { }
        /// <summary>
        /// Inizializza una nuova sequenza di byte.
        /// </summary>
        /// <param name="array">Array che supporta il set degli archivi.</param>
        /// <param name="count">Numero di elementi presenti nella sezione.</param>
        /// <param name="name">Nome della sezione.</param>
        public ByteIndexedSection(ISectionContainer array, uint count, string name)
            : base(array, 1, count, name)
        { }

        /// <summary>
        /// Metodo che restituiusce l'elemento da copiare dal raw buffer alla sezione indicizzata.
        /// </summary>
        /// <param name="index">Indice dell'elemento.</param>
        /// <returns></returns>
        protected override byte GetElement(int index)
        {
            // The base was given an element width of 1, so _indexOffset maps an index to exactly
            // one byte of the raw buffer.
            return (byte)GetByte(_indexOffset(index));
        }
        /// <summary>
        /// Metodo che imposta un elemento nel raw buffer dallo stesso nella sezione.
        /// </summary>
        /// <param name="index">Indice dell'elemento.</param>
        /// <param name="value">Valore dell'elemento.</param>
        protected override void SetElement(int index, byte value)
        {
            // Writes at the same offset that GetElement reads, so a value that is set reads back
            // unchanged.
            SetByte(_indexOffset(index), value);
        }
    }
}
