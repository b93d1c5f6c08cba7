namespace GalleRex.Browsers.Devices.ByteArraySections
{
	/// <summary>
	/// A section holding one value of type T, read and written through Value.
	/// </summary>
	public abstract class ElementSection<T> : ByteArraySection
	{
		protected ElementSection(ISectionContainer array, uint length)
			: base(array, length)
		{
		}

		protected ElementSection(ISectionContainer array, uint length, string name)
			: base(array, length, name)
		{
		}

		protected abstract T GetValue();

		protected abstract void SetValue(T value);

		public T Value
		{
			get { return GetValue(); }
			set { SetValue(value); }
		}
	}
}
