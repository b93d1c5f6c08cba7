/*
 * Gives named, typed access to the 32-byte setup block of a power device on the 485 bus. The
 * constructor refuses input of any other length, then declares the fields in byte order. It ends
 * by checking that the declared fields reach exactly the end of the array, so any layout change
 * must still add up to SETUP_SIZE.
 */
using System;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class Power485Setup : ByteArray
    {
        public static uint SETUP_SIZE = 32;

        private ByteElement _address;
        private UInt16Element _batteryCurrent;
        private ByteElement _powerAlarmDelay;
        private ByteElement _powerResetDelay;
        private ByteElement _tamperInterval;
        private ByteElement _flags;

        public Power485Setup(byte[] data)
            : base(data)
        {
            if (this.Length != SETUP_SIZE)
                throw new Exception("Power485Setup size is not valid: expected " + SETUP_SIZE.ToString() + " bytes, found " + this.Length.ToString() + " bytes.");

            _address = new ByteElement(this, "_address");
            // Fields with no property are still declared as locals, because each one reserves its
            // bytes; removing one would shift every field after it.
            UInt16Element _output1Current = new UInt16Element(this, "_outputCurrent");
            _batteryCurrent = new UInt16Element(this, "_batteryCurrent");
            ByteElement _battery1 = new ByteElement(this, "_abatteryCapacity");
            _powerAlarmDelay = new ByteElement(this, "_powerAlarmDelay");
            ByteElement _reserved = new ByteElement(this, "_reserved");
            _tamperInterval = new ByteElement(this, "_tamperInterval");
            _flags = new ByteElement(this, "_flags");
            _powerResetDelay = new ByteElement(this, "_powerResetDelay");
            // Tally: 1 + 2 + 2 + 1 + 1 + 1 + 1 + 1 + 1 = 11 bytes of named fields, plus these 21
            // bytes, gives the 32 of SETUP_SIZE.
            ArrayElement _output = new ArrayElement(this, 21, "dummy");

            if (this.Length != GetNextSectionOffset())
                throw new Exception("Internal error: Power485Setup size is " + this.Length.ToString() + " bytes, readed " + GetNextSectionOffset().ToString() + " bytes.");
        }

        public ByteElement Address { get { return _address; } }
        public UInt16Element BatteryCurrent { get { return _batteryCurrent; } }
        public ByteElement PowerAlarmDelay { get { return _powerAlarmDelay; } }
        public ByteElement PowerResetDelay { get { return _powerResetDelay; } }
        public ByteElement TamperInterval { get { return _tamperInterval; } }
        public ByteElement Flags { get { return _flags; } }
    }
}
