/*
 * Section collection whose elements are StringElement sections, each ElementSize bytes long and
 * created inside this collection. The extra args to CreateElement are ignored. The constructors
 * take count before elementSize but pass them to the base in the opposite order.
 */
namespace GalleRex.Browsers.Devices.ByteArraySections
{
	public class StringElementSectionCollection : SectionCollection<StringElement>
	{
		#region CTORS

		public StringElementSectionCollection(ISectionContainer array, uint count, uint elementSize) : base(array, elementSize, count)
		{
		}

		public StringElementSectionCollection(ISectionContainer array, uint count, uint elementSize, string name) : base(array, elementSize, count, name)
		{
		}

		#endregion
		
		#region OVERRIDES

		protected override StringElement CreateElement(params object[] args)
		{
			return new StringElement(this, this.ElementSize);
		}

		protected override StringElement CreateElement(string name, params object[] args)
		{
			return new StringElement(this, this.ElementSize, name);
		}

		#endregion
	}
}
