namespace GalleRex.Browsers.Devices.ByteArraySections
{
	/// <summary>
	/// Count unsigned 16-bit values, two bytes each, in the container's byte order.
	/// </summary>
	public class Uint16IndexedSection : IndexedSection<ushort>
	{
		public Uint16IndexedSection(ISectionContainer array, uint count) : base(array, 2, count) { }

		public Uint16IndexedSection(ISectionContainer array, uint count, string name) : base(array, 2, count, name) { }

		protected override ushort GetElement(int index)
		{
			return GetWord(_indexOffset(index));
		}

		protected override void SetElement(int index, ushort value)
		{
			SetWord(_indexOffset(index), value);
		}
	}
}
