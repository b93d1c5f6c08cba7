/*
 * Splits a byte image into sections from address pairs, marking each listed region valid and each
 * gap before it invalid, then reads the valid bytes in chunks. StartIteration resets the shared
 * cursor of section index and offset and must come before GetNextBuffer, which returns chunks
 * until it returns null. GetValidLength adds up only the valid sections.
 */
using System;
using System.IO;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;


namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public class MemArray : ByteArray
	{
		public MemArray(byte[] data, int[] sections) : base(data)
		{
			if (sections == null)
				throw new ArgumentNullException("Gli indirizzi delle sezioni non possono essere null.");
			if (sections.Length == 0)
				throw new ArgumentException("Gli indirizzi delle sezioni non possono essere vuoti.");

			InitializeSections(sections);
		}

		public MemArray(string memFile, int[] sections) : this(File.ReadAllBytes(memFile), sections) {}

		protected void InitializeSections(int[] sections)
		{
			// Pairs are inclusive start and end indexes, so an odd count throws on i + 1;
			// realStart is the last byte already covered, -1 before any. For {4, 9}, prefixLength
			// is 3 - (-1) = 4, giving a 4-byte invalid section and then a 6-byte valid one. Equal
			// start and end make no valid section.
			var realStart = -1;
			for (var i = 0; i < sections.Length; i += 2)
			{
				var voiceStart = sections[i];
				var voiceEnd = sections[i + 1];

				MemArraySection section = null;
				var i1 = voiceStart - 1;

				var prefixLength = i1 - realStart;
				if (realStart != i1)
					section = new MemArraySection(this, (uint)prefixLength, false);

				if (voiceStart != voiceEnd)
					section = new MemArraySection(this, (uint)(voiceEnd - voiceStart + 1), true);

				// When both sections are made, section is the valid one, so realStart moves to its
				// last byte.
				if (section != null)
					realStart = (int)(section.RealOffset + section.Length) - 1;
			}
		}

		#region Iteration Code

		// Index of the current section
		private int _sectionIndex;
		// Offset of the current reading in the current section
		private uint _sectionOffset;
		// Length of desired buffers
		private uint _bufferLength;

		public void StartIteration(uint bufferLength)
		{
			_sectionIndex = 0;
			_sectionOffset = 0;
			_bufferLength = bufferLength;
		}

		public byte[] GetNextBuffer(out uint offset)
		{
			byte[] buffer = null;

            // Questo serve per uscire dal giro quando non ho piu' elementi per le sezioni
		    if (_sectionIndex >= Sections.Count)
		    {
                offset = 0;
                return null;
		    }

            // Get the section
            var section = (MemArraySection)Sections[_sectionIndex];
 
            if (section.IsValid)
            {
                offset = section.RealOffset + _sectionOffset;

                // With a 10-byte section and 4-byte buffers, two full buffers come back, then a
                // 2-byte tail that moves on to the next section; with 8 bytes the third call finds
                // count 0 and recurses instead of returning an empty buffer.
                if (_sectionOffset + _bufferLength <= section.Length)
                {
                    buffer = section.GetBytes(_sectionOffset, _bufferLength);
                   
                    _sectionOffset += _bufferLength;
                }
                else
                {
                    var count = section.Length - _sectionOffset;
                    if (count > 0)
                        buffer = section.GetBytes(_sectionOffset, count);

                    _sectionOffset = 0;
                    _sectionIndex++;

                    if (count == 0)
                        return GetNextBuffer(out offset);
                }
            }
            else
            {
                // Invalid sections are skipped by recursion, one level per section.
                _sectionIndex++;
                return GetNextBuffer(out offset);
            }

			return buffer;
		}

		#endregion

		#region GetValidLength

		public int GetValidLength()
		{
			var ret = 0;

			for (var i = 0; i < Sections.Count; i++)
			{
				var section = (MemArraySection)Sections[i];
				if (section.IsValid)
					ret += (int)section.Length;
			}

			return ret;
		}

		#endregion

	}

	public class MemArraySection : ByteIndexedSection
	{
		public MemArraySection(ISectionContainer array, uint count, bool valid) : base(array, count)
		{
			IsValid = valid;
		}

		public bool IsValid { get; protected set; }
	}
}
