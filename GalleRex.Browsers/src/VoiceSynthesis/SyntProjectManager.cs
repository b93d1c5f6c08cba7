using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;


namespace GalleRex.Browsers.VoiceSynthesis
{
    /// <summary>
    /// a .synt file is a compressed .zip file containing a text file info, a tracklist and other audio file
    /// referenced into the text file.
    /// </summary>
    public abstract class SyntProjectManager
    {
        /// <summary>
        /// Projects are written and read with this same password, so an existing archive only opens
        /// while the value is unchanged.
        /// </summary>
        private const string ZIP_PASSWORD = "<zip-password>";

        private TemporaryFolder _projectFolder = null;
        private string _projectFile = string.Empty;

        /// <summary>
        /// SupportedType and OpenProject are called here, before the derived constructor body runs.
        /// Their overrides must not rely on state that the derived constructor sets.
        /// </summary>
        public SyntProjectManager(SyntProjectType type, string syntFile)
        {
            if (type != this.SupportedType)
                throw new ArgumentException();

            _projectFile = syntFile;
            _projectFolder = new TemporaryFolder();

            // A missing file, including an empty name, yields a new project with an empty
            // temporary folder.
            if (File.Exists(syntFile) == false)
                return;

            // A file that exists but cannot be opened makes construction throw instead of
            // returning a half-loaded project.
            if (OpenProject() == false)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Creates a SyntProject instance of the specified type. If syntFile parameter is
        /// an empty string or syntFile is not a valid file,
        /// a new project is created.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="syntFile"></param>
        /// <returns></returns>
        public static SyntProjectManager CreateProject(SyntProjectType type, string syntFile)
        {
            switch (type)
            {
                case SyntProjectType.VilleggioV5:
                    return new SyntProjectManagerVilleggio(type, syntFile);

                case SyntProjectType.Leda:
                    return new VoiceSynthesisLeda.SyntProjectManagerLeda(type, syntFile);

                // Unsupported types return null rather than throwing.
                default:
                    return null;
            }
        }

        public virtual string ProjectFile
        {
            get
            {
                return _projectFile;
            }
        }

        public virtual string ProjectName
        {
            get 
            {
                return Path.GetFileNameWithoutExtension(_projectFile);         
            }
        }

        /// <summary>
        /// Returns the absolute path of the folder in which all mem files are temporary copied.
        /// </summary>
        public virtual string ProjectFolder
        {
            get
            {
                return _projectFolder.FolderPath;
            }
        }

        public string LanguageID { get; set; }

        public abstract SyntProjectType SupportedType { get; }

        public abstract int MaxTrackNumber { get; }

        public abstract int MaxTotalTracksLength { get; }

        /// <summary>
        /// Creates the needed files to perform zip and saves the project.
        /// </summary>
        /// <param name="trackListName"></param>
        /// <returns></returns>
        public abstract bool SaveProject(string[] trackListName);

        /// <summary>
        /// Creates the needed files to perform zip and saves the project with a different name.
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="trackListName"></param>
        /// <returns></returns>
        public abstract bool SaveProjectAs(string projectName, string[] trackListName);

        /// <summary>
        /// Returns an array of strings, describing the set of audio tracks that make up the project.
        /// </summary>
        /// <returns></returns>
        public abstract string[] GetTrackListFromInfoFile();

        /// <summary>
        /// Opens an existing project by unzipping syntFile and parsing the track list from the info file.
        /// </summary>
        /// <returns></returns>
        protected abstract bool OpenProject();

        protected virtual bool PerformZip(string projectFile, string[] fileList)
        {
            try
            {
                ZipOutputStream zos = new ZipOutputStream(File.Create(projectFile));
                zos.Password = ZIP_PASSWORD;
                // Level 9 is the maximum deflate compression.
                zos.SetLevel(9);
                byte[] buffer = new byte[4096];

                foreach (string fileName in fileList)
                {
                    // Only the file name is stored, so the archive is flat. PerformUnzip restores
                    // every entry directly into the project folder.
                    ZipEntry entry = new ZipEntry(Path.GetFileName(fileName));

                    entry.DateTime = DateTime.Now;
                    zos.PutNextEntry(entry);

                    using (FileStream fs = File.OpenRead(fileName))
                    {
                        int bytesRead;
                        do
                        {
                            bytesRead = fs.Read(buffer, 0, buffer.Length);
                            zos.Write(buffer, 0, bytesRead);
                        } while (bytesRead > 0);
                    }
                }

                zos.Finish();
                zos.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected virtual bool PerformUnzip(string projectFile, string baseDir)
        {
            ZipInputStream s = null;
            try
            {
                s = new ZipInputStream(new FileStream(projectFile, FileMode.Open, FileAccess.Read));
                s.Password = ZIP_PASSWORD;

                ZipEntry entry = null;

                while ((entry = s.GetNextEntry()) != null)
                {
                    if (entry.IsFile)
                    {
                        string targetFile = Path.Combine(baseDir, entry.Name);

                        // Entries whose path resolves outside baseDir, for example through "..\"
                        // parts or a rooted name, are skipped and not written.
                        if (IsInsideFolder(baseDir, targetFile) == false)
                            continue;

                        string dir = Path.GetDirectoryName(entry.Name);

                        if (dir.Equals(string.Empty) == false)
                        {
                            dir = Path.Combine(baseDir, dir);

                            if (Directory.Exists(dir) == false)
                            {
                                Directory.CreateDirectory(dir);
                            }
                        }

                        FileStream streamWriter = new FileStream(targetFile, FileMode.Create);
                        BinaryWriter w = new BinaryWriter(streamWriter);

                        int size = 0;
                        byte[] data = new byte[2048];

                        do
                        {
                            size = s.Read(data, 0, data.Length);
                            w.Write(data, 0, size);

                        } while (size > 0);

                        w.Close();
                        streamWriter.Close();
                    }
                }
            }
            catch
            {                
                return false;
            }
            finally
            {
                if (s != null)
                    s.Close();
            }

            return true;
        }

        /// <summary>
        /// baseDir is normalized and given a trailing separator before the prefix test. With root
        /// "C:\proj\", the path "C:\proj2\a.wav" does not match, while "C:\proj\a.wav" does. An
        /// empty baseDir means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (root.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                root += Path.DirectorySeparatorChar;

            // The comparison ignores case, like Windows paths.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
