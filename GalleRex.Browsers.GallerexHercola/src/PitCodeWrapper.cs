using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.IO;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ElementConstraints;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Wrapper per codici PIT
    /// </summary>
    public class PitCodeWrapper : ArrayIndexedSection
    {
        /// <summary>
        /// Byte 0 of each PIT entry is the personalization byte. Its bit 7 marks NGTRX.
        /// </summary>
        private uint _elementSize;

        public PitCodeWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
            _elementSize = elementSize;
        }


        /// <summary>
        /// Ritorna il byte di personalizzazione per l'indice selezionato
        /// </summary>
        /// <param name="index">Indice desiderato</param>
        /// <returns>Byte di personalizzazione per l'indice selezionato</returns>
        public byte GetPersonalizationByte(int index)
        {
            return this[index][0];
        }

        /// <summary>
        /// Verifica che il codice sia per trasmettitori NGTRX o no
        /// </summary>
        /// <param name="index">Indice</param>
        /// <returns>True se trasmettitore NGTRX, falso altrimenti</returns>
        public bool IsNGTRX(int index)
        {
            // Only bit 7 is tested here; the other bits are ignored.
            if ((GetPersonalizationByte(index) & 0x80) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Cancella il codice per l'indice specificato
        /// </summary>
        /// <param name="index">Indice desiderato</param>
        public void DeleteCode(int index)
        {
            // A deleted PIT code is all zeros, whereas UserCodeWrapper clears its codes to 255.
            byte[] emptyArray = new byte[_elementSize];
            for (int i = 0; i < _elementSize; i++)
            {
                emptyArray[i] = 0;
            }
            SetElement(index, emptyArray);
        }
    }
}
