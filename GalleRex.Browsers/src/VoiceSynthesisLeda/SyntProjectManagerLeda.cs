/*
 * Implements the Leda project format on top of the base manager's temporary folder and zip
 * helpers. Opening unzips the project file into that folder, parses the track list from the info
 * text file, checks that the listed tracks have .wav files there, and loads the voice macro table
 * from the XML file. Saving checks the track list again, builds a mem image through ISDManager
 * from the tracks and macro table, rejects it above 2 MB, rewrites the info and XML files, and
 * zips the .wav files with the mem, info and XML files into the project file. GetMemSections reads
 * Leda.mem from the folder and turns its layout into address pairs. VoiceMacroTable must be set
 * before saving or before asking for sections.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using GalleRex.Localization;

using ICSharpCode.SharpZipLib.Zip;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    /// <summary>
    /// A Leda project keeps, in the base class's temporary folder, the track .wav files, one info
    /// text file and one voice macro XML file named after ProjectName, plus the built .mem image;
    /// saving packs them back into a zip.
    /// </summary>
    public class SyntProjectManagerLeda : Browsers.VoiceSynthesis.SyntProjectManager
    {
        /// <summary>
        /// These are the lines written at the head of the info file. The track list is read only
        /// from lines after TRACK_DELIMITER, so this text must stay in step with
        /// GetTrackListFromInfoFile.
        /// </summary>
        private const string TRACK_DELIMITER = "[TRACK]";
        private const string PANEL_DELIMITER = "[DEVICE]";
        private const string PANEL_NAME = "Leda";

        /// <summary>
        /// Written in place of a file name for an empty track slot and turned back into an empty
        /// string on reading, so slot numbering survives a save and reopen.
        /// </summary>
        private const string EMPTY_TRACK = "<empty>";
        private const string AUDIO_EXT = ".wav";
        private const string SYNT_PROJECT_EXT = ".lsynt";
        private const string INFO_EXT = ".info";
        private const string VM_EXT = ".xml";
        private const int MAX_TRACK_NUMBER = 13;
        private const int MAX_TOTAL_TRACKS_LENGTH = 120; //120 seconds max.

        /// <summary>
        /// Size limit in bytes (2 * 1024 * 1024) that CheckFileDimension applies to the built mem
        /// file.
        /// </summary>
        private const int MAX_MEMFILE_DIMENSION = 2097152; // 2Mbytes

        /// <summary>
        /// ProjectName is the project file's name without extension, so a project stored as X is
        /// expected to hold X.info; SaveProjectAs writes its info file under the new name for this
        /// reason.
        /// </summary>
        private string InfoFile
        {
            get
            {
                return Path.Combine(ProjectFolder, ProjectName + INFO_EXT);
            }
        }

        /// <summary>
        /// Same naming rule as InfoFile, with the .xml extension.
        /// </summary>
        private string VoiceMacroFile
        {
            get
            {
                return Path.Combine(ProjectFolder, ProjectName + VM_EXT);
            }
        }

        /// <summary>
        /// Checks if files in trackList are in the project folder.
        /// </summary>
        /// <param name="trackList"></param>
        /// <returns></returns>
        private bool CheckFileList(string[] trackList)
        {
            // A null list fails. The folder's .wav files are listed once, and each checked entry
            // is compared against that listing.
            if (trackList == null)
                return false;

            string[] wavFound = Directory.GetFiles(ProjectFolder, "*" + AUDIO_EXT);

            if (wavFound == null)
                return false;

            // Entries from index 5 onward are checked. Null or empty slots are skipped; any other
            // entry needs a file whose name is exactly the entry plus .wav, compared
            // case-sensitively, e.g. Intro needs Intro.wav.
            for (int i = 5; i < trackList.Length; i++)
            {
                if (trackList[i] == null || trackList[i] == string.Empty)
                    continue;

                bool iwavFound = false;
                for (int j = 0; j < wavFound.Length; j++)
                {
                    if (Path.GetFileName(wavFound[j]).Equals(trackList[i] + AUDIO_EXT))
                    {
                        iwavFound = true;
                    }
                }

                if (iwavFound == false)
                    return false;
            }

            return true;
        }

        private string CreateMem(string[] trackList, List<ISDVoiceMacro> voiceMacroList)
        {
            // Returns an empty string for a null list and on any exception from ISDManager, so
            // callers only need to test for an empty result.
            if (trackList == null)
                return string.Empty;

            ISDManager isd = new ISDManager(ProjectFolder);

            // Each track maps to its full .wav path in the project folder, and an empty slot stays
            // empty, so the source array keeps the same positions as the track list.
            string[] stringLocalSources = new string[trackList.Length];
            for (int i = 0; i < trackList.Length; i++)
            {
                if (trackList[i] == string.Empty)
                    stringLocalSources[i] = string.Empty;
                else
                    stringLocalSources[i] = Path.Combine(ProjectFolder, trackList[i] + AUDIO_EXT);
            }

            try
            {
                isd.SetWaveFileSource(stringLocalSources);
                isd.SetVoiceMacroTable(voiceMacroList);

                string filename = string.Empty;

                try
                {
                    filename = isd.CreateFileMem();

                    return filename;
                }
                catch
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        private void CreateVoiceMacroTableFile(string voiceMacroFile)
        {
            // Requires VoiceMacroTable to be set; both save methods reach this only after the info
            // file has been written.
            if (this.VoiceMacroTable == null)
                throw new ArgumentNullException("La tabella delle Voice Macro non può essere null");

            XmlWriter writer = XmlWriter.Create(voiceMacroFile);
            writer.WriteStartDocument();
            writer.WriteStartElement("VoiceMacroTable");

            VoiceMacroTable vmt = this.VoiceMacroTable;
            for (int i = 0; i < vmt.Count; i++)
            {
                VoiceMacro vm = vmt.GetItem(i);

                // This overload takes a namespace as its second argument, so each macro's Name is
                // stored as the element's namespace URI; GetVoiceMacroFromInfoFile reads it back
                // from NamespaceURI.
                writer.WriteStartElement("VoiceMacro", vm.Name);

                for (int j = 0; j < vm.Count; j++)
                {
                    IVoiceMacroCommand cmd = vm.GetItem(j);

                    // Each command becomes one child element whose name and attributes follow its
                    // Type; these element names must match the ones GetVoiceMacroFromInfoFile
                    // looks for. An unknown type throws NotImplementedException.
                    if (cmd.Type == VoiceCommandType.PLAY_VP_LP)
                    {
                        writer.WriteStartElement("VoiceMacroCommandLoop");

                        writer.WriteStartAttribute("VPindex");
                        writer.WriteValue(((VoiceMacroCommandLoop)cmd).VPindex);
                        writer.WriteEndAttribute();

                        writer.WriteStartAttribute("Loop");
                        writer.WriteValue(((VoiceMacroCommandLoop)cmd).Loop);
                        writer.WriteEndAttribute();
                    }
                    else if (cmd.Type == VoiceCommandType.PLAY_VP)
                    {
                        writer.WriteStartElement("VoiceMacroCommandPlay");

                        writer.WriteStartAttribute("VPindex");
                        writer.WriteValue(((VoiceMacroCommandPlay)cmd).VPindex);
                        writer.WriteEndAttribute();
                    }
                    else if (cmd.Type == VoiceCommandType.PLAY_SIL)
                    {
                        writer.WriteStartElement("VoiceMacroCommandSilence");

                        writer.WriteStartAttribute("Milliseconds");
                        writer.WriteValue(((VoiceMacroCommandSilence)cmd).Milliseconds);
                        writer.WriteEndAttribute();
                    }
                    else if (cmd.Type == VoiceCommandType.PLAY_MSG)
                    {
                        writer.WriteStartElement("VoiceMacroCommandPlayMsg");

                        writer.WriteStartAttribute("Index");
                        writer.WriteValue(((VoiceMacroCommandPlayMsg)cmd).Index);
                        writer.WriteEndAttribute();
                    }
                    else if (cmd.Type == VoiceCommandType.PLAY_MSG_LP)
                    {
                        writer.WriteStartElement("VoiceMacroCommandLoopMsg");

                        writer.WriteStartAttribute("Index");
                        writer.WriteValue(((VoiceMacroCommandLoopMsg)cmd).Index);
                        writer.WriteEndAttribute();

                        writer.WriteStartAttribute("Loop");
                        writer.WriteValue(((VoiceMacroCommandLoopMsg)cmd).Loop);
                        writer.WriteEndAttribute();
                    }
                    else
                        throw new NotImplementedException();

                    // Closes the command element opened by whichever branch ran above.
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            writer.WriteEndDocument();

            writer.Flush();
            writer.Close();
        }

        private static bool CheckFileDimension(string fileMem, int max_size)
        {
            // Returns false for a null or empty path or a missing file, without showing anything
            // to the user.
            if (String.IsNullOrEmpty(fileMem))
                return false;

            if (File.Exists(fileMem) == false)
                return false;

            long sizeInBytes = new FileInfo(fileMem).Length;

            // The limit applied is MAX_MEMFILE_DIMENSION. Over it, the user sees the size as a
            // percentage of the limit with up to two decimals: 2,500,000 bytes gives 2500000 * 100
            // / 2097152 = 119.209..., shown as 119.21%.
            if (sizeInBytes > MAX_MEMFILE_DIMENSION)
            {
                string percentage = ((sizeInBytes * 100.0) / MAX_MEMFILE_DIMENSION).ToString("#.##") + "%";

                MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("SYNT_FileTooBig", new object[] { percentage }), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }
 



        #region Base

        /// <summary>
        /// The base constructor runs first and, for an existing file, has already unzipped and
        /// opened the project; the defaults subfolder is created afterwards in the same temporary
        /// folder.
        /// </summary>
        public SyntProjectManagerLeda(Browsers.VoiceSynthesis.SyntProjectType type, string syntFile)
            : base(type, syntFile)
        {
            Directory.CreateDirectory(Path.Combine(this.ProjectFolder, "defaults"));
        }

        public override Browsers.VoiceSynthesis.SyntProjectType SupportedType
        {
            get
            {
                return Browsers.VoiceSynthesis.SyntProjectType.Leda;
            }
        }

        public override int MaxTrackNumber
        {
            get
            {
                return MAX_TRACK_NUMBER;
            }
        }

        public override int MaxTotalTracksLength
        {
            get
            {
                return MAX_TOTAL_TRACKS_LENGTH;
            }
        }

        /// <summary>
        /// Any false here makes the base constructor throw ArgumentException. The steps run in
        /// order: unzip into the project folder, read the track list from the info file, check that
        /// those tracks have .wav files, then load the macro table from the XML file.
        /// </summary>
        protected override bool OpenProject()
        {
            if (PerformUnzip(this.ProjectFile, this.ProjectFolder) == false)
                return false;

            string[] trackList = GetTrackListFromInfoFile();

            if (trackList == null)
                return false;

            if (CheckFileList(trackList) == false)
                return false;

            this.VoiceMacroTable = GetVoiceMacroFromInfoFile();

            if (this.VoiceMacroTable == null)
                return false;

            return true;
        }

        /// <summary>
        /// Perform the salva con nome operation.
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="trackListName"></param>
        /// <returns></returns>
        public override bool SaveProjectAs(string projectName, string[] trackListName)
        {
            // Validation, mem building and the size check all happen before anything in the folder
            // is deleted, so a failure here leaves the folder's files as they were.
            if (CheckFileList(trackListName) == false)
                return false;

            string memFileFullPathname = CreateMem(trackListName, VMTableEditor.GetVoiceMacroTableEntry(this.VoiceMacroTable));

            if (String.IsNullOrEmpty(memFileFullPathname))
                return false;

            if (File.Exists(memFileFullPathname) == false)
                return false;

            if (CheckFileDimension(memFileFullPathname, MAX_MEMFILE_DIMENSION) == false)
                return false;

            // The info and XML names follow the new project name, so that reopening the new file,
            // whose ProjectName is its file name, finds them. This manager's own ProjectFile stays
            // the same.
            string newFilename = Path.GetFileNameWithoutExtension(projectName);
            string newInfoFilename = Path.Combine(ProjectFolder, newFilename + INFO_EXT);
            string newVoiceMacroFilename = Path.Combine(ProjectFolder, newFilename + VM_EXT);

            //clean the directory
            DirectoryInfo dirInfo = new DirectoryInfo(ProjectFolder);
            FileInfo[] files = dirInfo.GetFiles();
            foreach (FileInfo file in files)
            {
                // Old .mem files are matched by an exact, case-sensitive extension and deleted,
                // together with the info and XML files named after the current project.
                if (Path.GetExtension(file.FullName).Equals(".mem"))
                {
                    file.Delete();
                }
            }

            if (File.Exists(InfoFile))
            {
                File.Delete(InfoFile);
            }

            if (File.Exists(VoiceMacroFile))
            {
                File.Delete(VoiceMacroFile);
            }

            try
            {
                //copy the .mem file into the project folder
                File.Copy(memFileFullPathname, Path.Combine(ProjectFolder, Path.GetFileNameWithoutExtension(memFileFullPathname) + ".mem"), true);
            }
            catch (Exception)
            {
                return false;
            }

            //get the files name list in the directory, exclude the mem files
            string[] wavFileList = null;
            try
            {
                // Only .wav files are taken from the folder listing; the mem, info and XML paths
                // are appended after them.
                wavFileList = Directory.GetFiles(this.ProjectFolder, "*" + AUDIO_EXT);
            }
            catch
            {
                return false;
            }

            StreamWriter fileWriter = null;
            try
            {
                if (File.Exists(newInfoFilename))
                {
                    File.Delete(newInfoFilename);
                }

                fileWriter = new StreamWriter(newInfoFilename, false);
            }
            catch
            {
                return false;
            }

            //write the intestation
            fileWriter.WriteLine(PANEL_DELIMITER);
            // Info file layout: [DEVICE], Leda, a blank line, [TRACK], then one line per slot
            // numbered from 1, e.g. {Intro, empty} gives Msg.1:Intro.wav and Msg.2:<empty>, then a
            // closing blank line that ends parsing in GetTrackListFromInfoFile.
            fileWriter.WriteLine(PANEL_NAME);
            fileWriter.WriteLine("");
            fileWriter.WriteLine(TRACK_DELIMITER);
            for (int i = 0; i < trackListName.Length; i++)
            {
                int trackNumber = (i + 1);
                if (trackListName[i] != string.Empty)
                {
                    fileWriter.Write("Msg.");
                    fileWriter.Write(trackNumber);
                    fileWriter.Write(":");
                    fileWriter.Write(trackListName[i]);
                    fileWriter.WriteLine(AUDIO_EXT);
                }
                else
                {
                    fileWriter.Write("Msg.");
                    fileWriter.Write(trackNumber);
                    fileWriter.Write(":");
                    fileWriter.WriteLine(EMPTY_TRACK);
                }
            }
            fileWriter.WriteLine("");

            //close the writer
            fileWriter.Close();
            fileWriter.Dispose();

            //create the voice macro table file
            CreateVoiceMacroTableFile(newVoiceMacroFilename);

            // Three extra slots hold the mem, info and XML paths; PerformZip stores each entry
            // under its file name only.
            string[] newstringLocalSources = new string[wavFileList.Length + 1 + 1 + 1];//+1 => mem file +1 => info file +1 => voicemacro file
            wavFileList.CopyTo(newstringLocalSources, 0);
            newstringLocalSources[wavFileList.Length] = memFileFullPathname;
            newstringLocalSources[wavFileList.Length + 1] = newInfoFilename;
            newstringLocalSources[wavFileList.Length + 2] = newVoiceMacroFilename;

            bool result = PerformZip(projectName, newstringLocalSources);

            // The new-name info and XML files are removed from the folder after zipping, whether
            // or not the zip succeeded.
            File.Delete(newInfoFilename);
            File.Delete(newVoiceMacroFilename);

            return result;
        }

        /// <summary>
        /// Perform the salva operation.
        /// </summary>
        /// <param name="trackListName"></param>
        /// <returns></returns>
        public override bool SaveProject(string[] trackListName)
        {
            // Same steps as SaveProjectAs, except that the info and XML files keep the current
            // project's names, are written over the existing ones and stay in the folder after
            // zipping, and the zip overwrites ProjectFile.
            if (CheckFileList(trackListName) == false)
                return false;

            string memFileFullPathname = CreateMem(trackListName, VMTableEditor.GetVoiceMacroTableEntry(this.VoiceMacroTable));

            if (String.IsNullOrEmpty(memFileFullPathname))
                return false;

            if (File.Exists(memFileFullPathname) == false)
                return false;

            if (CheckFileDimension(memFileFullPathname, MAX_MEMFILE_DIMENSION) == false)
                return false;

            //clean the directory
            DirectoryInfo dirInfo = new DirectoryInfo(this.ProjectFolder);
            FileInfo[] files = dirInfo.GetFiles();
            foreach (FileInfo file in files)
            {
                if (Path.GetExtension(file.FullName).Equals(".mem"))
                {
                    file.Delete();
                }
            }

            try
            {
                //copy the .mem file into the project folder
                File.Copy(memFileFullPathname, Path.Combine(this.ProjectFolder, Path.GetFileNameWithoutExtension(memFileFullPathname) + ".mem"), true);
            }
            catch (Exception)
            {
                return false;
            }

            //get the files name list in the directory, exclude the mem files
            string[] wavFileList = null;
            try
            {
                wavFileList = Directory.GetFiles(this.ProjectFolder, "*" + AUDIO_EXT);
            }
            catch
            {
                return false;
            }

            StreamWriter fileWriter = null;
            try
            {
                if (File.Exists(InfoFile)) 
                {
                    File.Delete(InfoFile);
                }

                fileWriter = new StreamWriter(InfoFile, false);
            }
            catch
            {
                return false;
            }

            //write the intestation
            fileWriter.WriteLine(PANEL_DELIMITER);
            fileWriter.WriteLine(PANEL_NAME);
            fileWriter.WriteLine("");
            fileWriter.WriteLine(TRACK_DELIMITER);
            for (int i = 0; i < trackListName.Length; i++)
            {
                int trackNumber = (i + 1);
                if (trackListName[i] != string.Empty)
                {
                    fileWriter.Write("Msg.");
                    fileWriter.Write(trackNumber);
                    fileWriter.Write(":");
                    fileWriter.Write(trackListName[i]);
                    fileWriter.WriteLine(AUDIO_EXT);
                }
                else
                {
                    fileWriter.Write("Msg.");
                    fileWriter.Write(trackNumber);
                    fileWriter.Write(":");
                    fileWriter.WriteLine(EMPTY_TRACK);
                }
            }
            fileWriter.WriteLine("");

            //close the writer
            fileWriter.Close();
            fileWriter.Dispose();




            //create the voice macro table file
            CreateVoiceMacroTableFile(VoiceMacroFile);


            string[] newstringLocalSources = new string[wavFileList.Length + 1 + 1 + 1];//+1 => mem file +1 => info file +1 => voicemacro file
            wavFileList.CopyTo(newstringLocalSources, 0);
            newstringLocalSources[wavFileList.Length] = memFileFullPathname;
            newstringLocalSources[wavFileList.Length + 1] = InfoFile;
            newstringLocalSources[wavFileList.Length + 2] = VoiceMacroFile;

            //zip files
            if (PerformZip(ProjectFile, newstringLocalSources) == true)
            {
                return true;
            }
            else
            {
                return false;
            }

        }




        /// <summary>
        /// Parses the file INFO_EXT and returns a list of tracks.
        /// </summary>
        /// <returns></returns>
        public override string[] GetTrackListFromInfoFile()
        {
            //open the file for reading
            List<string> trackList = new List<string>();

            // Returns null when the info file can't be opened.
            StreamReader infoReader = null;

            try
            {
                infoReader = new StreamReader(InfoFile);
            }
            catch
            {
                return null;
            }

            string str;
            bool skip = false;
            string[] tokens;

            // skip is set only after a line has been checked, so the [TRACK] line itself is not
            // parsed; every later line is read as a track until the first empty line.
            while ((str = infoReader.ReadLine()) != null)
            {
                if (skip == true)
                {
                    try
                    {
                        if (str == string.Empty)
                            break;

                        // Splits on ':' and takes the part after the first colon: Msg.3:Intro.wav
                        // gives Intro, Msg.4:<empty> gives an empty string. A line with no colon
                        // throws at tokens[1] and makes the whole result null.
                        tokens = str.Split(':');

                        if (tokens[1] == EMPTY_TRACK)
                        {
                            trackList.Add(string.Empty);
                        }
                        else
                        {
                            trackList.Add(Path.GetFileNameWithoutExtension(tokens[1]));
                        }
                    }
                    catch
                    {
                        return null;
                    }
                }
                if (str == TRACK_DELIMITER)
                {
                    skip = true;
                }
            }

            //close the reader
            infoReader.Close();
            infoReader.Dispose();

            // With no [TRACK] line the result is an empty array, not null.
            return trackList.ToArray();
        }

        #endregion

        #region Voice Macro

        public VoiceMacroTable VoiceMacroTable { get; set; }

        /// <summary>
        /// Reads the XML macro file, not the info file. It returns null only when the reader can't
        /// be created; a bad number in an attribute throws from ushort.Parse to the caller.
        /// </summary>
        public VoiceMacroTable GetVoiceMacroFromInfoFile()
        {
            VoiceMacroTable vmt = new VoiceMacroTable();
            VoiceMacro vm = null;
            IVoiceMacroCommand cmd = null;

            XmlTextReader reader = null;

            try
            {
                reader = new XmlTextReader(VoiceMacroFile);
                // With no resolver set, external references in the XML are not fetched.
                reader.XmlResolver = null;
            }
            catch
            {
                return null;
            }

            while (reader.Read())
            {
                // Each VoiceMacro element adds the previous macro to the table and starts a new
                // one named from its namespace URI, which is where CreateVoiceMacroTableFile
                // stores the name. Command elements go to the macro opened most recently.
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "VoiceMacro")
                {
                    if (vm != null)
                    {
                        vmt.AddVM(vm);
                    }

                    vm = new VoiceMacro();
                    vm.Name = reader.NamespaceURI;
                }

                else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "VoiceMacroCommandLoop")
                {
                    cmd = new VoiceMacroCommandLoop(0, 0);

                    reader.MoveToAttribute("VPindex");
                    ((VoiceMacroCommandLoop)cmd).VPindex = ushort.Parse(reader.Value);

                    reader.MoveToAttribute("Loop");
                    ((VoiceMacroCommandLoop)cmd).Loop = ushort.Parse(reader.Value);

                    vm.AddCmd(cmd);
                }
                else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "VoiceMacroCommandPlay")
                {
                    cmd = new VoiceMacroCommandPlay(0);

                    reader.MoveToAttribute("VPindex");
                    ((VoiceMacroCommandPlay)cmd).VPindex = ushort.Parse(reader.Value);

                    vm.AddCmd(cmd);
                }
                else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "VoiceMacroCommandSilence")
                {
                    cmd = new VoiceMacroCommandSilence(0);

                    reader.MoveToAttribute("Milliseconds");
                    ((VoiceMacroCommandSilence)cmd).Milliseconds = ushort.Parse(reader.Value);

                    vm.AddCmd(cmd);
                }
                else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "VoiceMacroCommandLoopMsg")
                {
                    cmd = new VoiceMacroCommandLoopMsg(0, 0);

                    reader.MoveToAttribute("Index");
                    ((VoiceMacroCommandLoopMsg)cmd).Index = ushort.Parse(reader.Value);

                    reader.MoveToAttribute("Loop");
                    ((VoiceMacroCommandLoopMsg)cmd).Loop = ushort.Parse(reader.Value);

                    vm.AddCmd(cmd);
                }
                else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "VoiceMacroCommandPlayMsg")
                {
                    cmd = new VoiceMacroCommandPlayMsg(0);

                    reader.MoveToAttribute("Index");
                    ((VoiceMacroCommandPlayMsg)cmd).Index = ushort.Parse(reader.Value);

                    vm.AddCmd(cmd);
                }
            }

            // The last macro is added here, because no later VoiceMacro element comes along to add
            // it.
            vmt.AddVM(vm);

            reader.Close();

            return vmt;
        }

        /// <summary>
        /// Returns start and end addresses in pairs, with starts at even indexes and inclusive
        /// ends, worked out from Leda.mem in the project folder.
        /// </summary>
        public int[] GetMemSections()
        {
            if (VoiceMacroTable == null)
                throw new Exception("La tabella delle voice macro non può essere vuota o null.");

            byte[] data = File.ReadAllBytes(Path.Combine(ProjectFolder, "Leda.mem"));

            // Fixed layout: header from 0 to 0x92, the macro table from 0x20000 for
            // VoiceMacroTable.Length bytes, a 32-byte track index right after it, and track data
            // from 0x21000. With Length 0x40 the table spans 0x20000 to 0x2003F and the index
            // 0x20040 to 0x2005F.
            List<int> sections = new List<int>();

            //header section address
            sections.Add(0);
            //end of header section (offset)
            sections.Add(0x92);

            //data section init address
            sections.Add(0x20000);
            //end of data section (offset)
            sections.Add(sections[2] + VoiceMacroTable.Length - 1);

            //track index section init address (offset)
            sections.Add(sections[3] + 1);
            //end of track index section (offset)
            sections.Add(sections[4] + 32 - 1);

            //track data section init address
            sections.Add(0x21000);
            //end of track data section (offset)
            sections.Add(sections[6] + GetEndSection(MemUtilities.SubArray(data, sections[6], 0x1000)));

            // Each further 4 KB block up to the end of the file adds a pair whose end is the
            // block's last byte that is not 0xFF, e.g. the block at 0x22000 with data up to offset
            // 0x1F gives 0x22000 and 0x2201F.
            for (int a = 0x22000; a < data.Length; a += 0x1000)
            {
                sections.Add(a);
                sections.Add(a + GetEndSection(MemUtilities.SubArray(data, a, 0x1000)));
            }

            return sections.ToArray();
        }

        /// <summary>
        /// Takes exactly one 0x1000-byte block and scans down from 0xFFF for the last byte that is
        /// not 0xFF, treating trailing 0xFF bytes as unused.
        /// </summary>
        private static int GetEndSection(byte[] section)
        {
            if (section == null)
                throw new ArgumentException("La sezione non può essere null.");

            if (section.Length != 0x1000)
                throw new ArgumentException("La sezione deve avere 0x1000 byte.");

            int end = 0xFFF;

            // The loop stops at 0 without testing it, so a block whose bytes 1 to 0xFFF are all
            // 0xFF returns 0 whatever byte 0 holds.
            for (end = 0xFFF; end != 0; end--)
            {
                if (section[end] != 0xFF)
                    return end;
            }

            return end;
        }

        #endregion
   

    }
}
