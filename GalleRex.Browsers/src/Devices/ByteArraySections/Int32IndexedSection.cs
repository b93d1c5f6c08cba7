/*
 * Presents part of a section container as an indexed sequence of signed 32-bit integers, passing 4
 * (the byte size of an Int32) as the element width, and reads or writes each element as a signed
 * dword at the offset computed for its index.
 */
namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public class Int32IndexedSection : IndexedSection<int>
    {
        #region constructors
        public Int32IndexedSection(ISectionContainer array, uint count)
            : base(array, 4, count)
        {
            
        }
        public Int32IndexedSection(ISectionContainer array, uint count, string name)
            : base(array, 4, count, name)
        {

        }
        #endregion

        #region methods

        protected override int GetElement(int index)
        {
            return GetSignedDWord(_indexOffset(index));
        }

        protected override void SetElement(int index, int value)
        {
            SetSignedDWord(_indexOffset(index), value);
        }

        #endregion
    }
}
