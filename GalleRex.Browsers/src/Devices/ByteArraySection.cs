using System;
using System.Collections.ObjectModel;
using System.Text;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ElementConstraints;
using GalleRex.Browsers.Devices.IO;

namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Handler for a change inside a section, given as an offset and a length.
	/// </summary>
	public delegate void SectionModifiedEventHandler(ByteArraySection section, uint offset, uint length);

	public delegate void IndexedElementModifiedEventHandler(ByteArraySection section, int index);

	/// <summary>
	/// A named range of its container's bytes. It takes the container's next free offset when it is
	/// built, reads and writes through the container, and takes byte order, bit order, encoding and
	/// string filler from it. Offsets given to its methods count from the start of the section.
	/// </summary>
	public class ByteArraySection : ISectionContainer
	{
		private ISectionContainer _container;
		private uint _offset;
		private uint _length;
		private string _name;
		private SectionList _sections = new SectionList();

		public ByteArraySection(ISectionContainer array, uint length)
			: this(array, length, null)
		{
		}

		public ByteArraySection(ISectionContainer array, uint length, string name)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			_container = array;
			_length = length;
			_name = name;
			_offset = array.AddSection(this);
		}

		/// <summary>
		/// Raised when bytes of this section change; offset counts from the section start.
		/// </summary>
		public event SectionModifiedEventHandler OnSectionModified;

		public string Name
		{
			get { return _name; }
		}

		public ISectionContainer Parent
		{
			get { return _container; }
		}

		public uint Offset
		{
			get { return _offset; }
		}

		public uint Length
		{
			get { return _length; }
		}

		public uint RealOffset
		{
			get { return _container.RealOffset + _offset; }
		}

		public Endianess Endianess
		{
			get { return _container.Endianess; }
		}

		public BitOrder BitOrder
		{
			get { return _container.BitOrder; }
		}

		public Encoding Encoding
		{
			get { return _container.Encoding; }
		}

		public byte StringFiller
		{
			get { return _container.StringFiller; }
		}

		public ReadOnlyCollection<ISectionContainer> Sections
		{
			get { return _sections.Items; }
		}

		public uint AddSection(ISectionContainer section)
		{
			return _sections.Add(section);
		}

		/// <summary>
		/// Raises OnSectionModified for the changed range, then passes the part of it that each
		/// subsection covers on to that subsection.
		/// </summary>
		public virtual void RaiseSectionModifiedEvent(uint offset, uint length)
		{
			if (OnSectionModified != null)
				OnSectionModified(this, offset, length);
			_sections.RaiseModified(offset, length);
		}

		public byte this[uint offset]
		{
			get { return GetByte(offset); }
		}

		public byte[] GetBytes(uint offset, uint size)
		{
			CheckRange(offset, size);
			return _container.GetBytes(_offset + offset, size);
		}

		public void SetBytes(uint offset, byte[] value)
		{
			CheckRange(offset, (uint)value.Length);
			_container.SetBytes(_offset + offset, value);
		}

		public byte GetByte(uint offset)
		{
			return GetBytes(offset, 1)[0];
		}

		public void SetByte(uint offset, byte value)
		{
			SetBytes(offset, new byte[] { value });
		}

		public ushort GetWord(uint offset)
		{
			return (ushort)BinaryValue.Read(GetBytes(offset, 2), Endianess);
		}

		public void SetWord(uint offset, ushort value)
		{
			SetBytes(offset, BinaryValue.ToBytes(value, 2, Endianess));
		}

		public short GetSignedWord(uint offset)
		{
			return (short)GetWord(offset);
		}

		public void SetSignedWord(uint offset, short value)
		{
			SetWord(offset, (ushort)value);
		}

		public uint GetDWord(uint offset)
		{
			return (uint)BinaryValue.Read(GetBytes(offset, 4), Endianess);
		}

		public void SetDWord(uint offset, uint value)
		{
			SetBytes(offset, BinaryValue.ToBytes(value, 4, Endianess));
		}

		public int GetSignedDWord(uint offset)
		{
			return (int)GetDWord(offset);
		}

		public void SetSignedDWord(uint offset, int value)
		{
			SetDWord(offset, (uint)value);
		}

		/// <summary>
		/// The text ends at the first zero byte; trailing filler bytes are dropped.
		/// </summary>
		public string GetString(uint offset, uint length, Encoding encoding)
		{
			return encoding.GetString(FixedLength.Unpad(GetBytes(offset, length), StringFiller));
		}

		/// <summary>
		/// The encoded text is cut to length bytes or padded with the filler up to it; null writes
		/// an empty text. The text already there is not written again, so a name read back from
		/// zero bytes stays as it is.
		/// </summary>
		public void SetString(uint offset, uint length, string value, Encoding encoding)
		{
			if (GetString(offset, length, encoding) == (value == null ? String.Empty : value))
				return;
			byte[] bytes = encoding.GetBytes(value == null ? String.Empty : value);
			SetBytes(offset, FixedLength.Fit(bytes, length, StringFiller));
		}

		/// <summary>
		/// True when every bit of mask is set in the byte at offset.
		/// </summary>
		public bool GetFlags(uint offset, byte mask)
		{
			return (GetByte(offset) & mask) == mask;
		}

		public void SetFlags(uint offset, byte mask, bool value)
		{
			byte current = GetByte(offset);
			SetByte(offset, (byte)(value ? (current | mask) : (current & ~mask)));
		}

		private void CheckRange(uint offset, uint size)
		{
			if ((ulong)offset + size > (ulong)_length)
				throw new OutOfSectionException(this, offset, size);
		}
	}
}
