using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System;

namespace MultiDRX
{
    using GalleRex.Localization;
    using System.Windows.Forms;

    /// <summary>
    /// This static class in responsible for holding and controlling all stringmanager behaviours
    /// </summary>
    public class MultiDRXLocalization
    {
        /// <summary>
        /// Common name for the file to use when loading String Managers
        /// </summary>
        private const string _baseFileName = "MultiDRX";
        /// <summary>
        /// Instance of the singleton class
        /// </summary>
        private static MultiDRXLocalization _localisation = null;

        #region Properties
        /// <summary>
        /// sets the string manager language identifier used by other parts of the application.
        /// </summary>
        public static string LanguageID
        {
            // Each access goes through the singleton and creates it on first use.
            get { return getInstance().StringManager.LanguageID; }
            set { getInstance().StringManager.LanguageID = value; }
        }
        #endregion

        #region Local members
        /// <summary>
        /// Instance of the Gallerex localization class for string resources
        /// </summary>
        private StringManager _stringManager;
        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Gets an instance of the singleton class
        /// </summary>
        /// <returns>The singleton object</returns>
        internal static MultiDRXLocalization getInstance()
        {
            // Lazy creation with no locking, so two threads that call this first at the same time
            // could each build an instance.
            if (_localisation == null)
                _localisation = new MultiDRXLocalization();

            return _localisation;
        }

        /// <summary>
        /// Shows a message box with texts coming from the current language file
        /// </summary>
        /// <param name="messageKey">The key for the main message text</param>
        /// <param name="titleKey">. The key for the title</param>
        /// <param name="buttons">Enumeration defining which buttons to present to the user</param>
        /// <param name="icon">Enumeration of icons to show</param>
        /// <returns>Message box rsult value</returns>
        internal static DialogResult ShowMessageBox(string messageKey, string titleKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(
                getInstance().StringManager.GetString(messageKey),
                getInstance().StringManager.GetString(titleKey),
                buttons, icon);
        }

        /// <summary>
        /// Shows a message box with texts coming from the current language file
        /// </summary>
        /// <param name="messageKey">The key for the main message text</param>
        /// <param name="titleKey">. The key for the title</param>
        /// <param name="buttons">Enumeration defining which buttons to present to the user</param>
        /// <param name="icon">Enumeration of icons to show</param>
        /// <param name="args">Additional strings to insert in the message</param>
        /// <returns>Message box rsult value</returns>
        internal static DialogResult ShowMessageBox(string messageKey, string titleKey, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
        {
            return MessageBox.Show(
                getInstance().StringManager.GetString(messageKey, args),
                getInstance().StringManager.GetString(titleKey),
                buttons, icon);
        }
        #endregion Client methods

        #region Private methods
        /// <summary>
        /// Constructor of the singleton class
        /// </summary>
        private MultiDRXLocalization()
        {
            // Language files are first looked for in a "data" folder beside the assembly.
            try
            {
                string executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                executingPath = Path.Combine(executingPath, "data");

                _stringManager = new StringManager(_baseFileName, executingPath);
            }
            catch (Exception)
            {
                // If that fails, the embedded English file is copied to the temp folder and loaded
                // from there instead.
                string tempPath = SaveDesignLanguageFile();
                _stringManager = new StringManager(_baseFileName, tempPath);
            }
        }

        /// <summary>
        /// Adds a string manager extenion to the internal collection.
        /// </summary>
        public static IList<IStringManagerExtension> Extensions
        {
            get { return getInstance()._stringManager.Extensions; }
            // The setter adds the given extensions to the existing collection instead of replacing
            // it.
            set { getInstance()._stringManager.AddExtensionRange(value); }
        }

        /// <summary>
        /// Gets a string manager instance
        /// </summary>
        internal StringManager StringManager
        {
            get { return this._stringManager; }
        }

        /// <summary>
        /// Loads an embeddded resource from the current assembly.
        /// </summary>
        /// <param name="resource">The name of the resource to grab</param>
        /// <returns></returns>
        internal static Stream LoadStreamFromResource(string resource)
        {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();

            // Returns null when no resource has that name.
            return currentAssembly.GetManifestResourceStream(resource);
        }

        /// <summary>
        /// Creates a temporary language file for load
        /// </summary>
        /// <returns>New language file path</returns>
        private static string SaveDesignLanguageFile()
        {
            string languageDirectory = Path.GetTempPath();

            // Fixed name "MultiDRX_en.lang" in the user's temp folder. The folder is returned, not
            // the file, because StringManager takes a directory.
            string tempFileName = Path.Combine(languageDirectory, _baseFileName + "_en.lang");

            // Create a copy of the existing resource as a temp file.
            Stream input = LoadStreamFromResource("MultiDRX.Data.MultiDRX_en.lang");

            // Remove any existing files, if they still exist.

            if (File.Exists(tempFileName))
            {
                // Deleted first because FileMode.CreateNew throws when the file already exists.
                File.Delete(tempFileName);
            }

            using (Stream Output = new FileStream(tempFileName, FileMode.CreateNew))
            {
                byte[] buffer = new byte[1024];
                int bufferLen;
                // The resource is copied in 1 KB blocks until Read returns 0.
                while ((bufferLen = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Output.Write(buffer, 0, bufferLen);
                }
                Output.Close();
            }
            input.Close();

            return languageDirectory;
        }
        #endregion Local methods
        #endregion Methods
    }
}
