namespace GalleRex.Browsers.Devices.ByteArraySections
{
	/// <summary>
	/// Count texts of elementSize bytes each, padded and cut like a StringElement.
	/// </summary>
	public class StringIndexedSection : IndexedSection<string>
	{
		public StringIndexedSection(ISectionContainer array, uint elementSize, uint count) : base(array, elementSize, count) { }

		public StringIndexedSection(ISectionContainer array, uint elementSize, uint count, string name) : base(array, elementSize, count, name) { }

		protected override string GetElement(int index)
		{
			return GetString(_indexOffset(index), ElementSize, Encoding);
		}

		protected override void SetElement(int index, string value)
		{
			SetString(_indexOffset(index), ElementSize, value, Encoding);
		}
	}
}
