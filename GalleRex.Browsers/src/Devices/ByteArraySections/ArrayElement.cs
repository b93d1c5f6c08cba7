namespace GalleRex.Browsers.Devices.ByteArraySections
{
    /// <summary>
    /// Elemento di tipo array di byte
    /// </summary>
    public class ArrayElement : ElementSection<byte[]>
    {
        /// <summary>
        /// Elemento di tipo array
        /// </summary>
        /// <param name="array">array di partenza</param>
        /// <param name="elementSize">dimensione dell'elemento</param>
        public ArrayElement(ISectionContainer array, uint elementSize)
            : base(array, elementSize)
        {
        }

        /// <summary>
        /// Elemento di tipo array
        /// </summary>
        /// <param name="array">array di partenza</param>
        /// <param name="elementSize">dimensione dell'elemento</param>
        /// <param name="name">nome dell'elemento</param>
        public ArrayElement(ISectionContainer array, uint elementSize, string name)
            : base(array, elementSize, name)
        {
        }

        #region Overrides

        /// <summary>
        /// Ottiene il valore corrente
        /// </summary>
        /// <returns>valore</returns>
        protected override byte[] GetValue()
        {
            // The value is the whole element: Length bytes starting at the element's own offset 0.
            return GetBytes(0, Length);
        }

        /// <summary>
        /// Imposta un nuovo valore
        /// </summary>
        /// <param name="value">nuovo valore</param>
        protected override void SetValue(byte[] value)
        {
            // The new array must have exactly Length bytes. A shorter or longer array throws with
            // both sizes and writes nothing, and a null array throws NullReferenceException.
            if (value.Length != Length)
                throw new DataValidationException("VERR_INVALID_ARRAY_SIZE", value.Length, Length);

            SetBytes(0, value);
        }

        #endregion
    }
}
