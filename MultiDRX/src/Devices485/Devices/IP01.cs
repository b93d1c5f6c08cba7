/*
 * Decodes raw reply bytes from a bus device into typed views. RiverStatus unpacks a header byte
 * and then input states packed two bits each. RiverRadioAnomalies splits a nine-byte block into
 * eight per-input anomaly views plus one byte of flags for the whole radio. Each RadioInputAnomaly
 * reads its own input's bit out of the shared bytes.
 */
using System;

namespace MultiDRX.Devices485.Devices
{
    #region MODE A345

    public class RiverStatus : Reply485
    {
        private const int MIN_LENGTH = 1;

        public RiverStatus(byte[] data) : base(data, MIN_LENGTH) { }

        public RiverTypesEnum RiverType
        {
            // Bits 1 to 3 of the first byte hold the type, so a first byte of 0x0B gives (0x0B >>
            // 1) & 7 = 5.
            get { return ((RiverTypesEnum)((Data[0] >> 1) & 7)); }
        }

        public bool Tamper
        {
            get { return ((Data[0] & 1) != 0); }
        }

        public bool IsReducedStatus
        {
            get
            {
                // Bit 7 means reduced status only for the radio type; for any other type it is
                // ignored and false is returned.
                if (RiverType != RiverTypesEnum.Radio)
                    return false;

                return ((Data[0] & 0x80) == 0x80);
            }
        }

        public RiverInputStatusEnum this[int index]
        {
            get
            {
                // bit index
                int entry = Data.Length - 1 - (index / 4);
                int offset = (index % 4) * 2;

                // Byte 0 is the header, so an index that reaches it is rejected instead of reading
                // header bits; with 3 bytes, index 8 gives entry 0 and throws.
                if (entry <= 0)
                    throw new IndexOutOfRangeException("Lo stato dell'ingresso di indice " + index + " non è disponibile");

                return (RiverInputStatusEnum)((Data[entry] >> offset) & 3);
            }
        }
    }

    public class RiverRadioAnomalies : Reply485
    {
        private const int MIN_LENGTH = 9;

        public RiverRadioAnomalies(byte[] data) : base(data, MIN_LENGTH)
        {
            // Every view gets the same byte array and its own input number, 0 to 7.
            for (int t = 0; t < _inputAnomalies.Length; t++)
                _inputAnomalies[t] = new RadioInputAnomaly(Data, t);
        }

        public RadioInputAnomaly this[int index]
        {
            get { return _inputAnomalies[index]; }
        }

        /// <summary>
        /// Byte 8 holds flags for the whole radio rather than for one input.
        /// </summary>
        public bool Attenuation { get { return GetBit(8, 3); } }
        public bool UnknownRemoteControl { get { return GetBit(8, 2); } }
        public bool UnknownSensor { get { return GetBit(8, 1); } }
        public bool Interference { get { return GetBit(8, 0); } }

        protected bool GetBit(int byteIndex, int bitIndex)
        {
            return ((Data[byteIndex] >> bitIndex) & 1) != 0;
        }

        private RadioInputAnomaly[] _inputAnomalies = new RadioInputAnomaly[8];
    }

    public class RadioInputAnomaly
    {
        private byte[] _data;
        private int _index;

        public RadioInputAnomaly(byte[] data, int index)
        {
            _data = data;
            _index = index;
        }

        public bool LowBattery { get { return GetBit(0); } }
        public bool AntiMasking { get { return GetBit(1); } }
        public bool Fault { get { return GetBit(2); } }
        public bool Supervision { get { return GetBit(3); } }
        public bool Fire { get { return GetBit(5); } }
        public bool Gas { get { return GetBit(6); } }
        public bool GasToxicExplosion { get { return GetBit(7); } }
        public bool Flooding { get { return GetBit(4); } }

        /// <summary>
        /// Bytes 0 to 7 each stand for one anomaly kind, with bit N set for input N, so the
        /// parameter picks the kind and _index picks the bit.
        /// </summary>
        protected bool GetBit(int byteIndex)
        {
            return ((_data[byteIndex] >> _index) & 1) != 0;
        }
    }

    #endregion
}
