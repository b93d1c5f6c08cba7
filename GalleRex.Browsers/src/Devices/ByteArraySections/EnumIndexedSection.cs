/*
 * Two section types store an array of T values, one byte per element in the first and two bytes
 * per element in the second, and convert each element through a supplied converter. Each type
 * reads or writes at the byte offset the base class computes for an index.
 */
namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public class ByteEnumIndexedSection<T>: IndexedSection<T>
    {
        private ByteConverter<T> _converter;

        /// <summary>
        /// Element size 1 is passed to the base, so the section spans exactly count bytes.
        /// </summary>
        public ByteEnumIndexedSection(ISectionContainer array, uint count, ByteConverter<T> converter) : base(array, 1, count) 
        {
            _converter = converter;
        }

        public ByteEnumIndexedSection(ISectionContainer array, uint count, ByteConverter<T> converter, string name) : base(array, 1, count, name) 
        {
            _converter = converter;
        }

        protected override T GetElement(int index)
        {
            // Because the element size is 1, index 5 reads the byte at section offset 5 before
            // conversion.
            return _converter.FromByte(GetByte(_indexOffset(index)));
        }

        protected override void SetElement(int index, T value)
        {
            SetByte(_indexOffset(index), _converter.ToByte(value));
        }
    }

    public class WordEnumIndexedSection<T> : IndexedSection<T>
    {
        private WordConverter<T> _converter;

        /// <summary>
        /// Element size 2 is passed to the base, so a count of 4 spans 8 bytes.
        /// </summary>
        public WordEnumIndexedSection(ISectionContainer array, uint count, WordConverter<T> converter) : base(array, 2, count) 
        {
            _converter = converter;
        }

        public WordEnumIndexedSection(ISectionContainer array, uint count, WordConverter<T> converter, string name) : base(array, 2, count, name) 
        {
            _converter = converter;
        }

        protected override T GetElement(int index)
        {
            // Index 3 maps to section offset 6, where the two-byte word is read and then
            // converted.
            return _converter.FromWord(GetWord(_indexOffset(index)));
        }

        protected override void SetElement(int index, T value)
        {
            SetWord(_indexOffset(index), _converter.ToWord(value));
        }
    }
}
