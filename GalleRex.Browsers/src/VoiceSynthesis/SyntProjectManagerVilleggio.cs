/*
 * Loads and saves voice-synthesis projects for the Villeggio panel, stored as an archive holding
 * .wav tracks, a .mem file and a text .info file listing the tracks. OpenProject unpacks the
 * archive into the project folder, reads the track names from the .info file and checks each one
 * has a matching .wav. Saving goes the other way: validate names against the folder's .wav files,
 * build a .mem through EP3Manager, replace the folder's .mem files with it, rewrite the .info file
 * and zip every .wav with the .mem and .info. SaveProject targets the current archive;
 * SaveProjectAs uses a new name.
 */
using System;
using System.Collections.Generic;
using GalleRex.Browsers.VoiceSynthesis;
using System.Windows.Forms;
using System.IO;

namespace GalleRex.Browsers.VoiceSynthesis
{
    public class SyntProjectManagerVilleggio : SyntProjectManager
    {
        /// <summary>
        /// The info file layout is a [PANEL] line, the panel name, a blank line, then [TRACK]
        /// followed by one "Msg.N:name.wav" or "Msg.N:&lt;empty&gt;" line per track slot.
        /// </summary>
        private const string TRACK_DELIMITER = "[TRACK]";
        private const string PANEL_DELIMITER = "[PANEL]";
        private const string PANEL_NAME = "Villeggio_v5x";
        private const string EMPTY_TRACK = "<empty>";
        private const string AUDIO_EXT = ".wav";
        public const string MEM_EXT = ".mem";
        private const string SYNT_PROJECT_EXT = ".synt";
        private const string INFO_EXT = ".info";

        private const int MAX_TRACK_NUMBER = 64;
        private const int MAX_TOTAL_TRACKS_LENGTH = 434;

        /// <summary>
        /// Named after the project inside ProjectFolder: project "Hall" gives
        /// ProjectFolder\Hall.info.
        /// </summary>
        private string InfoFile
        {
            get
            {
                return Path.Combine(ProjectFolder, ProjectName + INFO_EXT);
            }
        }
        public SyntProjectManagerVilleggio(SyntProjectType type, string syntFile)
            : base(type, syntFile)
        {
        }

