using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GalleRex.Browsers.Devices.Collections
{
	/// <summary>
	/// The sections of one container in layout order. Each section added starts where the previous
	/// one ends.
	/// </summary>
	public class SectionList
	{
		private List<ISectionContainer> _list = new List<ISectionContainer>();
		private ReadOnlyCollection<ISectionContainer> _items;
		private uint _nextOffset;

		public SectionList()
		{
			_items = _list.AsReadOnly();
		}

		public ReadOnlyCollection<ISectionContainer> Items
		{
			get { return _items; }
		}

		public uint NextOffset
		{
			get { return _nextOffset; }
		}

		/// <summary>
		/// Returns the offset given to the section. Its Length must already be set.
		/// </summary>
		public uint Add(ISectionContainer section)
		{
			uint offset = _nextOffset;
			_list.Add(section);
			_nextOffset += section.Length;
			return offset;
		}

		/// <summary>
		/// Tells every section that overlaps the changed range which part of it changed, counted from
		/// the section's own start.
		/// </summary>
		public void RaiseModified(uint offset, uint length)
		{
			ulong end = (ulong)offset + length;
			foreach (ISectionContainer item in _list)
			{
				ByteArraySection section = item as ByteArraySection;
				if (section == null)
					continue;
				ulong start = Math.Max(offset, section.Offset);
				ulong stop = Math.Min(end, (ulong)section.Offset + section.Length);
				if (start < stop)
					section.RaiseSectionModifiedEvent((uint)(start - section.Offset), (uint)(stop - start));
			}
		}
	}
}
