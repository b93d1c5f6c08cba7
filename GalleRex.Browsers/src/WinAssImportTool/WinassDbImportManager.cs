/*
 * Imports data from a zipped archive into a plant database through a PlantConnection. StartImport
 * extracts the archive into a work folder next to the zip and parses three of its record files
 * into user, plant and history lists. ExportDataToDb then joins each plant to its user and its
 * history records by ID and writes plant, setup and history rows. The work folder is deleted
 * before and after each import. Records are split on CR LF by LineReader, and ImportData rejoins
 * lines that were broken inside a record.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.Database;

namespace GalleRex.Browsers.WinAssImportTool
{
    /// <summary>
    /// Classe per l'importazione dei dati degli archivi Winass
    /// </summary>
    public class WinassDbImportManager
    {
        /// <summary>
        /// Names of the files expected at the root of the extracted archive; UnzipArchive rejects
        /// the archive unless all four are present, though only the three .b1 files are parsed.
        /// </summary>
        private const string USERVAR_FILENAME = "uservar.b1";
        private const string IMPIANTI_FILENAME = "impianti.b1";
        private const string STORICO_FILENAME = "storico.b1";
        private const string WINASSINI_FILENAME = "winass.ini";
        private PlantManagement.PlantConnection _plantConnection;
        /// <summary>
        /// Filled by StartImport and read by ExportDataToDb and SearchUserByID, so StartImport must
        /// run before those methods.
        /// </summary>
        private List<WinassUser> userList;
        private List<WinassPlant> plantList;
        private List<WinassHistory> historyList;


        #region Constructor

        public WinassDbImportManager(PlantManagement.PlantConnection pmConn)
		{
            _plantConnection = pmConn;
		}

        #endregion

        #region Methods

        /// <summary>
        /// The work folder is the zip path without its extension, for example C:\in\data.zip gives
        /// C:\in\data; any existing folder of that name is deleted recursively.
        /// </summary>
        public void StartImport(string zipPath)
        {
            //Get directory path
            string baseDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(zipPath), System.IO.Path.GetFileNameWithoutExtension(zipPath));

            //Clean workdir of old files
            if (System.IO.Directory.Exists(baseDir))
                System.IO.Directory.Delete(baseDir, true);

            UnzipArchive(zipPath, baseDir);

            // Users must be loaded before the export, because ExportDataToDb looks them up with
            // SearchUserByID.
            userList    = GetUserList(System.IO.Path.Combine(baseDir, USERVAR_FILENAME));
            plantList   = GetPlantList(System.IO.Path.Combine(baseDir, IMPIANTI_FILENAME));
            historyList = GetHistoryList(System.IO.Path.Combine(baseDir, STORICO_FILENAME));

            // Setup entries that point to files are read from baseDir here, so the folder is
            // deleted only after the export.
            ExportDataToDb(baseDir);

            //Clean
            if (System.IO.Directory.Exists(baseDir))
                System.IO.Directory.Delete(baseDir, true);
        }

        /// <summary>
        /// Writes one plant row for each plant that has a user with the same ID, then its setup
        /// entries and its matching history records, all keyed by the plant_id that the database
        /// assigned.
        /// </summary>
        private void ExportDataToDb(string baseDir)
        {
            float count = 25f / (float)plantList.Count;

            DataBindingManager dbm = _plantConnection.GetPlantList();
            System.Data.DataTable pTable = dbm.DataTable;

            foreach (WinassPlant plant in plantList)
            {
                // Plants with no matching user are skipped entirely, including their setups and
                // history.
                WinassUser user = SearchUserByID(plant.PlantID);
                Console.WriteLine(plant.PlantID + ": " + (user != null ? user.UserName : null));
                if (user != null)
                {
                    //Create plant
                    System.Data.DataRow pRow = dbm.NewRow();
                    // Text fields are cut to at most 100 characters, so a 130-character user name
                    // keeps only its first 100.
                    pRow["plant_name"] = user.UserName.Substring(0, Math.Min(user.UserName.Length, 100));
                    pRow["module_name"] = plant.PlantName.Substring(0, Math.Min(plant.PlantName.Length, 100));
                    pRow["customer_name"] = user.Owner.Substring(0, Math.Min(user.Owner.Length, 100));
                    pRow["customer_address"] = user.UserAddress.Substring(0, Math.Min(user.UserAddress.Length, 100));
                    pRow["customer_phone"] = "";
                    pRow["customer_note"] = user.UserNotes;

                    dbm.Update();

                    // The new row's plant_id is read back after Update and then used as the key
                    // for the setup and history rows.
                    int plant_id = (int)pRow["plant_id"];

                    //Setups
                    foreach (KeyValuePair<string, byte[]> kvSetup in plant.SetupData)
                    {
                        // Setup entries with a null value are not written.
                        if (kvSetup.Value != null)
                        {
                            DataBindingManager sm = _plantConnection.GetSetupFromID(plant_id);
                            // For the "setupFile" entry the value is an ASCII path, and only its
                            // last folder and file name are kept. For example,
                            // X:\winass\setups\p1.set becomes baseDir\setups\p1.set, so the file
                            // is taken from the extracted archive.
                            if (kvSetup.Key.Equals("setupFile"))
                            {
                                //Read 
                                string setupPath = ASCIIEncoding.ASCII.GetString(kvSetup.Value);
                                string setupName = Path.GetFileName(setupPath);
                                string[] setupDirs = Path.GetDirectoryName(setupPath).Split(Path.DirectorySeparatorChar);
                                string setupDir = setupDirs[setupDirs.Length - 1];

                                string fullPath = Path.Combine(Path.Combine(baseDir, setupDir), setupName);

                                // The path is used only if it resolves inside baseDir and the file
                                // exists; otherwise an empty byte array is stored under the same
                                // key.
                                if (IsInsideDirectory(baseDir, fullPath) && System.IO.File.Exists(fullPath))
                                {
                                    FileStream afile = File.OpenRead(fullPath);

                                    //Read file
                                    byte[] data = new byte[afile.Length];

                                    int totalBytes = 0;
                                    int dataLeft   = data.Length;

                                    // Read can return fewer bytes than requested, so the loop
                                    // continues until the whole file length has been read, and it
                                    // throws if the stream ends early.
                                    while (dataLeft > 0)
                                    {
                                        int bytesRead = afile.Read(data, totalBytes, dataLeft);
                                        if (bytesRead <= 0)
                                        {
                                            throw new EndOfStreamException(string.Format("End of stream reached with {0} bytes left to read", dataLeft));
                                        }

                                        dataLeft   -= bytesRead;
                                        totalBytes += bytesRead;
                                    }

                                    afile.Close();
                                    _plantConnection.SetSetup(sm, plant_id, kvSetup.Key, data);
                                }
                                else
                                {
                                    _plantConnection.SetSetup(sm, plant_id, kvSetup.Key, new byte[0]);
                                }
                            }
                            else
                                _plantConnection.SetSetup(sm, plant_id, kvSetup.Key, kvSetup.Value);
                        }
                    }

                    // Each history record belongs to the plant whose ID equals the first six
                    // characters of its HistoryID, for example HistoryID 000123… goes to plant
                    // 000123.
                    DataBindingManager hm = _plantConnection.GetHistoryFromID(plant_id);
                    foreach (WinassHistory history in historyList)
                    {
                        if (history.HistoryID.Substring(0, 6).Equals(plant.PlantID))
                        {
                            System.Data.DataRow hRow = hm.NewRow();
                            hRow["plant_id"] = plant_id;
                            hRow["history_data"] = history.HistoryData;
                            hRow["date_created"] = history.HistoryName;
                            hm.Update();
                        }
                    }

                  
                }
            }
        }

        /// <summary>
        /// Extracts every file entry into baseDir, creating its subfolders, and throws if the zip
        /// is missing or if any of the four required files is absent afterwards.
        /// </summary>
        private void UnzipArchive(string zipPath, string baseDir)
        {
            if (!System.IO.File.Exists(zipPath))
                throw new Exception(String.Format(BSLocalization.getInstance().StringManager.GetString("WDI_FILE_DOESNT_EXIST"), zipPath)); 

            //unzip

            System.IO.Directory.CreateDirectory(baseDir);
            FileStream fs = new FileStream(zipPath, FileMode.Open);
            ZipInputStream zipStream = new ZipInputStream(fs);
            ZipEntry entry = null;
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                if (entry.IsFile)
                {
                    string entryPath = System.IO.Path.Combine(baseDir, entry.Name);
                    // Entries whose combined path resolves outside baseDir, for example through
                    // ..\ segments, are skipped.
                    if (!IsInsideDirectory(baseDir, entryPath))
                        continue;

                    string directory = System.IO.Path.GetDirectoryName(entry.Name);
                    if (!directory.Equals(string.Empty))
                    {
                        directory = System.IO.Path.Combine(baseDir, directory);
                        if (!System.IO.Directory.Exists(directory))
                            System.IO.Directory.CreateDirectory(directory);
                    }
                    FileStream streamWriter = new FileStream(entryPath, FileMode.Create);

                    BinaryWriter writer = new BinaryWriter(streamWriter);

                    int size = 0;
                    byte[] data = new byte[2048];
                    // Copies in 2048-byte chunks until Read returns 0; the final Write of zero
                    // bytes writes nothing.
                    do
                    {
                        size = zipStream.Read(data, 0, data.Length);
                        writer.Write(data, 0, size);
                    } while (size > 0);

                    writer.Close();
                    streamWriter.Close();
                }
            }
            zipStream.Close();
            fs.Close();

            //Check if correct files are present
            if (!System.IO.File.Exists(System.IO.Path.Combine(baseDir, IMPIANTI_FILENAME)) ||
                !System.IO.File.Exists(System.IO.Path.Combine(baseDir, USERVAR_FILENAME)) ||
                !System.IO.File.Exists(System.IO.Path.Combine(baseDir, STORICO_FILENAME)) ||
                !System.IO.File.Exists(System.IO.Path.Combine(baseDir, WINASSINI_FILENAME)))
            {
                throw new Exception(string.Format(BSLocalization.getInstance().StringManager.GetString("WDI_NOT_VALID_ARCHIVE"), zipPath));
            }
        }

        /// <summary>
        /// Compares the fully resolved paths case-insensitively.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            string root = System.IO.Path.GetFullPath(baseDir);
            // The trailing separator makes C:\in\data match C:\in\data\x but not C:\in\data2\x.
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                root += System.IO.Path.DirectorySeparatorChar;
            return System.IO.Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Linear search that returns the first user whose UserID equals ID exactly, or null.
        /// </summary>
        private WinassUser SearchUserByID(string ID)
        {
            foreach (WinassUser user in userList)
            {
                if (user.UserID.Equals(ID))
                    return user;
            }
            return null;
        }

        /// <summary>
        /// Each raw record line becomes one WinassUser; the plant and history loaders below follow
        /// the same pattern.
        /// </summary>
        private List<WinassUser> GetUserList(string filePath)
        {
            List<List<byte>> rawData = ImportData(filePath);

            List<WinassUser> users = new List<WinassUser>();

            foreach (List<byte> row in rawData)
                users.Add(new WinassUser(row));

            return users;
        }

        private List<WinassPlant> GetPlantList(string filePath)
        {

            List<List<byte>> rawData = ImportData(filePath);

            List<WinassPlant> plants = new List<WinassPlant>();

            foreach (List<byte> row in rawData)
                plants.Add(new WinassPlant(row));

            return plants;
        }

        private List<WinassHistory> GetHistoryList(string filePath)
        {
            List<List<byte>> rawData = ImportData(filePath);

            List<WinassHistory> historys = new List<WinassHistory>();

            foreach (List<byte> row in rawData)
                historys.Add(new WinassHistory(row));

            return historys;
        }

        /// <summary>
        /// Returns the file's records as byte lists, after line fragments have been merged back
        /// into the record they came from.
        /// </summary>
        private List<List<byte>> ImportData(string filePath)
        {
            LineReader reader = new LineReader(filePath);


            List<List<byte>> rawData = new List<List<byte>>();

            List<byte> line = null;
            while ((line = reader.ReadLine()) != null)
            {
                rawData.Add(line);
            }

            // A line counts as the start of a record if it contains digits, a comma and six digits
            // anywhere in it, for example 12,000123abc; IsMatch is not anchored to the start of
            // the line.
            Regex regex = new Regex("[0-9]+,[0-9]{6}.*");

            //Check if some lines are mangled due to \r = \n present ad the end of string. Resolve problems without overlines
            for (int i = rawData.Count - 1; i >= 0; i--)
            {
                string rawVal = System.Text.ASCIIEncoding.ASCII.GetString(rawData[i].ToArray());
                if (!regex.IsMatch(rawVal))
                {
                    // A non-matching first line has no previous line to join, so it is only
                    // removed.
                    if (i > 0)
                    {
                        rawData[i - 1].Add(Convert.ToByte((byte)13));
                        rawData[i - 1].Add(Convert.ToByte((byte)10));
                        rawData[i - 1].AddRange(rawData[i]);
                    }

                    rawData.RemoveAt(i);
                }
            }

            reader.Dispose();
            return rawData;
        }

        #endregion
    }

    /// <summary>
    /// Splits a file into lines of raw bytes separated by CR LF, without the separator bytes.
    /// </summary>
    internal class LineReader : IDisposable
    {
        #region Fields

        private FileStream _setupFile;

        #endregion

        public LineReader(string filePath)
        {
            _setupFile = File.Open(filePath, System.IO.FileMode.Open);
        }

        /// <summary>
        /// Returns null once the stream is at its end, otherwise the bytes up to the next CR LF or
        /// the end of the file.
        /// </summary>
        public List<byte> ReadLine()
        {
            //Check if file is at the end 
            if (_setupFile.Position == _setupFile.Length)
                return null;

            List<byte> ret = new List<byte>();
            // One byte is held back in prec so that a CR can be dropped when the next kept byte is
            // LF.
            byte prec = (byte)_setupFile.ReadByte();

            while (_setupFile.Position < _setupFile.Length)
            {
                try
                {
                    byte current = (byte)_setupFile.ReadByte();
                    // Zero bytes read after the first byte of a line are dropped, so CR, 0, LF
                    // still ends a line.
                    if (current != 0)
                    {
                        if (prec == 13 && current == 10)
                            return ret;

                        ret.Add(prec);
                        prec = current;
                    }
                }
                catch (System.IO.EndOfStreamException)
                {
                    ret.Add(prec);
                    return ret;
                }
            }

            // At the end of the file the held-back byte is kept, so a final line without CR LF is
            // returned whole.
            ret.Add(prec);
            return ret;
        }

        /// <summary>
        /// Closes the file stream; ImportData calls this after reading all of its lines.
        /// </summary>
        public void Dispose()
        {
            _setupFile.Close();
        }
    }
}
