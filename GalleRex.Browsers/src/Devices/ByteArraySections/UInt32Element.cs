using System;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
	/// <summary>
	/// A four-byte unsigned value at the start of the section.
	/// </summary>
	public class UInt32Element : ElementSection<UInt32>
	{
		public UInt32Element(ISectionContainer array) : base(array, 4) { }

		public UInt32Element(ISectionContainer array, string name) : base(array, 4, name) { }

		protected override UInt32 GetValue()
		{
			return GetDWord(0);
		}

		protected override void SetValue(UInt32 value)
		{
			SetDWord(0, value);
		}
	}
}
