/*
 * Abstract base for a section made of count fixed-size elements, with a total byte length of
 * elementSize times count. Subclasses supply GetElement and SetElement. The indexer, ToArray and
 * the nested enumerator all read through those methods. When a byte range of the section is
 * reported as modified, the base event fires first, and then OnElementModified fires once for each
 * element that the range covers.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    public abstract class IndexedSection<T>: ByteArraySection, IEnumerable<T>
    {
        private uint _elementSize;
        private uint _elementsCount;

        protected abstract T GetElement(int index);
        protected abstract void SetElement(int index, T value);

        public event IndexedElementModifiedEventHandler OnElementModified;

        /// <summary>
        /// The base receives the total byte length elementSize * count, which is computed in uint.
        /// </summary>
        protected IndexedSection(ISectionContainer array, uint elementSize, uint count) : base(array, elementSize * count) 
        {
            _elementSize = elementSize;
            _elementsCount = count;
        }

        protected IndexedSection(ISectionContainer array, uint elementSize, uint count, string name) : base(array, elementSize * count, name) 
        {
            _elementSize = elementSize;
            _elementsCount = count;
        }

        public uint Count
        {
            get { return _elementsCount; }
        }

        public uint ElementSize
        {
            get { return _elementSize; }
        }

        public T this[int index]
        {
            get
            {
                return GetElement(index);
            }
            set
            {
                SetElement(index, value);
            }
        }

        /// <summary>
        /// Worked example with elementSize 2, offset 6 and length 3: firstOffset is 3 and tot is 1,
        /// and the remainder of 1 raises tot to 2, so the event fires for elements 3 and 4.
        /// </summary>
        public override void RaiseSectionModifiedEvent(uint offset, uint length)
        {
            base.RaiseSectionModifiedEvent(offset, length);
            if (OnElementModified != null)
            {
                uint firstOffset = offset / _elementSize;
                uint tot = length / _elementSize;
                // A partial trailing element still counts, so a length that is not a multiple of
                // the element size is rounded up.
                if (length % _elementSize != 0) 
                {
                    tot++;
                }
                for (int i = 0; i < tot; i++)
                {
                    OnElementModified(this, (int)firstOffset + i);
                }
            }
        }

        public T[] ToArray()
        {
            // Each element is read through the indexer in turn, which gives a new array reflecting
            // the bytes at the time of the call.
            T[] res = new T[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                res[i] = this[i];
            }
            return res;
        }

        /// <summary>
        /// Gives the byte offset from the start of the section, for example index 3 with element
        /// size 2 gives 6.
        /// </summary>
        protected uint _indexOffset(int index)
        {
            return (uint)(_elementSize * index);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new IndexedSectionEnumerator<T>(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new IndexedSectionEnumerator<T>(this);
        }

        /// <summary>
        /// The position starts at -1, so MoveNext must be called before Current. Current reads the
        /// element from the section each time it is accessed.
        /// </summary>
        public class IndexedSectionEnumerator<TI> : IEnumerator<TI>
        {
            private int _position = -1;
            private IndexedSection<TI> _section;

            public IndexedSectionEnumerator(IndexedSection<TI> section) 
            {
                _section = section;
            }

            public bool MoveNext()
            {
                _position++;
                // Count is read again on every step and compared against the advanced position.
                return (_position < _section.Count);
            }

            public void Reset()
            {
                _position = -1;
            }

            public TI Current
            {
                get { return _section.GetElement(_position); }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return _section[_position]; }
            }

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
