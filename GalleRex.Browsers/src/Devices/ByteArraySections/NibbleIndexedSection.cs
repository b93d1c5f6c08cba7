using System.Collections;
using System.Collections.Generic;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
	/// <summary>
	/// Count values of 1, 2 or 4 bits packed in bytes, in reading order: element 0 takes the most
	/// significant bits of the first byte, the next element the bits below them. The section is as
	/// many bytes long as the bits need, so 20 two-bit values take 5 bytes.
	/// </summary>
	public class NibbleIndexedSection : ByteArraySection, IEnumerable<byte>
	{
		private NibbleSizes _nibbleSize;
		private uint _count;

		public event IndexedElementModifiedEventHandler OnElementModified;

		public NibbleIndexedSection(ISectionContainer array, NibbleSizes nibbleSize, uint count)
			: base(array, GetLength(nibbleSize, count))
		{
			_nibbleSize = nibbleSize;
			_count = count;
		}

		public NibbleIndexedSection(ISectionContainer array, NibbleSizes nibbleSize, uint count, string name)
			: base(array, GetLength(nibbleSize, count), name)
		{
			_nibbleSize = nibbleSize;
			_count = count;
		}

		public uint Count
		{
			get { return _count; }
		}

		public NibbleSizes NibbleSize
		{
			get { return _nibbleSize; }
		}

		public byte this[int index]
		{
			get { return GetElement(index); }
			set { SetElement(index, value); }
		}

		protected byte GetElement(int index)
		{
			return (byte)((GetByte(ByteOffset(index)) >> Shift(index)) & Mask);
		}

		/// <summary>
		/// Bits of value above the element size are dropped; the other elements of the byte stay.
		/// </summary>
		protected void SetElement(int index, byte value)
		{
			uint offset = ByteOffset(index);
			int shift = Shift(index);
			byte current = GetByte(offset);
			SetByte(offset, (byte)((current & ~(Mask << shift)) | ((value & Mask) << shift)));
		}

		/// <summary>
		/// Raises OnElementModified once for each element whose bits lie in the changed bytes.
		/// </summary>
		public override void RaiseSectionModifiedEvent(uint offset, uint length)
		{
			base.RaiseSectionModifiedEvent(offset, length);
			if (OnElementModified != null)
			{
				uint perByte = 8 / (uint)_nibbleSize;
				uint first = offset * perByte;
				uint last = (offset + length) * perByte;
				for (uint i = first; i < last && i < _count; i++)
				{
					OnElementModified(this, (int)i);
				}
			}
		}

		public byte[] ToArray()
		{
			byte[] result = new byte[_count];
			for (int i = 0; i < _count; i++)
			{
				result[i] = this[i];
			}
			return result;
		}

		public IEnumerator<byte> GetEnumerator()
		{
			for (int i = 0; i < _count; i++)
			{
				yield return this[i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private int Mask
		{
			get { return (1 << (int)_nibbleSize) - 1; }
		}

		private uint ByteOffset(int index)
		{
			return (uint)(index * (int)_nibbleSize / 8);
		}

		private int Shift(int index)
		{
			return 8 - (int)_nibbleSize - (index * (int)_nibbleSize % 8);
		}

		private static uint GetLength(NibbleSizes nibbleSize, uint count)
		{
			return ((uint)nibbleSize * count + 7) / 8;
		}
	}
}
