using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.IO;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ElementConstraints;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Wrapper per codice utente
    /// </summary>
    public class UserCodeWrapper : ArrayIndexedSection
    {
        /// <summary>
        /// A slot is empty when any of its bytes is 255; deletion fills the whole slot with 255.
        /// </summary>
        private uint _elementSize;

        public UserCodeWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
            _elementSize = elementSize;
        }

        /// <summary>
        /// Cancella il codice per l'indice specificato
        /// </summary>
        /// <param name="index">Indice desiderato</param>
        public void DeleteCode(int index)
        {
            byte[] emptyArray = new byte[_elementSize];
            for (int i = 0; i < _elementSize; i++)
            {
                emptyArray[i] = 255;
            }
            SetElement(index, emptyArray);
        }

        /// <summary>
        /// Verifica l'esistenza del codice per l'indice specificato
        /// </summary>
        /// <param name="index">Indice desiderato</param>
        public bool CodeExists(int index)
        {
            byte[] codeToVerify = GetElement(index);

            return CodeExists(codeToVerify);
        }

        /// <summary>
        /// Verifica l'esistenza del codice specificato
        /// </summary>
        /// <param name="code">Codice da verificare</param>
        private bool CodeExists(byte[] code)
        {
            // A single 255 byte anywhere is enough to treat the code as missing.
            for (int i = 0; i < code.Length; i++ )
            {
                if (code[i] == 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Verifica che il codice sia univoco rispetto a gli altri codici e alle sue combinazioni simmetriche
        /// </summary>
        /// <param name="code">Codice da validare</param>
        /// <param name="excluded">Indice di esclusione dal controllo di univocità</param>
        /// <returns>Falso se è presente una ripetizione del codice utente, vero se non sono presenti ripetizioni</returns>
        public bool VerifyUnique(byte[] code, int excluded)
        {
            // Rejects a code that matches another slot in every byte but the last, shares that
            // byte's high nibble, and has a low nibble within 2 of the other's, with 9 and 0
            // adjacent. For example, 8 and 0 clash. code needs at least ElementSize bytes.
            for (int i = 0; i < Count; i++)
            {
                // Skips the slot being edited so the code is not compared with its own stored
                // value.
                if(i != excluded)
                {
                    byte[] codeToCompare = GetElement(i);

                    bool isBaseCodeEquals = true;
                    for (int j = 0; j < (ElementSize - 1); j++)
                    {
                        if(code[j] != codeToCompare[j])
                        {
                            isBaseCodeEquals = false;
                            break;
                        }
                    }

                    //basecode uguali, controllo per il codice
                    if (isBaseCodeEquals && (code[ElementSize - 1] & 0xf0) == (codeToCompare[ElementSize - 1] & 0xf0))
                    {
                        short baseCode = (short)(code[ElementSize - 1] & 0x0f);

                        for(int j = -2; j <= 2; j++)
                        {
                            // The C# remainder keeps the sign, so 0 − 2 gives −2, which is then
                            // moved to 8.
                            short symCode = (short)(((codeToCompare[ElementSize - 1] & 0x0f) + j) % 10);

                            if (symCode > 9)
                            {
                                symCode -= 10;
                            }
                            else if (symCode < 0)
                            {
                                symCode += 10;
                            }

                            if (baseCode == symCode)
                            {
                                return false;
                            }
                        }

                    }
                }

            }

            return true;
        }
    
    }
}
