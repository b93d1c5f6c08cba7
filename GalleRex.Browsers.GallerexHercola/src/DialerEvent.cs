/*
 * Maps fixed-size device records. A two-byte section holds a 16-bit phone-number bitmap. A
 * three-byte dialer event adds a message byte to that bitmap, and a two-byte fast-input record
 * holds sensitivity and integration bytes. Each indexed class builds one record object per slot at
 * construction and returns those same objects by index. Assigning a record copies its bytes into
 * the existing slot object rather than replacing it, so references handed out earlier stay valid.
 */
using System.Text;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class PhoneNumberBitmapWrapper : ByteArraySection
    {
        public const int SIZE = 2;

        protected UInt16Element _phoneNumberBitmap;

        public PhoneNumberBitmapWrapper(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _phoneNumberBitmap = new UInt16Element(this, name + "_phoneNumberBitmap");
        }

        /// <summary>
        /// This constructor creates no bitmap element. A subclass that uses it must create
        /// _phoneNumberBitmap itself, as DialerEvent does, or the bitmap properties fail.
        /// </summary>
        public PhoneNumberBitmapWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }


        /// <summary>
        /// Nascondi il numero selezionare 16 bit (byte1+msb byte2)
        /// </summary>
        public ushort PhoneNumberBitmap
        {
            get { return _phoneNumberBitmap.Value; }
            set { _phoneNumberBitmap.Value = value; }
        }

        /// <summary>
        /// Nascondi il numero selezionare 16 bit, anche come array di booleani
        /// </summary>
        public bool[] PhoneNumberBooleanValue
        {
            get
            {
                bool[] result = new bool[16];

                for (byte i = 0; i < result.Length; i++)
                    result[i] = ((PhoneNumberBitmap >> (16 - (int)i - 1)) & 1) > 0;

                return result;
            }
            set
            {
                ushort res = 0;

                // Bits are filled from the most significant end. A shorter array leaves the
                // remaining low bits zero, and the whole 16-bit value is replaced.
                for (byte i = 0; i < value.Length; i++)
                    res |= (ushort)((value[i] ? 1 : 0) << (16 - i - 1));

                PhoneNumberBitmap = res;
            }
        }

    }

    public class DialerEvent : PhoneNumberBitmapWrapper
    {
        /// <summary>
        /// Hides the base SIZE of 2, so the base constructor, IndexedDialerEvent and the byte copy
        /// all use 3.
        /// </summary>
        public new const int SIZE = 3;

        ByteElement _message;

        public DialerEvent(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _message = new ByteElement(this, name + "_message");
            // Created here because the length-taking base constructor leaves this field unset.
            _phoneNumberBitmap = new UInt16Element(this, name + "_phoneNumberBitmap");
        }

        /// <summary>
        /// Messaggio 1 byte
        /// </summary>
        public byte Message
        {
            get { return _message.Value; }
            set { _message.Value = value; }
        }
    }

    public class IndexedDialerEvent : IndexedSection<DialerEvent>
    {
        DialerEvent[] _elements;

        public IndexedDialerEvent(ISectionContainer array, uint count, string name)
            : base(array, DialerEvent.SIZE, count, name)
        {
            _elements = new DialerEvent[count];
            // Each slot object is named after the collection name plus its index.
            for (int i = 0; i < count; i++)
                _elements[i] = new DialerEvent(this, name + "_elements" + i);
        }

        protected override DialerEvent GetElement(int index)
        {
            return _elements[index];
        }

        protected override void SetElement(int index, DialerEvent value)
        {
            // Copies all 3 bytes of the given event into the slot's existing object, leaving that
            // object in place.
            _elements[index].SetBytes(0, value.GetBytes(0, DialerEvent.SIZE));
        }
    }

    public class InputFast : ByteArraySection
    {
        public const int SIZE = 2;

        ByteElement _sensibility;
        ByteElement _integration;

        public InputFast(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _sensibility = new ByteElement(this, name + "_sensibility");
            _integration = new ByteElement(this, name + "_integration");
        }

        /// <summary>
        /// Sensibilità 1 byte
        /// </summary>
        public byte Sensibility
        {
            get { return _sensibility.Value; }
            set { _sensibility.Value = value; }
        }

        /// <summary>
        /// Integrazione 1 byte
        /// </summary>
        public byte Integration
        {
            get { return _integration.Value; }
            set { _integration.Value = value; }
        }
    }

    public class IndexedInputFast : IndexedSection<InputFast>
    {
        InputFast[] _elements;

        public IndexedInputFast(ISectionContainer array, uint count, string name)
            : base(array, InputFast.SIZE, count, name)
        {
            _elements = new InputFast[count];
            for (int i = 0; i < count; i++)
                _elements[i] = new InputFast(this, name + "_elements" + i);
        }

        protected override InputFast GetElement(int index)
        {
            return _elements[index];
        }

        protected override void SetElement(int index, InputFast value)
        {
            // Copies both bytes into the existing slot object; the passed object itself is not
            // kept.
            _elements[index].SetBytes(0, value.GetBytes(0, InputFast.SIZE));
        }
    }


}
