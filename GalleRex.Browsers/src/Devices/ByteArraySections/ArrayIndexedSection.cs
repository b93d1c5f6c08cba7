namespace GalleRex.Browsers.Devices.ByteArraySections
{
	/// <summary>
	/// Count byte arrays of elementSize bytes each. A value of another size is refused, as by
	/// ArrayElement.
	/// </summary>
	public class ArrayIndexedSection : IndexedSection<byte[]>
	{
		public ArrayIndexedSection(ISectionContainer array, uint elementSize, uint count) : base(array, elementSize, count) { }

		public ArrayIndexedSection(ISectionContainer array, uint elementSize, uint count, string name) : base(array, elementSize, count, name) { }

		protected override byte[] GetElement(int index)
		{
			return GetBytes(_indexOffset(index), ElementSize);
		}

		protected override void SetElement(int index, byte[] value)
		{
			if (value.Length != ElementSize)
				throw new DataValidationException("VERR_INVALID_ARRAY_SIZE", value.Length, ElementSize);

			SetBytes(_indexOffset(index), value);
		}
	}
}
