/*
 * Maps typed values onto bytes of the container that owns each section. UInt16Element reads and
 * writes one word at offset 0. ByteEnumSection<T> stores a T in a single byte at offset 0 through
 * a ByteConverter<T> supplied by the caller.
 */
using System;
namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public class UInt16Element : ElementSection<UInt16>
    {
        public UInt16Element(ISectionContainer array) : base(array, 2) {}

        public UInt16Element(ISectionContainer array, string name): base(array, 2, name) {}

        protected override UInt16 GetValue()
        {
 	        return GetWord(0);
        }

        protected override void SetValue(UInt16 value)
        {
 	        SetWord(0, value);
        }
    }


    public class ByteEnumSection<T> : ElementSection<T>
    {
        ByteConverter<T> _converter;

        public ByteEnumSection(ISectionContainer array, ByteConverter<T> converter) : base(array, 1)
        {
            _converter = converter;
        }

        public ByteEnumSection(ISectionContainer array, ByteConverter<T> converter, string name)
            : base(array, 1, name)
        {
            _converter = converter;
        }

        protected override T GetValue()
        {
            // Both directions go through the same converter, so FromByte and ToByte must be
            // inverses for a stored value to read back unchanged.
            return _converter.FromByte(GetByte(0));
        }

        protected override void SetValue(T value)
        {
            SetByte(0, _converter.ToByte(value));
        }
    }

    
}
