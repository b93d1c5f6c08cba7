/*
 * Holds one value of T in a two-byte section. The getter reads the word at offset 0 and converts
 * it with FromWord. The setter converts the value with ToWord and writes the result to the same
 * offset.
 */
namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public class WordEnumSection<T> : ElementSection<T>
    {
        private WordConverter<T> _converter;
        /// <summary>
        /// Size 2 is passed to the base so the section covers exactly one word.
        /// </summary>
        public WordEnumSection(ISectionContainer array, WordConverter<T> converter) : base(array, 2) 
        {
            _converter = converter;
        }

        public WordEnumSection(ISectionContainer array, WordConverter<T> converter, string name) : base(array, 2, name) 
        {
            _converter = converter;
        }

        protected override T GetValue()
        {
            return _converter.FromWord(GetWord(0));
        }

        protected override void SetValue(T value)
        {
            SetWord(0, _converter.ToWord(value));
        }
    }
}
