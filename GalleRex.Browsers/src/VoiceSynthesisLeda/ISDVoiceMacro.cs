/*
 * Builds a byte sequence of voice macro commands. Each Add method appends a one-byte opcode and
 * two operand bytes, big-endian where a 16-bit value is split, and AddFinish appends a single end
 * byte. The loop methods repeat the matching single command, and VoiceMacroEntry returns a copy of
 * the bytes collected so far.
 */
using System;
using System.Collections.Generic;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.Forms.Wizard;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public class ISDVoiceMacro
	{
		private int _index;
		private string _tag = string.Empty;

		// contiene la macro
		private List<byte> _voiceMacroArray = new List<byte>();

		public ISDVoiceMacro(string name, int num)
		{
			_voiceMacroArray = new List<byte>(); 
			_tag = name;
			_index = num;
		}

		public string Tag
		{ 
			get { return _tag; }
		}

		public int Index
		{ 
			get { return _index; } 
		}

		public byte[] VoiceMacroEntry
		{
			get { return _voiceMacroArray.ToArray(); }
		}

		public void AddPlayLoopCommand(ushort voicePromptIndex, ushort repetition)
		{
			// A repetition of 0 appends nothing; e.g. index 0x0102 with 2 repetitions gives a6 01
			// 02 a6 01 02.
			for(int i = 0; i < repetition; ++i) {
				AddPlayCommand(voicePromptIndex);
			}
		}

		public void AddPlayCommand(ushort voicePromptIndex)
		{
			_voiceMacroArray.Add(0xa6);
            _voiceMacroArray.Add((byte)((voicePromptIndex & 0xff00) >> 8));
            _voiceMacroArray.Add((byte)(voicePromptIndex & 0xff));
		}

        public void AddPlayLoopMessageCommand(uint address, ushort repetition)
        {
            for (int i = 0; i < repetition; ++i)
            {
                AddPlayMessageCommand(address);
            }
        }

        public void AddPlayMessageCommand(uint address)
        {
            // 0x22000 is the Address that the message command classes derive for Index 5.
            if (address < 0x22000)
                throw new ArgumentOutOfRangeException("L'indirizzo minimo deve essere " + 0x22000);

            _voiceMacroArray.Add(0x3c);
            // Only bits 16–23 and 8–15 are written, so the low byte is dropped: 0x23000 gives 3c
            // 02 30.
            _voiceMacroArray.Add((byte)((address & 0xff0000) >> 16));
            _voiceMacroArray.Add((byte)((address & 0xff00) >> 8));
        }

		public void AddExeVmCommand(ushort voicePromptIndex)
		{
			_voiceMacroArray.Add(0xb0);
            _voiceMacroArray.Add((byte)((voicePromptIndex & 0xff00) >> 8));
            _voiceMacroArray.Add((byte)(voicePromptIndex & 0xff));
		}

		public void AddSilenceCommand(ushort millisecond)
		{
			if(millisecond < 32)
				throw new ArgumentOutOfRangeException("Il silenzio deve essere di almeno 32 ms");

			_voiceMacroArray.Add(0xa8);
			// The length is stored in 32 ms units with the remainder dropped and only the low byte
			// kept: 100 ms gives 3, and 8192 ms gives 0.
			_voiceMacroArray.Add((byte)(((millisecond / 32) & 0xff)));
			_voiceMacroArray.Add(0);
		}

		public void AddSetClkCfg(byte clock)
		{
			_voiceMacroArray.Add(0xb4);
			_voiceMacroArray.Add(clock);
			_voiceMacroArray.Add(0);
		}

		public void AddFinish()
		{
			_voiceMacroArray.Add(0xff);
		}
	}
}
