using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.IO;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ElementConstraints;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Wrapper per codice RF applicato agli ingressi (ERGO, magnetici, o canali base)
    /// </summary>
    public class InputRfCodeWrapper : ArrayIndexedSection
    {
        /// <summary>
        /// Each entry is one personalization byte followed by four code bytes.
        /// </summary>
        private uint _elementSize;

        public InputRfCodeWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
            _elementSize = elementSize;
        }

        /// <summary>
        /// Ritorna il codice, se presente, per l'indice specificato
        /// </summary>
        /// <param name="index">Indice desiderato</param>
        /// <returns>Array di bytes contenente il codice per l'indice selezionato</returns>
        public byte[] GetRfCode(int index)
        {
            // The code is bytes 1 to 4. Byte 0 is the personalization byte and is left out.
            byte[] retValue = new byte [4];
            retValue[0] = this[index][1];
            retValue[1] = this[index][2];
            retValue[2] = this[index][3];
            retValue[3] = this[index][4];

            return retValue;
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
            // Bit 7 of the personalization byte marks an NGTRX transmitter.
            if ((GetPersonalizationByte(index) & 0x80) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Ritorna il tipo del dispositivo
        /// </summary>
        /// <param name="index">Indice</param>
        /// <returns>Tipo del codice RF per l'indice selezionato</returns>
        public RfCodeTypes GetType(int index)
        {
            // The lower seven bits select the type, so the NGTRX bit never affects it. For
            // example, 0x83 gives type 3.
            byte typeToCheck = (byte)(GetPersonalizationByte(index) & 0x7F);
            return (RfCodeTypes)typeToCheck;
        }

        /// <summary>
        /// Cancella il codice per l'indice specificato
        /// </summary>
        /// <param name="index">Indice desiderato</param>
        public void DeleteCode(int index)
        {
            // Deletion zeroes the whole entry, so it reads back as non-NGTRX, type value 0, with a
            // zero code.
            byte[] emptyArray = new byte[_elementSize];
            for (int i = 0; i < _elementSize; i++)
            {
                emptyArray[i] = 0;
            }
            SetElement(index, emptyArray);
        }
    }
}
