/*
 * Exposes a section of a container as one string value, read and written in the section's
 * Encoding.
 */
using System;
using System.Text;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public class StringElement : ElementSection<String>
    {
        public StringElement(ISectionContainer array, uint elementSize)
            : base(array, elementSize)
        {
        }

        public StringElement(ISectionContainer array, uint elementSize,String name)
            : base(array,elementSize,name)
        {
        }

        /// <summary>
        /// Both directions cover the whole section, from offset 0 for its Length.
        /// </summary>
        protected override String GetValue()
        {
            return GetString(0, Length, Encoding);
        }

        protected override void SetValue(String value)
        {
            SetString(0, Length, value, Encoding);
        }
    }
}
