/*
 * Holds a 32-bit code in which zero means no code is set, and fills it with cryptographically
 * random bytes on request.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class SirenAndActuatorCodeWrapper : UInt32Element
    {
        #region Parametri Privati
        private RandomNumberGenerator _codeGenerator = RandomNumberGenerator.Create();
        #endregion

        public SirenAndActuatorCodeWrapper(ISectionContainer array, string name)
            : base(array, name)
        {
        }

        /// <summary>
        /// Verifica che il codice sia definito
        /// </summary>
        public bool CodeExists
        {
            get { return Value != 0x00; }
        }

        /// <summary>
        /// Genera un codice a caso
        /// </summary>
        public bool GenerateCode()
        {
            byte[] buffer = new byte[4];
            // Loops until the value is nonzero, because zero would read as no code. Four random
            // bytes come out as zero only once in 2^32 tries.
            do
            {
                _codeGenerator.GetBytes(buffer);
                // BitConverter uses the machine's byte order.
                Value = BitConverter.ToUInt32(buffer, 0);
            } while (Value == 0);

            // Always returns true.
            return true;
        }
    }
}
