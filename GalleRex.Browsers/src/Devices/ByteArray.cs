using System;
using System.Collections.ObjectModel;
using System.Text;
using GalleRex.Undo;
using GalleRex.Browsers.Devices.Collections;

namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// The root container of a setup or status image: it owns the bytes, lays its sections out one
	/// after the other, records an undo step for every change and tells the sections that the
	/// written range touches.
	/// </summary>
	public class ByteArray : ISectionContainer, IUndoable, IEditable
	{
		private byte[] _data;
		private SectionList _sections = new SectionList();
		private bool _isModified;
		private Endianess _endianess = Endianess.BigEndian;
		private BitOrder _bitOrder = BitOrder.FlagZeroInLessSignificantBit;
		private Encoding _encoding = Encoding.GetEncoding(28591);
		private byte _stringFiller = 0x20;

		/// <summary>
		/// The bytes are copied, so the caller's array and this image never share changes.
		/// </summary>
		public ByteArray(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			_data = (byte[])data.Clone();
		}

		/// <summary>
		/// Raised after every change with the written range.
		/// </summary>
		public event ByteArrayChangedEventHandler OnChanged;
		public event CreateUndoStep OnCreateUndoStep;
		public event EventHandler IsModifiedChanged;

		/// <summary>
		/// A copy of the whole image.
		/// </summary>
		public byte[] Data
		{
			get { return (byte[])_data.Clone(); }
		}

		public byte this[uint index]
		{
			get { return _data[index]; }
		}

		public uint Length
		{
			get { return (uint)_data.Length; }
		}

		public uint Offset
		{
			get { return 0; }
		}

		public uint RealOffset
		{
			get { return 0; }
		}

		public ISectionContainer Parent
		{
			get { return null; }
		}

		public Endianess Endianess
		{
			get { return _endianess; }
			protected set { _endianess = value; }
		}

		public BitOrder BitOrder
		{
			get { return _bitOrder; }
			protected set { _bitOrder = value; }
		}

		public Encoding Encoding
		{
			get { return _encoding; }
			protected set { _encoding = value; }
		}

		public byte StringFiller
		{
			get { return _stringFiller; }
			protected set { _stringFiller = value; }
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
		/// The offset where the next section would start: the sum of the lengths of the sections
		/// added so far.
		/// </summary>
		public uint GetNextSectionOffset()
		{
			return _sections.NextOffset;
		}

		public byte[] GetBytes(uint offset, uint size)
		{
			CheckRange(offset, size);
			byte[] result = new byte[size];
			Array.Copy(_data, offset, result, 0, size);
			return result;
		}

		public void SetBytes(uint offset, byte[] value)
		{
			SetBytes(offset, value, false);
		}

		/// <summary>
		/// Writing the bytes that are already there changes nothing and raises nothing. Otherwise
		/// the image is marked modified and an undo step is raised, unless the write comes from
		/// undo or redo (undoAction true).
		/// </summary>
		public void SetBytes(uint offset, byte[] value, bool undoAction)
		{
			if (value == null)
				throw new ArgumentNullException("value");
			uint length = (uint)value.Length;
			CheckRange(offset, length);
			if (Equals(_data, offset, value, 0, length))
				return;

			byte[] oldValue = GetBytes(offset, length);
			Array.Copy(value, 0, _data, offset, length);

			bool oldFlag = IsModified;
			if (!undoAction)
			{
				IsModified = true;
				if (OnCreateUndoStep != null)
					OnCreateUndoStep(new ByteArrayUndoAction(this, offset, oldValue, (byte[])value.Clone(), oldFlag));
			}

			_sections.RaiseModified(offset, length);
			if (OnChanged != null)
				OnChanged(offset, length, oldFlag, undoAction);
		}

		/// <summary>
		/// The largest difference allowed when this image is compared with another.
		/// </summary>
		public virtual uint DifferencesMaximum { get; set; }

		public bool IsModified
		{
			get { return _isModified; }
			set
			{
				if (_isModified == value)
					return;
				_isModified = value;
				if (IsModifiedChanged != null)
					IsModifiedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Compares length bytes of a from offsetA with b from offsetB. A null array, or a range that
		/// does not fit in either array, compares unequal.
		/// </summary>
		public static bool Equals(byte[] a, uint offsetA, byte[] b, uint offsetB, uint length)
		{
			if (a == null || b == null)
				return false;
			if ((ulong)offsetA + length > (ulong)a.Length || (ulong)offsetB + length > (ulong)b.Length)
				return false;
			for (uint i = 0; i < length; i++)
			{
				if (a[offsetA + i] != b[offsetB + i])
					return false;
			}
			return true;
		}

		private void CheckRange(uint offset, uint size)
		{
			if ((ulong)offset + size > (ulong)_data.Length)
				throw new ArgumentOutOfRangeException("offset", "Accesso in " + offset + "(" + size + ") oltre la fine dei dati (" + _data.Length + ")");
		}
	}

	/// <summary>
	/// Undo step of one write: the bytes before and after it at the same offset.
	/// </summary>
	public class ByteArrayUndoAction : IUndoAction
	{
		private ByteArray _array;
		private uint _offset;
		private byte[] _oldValue;
		private byte[] _newValue;
		private bool _oldFlag;
		private bool _newFlag;

		public ByteArrayUndoAction(ByteArray array, uint offset, byte[] oldValue, byte[] newValue, bool oldFlag)
		{
			_array = array;
			_offset = offset;
			_oldValue = oldValue;
			_newValue = newValue;
			_oldFlag = oldFlag;
			_newFlag = array.IsModified;
		}

		public void Undo()
		{
			_array.SetBytes(_offset, _oldValue, true);
			_array.IsModified = OldModified;
		}

		public void Redo()
		{
			_array.SetBytes(_offset, _newValue, true);
			_array.IsModified = IsModified;
		}

		public bool IsModified
		{
			get { return _newFlag; }
			set { _newFlag = value; }
		}

		public bool OldModified
		{
			get { return _oldFlag; }
			set { _oldFlag = value; }
		}
	}
}
