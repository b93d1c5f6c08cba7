/*
 * Defines byte-valued voice command codes and the contract that macro commands follow: type,
 * editable text, length and copying.
 */
using System;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	#region Enum

	public enum VoiceCommandType
	{
		PLAY_VP = 0xA6,
		PLAY_VP_LP = 0xA4,
		EXE_VM = 0xB0,
		PLAY_SIL = 0xA8,
		PLAY_MSG = 0x3C,
		PLAY_MSG_LP = 0x01,
	}

	#endregion

	#region Interfacce


	public interface IVoiceMacroCommand
	{
		VoiceCommandType Type { get; }

		string Text { get; set; }

		IVoiceMacroCommand Clone();

		int Length { get; }
	}

	#endregion

}
