/*
 * Section collection whose elements are StringNameElement sections, each ElementSize bytes long
 * and created inside this collection. The extra args to CreateElement are ignored. The
 * constructors take count before elementSize but pass them to the base in the opposite order.
 */
namespace GalleRex.Browsers.Devices.ByteArraySections
{
	public class StringNameSectionCollection : SectionCollection<StringNameElement>
	{
		#region CTORS

		public StringNameSectionCollection(ISectionContainer array, uint count, uint elementSize) : base(array, elementSize, count)
		{
		}

		public StringNameSectionCollection(ISectionContainer array, uint count, uint elementSize, string name) : base(array, elementSize, count, name)
		{
		}

		#endregion
		
		#region OVERRIDES

		protected override StringNameElement CreateElement(params object[] args)
		{
			return new StringNameElement(this, this.ElementSize);
		}

		protected override StringNameElement CreateElement(string name, params object[] args)
		{
			return new StringNameElement(this, this.ElementSize, name);
		}

		#endregion
	}
}
