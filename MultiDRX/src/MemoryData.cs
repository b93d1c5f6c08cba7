/*
 * Holds one memory block as a type byte, a 32-bit address and its bytes, as produced by memory
 * reads and sent by extended-memory writes; the fields cannot change after construction.
 */
using System;

namespace MultiDRX
{
    public class MemoryData
    {
        private byte _type;
        private uint _address;
        private byte[] _data;
        
        public MemoryData(MemoryInfo info, byte[] data) : this(info.Type, info.Address, data)
        {
            // Rejects data shorter than info.Size; longer arrays are kept whole.
            if (info.Size > data.Length)
                throw new ArgumentException("Lunghezza dell'array incongruente con le dimensioni dell'area di memoria");
        }

        /// <summary>
        /// Converts a variant array from the control through
        /// CommunicationSession.CloneVariantArray.
        /// </summary>
        internal MemoryData(byte type, uint address, object data) : this(type, address, CommunicationSession.CloneVariantArray(data))
        {}

        public MemoryData(byte type, uint address, byte[] data)
        {
            _type = type;
            _address = address;
            _data = data;
        }

        #region GETLR

        public byte Type
        {
            get { return _type; }
        }

        public uint Address
        {
            get { return _address; }
        }

        public byte[] Data
        {
            get { return _data; }
        }

        #endregion
    }   // End public class MemoryData
}
