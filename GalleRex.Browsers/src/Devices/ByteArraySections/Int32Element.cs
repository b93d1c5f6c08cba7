/*
 * Exposes a four-byte section as a single signed 32-bit integer that is read and written at
 * section offset 0.
 */
using System;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public class Int32Element : ElementSection<int>
    {
        public Int32Element(ISectionContainer array) : base(array, 4) { }

        public Int32Element(ISectionContainer array, string name) : base(array, 4, name) { }

        protected override Int32 GetValue()
        {
            return GetSignedDWord(0);
        }

        protected override void SetValue(Int32 value)
        {
            SetSignedDWord(0, value);
        }
    }
}
