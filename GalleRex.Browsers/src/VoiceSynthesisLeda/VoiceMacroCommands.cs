/*
 * Five voice macro command types share one shape: a fixed Type, a byte Length, a free Text label,
 * field-by-field Equals and a Clone built through the constructor. The message commands keep a
 * uint Address in step with Index, while the voice prompt commands carry only an index. The loop
 * variants add a Loop count that multiplies Length, and the silence command holds a duration with
 * a localized display string. The three-byte Length equals the three bytes that each ISDVoiceMacro
 * play, message or silence method appends.
 */
using System;
using System.Text;
using GalleRex.Localization;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public class VoiceMacroCommandLoopMsg : IVoiceMacroCommand
	{
	    private ushort _index;

		public VoiceMacroCommandLoopMsg(ushort index, ushort loop) {
			Index = index;
			Loop = loop;
            Text = string.Empty;
		}
		
		public VoiceCommandType Type {
			get { return VoiceCommandType.PLAY_MSG_LP; }
		}

		public int Length {
			// Each repetition counts as one three-byte play, so Loop 4 gives 12 and Loop 0 gives
			// 0.
			get { return (3 * Loop); }
		}

        public string Text { get; set; }

        public ushort Index
        {
            get { return _index; }
            set { 
                _index = value;
                // Every assignment recomputes Address at 4096 bytes per index, starting from
                // 0x22000 for index 5; e.g. index 7 gives 0x22000 + 2 × 0x1000 = 0x24000.
                Address = 0x22000u + (4096u * (Index - 5u));
            }
        }
        /// <summary>
        /// The setter is protected, and in this class only the Index setter writes it, so Address
        /// follows the last Index set.
        /// </summary>
        public uint Address { get; protected set; }

        public ushort Loop { get; set; }
		

		public override string ToString() {
            // With no Text only the number is shown, e.g. "PLAY  -  MSG = 7,  n = 2"; with Text
            // "Hi" it reads "PLAY  -  7. Hi,  n = 2".
            if (Text == string.Empty || Text == null)
                return "PLAY  -  MSG = " + Index + ",  n = " + Loop;
            else
                return "PLAY  -  " + Index + ". " + Text + ",  n = " + Loop;
		}

        public override bool Equals(object obj)
        {
            // obj is cast without a type check, so a non-command argument throws
            // InvalidCastException; a matching Type then allows the cast to this class.
            if (this.Type != ((IVoiceMacroCommand)obj).Type)
                return false;
            if (this.Text != ((VoiceMacroCommandLoopMsg)obj).Text)
                return false;
            if (this.Index != ((VoiceMacroCommandLoopMsg)obj).Index)
                return false;
            if (this.Address != ((VoiceMacroCommandLoopMsg)obj).Address)
                return false;
            if (this.Loop != ((VoiceMacroCommandLoopMsg)obj).Loop)
                return false;

            return true;
        }

        public IVoiceMacroCommand Clone()
        {
            // The constructor resets Text to empty and recomputes Address, and the initializer
            // then copies Text.
            return new VoiceMacroCommandLoopMsg(Index, Loop){ Text=this.Text };
        }
	}

    public class VoiceMacroCommandPlayMsg : IVoiceMacroCommand
    {
        private ushort _index;

        public VoiceMacroCommandPlayMsg(ushort index) {
            Index = index;
            Text = string.Empty;
        }
        
        public VoiceCommandType Type {
            get { return VoiceCommandType.PLAY_MSG; }
        }

        public int Length {
            get { return 3; }
        }

        public string Text { get; set; }

        public ushort Index {
            get { return _index; }
            set {
                _index = value;
                // Same mapping as in VoiceMacroCommandLoopMsg: index 5 gives 0x22000 and index 6
                // gives 0x23000.
                Address = 0x22000u + (4096u * (Index - 5u));
            }
        }
        public uint Address { get; protected set; }
        

        public override string ToString() {
            if (Text == string.Empty || Text == null)
                return "PLAY  -  MSG = " + Index;
            else
                return "PLAY  -  " + Index + ". " + Text;
        }

        public override bool Equals(object obj)
        {
            if (this.Type != ((IVoiceMacroCommand)obj).Type)
                return false;
            if (this.Text != ((VoiceMacroCommandPlayMsg)obj).Text)
                return false;
            if (this.Index != ((VoiceMacroCommandPlayMsg)obj).Index)
                return false;
            if (this.Address != ((VoiceMacroCommandPlayMsg)obj).Address)
                return false;

            return true;
        }

        public IVoiceMacroCommand Clone()
        {
            // The copy is built through the constructor, so its Address is derived from Index
            // again rather than copied.
            return new VoiceMacroCommandPlayMsg(Index) { Text = this.Text };
        }
    }

    public class VoiceMacroCommandLoop : IVoiceMacroCommand
    {
		public VoiceMacroCommandLoop(ushort vpindex, ushort loop) {
			VPindex = vpindex;
			Loop = loop;
		    Text = string.Empty;
		}
		
		public VoiceCommandType Type {
			get { return VoiceCommandType.PLAY_VP_LP; }
		}

		public int Length {
			// Length counts one three-byte play per repetition, as in the message loop.
			get { return (3 * Loop); }
		}

        public string Text { get; set; }
        public ushort VPindex { get; set; }
		public ushort Loop { get;  set; }
		

		public override string ToString() {
            // The display uses the same "MSG =" wording as the message commands, with VPindex as
            // the number.
            if (Text == string.Empty || Text == null)
                return "PLAY  -  MSG = " + VPindex + ",  n = " + Loop;
            else
                return "PLAY  -  " + VPindex + ". " + Text + ",  n = " + Loop; 
            	}

        public override bool Equals(object obj)
        {
            if (this.Type != ((IVoiceMacroCommand)obj).Type)
                return false;
            if (this.Text != ((VoiceMacroCommandLoop)obj).Text)
                return false;
            // Loop is part of the equality check, so the same prompt with a different count is a
            // different command.
            if (this.VPindex != ((VoiceMacroCommandLoop)obj).VPindex)
                return false;
            if (this.Loop != ((VoiceMacroCommandLoop)obj).Loop)
                return false;

            return true;
        }

        public IVoiceMacroCommand Clone()
        {
            return new VoiceMacroCommandLoop(VPindex, Loop){ Text=this.Text };
        }
    }

    public class VoiceMacroCommandPlay : IVoiceMacroCommand
    {
		public VoiceMacroCommandPlay(ushort vpindex) {
			VPindex = vpindex;
			Text = string.Empty;
		}
		
		public VoiceCommandType Type {
			get { return VoiceCommandType.PLAY_VP; }
		}

        public int Length {
			get { return 3; }
		}

		public string Text { get; set; }

        public ushort VPindex { get; set; }


		public override string ToString() {
            if (Text == string.Empty || Text == null)
                return "PLAY  -  MSG = " + VPindex;
            else
                return "PLAY  -  " + VPindex + ". " + Text;
		}

        public override bool Equals(object obj)
        {
            if (this.Type != ((IVoiceMacroCommand)obj).Type)
                return false;
            if (this.Text != ((VoiceMacroCommandPlay)obj).Text)
                return false;
            // Text is compared too, so two plays of the same prompt with different labels are not
            // equal.
            if (this.VPindex != ((VoiceMacroCommandPlay)obj).VPindex)
                return false;

            return true;
        }

        public IVoiceMacroCommand Clone()
        {
            return new VoiceMacroCommandPlay(VPindex) { Text = this.Text };
        }
    }

    public class VoiceMacroCommandSilence : IVoiceMacroCommand, IStringManaged
    {
		public VoiceMacroCommandSilence(ushort milliseconds)
        {
			// Milliseconds is not range-checked here, while ISDVoiceMacro.AddSilenceCommand
			// rejects values under 32.
			Milliseconds = milliseconds;
			Text = string.Empty;
		}

		public VoiceCommandType Type {
			get { return VoiceCommandType.PLAY_SIL; }
		}

        public int Length {
			get { return 3; }
		}

		public string Text { get; set; }

		public ushort Milliseconds { get; set; }

		public override string ToString() {
            // Text is not shown: the label is the localized silence string followed by the
            // duration, e.g. 96 gives " ( 96 ms )" after it.
            return StringManager.GetString("SYNT_SILENCE") + " ( " + Milliseconds + " ms )";
		}

        public override bool Equals(object obj)
        {
            if (this.Type != ((IVoiceMacroCommand)obj).Type)
                return false;
            // Text still takes part in equality even though ToString ignores it.
            if (this.Text != ((VoiceMacroCommandSilence)obj).Text)
                return false;
            if (this.Milliseconds != ((VoiceMacroCommandSilence)obj).Milliseconds)
                return false;

            return true;
        }

        public IVoiceMacroCommand Clone()
        {
            return new VoiceMacroCommandSilence(Milliseconds) { Text=this.Text };
        }


        #region IStringManaged Members

        public StringManager StringManager
        {
            // Implements IStringManaged by returning the shared singleton's string manager on each
            // access.
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
