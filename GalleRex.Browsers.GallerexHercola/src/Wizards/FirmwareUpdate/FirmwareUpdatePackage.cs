/*
 * Loads a zipped firmware update package and gives access to its contents. LoadUpdatePackage
 * extracts the archive into a folder under the default save directory and reads the one .FW header
 * text file. From it come the update version, release date, device identity and the names and CRCs
 * of an Intel HEX device file and a binary audio file. Loading also checks that both of those
 * files exist. Callers then use DeviceFirmwareData and AudioFirmwareData for the bytes, and the
 * CRC properties to compare those bytes against the header values with a 16-bit end-around-carry
 * sum. Every load starts from reset fields and resets them again on failure, and DeletePackageDir
 * removes the extracted files afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using GalleRex.Utilities;
using System.Text.RegularExpressions;
using GalleRex.Browsers.Devices;
using ICSharpCode.SharpZipLib.Zip;
using GalleRex.Browsers;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    public class FirmwareUpdatePackage
    {
        #region Constants

        private const string HEADER_FILE_EXTENSION = ".FW";
        private const string DEVICE_FILE_EXTENSION = ".HEX";
        private const string AUDIO_FILE_EXTENSION = ".MEM";
        private const string TMP_DIR = "Temp";
        /// <summary>
        /// Used only in CheckHexLine, added to the byte count collected so far when checking an
        /// extended address record for contiguity.
        /// </summary>
        private const int MEMORY_OFFSET = 0x3000;
        private const string AUDIO_FILE_LANGUAGE_DEFAULT = "ITA";
        private const string ZIP_PASSWORD = "ZIP_PASSWORD_PLACEHOLDER";

        #endregion

        #region Variabili
        /// <summary>
        /// Extraction folder; it stays empty until a load succeeds, and every file path below is
        /// combined with it.
        /// </summary>
        private string _updatePackageDir = string.Empty;

        private VersionData _updateVersion;
        private string _releaseDate = string.Empty;

        private GalleRex.Browsers.Devices.Device _deviceData = new GalleRex.Browsers.Devices.Device();

        private string _deviceFileName = string.Empty;
        private VersionData _deviceFileVersion;
        /// <summary>
        /// Expected checksum read from the header; only values up to 0xFFFF can match, because
        /// CalculateFileCheckSum returns a ushort.
        /// </summary>
        private uint _deviceFileCRC;

        private string _audioFileName = string.Empty;
        private VersionData _audioFileVersion;
        private string _audioFileLang = AUDIO_FILE_LANGUAGE_DEFAULT;
        private uint _audioFileCRC;
        #endregion

        #region Costruttori

        public FirmwareUpdatePackage()
        {
        }
        #endregion

        #region Funzioni Private

        /// <summary>
        /// Looks only at the top level of the extraction folder and matches the extension
        /// case-insensitively by upper-casing it. It returns the single matching file, or empty
        /// when there is none or more than one, so a package with two .FW files is rejected.
        /// </summary>
        private string GetFileNameByExtension(string extension)
        {
            if (_updatePackageDir == string.Empty)
                return string.Empty;

            if (!Directory.Exists(_updatePackageDir))
                return string.Empty;

            string[] files = Directory.GetFiles(_updatePackageDir);

            string result = string.Empty;

            foreach (string file in files)
                if (Path.GetExtension(file).ToUpper().Equals(extension))
                    if (result == string.Empty)
                        result = file;
                    else
                        return string.Empty;

            return result;
        }

        private string UnzipUpdateFile(string zipPath)
        {
            if (!File.Exists(zipPath))
                return string.Empty;

            // The target is DefaultSaveDirectory\Temp\<zip name without extension>; an existing
            // folder is deleted first so files from an earlier extraction cannot be picked up, and
            // a failed delete is ignored.
            string tmpPath = Path.Combine(Directories.DefaultSaveDirectory, TMP_DIR);
            tmpPath = Path.Combine(tmpPath, Path.GetFileNameWithoutExtension(zipPath));
            try
            {
                if (Directory.Exists(tmpPath))
                    Directory.Delete(tmpPath, true);
            }
            catch { }
            Directory.CreateDirectory(tmpPath);

            if (!PerformUnzip(zipPath, tmpPath))
                return string.Empty;

            return tmpPath;
        }

        private bool PerformUnzip(string zipPath, string baseDir)
        {
            ZipInputStream s = null;
            try
            {
                // A trailing separator is appended so the prefix test below cannot accept a
                // sibling folder: with base "...\pkg\", an entry resolving to "...\pkg2\a.hex"
                // fails StartsWith.
                string fullBaseDir = Path.GetFullPath(baseDir);
                if (!fullBaseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    fullBaseDir += Path.DirectorySeparatorChar;

                s = new ZipInputStream(File.OpenRead(zipPath));
                s.Password = ZIP_PASSWORD;

                ZipEntry theEntry = null;
                while ((theEntry = s.GetNextEntry()) != null)
                {

                    if (theEntry.IsFile)
                    {
                        // An entry whose resolved path leaves the base folder stops the whole
                        // extraction and returns false.
                        string entryPath = Path.GetFullPath(Path.Combine(baseDir, theEntry.Name));
                        if (!entryPath.StartsWith(fullBaseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            s.Close();
                            return false;
                        }

                        // Directory entries are skipped by the IsFile test; parent folders for
                        // nested file entries are created from the entry name.
                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        
                        if (!directoryName.Equals(string.Empty))
                        {
                            directoryName = Path.Combine(baseDir, directoryName);
                            if (!Directory.Exists(directoryName))
                            {
                                Directory.CreateDirectory(directoryName);
                            }
                        }

                        FileStream streamWriter = File.Create(entryPath);

                        int size = 0;
                        byte[] data = new byte[2048];
                        BinaryWriter msWriter = new BinaryWriter(streamWriter);
                        do
                        {
                            // Copies in 2048-byte chunks until Read returns 0; that last Write has
                            // size 0 and writes nothing.
                            size = s.Read(data, 0, data.Length);
                            msWriter.Write(data, 0, size);

                        } while (size > 0);

                        msWriter.Close();
                        streamWriter.Close();
                    }// end if(theEntry.isFlie)

                }
            } // end try
            catch
            {
                // Any exception during extraction reports failure; the finally block closes the
                // zip stream in every case.
                return false;
            }
            finally
            {
                if (s != null)
                    s.Close();
            }
            return true;
        }

        private void ResetAllField()
        {
            _updatePackageDir = string.Empty;
            _updateVersion = null;
            _releaseDate = string.Empty;
            _deviceData = new GalleRex.Browsers.Devices.Device();
            _deviceFileName = string.Empty;
            _deviceFileVersion = null;
            _deviceFileCRC = 0;
            _audioFileName = string.Empty;
            _audioFileVersion = null;
            _audioFileLang = AUDIO_FILE_LANGUAGE_DEFAULT;
            _audioFileCRC = 0;
        }

        /// <summary>
        /// Restituisce i dati della riga senza l'inizializzazione e il CRC
        /// </summary>
        private byte[] CheckHexLine(string line, int total)
        {
            // Intel HEX record groups: 1 byte count, 2 address, 3 record type, 4 data, 5 checksum.
            Regex reg = new Regex(@":([0-9A-F][0-9A-F])([0-9A-F][0-9A-F][0-9A-F][0-9A-F])([0-9A-F][0-9A-F])([0-9A-F]*)([0-9A-F][0-9A-F])");
            MatchCollection match = reg.Matches(line);

            //Passate parametri errati?
            if (match[0].Groups.Count < 4)
                return null;

            // Takes everything between ':' and the two checksum characters, so that count,
            // address, type and data all enter the checksum.
            byte[] lineHexData = BcdUtilities.StringToBcd(line.Substring(1, line.Length - 3), (line.Length - 3) * 2, BCDTextBoxMode.Normal);

            byte crc = BcdUtilities.StringToBcd(match[0].Groups[match[0].Groups.Count - 1].ToString(), 2, BCDTextBoxMode.Normal)[0];

            // Example: for bytes 02 00 00 04 00 01 the sum is 0x07, and the expected checksum is
            // ~0x07 + 1 = 0xF9.
            if (crc != CalculateLineCheckSum(lineHexData))
                return null;

            byte rectype = BcdUtilities.StringToBcd(match[0].Groups[3].ToString(), (int)2, BCDTextBoxMode.Normal)[0];

            // Type 0 returns its data bytes, taking the length from the count field; the address
            // field is ignored, so data is appended in file order.
            if (rectype == 0)
            {
                byte lenght = BcdUtilities.StringToBcd(match[0].Groups[1].ToString(), 2, BCDTextBoxMode.Normal)[0];
                return BcdUtilities.StringToBcd(match[0].Groups[4].ToString(), lenght * 2, BCDTextBoxMode.Normal);
            }
            else if (rectype == 4)
            {
                byte lenght = BcdUtilities.StringToBcd(match[0].Groups[1].ToString(), 2, BCDTextBoxMode.Normal)[0];

                if (lenght != 2)
                    throw new Exception("Address extension must have length equals to 2 bytes. Found " + lenght + " bytes.");

                byte[] data = BcdUtilities.StringToBcd(match[0].Groups[4].ToString(), lenght * 2, BCDTextBoxMode.Normal);
                // Type 4 gives the upper 16 bits of the address. Unless nothing has been collected
                // yet, extension * 65536 must equal total + 0x3000. Example: after 0xD000 bytes,
                // extension 1 passes because 0x10000 = 0xD000 + 0x3000.
                uint extension = (uint)  data[0] * 256 + data[1];

                if (total != 0 && extension * 65536 != total + MEMORY_OFFSET)
                    throw new Exception("Required contiguos memory.");
              
            }
            // Type 4 and every other record type contribute no bytes.
            return new byte[0];

        }

        private byte CalculateLineCheckSum(byte[] line)
        {
            byte checksum = 0;
            for (int i = 0; i < line.Length; i++)
                checksum += line[i];

            // Two's complement of the byte sum, so that the record's bytes plus this value add to
            // zero modulo 256.
            return (byte)(~checksum + 1);
        }

        /// <summary>
        /// Folds any carry out of bit 15 back into the low end. Example: 0xFFFF + 0x02 = 0x10001
        /// becomes 0x0001 + 1 = 0x0002. Each step adds at most 0xFF to a value no larger than
        /// 0xFFFF, so bit 16 is the only possible carry. Empty data gives 0.
        /// </summary>
        private ushort CalculateFileCheckSum(byte[] data)
        {
            uint checksum = 0;

            for (int i = 0; i < data.Length; i++)
            {
                checksum += (uint)data[i];

                //Hint: eliminiamo le parti superiori
                if ((checksum & 0x10000) == 0x10000)
                {

                    checksum &= 0xFFFF;
                    checksum++;

                }
            }
            return (ushort)(checksum & 0xFFFF);
        }
        #endregion

        #region Proprietà Pubbliche

        public VersionData UpdateVersion
        {
            get { return _updateVersion; }
        }
        public string ReleaseDate
        {
            get { return _releaseDate; }
        }

        public GalleRex.Browsers.Devices.Device DeviceData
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
        public bool IsDeviceFileCrcCorrect
        {
            get
            {
                // The firmware is reparsed on every read of this property; a parse failure gives
                // null, which reports the checksum as incorrect.
                byte[] deviceFirmware = DeviceFirmwareData();
                return deviceFirmware != null && DeviceFileCRC == CalculateFileCheckSum(deviceFirmware);
            }
        }

        public string AudioFileName
        {
            get { return _audioFileName; }
        }
        public VersionData AudioFileVersion
        {
            get { return _audioFileVersion; }
        }
        public string AudioFileLang
        {
            get { return _audioFileLang; }
        }
        public uint AudioFileCRC
        {
            get { return _audioFileCRC; }
        }
        public bool IsAudioFileCrcCorrect
        {
            get
            {
                // Reads the whole audio file again on every access.
                return AudioFileCRC == CalculateFileCheckSum(AudioFirmwareData());
            }
        }
        #endregion

        #region Metodi Pubblici

        public bool LoadUpdatePackage(string path)
        {
            // Resetting first keeps values from an earlier package from surviving a failed load.
            ResetAllField();

            if (!File.Exists(path))
                return false;

            try
            {

                // If extraction fails the folder is empty, so the header lookup below fails and
                // the method returns false.
                _updatePackageDir = UnzipUpdateFile(path);

                if (GetFileNameByExtension(HEADER_FILE_EXTENSION) == string.Empty)
                    return false;

                TextFileReader reader = new TextFileReader(GetFileNameByExtension(HEADER_FILE_EXTENSION), Encoding.ASCII);

                reader.FindSection("UpdateCommonData", true);

                _updateVersion = new VersionData(reader.ReadStringParameter("UpdateVersion", false, true));
                _releaseDate = reader.ReadStringParameter("ReleaseDate", false, true);

                _deviceData.Name = reader.ReadStringParameter("DeviceName", false, true);
                _deviceData.Type = (DeviceTypes)reader.ReadIntParameter("DeviceType", true).Value;
                _deviceData.Class = reader.ReadIntParameter("DeviceClass", true).Value;

                reader.FindSection("DeviceFirmwareFile", true);

                _deviceFileName = reader.ReadStringParameter("DeviceFileName", false, true);
                _deviceFileVersion = new VersionData(reader.ReadStringParameter("DeviceFileVersion", false, true));
                _deviceFileCRC = reader.ReadIntParameter("DeviceFileCRC", true).Value;

                reader.FindSection("AudioFirmwareFile", true);
                _audioFileName = reader.ReadStringParameter("AudioFileName", false, true);
                _audioFileVersion = new VersionData(reader.ReadStringParameter("AudioFileVersion", false, true));
                // The header is read in fixed section order; any exception from the reader resets
                // all fields and returns false.
                _audioFileLang = reader.ReadStringParameter("AudioFileLang", false, false);
                _audioFileCRC = reader.ReadIntParameter("AudioFileCRC", true).Value;

                if (_audioFileLang == null)
                    _audioFileLang = AUDIO_FILE_LANGUAGE_DEFAULT;


            }
            catch
            {
                ResetAllField();
                return false;
            }

            // File names from the header are relative to the extraction folder; both files must
            // exist. After a failed load the extracted files stay on disk, and DeletePackageDir
            // still removes them through the Temp folder.
            if (!File.Exists(Path.Combine(_updatePackageDir, _deviceFileName)))
            {
                ResetAllField();
                return false;
            }

            if (!File.Exists(Path.Combine(_updatePackageDir, _audioFileName)))
            {
                ResetAllField();
                return false;
            }

            return true;
        }

        public byte[] DeviceFirmwareData()
        {
            string devFilePath = Path.Combine(_updatePackageDir, _deviceFileName);

            TextReader reader = File.OpenText(devFilePath);

            string line = string.Empty;

            List<byte> devByteList = new List<byte>();

            while ((line = reader.ReadLine()) != null)
            {
                byte[] lineData = null;
                try
                {
                    // Passing the byte count so far lets extended address records check that the
                    // data stays contiguous.
                    lineData = CheckHexLine(line, devByteList.Count);
                }
                catch (Exception ex) 
                {
                    // A thrown record error is shown to the user and yields null; a checksum
                    // mismatch yields null silently. An empty file gives an empty array.
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    reader.Close();
                    return null;
                }
                
                if (lineData == null)
                {
                    reader.Close();
                    return null;
                }

                for (int i = 0; i < lineData.Length; i++)
                    devByteList.Add(lineData[i]);
            }
            reader.Close();

            return devByteList.ToArray();

        }

        public byte[] AudioFirmwareData()
        {
            string audioFilePath = Path.Combine(_updatePackageDir, _audioFileName);

            // The audio file is raw binary and is returned unchanged.
            FileStream reader = new FileStream(audioFilePath, FileMode.Open, FileAccess.Read);

            byte[] data = new byte[reader.Length];

            //read from the stream
            int offset = 0;
            int remaining = data.Length;
            // Read may return fewer bytes than asked, so the loop continues until the buffer is
            // full and throws if the file ends early.
            while (remaining > 0)
            {
                int read = reader.Read(data, offset, remaining);
                if (read <= 0)
                    throw new EndOfStreamException(String.Format("End of stream reached with {0} bytes left to read", remaining));
                remaining -= read;
                offset += read;
            }

            reader.Close();
            return data;

        }

        public void DeletePackageDir()
        {
            try
            {
                if (Directory.Exists(_updatePackageDir))
                    Directory.Delete(_updatePackageDir, true);
            }
            catch { }

            try
            {
                // Also removes the whole Temp folder, including extractions of other packages;
                // errors in either step are ignored.
                string tmpPath = Path.Combine(Directories.DefaultSaveDirectory, TMP_DIR);
                if (Directory.Exists(tmpPath))
                    Directory.Delete(tmpPath, true);
            }
            catch { }
        }
        #endregion
    }
}
