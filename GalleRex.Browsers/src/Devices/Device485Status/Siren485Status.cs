/*
 * Maps a fixed 12-byte 485 siren status record onto named, typed sections over one shared buffer.
 * The constructor checks the raw length, then creates each section against this array in order, so
 * the order of creation fixes each field's offset. It then confirms that the sections cover
 * exactly the whole buffer.
 */
using System;

using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Status
{
    public class Siren485Status : ByteArray
    {
        /// <summary>
        /// The first constructor check rejects a buffer of any other length before any section is
        /// built.
        /// </summary>
        public static uint STATUS_SIZE = 12;

        private Siren485StatusFlagsWrapper _flags;
        private Int16Element _temperature;
        private ByteElement _operationMode;
        private ByteElement _extPowerSupply;
        private ByteElement _batteryVoltage;
       
        public Siren485Status(byte[] data)
            : base(data)
        {
            if (Length != STATUS_SIZE)
                throw new System.Exception("Siren485Status size is not valid: expected " + STATUS_SIZE + " bytes, found " + Length + " bytes.");

            // The 4-byte flags bitmap comes first, and reordering these lines moves every later
            // field's offset.
            _flags = new Siren485StatusFlagsWrapper(this, 4, "_flags");
            _temperature = new Int16Element(this, "_temperature");
            _operationMode = new ByteElement(this, "_operationMode");
            _extPowerSupply = new ByteElement(this, "_extPowerSupply");
            _batteryVoltage = new ByteElement(this, "_batteryVoltage");
            // This section is not kept in a field, but it still advances the next offset so that
            // the size check below can match.
            new ByteIndexedSection(this, 3u);
            // If the sections created above do not add up to the buffer length, the constructor
            // throws instead of returning a partly mapped record.
            if (Length != GetNextSectionOffset())
                throw new System.Exception("Internal error: Siren485Status size is " + Length + " bytes, readed " + GetNextSectionOffset() + " bytes.");            
        }

        public Siren485StatusFlagsWrapper Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        public Int16Element Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        public ByteElement OperationMode
        {
            get { return _operationMode; }
            set { _operationMode = value; }
        }

        public ByteElement ExtPowerSupply
        {
            get { return _extPowerSupply; }
            set { _extPowerSupply = value; }
        }

        public ByteElement BatteryVoltage
        {
            get { return _batteryVoltage; }
            set { _batteryVoltage = value; }
        }
    }
    public class Siren485StatusFlagsWrapper : BitmapSection 
    {
        public Siren485StatusFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        /// <summary>
        /// The enum value is cast to a byte and used as the bit index, so each flag's value must be
        /// a bit position inside the section's length.
        /// </summary>
        public bool this[Siren485StatusFlags flag]
        {
            get { return base[(byte)flag]; }
            set { base[(byte)flag] = value; }
        }
     }
}
