using GalleRex.Localization;
using System.Windows.Forms;
using System.IO;
using GalleRex.Browsers;

namespace GalleRex.Browsers
{
    /// <summary>
    /// Classe rappresentante lo stringmanager di un plugin
    /// </summary>
    public class BSLocalization
    {
        /// <summary>
        /// Il nome del file di base da localizzare
        /// </summary>
        private const string _baseFileName = "Browsers";
        /// <summary>
        /// Shared instance, created by getInstance on first use.
        /// </summary>
        private static BSLocalization _localisation = null;

        /// <summary>
        /// La stringmanager del plugin
        /// </summary>
        private StringManager _stringManager;

        /// <summary>
        /// Ottiene e imposta la lingua corrente di visualizzazione del plugin refitter
        /// </summary>
        public static string LanguageID
        {
            // Reads and writes go through the shared StringManager, so a change affects every
            // later string lookup.
            get
            {
                return getInstance().StringManager.LanguageID;
            }
            set
            {
                getInstance().StringManager.LanguageID = value;
            }
        }

        public static System.Collections.Generic.IList<IStringManagerExtension> Extensions
        {
            get
            {
                return getInstance().StringManager.Extensions;
            }
        }


        /// <summary>
        /// The first call from any static member builds the instance, which loads the strings from
        /// Directories.BrowsersDataDirectory.
        /// </summary>
        internal static BSLocalization getInstance()
        {
            if (_localisation == null)
            {
                _localisation = new BSLocalization();
            }

            return _localisation;
        }

        /// <summary>
        /// Show a message box using the StringManager to return strings
        /// </summary>
        /// <param name="messageKey">the XML key of the message to be displayed</param>
        /// <param name="titleKey">the XML key of the title to be displayed</param>
        /// <param name="buttons">the message buttons</param>
        /// <param name="icon">the message icon</param>
        /// <returns></returns>
        internal static DialogResult ShowMessageBox(string messageKey, string titleKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(getInstance().StringManager.GetString(messageKey), getInstance().StringManager.GetString(titleKey), buttons, icon);
        }


        /// <summary>
        /// Show a formatted message box, using the StringManager to return strings
        /// </summary>
        /// <param name="messageKey">the XML key of the message to be displayed</param>
        /// <param name="titleKey">the XML key of the title to be displayed</param>
        /// <param name="buttons">the message buttons</param>
        /// <param name="icon">the message icon</param>
        /// <param name="args">arguments to be replaced in the message</param>
        /// <returns></returns>
        internal static DialogResult ShowMessageBox(string messageKey, string titleKey, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
        {
            // args are formatted into the message only. The title is looked up without them.
            return MessageBox.Show(getInstance().StringManager.GetString(messageKey, args), getInstance().StringManager.GetString(titleKey), buttons, icon);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        private BSLocalization()
        {
            // Base strings come from the "Browsers" files in this directory. The company
            // localization file is added on top as an extension.
            string localizationPath = Directories.BrowsersDataDirectory;

            _stringManager = new StringManager(_baseFileName, localizationPath);
            _stringManager.AddExtension(new StringManagerExtension(Directories.CompanyLocalizationFilename));
        }

        /// <summary>
        /// Get the StringManager associated with this plugin
        /// </summary>
        internal StringManager StringManager
        {
            get { return _stringManager; }
        }



        /// <summary>
        /// Carica uno stream da risorsa embedded in dll
        /// </summary>
        /// <param name="resource">the resource string</param>
        /// <returns>a Stream relative the resource</returns>
        internal static Stream LoadStreamFromResource(string resource)
        {
            // resource must be the full manifest name, for example
            // "GalleRex.Browsers.Data.Browsers_en.lang". A name that matches no embedded resource
            // gives null.
            System.Reflection.Assembly execAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            return execAssembly.GetManifestResourceStream(resource);
        }


        /// <summary>
        /// Saves out the base language XML file for translation purposes
        /// </summary>
        private static string SaveDesignLanguageFile()
        {

            // Returns the temp folder, not the path of the written file.
            string tempPath = Path.GetTempPath();

            string fullName = Path.Combine(tempPath, "Browsers_en.lang");
            Stream input = LoadStreamFromResource("GalleRex.Browsers.Data.Browsers_en.lang");

            if (File.Exists(fullName))
            {
                File.Delete(fullName);
            }


            // CreateNew throws if the file already exists, which is why it is deleted first. The
            // data is copied in 1024-byte chunks until Read returns 0.
            using (Stream outStream = new FileStream(fullName, FileMode.CreateNew))
            {
                byte[] tempByteArr = new byte[1024];


                int i;
                while ((i = input.Read(tempByteArr, 0, tempByteArr.Length)) > 0)
                {
                    outStream.Write(tempByteArr, 0, i);
                }
                outStream.Close();
            }
            input.Close();
            return tempPath;
        }
    }
}
