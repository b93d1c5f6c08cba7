/*
 * Wraps a fixed 15-byte history event record as named fields: a date (day, month, year), a time
 * (hours, minutes, seconds), an event id and three parameter words. The constructor first checks
 * the buffer length. It then creates each field element over this same buffer in declaration order
 * and finally checks that the fields used up exactly the whole buffer. The properties only hand
 * out those elements, so reads and writes go through the elements to the shared bytes.
 */
using System;

namespace GalleRex.Browsers.Devices.Device485History
{
    public class NebulaEvent : ByteArray
    {
        /// <summary>
        /// Expected byte length of one record; the constructor rejects any other length before it
        /// builds any field.
        /// </summary>
        public static uint EVENT_SIZE = 15;

        ByteArraySections.ByteElement _day;
        ByteArraySections.ByteElement _month;
        ByteArraySections.UInt16Element _year;
        ByteArraySections.ByteElement _hours;
        ByteArraySections.ByteElement _minutes;
        ByteArraySections.ByteElement _seconds;
        ByteArraySections.UInt16Element _id;
        ByteArraySections.UInt16Element _par1;
        ByteArraySections.UInt16Element _par2;
        ByteArraySections.UInt16Element _par3;

        public NebulaEvent(byte[] data)
            : base(data)
        {
            if (Length != EVENT_SIZE)
            {
                throw new Exception("NebulaEvent size is not valid: expected " + EVENT_SIZE.ToString() + " bytes, found "+Length.ToString()+" bytes.");
            }

            // Order matters here: the closing check compares Length with GetNextSectionOffset, so
            // each element sits after the one created before it, and moving a line moves that
            // field's bytes. If a ByteElement takes one byte and a UInt16Element two, the five of
            // each add up to 15.
            _day = new ByteArraySections.ByteElement(this, "_day");
            _month = new ByteArraySections.ByteElement(this, "_month");
            _year = new ByteArraySections.UInt16Element(this, "_year");
            _hours = new ByteArraySections.ByteElement(this, "_hours");
            _minutes = new ByteArraySections.ByteElement(this, "_minutes");
            _seconds = new ByteArraySections.ByteElement(this, "_seconds");

            _id = new ByteArraySections.UInt16Element(this, "_id");
            _par1 = new ByteArraySections.UInt16Element(this, "_par1");
            _par2 = new ByteArraySections.UInt16Element(this, "_par2");
            _par3 = new ByteArraySections.UInt16Element(this, "_par3");

            // This guards the field layout rather than the input: it fails when the declared
            // fields no longer add up to the buffer length, even though the length check above
            // passed.
            if (Length != GetNextSectionOffset())
            {
                throw new Exception("Internal error: NebulaEvent size is " + Length.ToString() + " bytes, readed " + GetNextSectionOffset().ToString() + " bytes.");
            }
        }

        #region Proprietà

        public ByteArraySections.ByteElement Day
        {
            get { return _day; }
        }

        public ByteArraySections.ByteElement Month
        {
            get { return _month; }
        }
        
        public ByteArraySections.UInt16Element Year
        {
            get { return _year; }
        }

        public ByteArraySections.ByteElement Hours
        {
            get { return _hours; }
        }

        public ByteArraySections.ByteElement Minutes
        {
            get { return _minutes; }
        }

        public ByteArraySections.ByteElement Seconds
        {
            get { return _seconds; }
        }

        public ByteArraySections.UInt16Element Id
        {
            get { return _id; }
        }

        public ByteArraySections.UInt16Element Par1
        {
            get { return _par1; }
        }

        public ByteArraySections.UInt16Element Par2
        {
            get { return _par2; }
        }

        public ByteArraySections.UInt16Element Par3
        {
            get { return _par3; }
        }

        #endregion
    }
}
