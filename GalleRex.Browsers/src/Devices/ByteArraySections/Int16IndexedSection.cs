namespace GalleRex.Browsers.Devices.ByteArraySections {
    /// <summary>
    /// A section of byte array that represent a collection of 32 bit unsigned integers value
    /// </summary>
    public class UInt32IndexedSection : IndexedSection<uint> {

        /// <summary>
        /// The 4 passed to the base is the byte width of one element, the size of a uint, so an
        /// element's offset comes from this width.
        /// </summary>
        public UInt32IndexedSection(ISectionContainer array, uint count) : base(array, 4, count) {}
        public UInt32IndexedSection(ISectionContainer array, uint count, string name) : base(array, 4, count, name) { }
        protected override uint GetElement(int index) {
            return GetDWord(_indexOffset(index));
        }

        protected override void SetElement(int index, uint value) {
            SetDWord(_indexOffset(index), value);
        }
    }

    /// <summary>
    /// A section of byte array that represent a collection of 16 bit signed integers value
    /// </summary>
    public class Int16IndexedSection : IndexedSection<short> {

        /// <summary>
        /// Each element is 2 bytes wide, the size of a short, so a section of count elements spans
        /// 2 * count bytes.
        /// </summary>
        public Int16IndexedSection(ISectionContainer array, uint count) : base(array, 2, count) {}
        public Int16IndexedSection(ISectionContainer array, uint count, string name) : base(array, 2, count, name) { }
        protected override short GetElement(int index) {
            return GetSignedWord(_indexOffset(index));
        }

        protected override void SetElement(int index, short value) {
            SetSignedWord(_indexOffset(index), value);
        }
    }
}
