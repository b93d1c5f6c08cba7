/*
 * Declares the synthesizer project kinds and the P/Invoke bridge to the native EP3.dll. The EP3
 * structs mirror the native config and table records as sequential ANSI layouts. CreateEP3 returns
 * a native pointer of the type that DestroyEP3, EP3Init and GetCpuSpeedEP3 take. Compression and
 * download-file building take plain arguments and arrays of those records instead.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;


namespace GalleRex.Browsers.VoiceSynthesis{
	public enum SyntProjectType 
	{
		None = 0,
		VilleggioV5 = 1,
		ETR = 2,
		TitaniaV4 = 4,
		Leda = 8,
		// The names the main form uses: GE projects are VilleggioV5 ones, and ETR2 is the
		// recorder without the ETR bit (the SIC confirmation of VoiceSynthEtrForm).
		GE = VilleggioV5,
		ETR1 = ETR,
		/// <summary>
		/// 16 is the bit after Leda's 8, so ETR2 never overlaps ETR1 (2). GE and LEDA equal
		/// VilleggioV5 and Leda, so a switch cannot have case labels for both names of a pair.
		/// </summary>
		ETR2 = 16,
		LEDA = Leda,
	}


	public static class EP3
	{
		public const int MAX_FILENAME_LEN = 256;
		public const int MAX_PATHNAME_LEN = 260;

		/// <summary>
		/// With CharSet.Ansi, each ByValTStr string is copied inline as SizeConst single-byte
		/// characters including the terminator, and longer text is cut. With default packing the
		/// struct is 1064 bytes: the strings take 1036, ClkCfg sits at 1036, Fclk is padded to
		/// 1040, Fs sits at 1048 and IntMem at 1056.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct AppConfig
		{
			/// <summary>
			/// ProjectDir uses the 256 file-name limit, not the 260 path limit of the next three
			/// strings.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FILENAME_LEN)]
			public string ProjectDir;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATHNAME_LEN)]
			public string ResampleDir;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATHNAME_LEN)]
			public string BinDir;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATHNAME_LEN)]
			public string MemFileName;

			/// <summary>
			/// Marshaled as one unsigned byte, not the two-byte managed char.
			/// </summary>
			[MarshalAs(UnmanagedType.U1)]
			public char ClkCfg;

			[MarshalAs(UnmanagedType.R8)]
			public double Fclk;

			[MarshalAs(UnmanagedType.R8)]
			public double Fs;

			[MarshalAs(UnmanagedType.I4)]
			public int IntMem;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]

		public struct AppVPEntry
		{
			[MarshalAs(UnmanagedType.I4)]
			public int Num;      // Progressive number

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FILENAME_LEN)]
			public string WavFile;  // WAV file name 

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FILENAME_LEN)]
			public string WavOut;   // Resampled WAV file name           

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FILENAME_LEN)]
			public string CompName;    // Binary file  name

			[MarshalAs(UnmanagedType.U4)]
			public uint Size;   // Binary file size [byte]

			[MarshalAs(UnmanagedType.I4)]
			public int SRCode;    // Sample Rate Code

			[MarshalAs(UnmanagedType.I4)]
			public int CompType;  // Compression type

			[MarshalAs(UnmanagedType.U1)]
			public byte MessageType;  // Message Type

			[MarshalAs(UnmanagedType.U4)]
			public uint VPBeginAddress;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct AppVMEntry
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FILENAME_LEN)]
			public string WavFile;  // WAV file name  (para/interp/macro)

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FILENAME_LEN)]
			public string Tag;     // Tag for playing macro

			[MarshalAs(UnmanagedType.I4)]
			public int Num;    // Progressive number (for commands)

			[MarshalAs(UnmanagedType.I4)]
			public int NumCmd;   // Number of commands in the VM

			[MarshalAs(UnmanagedType.U1)]
			public char Cmd;    // Command

			[MarshalAs(UnmanagedType.I4)]
			public int Data;    // Data of command
		}


		[DllImport("EP3.dll"), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr CreateEP3();

		[DllImport("EP3.dll"), SuppressUnmanagedCodeSecurity]
		public static extern void DestroyEP3(IntPtr ptr);

		[DllImport("EP3.dll"), SuppressUnmanagedCodeSecurity]
		public static extern int GetCpuSpeedEP3(IntPtr ptr);

		[DllImport("EP3.dll"), SuppressUnmanagedCodeSecurity]
		public static extern int EP3Init(IntPtr ptr, ref AppConfig pAppCfg);

		/// <summary>
		/// Native code writes into BinName and CompName, so each builder needs its capacity set
		/// before the call. Size is passed in and read back.
		/// </summary>
		[DllImport("EP3.dll")]
		public static extern int EP3CompressVoice(string WavFile,
										   StringBuilder BinName,
										   StringBuilder CompName,
										   ref uint Size,
										   int SRCode,
										   int CompType);

		/// <summary>
		/// NumOfVP sets how many records native code reads from the array, which is passed as a
		/// pointer to contiguous AppVPEntry records.
		/// </summary>
		[DllImport("EP3.dll"), SuppressUnmanagedCodeSecurity]
		public static extern int EP3CreateDownloadFile(int NumOfVP, [MarshalAs(UnmanagedType.LPArray)]AppVPEntry[] AVPtable);

		/// <summary>
		/// Each table travels with its own count, and the RM table reuses the AppVPEntry layout.
		/// </summary>
		[DllImport("EP3.dll")]
		public static extern int EP3CreateDownloadFile2(int NumOfVP,
										  [MarshalAs(UnmanagedType.LPArray)]AppVPEntry[] AVPtable,
										  int NumOfRM,
										  [MarshalAs(UnmanagedType.LPArray)]AppVPEntry[] ARMtable,
										  int NumOfVM,
										  [MarshalAs(UnmanagedType.LPArray)]AppVMEntry[] AVMtable);

		[DllImport("EP3.dll"), SuppressUnmanagedCodeSecurity]
		public static extern int EP3FreeAll();
	}
}
