/*
 * Packages a list of wave files into one .mem file through the native EP3 library, and reads the
 * track table back from such a file's bytes. CreateFileMem sets up a library handle with the
 * working-folder paths and compresses a bundled tone. It then writes a table of track names into
 * the shared 8192-byte _datFile buffer, adds a language-specific resource behind it, and passes
 * the tone, table and track entries to EP3CreateDownloadFile2. SetWaveFileSource must run first,
 * because CreateFileMem throws when no list is set. GetTracks and GetTimeStamp parse the 32-byte
 * slots that WriteTrackDat lays out: header, timestamp, then one name per track.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using System.Reflection;

namespace GalleRex.Browsers.VoiceSynthesis
{
    public class EP3Manager
    {
        #region "EPServer3API Resources"
        /// <summary>
        /// Every slot in the track table takes this many bytes: the header, the timestamp and each
        /// track name get one slot each, and longer names are cut to fit.
        /// </summary>
        private const int TRACKNAME_MAXDIMENSION = 32;
        private const int RESERVED_MEMORY_MESSAGE = 64;

        /// <summary>
        /// Size of _datFile: the first 4096 bytes hold the table built by WriteTrackDat, and the
        /// resource bytes go in from DATFILE_TRACK_OFFSET on.
        /// </summary>
        private const int DATFILE_TOTAL_DIMENSION = 8192;
        private const int DATFILE_TRACKS_DIMENSION = 4096;
        /// <summary>
        /// Also the offset where GetSlotString finds slot 0 in a buffer passed to GetTracks or
        /// GetTimeStamp.
        /// </summary>
        private const int DATFILE_TRACK_OFFSET = 4096;
        //Header del file DAT
        private const string DAT_FILE_AUDIOTRACK_HEADER = "=AudioTrackName=";

        private const string RESOURCES_DATFILE_ITA = "Info_ITA";
        private const string RESOURCES_DATFILE_ENG = "Info_ENG";
        private const string RESOURCES_TONEFILE = "tono1000hz";
        #endregion

        #region "EPSERVER3API"
        /// <summary>
        /// Message types for AppVPEntry: MT_DAT marks the table entry, MT_MSG an empty slot and
        /// MT_WAV a compressed track.
        /// </summary>
        private const int MT_DAT = 4;
        private const int MT_MSG = 64;
        private const int MT_WAV = 32;
        #endregion

        #region "WORK"
        private const string RELATIVE_WORKING_DIR = "Mem";
        #endregion

        /// <summary>
        /// An empty string marks a slot with no audio, and the entry at index j gets entry number
        /// j+1.
        /// </summary>
        private string[] _sourceList;
        private string _workingFolder = String.Empty;
        /// <summary>
        /// Picks the dat resource and, through ItalianLogo, the mem file name, so the two always
        /// switch together; the Italian variant is the default.
        /// </summary>
        private string _datFileName = RESOURCES_DATFILE_ITA;
        /// <summary>
        /// Shared by WriteTrackDat, which fills bytes 0 to 4095, and GetResource, which adds
        /// resource bytes at 4096 and writes the whole buffer to disk; it is never cleared between
        /// builds.
        /// </summary>
        private byte[] _datFile = new byte[DATFILE_TOTAL_DIMENSION];

        public EP3Manager(string workingFolder)
        {
            this.WorkingFolder = Path.Combine(workingFolder, RELATIVE_WORKING_DIR);
        }

        #region "PROPERTIES"
        public string WorkingFolder
        {
            get { return _workingFolder; }
            set
            {
                // CreateDirectory leaves existing folders alone; the bin, wav, src and dat
                // subfolders are where CreateFileMem's paths point.
                Directory.CreateDirectory(value);
                Directory.CreateDirectory(Path.Combine(value, "bin"));
                Directory.CreateDirectory(Path.Combine(value, "wav"));
                Directory.CreateDirectory(Path.Combine(value, "src"));
                Directory.CreateDirectory(Path.Combine(value, "dat"));

                _workingFolder = value;
            }
        }

        private string MemFileName
        {
            get
            {
                if (this.ItalianLogo)
                    return "MemFile_ITA.mem";
                else
                    return "MemFile_ENG.mem";
            }
        }

        public bool ItalianLogo
        {
            get
            {
                if (_datFileName == RESOURCES_DATFILE_ITA)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    _datFileName = RESOURCES_DATFILE_ITA;
                else
                    _datFileName = RESOURCES_DATFILE_ENG;
            }
        }
        #endregion

        public void SetWaveFileSource(string[] trackList)
        {
            if (trackList == null)
                throw new ArgumentNullException("Track list vuota");

            // Empty strings pass as placeholders; any other entry must name an existing file, and
            // the first missing one throws before the stored list changes.
            foreach (var track in trackList)
            {
                if ((track != string.Empty) && !File.Exists(track))
                    throw new InvalidDataException("Il file " + track + " non esiste");
            }
            // Only the array reference is kept, so later edits by the caller change what
            // CreateFileMem reads.
            _sourceList = trackList;
        }


        /// <summary>
        /// Builds the whole image and returns the full path of the mem file; the handle from
        /// CreateEP3 is used by EP3Init and released by DestroyEP3 at the end.
        /// </summary>
        public string CreateFileMem()
        {
            if (_sourceList == null)
                throw new ArgumentNullException("Lista audio vuota.");

            //<metodi>
            IntPtr ptrMem = EP3.CreateEP3();
            EP3.AppConfig appConfig = new EP3.AppConfig();
            int szAppConfig = Marshal.SizeOf(appConfig);

            appConfig.ProjectDir = this.WorkingFolder;
            appConfig.ResampleDir = this.WorkingFolder + @"\wav";
            appConfig.BinDir = this.WorkingFolder + @"\bin";
            appConfig.MemFileName = this.WorkingFolder + @"\" + MemFileName;
            appConfig.ClkCfg = '$';
            appConfig.Fclk = 4.096E6;
            appConfig.Fs = 8E3;
            appConfig.IntMem = EP3Manager.RESERVED_MEMORY_MESSAGE;

            szAppConfig = Marshal.SizeOf(appConfig);
            // A negative result is a library error; it stops the build and its code goes into the
            // exception message.
            int result = EP3.EP3Init(ptrMem, ref appConfig);
            if (result < 0)
                throw new System.Exception("Problema di libreria EP3 (" + result.ToString() + ")");
            //</metodi>

            //<tono>
            GetResource(RESOURCES_TONEFILE, this.WorkingFolder + @"\src\" + RESOURCES_TONEFILE + ".wav");
            int numAppVPEntryTone = 1;
            List<EP3.AppVPEntry> appVPEntryListTone = new List<EP3.AppVPEntry>();
            EP3.AppVPEntry appVPEntryTone = new EP3.AppVPEntry
            {
                Num = 0,
                WavFile = this.WorkingFolder + @"\src\" + RESOURCES_TONEFILE + ".wav",
                Size = 0,
                SRCode = 3,
                CompType = 4,
            };

            // The library writes its output names into these builders, so each gets 256 characters
            // of capacity, and the compressed name is filled in beforehand with the target bin
            // path.
            StringBuilder strComWavOut = new StringBuilder(256);
            StringBuilder strComCompName = new StringBuilder(256);
            strComCompName.Insert(0, this.WorkingFolder + @"\bin\" + RESOURCES_TONEFILE + ".bin");

            uint szFileCompr = 0;

            // szFileCompr comes back holding the compressed size, which becomes the entry's Size.
            result = EP3.EP3CompressVoice(appVPEntryTone.WavFile, strComWavOut, strComCompName, ref szFileCompr, appVPEntryTone.SRCode, appVPEntryTone.CompType);
            if (result < 0)
                throw new System.Exception("Problema di libreria EP3 (" + result.ToString() + ")");

            appVPEntryTone.WavOut = strComWavOut.ToString();
            appVPEntryTone.CompName = strComCompName.ToString();
            appVPEntryTone.Size = szFileCompr;

            appVPEntryListTone.Add(appVPEntryTone);
            //</tono>

            //<dat>
            WriteTrackDat();
            // WriteTrackDat has to run before this call: GetResource writes all of _datFile to
            // disk, so the table must already be in its first half.
            GetResource(_datFileName, this.WorkingFolder + @"\dat\" + _datFileName + ".dat");
            // Fixed at 65: the dat entry plus 64 more, the same number of names GetTracks reads
            // back.
            int numAppVPEntryDat = 65;
            List<EP3.AppVPEntry> appVPEntryListDat = new List<EP3.AppVPEntry>();
            EP3.AppVPEntry appVPEntryDat = new EP3.AppVPEntry
            {
                Num = 0,
                WavFile = this.WorkingFolder + @"\dat\" + _datFileName + ".dat",
                CompName = this.WorkingFolder + @"\bin\" + _datFileName + ".bin",
                Size = DATFILE_TOTAL_DIMENSION,
                SRCode = 3,
                CompType = 4,
                MessageType = MT_DAT,
            };
            appVPEntryListDat.Add(appVPEntryDat);
            //</dat>

            //<tracce>
            for (int j = 0; j < _sourceList.Length; j++)
            {
                // An empty path keeps its slot with no wave file, a reserved size of 4096 and a
                // bin name taken from the index; for example, j = 2 gives bin\2.bin with Num 3.
                if (_sourceList[j] == string.Empty)
                {
                    var appVPEntryDatEmpty = new EP3.AppVPEntry
                    {
                        Num = (j + 1),
                        WavFile = string.Empty,
                        CompName = this.WorkingFolder + @"\bin\" + j + ".bin",
                        Size = DATFILE_TRACKS_DIMENSION,
                        SRCode = 3,
                        CompType = 4,
                        MessageType = MT_MSG,
                    };
                    appVPEntryListDat.Add(appVPEntryDatEmpty);
                }
                else
                {
                    // A real track is compressed the same way as the tone; its bin name comes from
                    // the source file name, so a\hello.wav becomes bin\hello.bin.
                    EP3.AppVPEntry appVPEntryDatTrack = new EP3.AppVPEntry
                    {
                        Num = j + 1,
                        WavFile = _sourceList[j],
                        Size = 0,
                        SRCode = 3,
                        CompType = 4,
                    };
                    StringBuilder strComWavOutTrack = new StringBuilder(256);
                    StringBuilder strComCompNameTrack = new StringBuilder(256);
                    strComCompNameTrack.Insert(0, this.WorkingFolder + @"\bin\" + Path.GetFileNameWithoutExtension(_sourceList[j]) + ".bin");

                    uint szFileComprTrack = 0;
                    result = EP3.EP3CompressVoice(appVPEntryDatTrack.WavFile, strComWavOutTrack, strComCompNameTrack, ref szFileComprTrack, appVPEntryDatTrack.SRCode, appVPEntryDatTrack.CompType);
                    if (result < 0)
                        throw new System.Exception("Problema di libreria EP3 (" + result.ToString() + ")");
                    appVPEntryDatTrack.WavOut = strComWavOutTrack.ToString();
                    appVPEntryDatTrack.CompName = strComCompNameTrack.ToString();
                    appVPEntryDatTrack.Size = szFileComprTrack;
                    appVPEntryDatTrack.MessageType = MT_WAV;
                    appVPEntryListDat.Add(appVPEntryDatTrack);
                }
            }

            //</tracce>

            //<vm>
            int numAppVMEntry = 2;
            List<EP3.AppVMEntry> appVPVMEntryList = new List<EP3.AppVMEntry>();
            EP3.AppVMEntry appVMEntry01 = new EP3.AppVMEntry
            {
                Tag = "VM_01",
                Num = 1,
                NumCmd = 0X00,
                Cmd = '\u00B4',
                Data = 54,
            };
            appVPVMEntryList.Add(appVMEntry01);

            EP3.AppVMEntry appVMEntry02 = new EP3.AppVMEntry
            {
                Tag = "VM_01",
                Num = 1,
                NumCmd = 0x03,
                Cmd = '\u00FF',
                Data = 0x00,
            };
            appVPVMEntryList.Add(appVMEntry02);
            //</vm>

            try
            {
                // Combines the tone list, the dat-and-track list and the command list into the mem
                // file named in appConfig; if the call throws, its message is appended to the new
                // exception.
                result = EP3.EP3CreateDownloadFile2(numAppVPEntryTone, appVPEntryListTone.ToArray(), numAppVPEntryDat, appVPEntryListDat.ToArray(), numAppVMEntry, appVPVMEntryList.ToArray());
            }
            catch (Exception ex)
            {
                throw new System.Exception("Problema di libreria EP3 (" + result.ToString() + "): " + ex.Message);
            }

            EP3.DestroyEP3(ptrMem);
			return appConfig.MemFileName;
        }

        #region "STATIC METHODS"
        /// <summary>
        /// Returns null for a null buffer or when slot 0 is not the header text; otherwise it
        /// returns 64 names from slots 2 to 65, with an empty string for a slot that was left as
        /// zeros.
        /// </summary>
        public static string[] GetTracks(byte[] fileMem)
        {
            if (fileMem == null)
                return null;

            string track0 = GetSlotString(fileMem, 0);

            if (track0 != DAT_FILE_AUDIOTRACK_HEADER)
                return null;

            var trackList = new string[EP3Manager.RESERVED_MEMORY_MESSAGE];
            for (int i = 0; i < EP3Manager.RESERVED_MEMORY_MESSAGE; i++)
            {
                trackList[i] = GetSlotString(fileMem, i + 2);
            }
            return trackList;
        }

        /// <summary>
        /// Uses the same header check as GetTracks; the timestamp is in slot 1 and has its padding
        /// spaces trimmed.
        /// </summary>
        public static string GetTimeStamp(byte[] fileMem)
        {
            if (fileMem == null)
                return null;

            string track0 = GetSlotString(fileMem, 0);

            if (track0 != DAT_FILE_AUDIOTRACK_HEADER)
                return null;

            var timeStamp = GetSlotString(fileMem, 0 + 1);
            return timeStamp.Trim(' ');
        }

        /// <summary>
        /// Reads slot n as 32 ASCII bytes starting at 4096 + n*32 and strips NUL padding from both
        /// ends; slot 3, for example, starts at byte 4192.
        /// </summary>
        private static string GetSlotString(byte[] fileMem, int slotNumber)
        {
            if (fileMem == null)
                return null;

            // GetTracks reads up to slot 65, which ends at 4096 + 66*32 = 6208, so a shorter
            // buffer makes BlockCopy throw.
            if (slotNumber < 0 || slotNumber > 66)
                throw new ArgumentException("Invalid slotNumber");

            byte[] tracks2ByteArray = new byte[TRACKNAME_MAXDIMENSION];
            Buffer.BlockCopy(fileMem, DATFILE_TRACK_OFFSET + slotNumber * TRACKNAME_MAXDIMENSION, tracks2ByteArray, 0, TRACKNAME_MAXDIMENSION);
            var asc = Encoding.ASCII.GetString(tracks2ByteArray);

            var trimmedString = asc.Trim('\0');

            return trimmedString;
        }
        #endregion

        #region "UTILITY METHODS"
        /// <summary>
        /// Looks through every entry in the embedded Properties.Resources table and writes the one
        /// whose key matches resourceName to outputResourceName.
        /// </summary>
        private void GetResource(string resourceName, string outputResourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream resourceStream = assembly.GetManifestResourceStream("GalleRex.Browsers.Properties.Resources.resources");
            IResourceReader r = new ResourceReader(resourceStream);

            foreach (System.Collections.DictionaryEntry d in r)
            {                
                if ((string)d.Key == resourceName)
                {
                    // A byte-array resource is placed in _datFile behind the track table, and then
                    // the whole 8192-byte buffer is written out.
                    if (d.Value is byte[])
                    {
                        Buffer.BlockCopy((byte[])d.Value, 0, _datFile, DATFILE_TRACK_OFFSET, ((byte[])d.Value).Length);
                        File.WriteAllBytes(outputResourceName, _datFile);
                    }
                    else
                    {
                        // Any other value is treated as a stream and copied unchanged to a new
                        // file; File.Create replaces a file that is already there.
                        var fileFromResources = (Stream)d.Value;
                        var fileNew = File.Create(outputResourceName);
                        CopyStream(fileFromResources, fileNew);
                        fileFromResources.Close(); fileFromResources.Dispose();
                        fileNew.Close(); fileNew.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0 and leaves both streams open.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            while (true)
            {
                int nread = input.Read(buffer, 0, buffer.Length);
                if (nread <= 0)
                    return;
                output.Write(buffer, 0, nread);
            }
        }

        /// <summary>
        /// Builds the 4096-byte table: the header in slot 0, the current time in slot 1, and each
        /// track's file name without extension from slot 2 on; every item is zero-padded to 32
        /// bytes.
        /// </summary>
        private void WriteTrackDat()
        {
            byte[] trackArray = new byte[DATFILE_TRACKS_DIMENSION];
            int indexCount = 0;

            #region "Start"
            string start = DAT_FILE_AUDIOTRACK_HEADER;
            byte[] byteStart = Encoding.ASCII.GetBytes(start);
            Buffer.BlockCopy(byteStart, 0, trackArray, indexCount, byteStart.Length);
            // The index always moves by a whole slot, whatever the text length, so each item stays
            // at a fixed 32-byte position.
            indexCount = indexCount + TRACKNAME_MAXDIMENSION;
            #endregion
            #region "TimeStamp"
            string timeStamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss tt");
            // ASCII encoding turns any non-ASCII character, such as one in the culture's AM/PM
            // designator, into '?'.
            byte[] byteTimeStamp = Encoding.ASCII.GetBytes(timeStamp);
            Buffer.BlockCopy(byteTimeStamp, 0, trackArray, indexCount, byteTimeStamp.Length);
            indexCount = indexCount + TRACKNAME_MAXDIMENSION;
            #endregion
            #region "Each track"
            for (int i = 0; i < _sourceList.Length; i++)
            {
                var trackName = Path.GetFileNameWithoutExtension(_sourceList[i]);
                var byteTrackName = Encoding.ASCII.GetBytes(trackName);
                // Names longer than 32 bytes are cut; an empty path gives an empty name and leaves
                // the slot as zeros, which GetSlotString returns as an empty string. The track at
                // index 0 lands in slot 2, at byte 64.
                Buffer.BlockCopy(byteTrackName, 0, trackArray, indexCount, Math.Min(byteTrackName.Length, TRACKNAME_MAXDIMENSION));
                indexCount = indexCount + TRACKNAME_MAXDIMENSION;
            }
            #endregion

            

            // Fills the first half of _datFile; the second half keeps whatever GetResource put
            // there last until it runs again.
            Buffer.BlockCopy(trackArray, 0, _datFile, 0, DATFILE_TRACKS_DIMENSION);
        }
        #endregion
    }
}
