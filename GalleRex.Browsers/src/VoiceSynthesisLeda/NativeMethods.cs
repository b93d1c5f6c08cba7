/*
 * Wraps the kernel32 calls that load a DLL at run time, look up its exports by name and unload it.
 * It also lists the audio compression codes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public enum AudioCompression
	{
		ADPCM14_4_1 = 4,
		ADPCM14_4_E2 = 12,
		PCM8 = 24,
	}

	internal static class NativeMethods
	{
		[DllImport("kernel32.dll")]
		public static extern IntPtr LoadLibrary(string dllToLoad);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

		[DllImport("kernel32.dll")]
		public static extern bool FreeLibrary(IntPtr hModule);
	}
}
