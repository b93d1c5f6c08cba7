using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Classe di utility per la creazione delle finestre di dialogo di apertura o salvataggio file
    /// </summary>
    public class BrowserFileDialogs
    {
        /// <summary>
        /// Each filter constant starts with a space and is appended to a localized label, giving
        /// "Label (*.ini)|*.ini". The text before the pipe is what the user sees; the text after it
        /// is the match pattern. The extension constants have no leading dot, which is the form
        /// DefaultExt takes.
        /// </summary>
        public const string INI_FILE_EXTENSION = "ini";
        public const string INI_FILE_FILTER = " (*.ini)|*.ini";
        public const string EXP_FILE_EXTENSION = "exp";
        public const string TXT_FILE_FILTER = " (*.txt)|*.txt";
        public const string TXT_FILE_EXTENSION = "txt";
        public const string CSV_FILE_FILTER = " (*.csv)|*.csv";
        public const string CSV_FILE_EXTENSION = "csv";
        public const string EXCEL_FILE_FILTER = " (*.xls)|*.xls";
        public const string EXCEL_FILE_EXTENSION = "xls";
        public const string EXP_FILE_FILTER = " (*.exp)|*.exp";

        ///<summary>
        ///Restituisce una dialog per l'apertura di file di setup
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static OpenFileDialog CreateLoadSetupDialog()
	    {
	        // The overloads with no parameters open in Directories.DefaultSaveDirectory.
	        return CreateLoadSetupDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per l'apertura di file di setup
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static OpenFileDialog CreateLoadSetupDialog(string initialDirectory)
        {
            // Each call returns a new dialog, which is a disposable component owned by the caller.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "stp";
            // Open dialogs accept only a file and path that already exist. Single selection means
            // the caller reads FileName.
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            // The label is looked up each time a dialog is built, so a language change shows up in
            // the next dialog created.
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_SetupFiles") + " (*.stp)|*.stp";
            ofd.InitialDirectory = initialDirectory;

            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per l'apertura di file di storico
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static OpenFileDialog CreateLoadHistoryDialog()
	    {
	        return CreateLoadHistoryDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per l'apertura di file di storico
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static OpenFileDialog CreateLoadHistoryDialog(string initialDirectory)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "hst";
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_HistoryFiles") + " (*.hst)|*.hst";
            ofd.InitialDirectory = initialDirectory;
            
            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio di file di setup
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveSetupDialog()
	    {
	        return CreateSaveSetupDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per il salvataggio di file di setup
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveSetupDialog(string initialDirectory)
        {
            // The overwrite prompt is on by default; pass false to the three-argument overload to
            // save over an existing file without asking.
            return CreateSaveSetupDialog(initialDirectory, true);
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio di file di setup
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveSetupDialog(string initialDirectory, bool askOverwrite)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            // DefaultExt is appended when the user types a name without an extension.
            ofd.DefaultExt = "stp";
            // CheckFileExists is false so a new file name can be entered; the folder must still
            // exist.
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.OverwritePrompt = askOverwrite;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_SetupFiles") + " (*.stp)|*.stp";
            ofd.InitialDirectory = initialDirectory;
            
            return ofd;
        }
        
        ///<summary>
        ///Restituisce una dialog per il salvataggio di file di storico
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveHistoryDialog()
	    {
	        return CreateSaveHistoryDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per il salvataggio di file di storico
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveHistoryDialog(string initialDirectory)
        {
            return CreateSaveHistoryDialog(initialDirectory, true);
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio di file di storico
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveHistoryDialog(string initialDirectory, bool askOverwrite)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.DefaultExt = "hst";
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.OverwritePrompt = askOverwrite;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_HistoryFiles") + " (*.hst)|*.hst";
            ofd.InitialDirectory = initialDirectory;
            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato di testo
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveTextDialog()
	    {
	        return CreateSaveTextDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato di testo
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveTextDialog(string initialDirectory)
        {
            return CreateSaveTextDialog(initialDirectory, true);
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato di testo
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveTextDialog(string initialDirectory, bool askOverwrite)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.DefaultExt = TXT_FILE_EXTENSION;
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.OverwritePrompt = askOverwrite;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_TextFile") + TXT_FILE_FILTER;
            ofd.InitialDirectory = initialDirectory;

            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato csv
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveCsvDialog()
	    {
	        return CreateSaveCsvDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato csv
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveCsvDialog(string initialDirectory)
        {
            return CreateSaveCsvDialog(initialDirectory, true);
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato csv
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveCsvDialog(string initialDirectory, bool askOverwrite)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.DefaultExt = CSV_FILE_EXTENSION;
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.OverwritePrompt = askOverwrite;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_CSVFile") + CSV_FILE_FILTER;
            ofd.InitialDirectory = initialDirectory;

            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato excel
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveExcelDialog()
	    {
	        return CreateSaveExcelDialog(Directories.DefaultSaveDirectory);
	    }

	    ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato excel
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveExcelDialog(string initialDirectory)
        {
            return CreateSaveExcelDialog(initialDirectory, true);
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei dati in formato excel
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveExcelDialog(string initialDirectory, bool askOverwrite)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.DefaultExt = EXCEL_FILE_EXTENSION;
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.OverwritePrompt = askOverwrite;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_ExcelFile") + EXCEL_FILE_FILTER;
            ofd.InitialDirectory = initialDirectory;

            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei file di configurazione del supervisor
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static SaveFileDialog CreateSaveSupervisorIniDialog()
        {
            // Always prompts before overwriting and opens in Directories.IniFilesFolder, not in
            // the default save folder.
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.DefaultExt = INI_FILE_EXTENSION;
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.OverwritePrompt = true;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_IniFiles") + INI_FILE_FILTER;
            ofd.InitialDirectory = Directories.IniFilesFolder;

            return ofd;
        }
        
        ///<summary>
        ///Restituisce una dialog per l'apertura di file exp
        ///</summary>
        ///<returns>creazione dialog</returns>
        public static OpenFileDialog CreateLoadExpFileDialog()
        {
            // No InitialDirectory is set, so the starting folder is left to the system.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = BrowserFileDialogs.EXP_FILE_EXTENSION;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            ofd.Filter = BSLocalization.getInstance().StringManager.GetString("GEN_ExpFiles") + EXP_FILE_FILTER;

            return ofd;
        }

        ///<summary>
        ///Restituisce una dialog per il salvataggio dei file di database
        ///</summary>
        ///<returns>SaveFileDialog</returns>
        public static SaveFileDialog CreateDatabaseSaveFileDialog()
        {
            // The clock is read once, so year, month and day all come from the same moment.
            DateTime data = DateTime.Now;
            // No Filter or DefaultExt is set, so the ".bak" name is only a suggestion and the user
            // may type any other extension.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = Directories.DefaultSaveDirectory;
            dlg.CheckFileExists = false;
            dlg.OverwritePrompt = true;
            // Gives "Product_YYYY_MM_DD.bak" with zero padding, so March becomes "03" and day 7
            // becomes "07".
            dlg.FileName = Application.ProductName + "_" + data.Year.ToString("0000") + "_" + data.Month.ToString("00") + "_" + data.Day.ToString("00") + ".bak";
            return dlg;
        }
    }
}
