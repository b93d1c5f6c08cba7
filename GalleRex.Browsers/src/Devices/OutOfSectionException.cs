using System;
using System.Runtime.Serialization;

namespace GalleRex.Browsers.Devices
{
    /// <summary>
    /// Eccezione lanciata quando si tenta di accedere ad una sezione di memoria esterna
    /// alla sequenza di dati.
    /// </summary>
    [Serializable]
    public class OutOfSectionException : Exception
    {
        private UInt32 _sectionOffset;
        private UInt32 _sectionSize;
        private UInt32 _offset;
        private UInt32 _size;

        /// <summary>
        /// Inizializza una nuova istanza dell'eccezione.
        /// </summary>
        /// <param name="section">Sezione di dati</param>
        /// <param name="offset">Offset in cui si tenta di accedere</param>
        /// <param name="size">Dimensione del dato a cui si tenta di accedere</param>
        public OutOfSectionException(ByteArraySection section, UInt32 offset, UInt32 size)
        {
            // The section bounds and the requested range are stored at construction, because
            // Message builds its text from these four fields alone.
            _sectionOffset = section.Offset;
            _sectionSize = section.Length;
            _offset = offset;
            _size = size;
        }

        /// <summary>
        /// Costrutture protetto richiesto dal serializzatore.
        /// </summary>
        protected OutOfSectionException(SerializationInfo info, StreamingContext context)
            :
                base(info, context)
        {
        }

        /// <summary>
        /// Ottiene il messaggio dell'eccezione.
        /// </summary>
        public override string Message
        {
            get
            {
                // With offset 100, size 4 and a section at 0 of length 64, the text reads
                // "Tentativo di accesso in 100(4) non cosentito dalla sezione in 0 (64)".
                return "Tentativo di accesso in " + _offset + "(" + _size  + ") " + 
                    "non cosentito dalla sezione in " + _sectionOffset + " (" + _sectionSize + ")";
            }
        }
    }
}
