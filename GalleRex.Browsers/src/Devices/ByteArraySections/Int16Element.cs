/*
 * Exposes a two-byte section of a container as a signed 16-bit value, read and written through
 * GetSignedWord and SetSignedWord at offset 0.
 */
using System;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
	public class Int16Element : ElementSection<Int16>
	{
		public Int16Element(ISectionContainer array) : base(array,2)
		{
		}

		public Int16Element(ISectionContainer array, string name) : base(array,2, name)
		{
		}

		protected override Int16 GetValue()
		{
			return GetSignedWord(0);
		}

		protected override void SetValue(Int16 value)
		{
			SetSignedWord(0, value);
		}
	}
}
