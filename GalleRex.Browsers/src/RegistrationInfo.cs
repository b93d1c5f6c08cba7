using System;
using System.Text;
using GalleRex.Utilities;
using System.IO;
using System.Security.Cryptography;

namespace GalleRex.Browsers
{
	/// <summary>
	/// Encapsula i dati di registrazione dell'utente.
	/// </summary>
	public class RegistrationInfo
	{
		private const String REGISTRATION_SECTION = "RegistrationInfo";
		private const String REGFILE_CONTROL_CODE_KEY = "ControlCode";
        private const String REGFILE_UNLOCK_CODE_KEY = "UnlockCode";

		private String _controlCode = String.Empty;
        private String _unlockCode=String.Empty;
        
		public String ControlCode
		{
			get { return _controlCode; }
			set { _controlCode = value; }
		}

        public String UnlockCode
        {
            get { return _unlockCode; }
            set { _unlockCode = value; }
        }

		#region Caricamento e salvataggio
		/// <summary>
		/// Carica i dati salvati.
		/// </summary>
		public void Load()
		{
			// Uses the same default file as Save(), so values saved there are read back here.
			Load(Directories.RegistrationFilename);
		}

		/// <summary>
		/// Carica i dati di registrazione
		/// </summary>
		public void Load(String filename)
		{
            TextFileReader reader = new TextFileReader(filename, Encoding.UTF8);
			reader.FindSection(REGISTRATION_SECTION, true);

			ControlCode = reader.ReadStringParameter(REGFILE_CONTROL_CODE_KEY, false, true);
            UnlockCode = reader.ReadStringParameter(REGFILE_UNLOCK_CODE_KEY, false, true); 

			reader.Dispose();
        }

		/// <summary>
		/// Salva i dati su file.
		/// </summary>
		public void Save()
		{
			Save(Directories.RegistrationFilename);
		}

		/// <summary>
		/// Salva i dati di registrazione.
		/// </summary>
		/// <param name="filename">nome del file</param>
		public void Save(String filename)
		{
			// The folder is created first so the writer can open the file on a first save. The
			// filename must include a directory part, because an empty directory name makes
			// CreateDirectory throw.
			Directory.CreateDirectory(Path.GetDirectoryName(filename));
			TextFileWriter writer = new TextFileWriter(filename, Encoding.UTF8);
			writer.CreateSection(REGISTRATION_SECTION);

			// Section and key names must match those read by Load, which uses the same constants.
			writer.WriteStringParameter(REGFILE_CONTROL_CODE_KEY, ControlCode, false);
            writer.WriteStringParameter(REGFILE_UNLOCK_CODE_KEY, UnlockCode, false);

			writer.Dispose();
		}
        #endregion
	}
}
