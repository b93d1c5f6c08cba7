/*
 * Loads a firmware update package. The zip is extracted into a temporary folder, and the single
 * .FW header file there is read for version, date, device data and the firmware file's name and
 * CRC. The Intel HEX firmware file is then parsed into one contiguous byte array and checked with
 * a 16-bit end-around-carry sum. LoadUpdatePackage must succeed before DeviceFirmwareData or
 * IsDeviceFileCrcCorrect are used. DeletePackageDir removes the extracted files afterwards. The
 * class also holds the device name, class and address chosen by the wizard, and raises
 * PropertyChanged when one of them changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using GalleRex.Utilities;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.FwDevUpdater
{
	public class FwDevUpdatePackage
	{
		#region CONSTANTS
		/// <summary>
		/// Extensions are compared with upper-cased file extensions, so these must stay upper case.
		/// </summary>
		private const string HEADER_FILE_EXTENSION	= ".FW";
		private const string DEVICE_FILE_EXTENSION	= ".HEX";
		private const string AUDIO_FILE_EXTENSION	= ".MEM";
		/// <summary>
		/// Subfolder of DefaultSaveDirectory holding each extracted package; DeletePackageDir
		/// removes it whole.
		/// </summary>
		private const string TMP_DIR				= "Temp";
		private const int MEMORY_OFFSET				= 0x00000000;
		private const string ZIP_PASSWORD			= "ZIP_PASSWORD_PLACEHOLDER";
		#endregion

		#region EVENTS
		public event EventHandler PropertyChanged;
		#endregion

		#region PRIVATE FIELDS
		private string _updatePackageDir			= string.Empty;
		private VersionData _updateVersion			= null;
		private string _releaseDate					= string.Empty;
		private Device _deviceData					= new Device();
		private string _deviceFileName				= string.Empty;
		private VersionData _deviceFileVersion		= null;
		private uint _deviceFileCRC					= 0;

		//PROPERTIES FIELDS
		private string _deviceName			 = string.Empty;
		private uint _majorRelease			 = 0xff;
		private byte _deviceClass			 = 0xff;
		private uint _address				 = 0;
		private int _maxaddress				 = 0;
		#endregion

		#region CTORS
		public FwDevUpdatePackage()
		{		}
		#endregion

		#region PRIVATE METHODS
		/// <summary>
		/// Returns the only file in the package folder with this extension. It returns empty when
		/// the folder is unset or missing, or when no file or more than one file matches.
		/// </summary>
		private string GetFileNameByExtension(string extension)
		{
			if (_updatePackageDir == string.Empty)
				return string.Empty;
		
			if (!Directory.Exists(_updatePackageDir))
				return string.Empty;

			string[] files = Directory.GetFiles(_updatePackageDir);
			string toReturn = string.Empty;

			foreach (string file in files)
			{
				if (Path.GetExtension(file).ToUpper().Equals(extension))
				{
					if (toReturn == string.Empty)
						toReturn = file;
					else
						return string.Empty;
				}
			}

			return toReturn;
		}

		/// <summary>
		/// Extracts into Temp/&lt;zip name without extension&gt; under DefaultSaveDirectory,
		/// clearing any earlier extraction first. A failed delete is ignored. Returns the folder,
		/// or empty when the zip is missing or extraction fails.
		/// </summary>
		private string UnzipUpdateFile(string zipPath)
		{
			if (!File.Exists(zipPath))
					return string.Empty;

			string baseDir = Path.Combine(Directories.DefaultSaveDirectory, TMP_DIR);
			baseDir = Path.Combine(baseDir, Path.GetFileNameWithoutExtension(zipPath));

			try
			{
				if (Directory.Exists(baseDir))
					Directory.Delete(baseDir, true);
			}
			catch
			{	}
			Directory.CreateDirectory(baseDir);

			if (!PerformUnzip(zipPath, baseDir))
				return string.Empty;

			return baseDir;
		}

		/// <summary>
		/// Extracts every file entry with the package password. Any exception, or an entry
		/// resolving outside baseDir, makes the whole call return false and may leave earlier files
		/// written.
		/// </summary>
		private bool PerformUnzip(string zipPath, string baseDir)
		{
			try
			{
				using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipPath)))
				{
				s.Password = ZIP_PASSWORD;
				ZipEntry theEntry = null;

				while ((theEntry = s.GetNextEntry())!= null)
				{
					if (theEntry.IsFile)
					{
						string filePath = GetEntryPath(baseDir, theEntry.Name);
						if (filePath == null)
							return false;

						string directoryName = Path.GetDirectoryName(theEntry.Name);

						// Subfolders are created only for entries that contain a directory part.
						if (!directoryName.Equals(string.Empty))
						{
							directoryName = Path.GetDirectoryName(filePath);
							if (!Directory.Exists(directoryName))
								Directory.CreateDirectory(directoryName);
						}
				
						FileStream streamWriter = new FileStream(filePath, FileMode.Create);
						BinaryWriter writer = new BinaryWriter(streamWriter);
						int size = 0;
						byte[] data = new byte[2048];
					
						// Copies in 2048-byte blocks until Read returns 0; the final write of zero
						// bytes has no effect.
						do
						{
							size = s.Read(data, 0, data.Length);
							writer.Write(data, 0, size);
						} while (size > 0);
						writer.Close();
						streamWriter.Close();
					}	
				}
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Resolves the entry under baseDir and returns null if the full path does not start with
		/// the root. The trailing separator matters: with root C:\Temp\pkg\, an entry resolving to
		/// C:\Temp\pkgX\a fails, though it would pass a prefix test against C:\Temp\pkg.
		/// </summary>
		private static string GetEntryPath(string baseDir, string entryName)
		{
			string root = Path.GetFullPath(baseDir);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				root += Path.DirectorySeparatorChar;

			string fullPath = Path.GetFullPath(Path.Combine(root, entryName));
			if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
				return null;

			return fullPath;
		}

		/// <summary>
		/// Clears only the loaded package data; DeviceName, DeviceClass, DeviceAddress and
		/// MaxDeviceAddress keep their values.
		/// </summary>
		private void ResetAllField()
		{
			_updatePackageDir			= string.Empty;
			_updateVersion				= null;
			_releaseDate				= string.Empty;
			_deviceData					= new Device();
			_deviceFileName				= string.Empty;
			_deviceFileVersion			= null;
			_deviceFileCRC				= 0;
		}

		/// <summary>
		/// Parses one Intel HEX record. A data record (type 00) returns its data bytes. An extended
		/// linear address record (type 04) must carry 2 bytes, and its value times 65536 must equal
		/// total, the bytes gathered so far, unless total is 0. Types 04 and others return an empty
		/// array. A bad checksum returns null.
		/// </summary>
		private byte[] CheckHexLine(string line, int total)
		{
			Regex record =
				new Regex(":([0-9A-F][0-9A-F])([0-9A-F][0-9A-F][0-9A-F][0-9A-F])([0-9A-F][0-9A-F])([0-9A-F]*)([0-9A-F][0-9A-F])");

			MatchCollection groups = record.Matches(line);

			if (groups[0].Groups.Count < 4)
				return null;

			// Drops the leading ':' and the two trailing checksum digits, leaving count, address,
			// type and data for the checksum.
			byte[] lineToCheck = BcdUtilities.StringToBcd(line.Substring(1, line.Length - 3), (line.Length - 3) * 2,
				BCDTextBoxMode.ImPair);
			byte lineChecksum = BcdUtilities.StringToBcd(groups[0].Groups[groups[0].Groups.Count - 1].ToString(),
					2, BCDTextBoxMode.ImPair)[0];

			if (lineChecksum != CalculateLineCheckSum(lineToCheck))
				return null;

			byte recordType = BcdUtilities.StringToBcd(groups[0].Groups[3].ToString(), 
												2, BCDTextBoxMode.ImPair)[0];

			switch (recordType)
			{
				case 0x00 :
					byte byteCount = BcdUtilities.StringToBcd(groups[0].Groups[1].ToString(), 
															2, BCDTextBoxMode.ImPair)[0];
					return BcdUtilities.StringToBcd(groups[0].Groups[4].ToString(), byteCount * 2,
														BCDTextBoxMode.ImPair);
				case 0x04 :
					byteCount = BcdUtilities.StringToBcd(groups[0].Groups[1].ToString(), 
															2, BCDTextBoxMode.ImPair)[0];
					if (byteCount != 0x02)
						throw new Exception("Address extension must have length equals to 2 bytes. Found " + 
														byteCount + " bytes.");
					byte[] data = BcdUtilities.StringToBcd(groups[0].Groups[4].ToString(), byteCount * 2,
														BCDTextBoxMode.ImPair);
					// Example: data 00 01 gives address 1, which passes only when exactly 65536
					// bytes were gathered before it.
					int address = (int)data[0] * 256 + (int)data[1];
					if (total != 0 && (address * 65536) != total)
						throw new Exception("Required contiguos memory.");
					break;
				default :
					return new byte[0];
			}

			return new byte[0];
		}

		/// <summary>
		/// Two's complement of the byte sum: bytes 10 00 00 00 sum to 0x10, giving 0xF0. The
		/// truncation to a byte is the intended modulo-256 wrap.
		/// </summary>
		private byte CalculateLineCheckSum(byte[] line) 
		{
			byte checksum = 0;
			for (int i = 0; i < line.Length; i++)
				checksum += line[i];
			return (byte)((~checksum) + 1);
		}

		/// <summary>
		/// 16-bit sum with end-around carry. Example: 0xFFFF plus byte 0x01 gives 0x10000, which
		/// becomes 0x0000 plus 1 = 0x0001. A null input gives 0.
		/// </summary>
		private ushort CalculateFileCheckSum(byte[] data)
		{
			uint checksum = 0;

			if (data == null)
				return 0;

			// Calculate sum of all the bytes in region
			for (int i = 0; i < data.Length; i++)
			{
				checksum += data[i];
				if((checksum & 0x00010000) == 0x00010000)
				{
					checksum &= 0x0000FFFF;
					checksum++;
				}
			}
			return (ushort)(checksum & 0x0000FFFF);
		}
		#endregion

		#region PUBLIC METHODS
		/// <summary>
		/// Resets first, then extracts and reads the header. Both the UpdateCommonData and
		/// DeviceFirmwareFile sections are required. Any read error resets the fields and returns
		/// false. An extraction failure leaves no header file, so the call also returns false.
		/// </summary>
		public bool LoadUpdatePackage(string path)
		{
			ResetAllField();

			if (!File.Exists(path))
				return false;

			try
			{
				_updatePackageDir = UnzipUpdateFile(path);

				if (GetFileNameByExtension(FwDevUpdatePackage.HEADER_FILE_EXTENSION) == string.Empty)
					return false;
				TextFileReader tfr = new TextFileReader(GetFileNameByExtension(FwDevUpdatePackage.HEADER_FILE_EXTENSION),
					Encoding.ASCII);

				tfr.FindSection("UpdateCommonData", true);
				_updateVersion					= new VersionData(tfr.ReadStringParameter("UpdateVersion", false, true));
				_releaseDate					= tfr.ReadStringParameter("ReleaseDate", false, true);
				_deviceData.Name				= tfr.ReadStringParameter("DeviceName", false, true);
				_deviceData.Type				= (DeviceTypes)tfr.ReadIntParameter("DeviceType", true).Value;
				_deviceData.Class				= tfr.ReadIntParameter("DeviceClass", true).Value;

				tfr.FindSection("DeviceFirmwareFile", true);
				_deviceFileName					= tfr.ReadStringParameter("DeviceFileName", false, true);
				_deviceFileVersion				= new VersionData(tfr.ReadStringParameter("DeviceFileVersion", false, true));
				_deviceFileCRC					= tfr.ReadIntParameter("DeviceFileCRC", true).Value;
			}
			catch
			{
				ResetAllField();
				return false;
			}

			// The firmware file named in the header must exist in the extracted folder.
			if (!File.Exists(Path.Combine(_updatePackageDir, _deviceFileName)))
			{
				ResetAllField();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Concatenates the data bytes of every record in order. It returns null on a malformed
		/// line, a bad checksum or an address gap, and shows a message box for the last case.
		/// </summary>
		public byte[] DeviceFirmwareData()
		{
			string path = Path.Combine(_updatePackageDir, _deviceFileName);

			System.IO.TextReader input = File.OpenText(path);
			string line = string.Empty;
			List<byte> data = new List<byte>();

			while ((line = input.ReadLine()) != null)
			{
				byte[] resultData = null;
				try
				{
					// Passing the byte count so far lets type 04 records enforce contiguous
					// memory.
					resultData = CheckHexLine(line, data.Count);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					input.Close();
					return null;
				}
				if (resultData == null)
				{
					input.Close();
					return null;
				}

				for (int i = 0; i < resultData.Length; i++)
					data.Add(resultData[i]);
			}
			input.Close();
			
			return data.ToArray();
		}

		/// <summary>
		/// Deletes the extracted package and then the whole Temp folder; errors in either step are
		/// ignored.
		/// </summary>
		public void DeletePackageDir()
		{
			try
			{
				if (Directory.Exists(_updatePackageDir))
					Directory.Delete(_updatePackageDir, true);
			}
			catch
			{	}

			try
			{
				string dir = Path.Combine(Directories.DefaultSaveDirectory, TMP_DIR);
				if (Directory.Exists(dir))
					Directory.Delete(dir, true);
			}
			catch
			{	}
		}
		#endregion

		#region PUBLIC PROPERTIES
		public VersionData UpdateVersion
		{
			get { return _updateVersion; }
		}

		public string ReleaseDate
		{
			get { return _releaseDate; }
		}

		public Device DeviceData
		{
			get { return _deviceData; }
		}

		public string DeviceFileName
		{
			get { return _deviceFileName; }
		}

		public VersionData DeviceFileVersion
		{
			get { return _deviceFileVersion; }
		}

		public uint DeviceFileCRC
		{
			get { return _deviceFileCRC; }
		}

		/// <summary>
		/// Parses the firmware file again on each read. If parsing fails the sum is 0, so it
		/// matches only a header CRC of 0.
		/// </summary>
		public bool IsDeviceFileCrcCorrect
		{
			get { return DeviceFileCRC == CalculateFileCheckSum(DeviceFirmwareData()); }
		}

		public string DeviceName
		{
			get
			{
				return _deviceName;
			}
			set
			{
				// The name, class and address setters raise PropertyChanged only when the value
				// actually changes.
				if (_deviceName == value)
					return;
				_deviceName = value;
				if (PropertyChanged != null)
					PropertyChanged(this, EventArgs.Empty);
			}
		}


		public byte DeviceClass
		{
			get
			{
				return _deviceClass;
			}
			set
			{
				if (_deviceClass == value)
					return;
				_deviceClass = value;
				if (PropertyChanged != null)
					PropertyChanged(this, EventArgs.Empty);
			}
		}

		public uint DeviceAddress
		{
			get
			{
				return _address;
			}
			set
			{
				if (_address == value)
					return;
				_address = value;
				if (PropertyChanged != null)
					PropertyChanged(this, EventArgs.Empty);
			}
		}

		public int MaxDeviceAddress
		{
			get
			{
				return _maxaddress;
			}
			// Unlike the other wizard fields, this setter raises no PropertyChanged.
			set
			{
				_maxaddress = value;
			}
		}
		#endregion
	}
}