        /// <summary>
        /// Null or empty names are unused slots and are skipped; every other name must match a .wav
        /// file name in ProjectFolder, so "Welcome" needs Welcome.wav. Returns false for a null
        /// list or at the first name with no file.
        /// </summary>
        private bool CheckFileList(string[] trackList)
        {
            if (trackList == null)
                return false;

            string[] audioFiles = Directory.GetFiles(ProjectFolder, "*" + AUDIO_EXT);
            if (audioFiles == null)
                return false;

            for (int i = 0; i < trackList.Length; i++)
            {
                if (!string.IsNullOrEmpty(trackList[i]))
                {
                    bool findFile = false;
                    for (int j = 0; j < audioFiles.Length; j++)
                    {
                        // string.Equals is an ordinal, case-sensitive comparison, so "welcome"
                        // does not match Welcome.wav.
                        if (Path.GetFileName(audioFiles[j]).Equals(trackList[i] + AUDIO_EXT))
                            findFile = true;
                    }
                    if (!findFile)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Create mem files in project folder and return mem file name
        /// </summary>
        /// <param name="trackList"></param>
        /// <returns></returns>
        private string CreateMem(string[] trackList)
        {
            // An empty string signals failure to both save methods.
            if (trackList == null)
                return string.Empty;

            EP3Manager ep3Manager = new EP3Manager(ProjectFolder);

            // Set wav files
            string[] trackArray = new string[trackList.Length];
            // Each name becomes a full .wav path; an empty name stays empty so every slot keeps
            // its position in the array handed to EP3Manager.
            for (int i = 0; i < trackList.Length; i++)
            {
                if (trackList[i] == string.Empty)
                    trackArray[i] = string.Empty;
                else
                    trackArray[i] = Path.Combine(ProjectFolder, trackList[i] + AUDIO_EXT);
            }

            try
            {
                ep3Manager.SetWaveFileSource(trackArray);
                // The logo flag follows the current LanguageID: only "it" turns it on.
                if (LanguageID == "it")
                    ep3Manager.ItalianLogo = true;
                else
                    ep3Manager.ItalianLogo = false;

                string memFileName = string.Empty;
                try
                {
                    // Any exception while building the file becomes an empty string, which the
                    // callers treat as failure.
                    memFileName = ep3Manager.CreateFileMem();
                    return memFileName;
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

        public override SyntProjectType SupportedType
        {
            get { return SyntProjectType.VilleggioV5; }
        }

        public override int MaxTrackNumber
        {
            get { return MAX_TRACK_NUMBER; }
        }

        public override int MaxTotalTracksLength
        {
            get { return MAX_TOTAL_TRACKS_LENGTH; }
        }

        /// <summary>
        /// Each step returns false at the first failure: unpack, read the track list, confirm every
        /// listed .wav exists.
        /// </summary>
        protected override bool OpenProject()
        {
            // Unpack synt archive
            if (!PerformUnzip(this.ProjectFile, this.ProjectFolder))
                return false;

            // Get track list
            string[] trackList = GetTrackListFromInfoFile();
            if (trackList == null)
                return false;

            // Check if all files exist
            if (!CheckFileList(trackList))
                return false;

            return true;
        }

        /// <summary>
        /// The .info file takes the base name of projectName: "C:\p\Show.synt" gives Show.info in
        /// ProjectFolder. The order of trackListName is the order written as Msg.1, Msg.2 and so
        /// on.
        /// </summary>
        public override bool SaveProjectAs(string projectName, string[] trackListName)
        {
            // Check if files are well formed
            if (!CheckFileList(trackListName))
                return false;

            // Create mem file
            string memFileName = CreateMem(trackListName);
            if (string.IsNullOrEmpty(memFileName))
                return false;

            // New projects don't have .synt extension
            // for backward compatibility (they have .mem extension)
            string newProjectName = Path.GetFileNameWithoutExtension(projectName);

            string newInfoFileName = Path.Combine(ProjectFolder, newProjectName + INFO_EXT);

            // Remove mem file if project is saved in another location
            // (it must be 1 file mem at time!)
            foreach (FileInfo fileToDelete in new DirectoryInfo(ProjectFolder).GetFiles())
            {
                if (Path.GetExtension(fileToDelete.FullName).Equals(MEM_EXT))
                    // Delete file
                    fileToDelete.Delete();
            }

            try
            {
                // Copied under the same base name with a .mem extension, overwriting; any failure
                // aborts the save.
                File.Copy(memFileName, Path.Combine(ProjectFolder, Path.GetFileNameWithoutExtension(memFileName) + MEM_EXT), true);
            }
            catch (Exception)
            {
                return false;
            }

            string[] audioTrackArray = null;
            // Get .wav files
            try
            {
                // The archive takes every .wav in the folder, not only the listed tracks.
                audioTrackArray = Directory.GetFiles(ProjectFolder, "*" + AUDIO_EXT);
            }
            catch
            {
                return false;
            }

            // Create info file
            StreamWriter writeInfo = null;
            try
            {
                if (File.Exists(newInfoFileName))
                    File.Delete(newInfoFileName);

                writeInfo = new StreamWriter(newInfoFileName, false);
            }
            catch
            {
                return false;
            }

            writeInfo.WriteLine(PANEL_DELIMITER);
            writeInfo.WriteLine(PANEL_NAME);
            writeInfo.WriteLine("");
            writeInfo.WriteLine(TRACK_DELIMITER);

            // Write track list name
            for (int i = 0; i < trackListName.Length; i++)
            {
                // Slots are numbered from 1: "Intro" at index 0 becomes "Msg.1:Intro.wav", an
                // empty slot at index 2 becomes "Msg.3:<empty>".
                int trackId = i + 1;
                if (trackListName[i] != string.Empty)
                    writeInfo.WriteLine("Msg." + trackId + ":" + trackListName[i] + AUDIO_EXT);
                else
                    writeInfo.WriteLine("Msg." + trackId + ":" + EMPTY_TRACK);
            }

            writeInfo.Close();
            writeInfo.Dispose();

            // Two extra slots after the .wav files: the mem file, then the info file; with 3 .wav
            // files the array holds 5 paths.
            string[] tempFileList = new string[audioTrackArray.Length + 1 + 1];
            audioTrackArray.CopyTo(tempFileList, 0);
            tempFileList[audioTrackArray.Length] = memFileName;
            tempFileList[audioTrackArray.Length + 1] = newInfoFileName;

            bool zipped = PerformZip(projectName, tempFileList);
            // Deleted whether or not zipping succeeded, so the new info file remains only inside
            // the archive.
            File.Delete(newInfoFileName);
            return zipped;
        }



        /// <summary>
        /// Same steps as SaveProjectAs, but writes the info file at InfoFile, zips over ProjectFile
        /// and leaves the info file in the folder.
        /// </summary>
        public override bool SaveProject(string[] trackListName)
        {
            // Check if files are well formed
            if (!CheckFileList(trackListName))
                return false;

            // Create mem file
            string memFileName = CreateMem(trackListName);
            if (string.IsNullOrEmpty(memFileName))
                return false;

            // Remove mem file if project is saved in another location
            // (it must be 1 file mem at time!)
            foreach (FileInfo fileToDelete in new DirectoryInfo(ProjectFolder).GetFiles())
            {
                if (Path.GetExtension(fileToDelete.FullName).Equals(MEM_EXT))
                    // Delete file
                    fileToDelete.Delete();
            }

            try
            {
                File.Copy(memFileName, Path.Combine(ProjectFolder, Path.GetFileNameWithoutExtension(memFileName) + MEM_EXT), true);
            }
            catch (Exception)
            {
                return false;
            }

            string[] audioTrackArray = null;
            // Get .wav files
            try
            {
                audioTrackArray = Directory.GetFiles(ProjectFolder, "*" + AUDIO_EXT);
            }
            catch
            {
                return false;
            }

            // Create info file
            StreamWriter writeInfo = null;
            try
            {
                if (File.Exists(InfoFile))
                    File.Delete(InfoFile);

                writeInfo = new StreamWriter(InfoFile, false);
            }
            catch
            {
                return false;
            }

            writeInfo.WriteLine(PANEL_DELIMITER);
            writeInfo.WriteLine(PANEL_NAME);
            writeInfo.WriteLine("");
            writeInfo.WriteLine(TRACK_DELIMITER);

            // Write track list name
            for (int i = 0; i < trackListName.Length; i++)
            {
                int trackId = i + 1;
                if (trackListName[i] != string.Empty)
                    writeInfo.WriteLine("Msg." + trackId + ":" + trackListName[i] + AUDIO_EXT);
                else
                    writeInfo.WriteLine("Msg." + trackId + ":" + EMPTY_TRACK);
            }

            writeInfo.Close();
            writeInfo.Dispose();

            string[] tempFileList = new string[audioTrackArray.Length + 1 + 1];
            audioTrackArray.CopyTo(tempFileList, 0);
            tempFileList[audioTrackArray.Length] = memFileName;
            tempFileList[audioTrackArray.Length + 1] = InfoFile;

            if (!PerformZip(this.ProjectFile, tempFileList))
                return false;

            return true;
        }

        /// <summary>
        /// Returns null if the info file cannot be opened or a track line has no ':'; otherwise one
        /// entry per line after [TRACK], with "Msg.2:Hello.wav" giving "Hello" and
        /// "Msg.3:&lt;empty&gt;" giving "".
        /// </summary>
        public override string[] GetTrackListFromInfoFile()
        {
            List<string> tempTrackList = new List<string>();

            StreamReader readInfo = null;
            try
            {
                readInfo = new StreamReader(InfoFile);
            }
            catch
            {
                return null;

            }

            // Read track list name
            string lineRead = null;
            bool isListStarted = false;
            string[] tempStrArray = null;

            while ((lineRead = readInfo.ReadLine()) != null)
            {
                // Tested before the delimiter check, so the [TRACK] line itself is never parsed as
                // a track.
                if (isListStarted)
                {
                    try
                    {
                        // A line with no colon makes index 1 throw, which the catch turns into
                        // null; so even a blank line after [TRACK] fails the read.
                        tempStrArray = lineRead.Split(':');

                        if (tempStrArray[1] == EMPTY_TRACK)
                            tempTrackList.Add(string.Empty);
                        else
                            tempTrackList.Add(Path.GetFileNameWithoutExtension(tempStrArray[1]));
                    }
                    catch
                    {
                        return null;
                    }
                }

                if (lineRead == TRACK_DELIMITER)
                    isListStarted = true;
            }

            readInfo.Close();
            readInfo.Dispose();

            return tempTrackList.ToArray();
        }
    }
}
