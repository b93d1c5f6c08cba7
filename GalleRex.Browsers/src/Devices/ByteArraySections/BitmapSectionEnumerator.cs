using System;
using System.Collections;
using System.Collections.Generic;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    /// <summary>
    /// Enumerator per BitmapSection
    /// </summary>
    public class BitmapSectionEnumerator : IEnumerator<bool>
    {
        /// <summary>
        /// Yields the section's bits in index order, from 0 to Count - 1.
        /// </summary>
        int _position;
        BitmapSection _section;

        /// <summary>
        /// Enumeratore bitmap
        /// </summary>
        /// <param name="section">bitmap</param>
        public BitmapSectionEnumerator(BitmapSection section)
        {
            _section = section;
            // Starts before the first bit: Current is valid only after MoveNext has returned true.
            // Reading it earlier asks the section for index -1.
            _position = -1;
        }

        #region IEnumerator<bool> Members

        /// <summary>
        /// Valore corrente
        /// </summary>
        public bool Current
        {
            get { return _section[_position]; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return _section[_position]; }
        }

        /// <summary>
        /// Sposta al prossimo elemento
        /// </summary>
        /// <returns>true se esiste un elemento successivo</returns>
        public bool MoveNext()
        {
            _position++;
            // Count is read again on every call, so a change in the section's size during
            // enumeration changes where the loop stops.
            return (_position < _section.Count);
        }

        /// <summary>
        /// Resetta il cursore iniziale
        /// </summary>
        public void Reset()
        {
            // Goes back to before the first bit so the same enumerator can be run again.
            _position = -1;
        }

        #endregion
    }
}
