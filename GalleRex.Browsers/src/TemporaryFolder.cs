using System;
using System.IO;

namespace GalleRex.Browsers
{
    //utility class which create a temporary folder on instance. the folder will be deleted when the instance is finalized.
    public class TemporaryFolder
    {
        #region Constructor

        public TemporaryFolder()
        {
            // Throws if the folder cannot be created, so a constructed instance always has a path.
            _folderPath = CreateTemporaryFolder();
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the instance, so the folder lives until
        /// then. Delete failures are ignored and can leave it behind.
        /// </summary>
        ~TemporaryFolder()
        {
            try
            {
                Directory.Delete(_folderPath, true);
            }
            catch { }
        }
        #endregion

        #region Properties
        private string _folderPath = string.Empty;

        public string FolderPath { get { return _folderPath; } }
        #endregion

        #region Methods

        //create a folder in Temp folder with unique name
        private static string CreateTemporaryFolder()
        {
            string res = string.Empty;
            try
            {
                string tempPath = Path.GetTempPath();

                do
                {
                    // Retries until the name is not already taken.
                    res = Path.Combine(tempPath, System.Guid.NewGuid().ToString("N"));
                } while (Directory.Exists(res));

                Directory.CreateDirectory(res);
            }
            catch (Exception e)
            {
                // Only the message of the original exception is kept.
                throw new IOException("Unable to create TEMP folder: " + e.Message);
            }
            return res;
        }
        #endregion
    }
}
