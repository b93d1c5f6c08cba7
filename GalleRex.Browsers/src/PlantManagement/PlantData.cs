using System;
using System.Data;
using System.IO;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Database;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Supervisor;

namespace GalleRex.Browsers.PlantManagement
{
	#region PlantData
	/// <summary>
	/// Wraps one plant's row, its setup rows, its history and its connection settings. Most members
	/// read Info.DataTable.Rows[0], so that row must exist: the loading constructor checks for it
	/// and the new-plant constructor adds one.
	/// </summary>
	public class PlantData
	{
		#region Vars

		private PlantConnection _connection;

		private DataBindingManager _plantDataBinding;		// Recordset with main plant info
		private DataBindingManager _setupDataBinding;		// Recordset with main setup

		// Lo storico dell'impianto
		private HistoryList _historyList;


		// Setup associato all'impianto
		private DeviceSetup _setup;			// Setup principale

        private ConnectionSettingsList _connectionSettings;

		/// <summary>
		/// The tag as last loaded or saved. Save compares BrowserTag with it to detect a browser or
		/// module change.
		/// </summary>
		private string _oldBrowserTag = string.Empty;
		#endregion

		#region Factory Methods

		/// <summary>
		/// Carica un impianto esistente dal database
		/// </summary>
		/// <param name="plantID">L'id dell'impianto da caricare</param>
		/// <param name="connection">La connessione al database</param>
		public PlantData(int plantID, PlantConnection connection)
		{
			// Must be set first, because every binding below is fetched through it.
			Connection = connection;

			// Crea il recordset
			_plantDataBinding = _connection.GetPlantFromId(plantID);

			// Valida se ritorna record
			if (_plantDataBinding.DataTable.Rows.Count <= 0)
				throw (new ArgumentOutOfRangeException("Impianto non trovato"));

			// Crea il binding manager per il setup
			_setupDataBinding = _connection.GetSetupFromID(PlantID);

			// These use the id read from the loaded row.
			_historyList = new HistoryList(PlantID, Connection);
			_connectionSettings = new ConnectionSettingsList(PlantID, Connection);

			// Baseline for IsBrowserTagChanged, so a freshly loaded plant counts as unchanged.
			OldBrowserTag = BrowserTag;
		}

		/// <summary>
		/// Crea un nuovo impianto nella memoria.
		/// questo crea un PlantData, che dovrà essere poi riempito con i valori più opportuni
		/// </summary>
		/// <param name="connection">the connection string of the database</param>
		public PlantData(PlantConnection connection)
		{
			Connection = connection;		// Crea l'istanza del PlantConnection

			// Crea un DataSet per mantenere il setup
			_plantDataBinding = _connection.GetPlantFromId(0);

			// Crea il binding manager per il setup
			_setupDataBinding = _connection.GetSetupFromID(0);

			// Id 0 is a placeholder; Save later copies the row's PlantID into both lists.
			// OldBrowserTag stays empty here, so the first Save with a tag set takes the
			// tag-change branch.
			_historyList = new HistoryList(0, Connection);
			_connectionSettings = new ConnectionSettingsList(0, Connection);

			// Crea una nuova riga col binding manager (fittizia, serve a qualche controllo)
			_plantDataBinding.NewRow();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Ritorna l'id del plant corrente
		/// </summary>
		public int PlantID
		{
			get
			{
                // The value is unboxed directly, so anything other than an int, including DBNull,
                // throws InvalidCastException.
                return (int)Info.DataTable.Rows[0]["plant_id"];
			}
		}

		/// <summary>
		/// Ritorna o modifica la connessione col database
		/// </summary>
		public PlantConnection Connection
		{
			get
			{
				return _connection;
			}
			protected set
			{
				_connection = value;
			}
		}

		/// <summary>
		/// Ritorna il DataSetBindingManager associato al plant corrente
		/// </summary>
		public DataBindingManager Info
		{
			get
			{
				return _plantDataBinding;
			}
		}



		/// <summary>
		/// ritorna la lista di history dell'impianto
		/// </summary>
		public HistoryList History
		{
			get
			{
				return _historyList;
			}
		}

		/// <summary>
		/// ritorna la lista di settings dell'impianto
		/// </summary>
        public ConnectionSettingsList ConnectionSettings
		{
			get
			{
				return _connectionSettings;
			}
		}

		/// <summary>
		/// Ritorna true se il plant era già salvato nel database
		/// </summary>
		public bool HasData
		{
			// True only if a setup row, a history entry or a connection setting exists; the plant
			// row alone does not count.
			get
			{
				// Corrente (setup)
				if (_setupDataBinding.DataTable.Rows.Count > 0)
					return true;

				// Controlla se stato salvato qualcosa
				if (this.History.Count > 0)
					return true;

				// Controlla se ci sono setting
				if (ConnectionSettings.Count > 0)
					return true;

				return false;
			}
		}

		#endregion

		#region Metodi

		/// <summary>
		/// <para>Salva il plant corrente, sostituendo il record nel database.</para>
		/// </summary>
		public void Save()
		{
			// Se cambiato il tag del browser/modulo
			if (IsBrowserTagChanged)
			{
				// Controlla se da impostare il guid
                if (Info.DataTable.Columns.Contains("sync_date_added") && !String.IsNullOrEmpty(Info.DataTable.Rows[0]["sync_date_added"].ToString()))
				{
                    // When the tag changes on a row with a sync_date_added value, the row gets new
                    // creation and modification dates, a cleared sync date and a new sync_guid. It
                    // is then written at once, before the plant data is removed.
                    Info.DataTable.Rows[0]["date_created"] = DateTime.Now;
                    Info.DataTable.Rows[0]["date_last_mod"] = DateTime.Now;
                    Info.DataTable.Rows[0]["sync_date_added"] = DBNull.Value;
					Info.DataTable.Rows[0]["sync_guid"] = Info.GenerateNewGuid();

					// Salva subito, senza touchare altro
		            Info.Update(true);
				}
                
                // Se cambiato il browser, rimuove i dati dell'impianto vecchio
                RemoveAllPlantData();
            }

			// Salva i dati relativi, se non nuovo
            Info.Update();

            // Always save the ConnectionSettings
            ConnectionSettings.Save();

			// Aggiorna il browserTag
			OldBrowserTag = BrowserTag;

			// Caso PlantData nuovo perchè poteva avvenire l'update col guid nuovo
			this.History.PlantID = PlantID;
			// The lists may hold id 0 or an id from before the update, so they take the id now
			// held by the row. OldBrowserTag is set above only after Update and
			// ConnectionSettings.Save return, so if either throws, the tag change stays pending.
			ConnectionSettings.PlantID = PlantID;
		}

		/// <summary>
		/// Ritorna il nome corretto dell'impianto
		/// </summary>
		public string Username
		{
			get
			{
                return Info.DataTable.Rows[0]["plant_name"].ToString();
			}
		}

		#endregion

		#region Setup methods

		/// <summary>
		/// Returns the current plants' main DeviceSetup
		/// </summary>
		public DeviceSetup Setup
		{
			get
			{
				// Loaded lazily from the "Setup" entry and cached. If no entry is stored, this
				// stays null and the load is retried on every get.
				if (_setup == null)
				{
					byte[] ba = GetSetup("Setup");
					if (ba != null)
					{
						_setup = new FileDeviceSetup(new MemoryStream(ba));
					}
				}
				return _setup;
			}
			set
			{
				// Requires a module tag, because ModuleInfo is dereferenced, and a saved plant,
				// because SetSetup needs PlantID > 0. The cache holds the converted
				// FileDeviceSetup, not the value passed in.
				MemoryStream ms = new MemoryStream();
				FileDeviceSetup dvset = new FileDeviceSetup(value, ModuleInfo.SupportedDevice);
				dvset.Save(ms);

				SetSetup("Setup", ms.ToArray());

				_setup = dvset;
			}
		}

		#endregion

		#region BrowserTag, ModuleInfo, Browser

		/// <summary>
		/// Controlla se è impostato un browser o un module
		/// </summary>
		public bool IsBrowserOrModuleSet
		{
			// A tag that has no "M:" prefix and is not reported as an installed browser leaves
			// both ModuleInfo and Browser null.
			get
			{
				// Se impostato un module, allora ok
				if (ModuleInfo != null)
					return true;

				// Se impostato un browser, allora ok
				if (Browser != null)
					return true;

				// Niente, impostato niente, 
				return false;
			}
		}

		/// <summary>
		/// Definisce il tipo di browser
		/// </summary>
		public string BrowserTag
		{
			// Ritorna il parametro browser_tag di questo impianto
			get
			{
                // The module_name column holds either "M:" plus a module base name or an external
                // browser tag.
                return Info.DataTable.Rows[0]["module_name"].ToString();
			}
			protected set
			{
				// Input validation
				if (String.IsNullOrEmpty(value))
					throw new ArgumentException("BrowserTag can't be null or empty");

				// Controlla se effettivamente da modificare..
				if (value.Equals(BrowserTag))
					return;

                // Only the row changes here. Nothing reaches the database until Save, which also
                // reacts to the tag change.
                Info.SetValueInCurrentRow("module_name", value);
			}
		}

		/// <summary>
		/// ritorna il tag precedente (utilizzato per devices assciation)
		/// </summary>
		protected string OldBrowserTag
		{
			get
			{
				return _oldBrowserTag;
			}
			set
			{
				_oldBrowserTag = value;
			}
		}

		/// <summary>
		/// Ritorna true se è stata modificato il solo se alla LOAD e impostato il TAG/ il modulo.
		/// Questo per provocare il clear dell'history
		/// </summary>
		protected bool IsBrowserTagChanged
		{
			// An empty baseline, as on a new plant or a loaded row without a tag, counts as
			// changed as soon as any tag is set.
			get
			{
				// Se vecchio vuoto
				if (String.IsNullOrEmpty(OldBrowserTag))
					return !String.IsNullOrEmpty(BrowserTag);

				// Altrimenti, se cambiati..
				return !BrowserTag.Equals(OldBrowserTag);
			}
		}

		/// <summary>
		/// <para>Definisce il Modulo e i suoi attributi. se non modulo, ritorna null</para>
		/// </summary>
		public ModuleInfo ModuleInfo
		{
			get
			{
				// Nessun browser/modulo impostato
				if (String.IsNullOrEmpty(BrowserTag))
					return null;

				// NON Modulo
				if (!BrowserTag.Substring(0, 2).Equals("M:"))
					return null;

				// The "M:" prefix is stripped before the lookup. Example: "M:abc" looks up module
				// "abc".
				return ModulesManager.Manager.FindModule(BrowserTag.Substring(2, this.BrowserTag.Length - 2));
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("You can't set the Module to a null value");

				// Modifica l'impianto
				this.BrowserTag  = "M:" + value.BaseName;
			}
		}

		/// <summary>
		/// Definisce il browser associato all'impianto (o null, se non è un browser)
		/// </summary>
		public ExternalBrowser Browser
		{
			get
			{
				// Non installato
				if (!ExternalBrowserCollection.BrowsersList.IsInstalled(BrowserTag))
					return null;
                
				// installati e correnti, quindi li ritorna
                return ExternalBrowserCollection.BrowsersList.GetBrowserByTag(BrowserTag);
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("You can't set the Browser to a null value");

				// Altrimenti, il browser...
				this.BrowserTag = value.Tag;
			}
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Cancella un impianto dal database, e tutti i suoi dati
		/// </summary>
		public static void Delete(int plantID, PlantConnection connection)
		{
			// Delete the setup..
			connection.DeleteSetup(plantID);

			// Delete il log...
			connection.DeleteAllHistory(plantID);

			// Delete tutti i procollo..
			connection.DeleteAllProfiles(plantID);

			// Cancella l'impianto
			connection.DeletePlant(plantID);
		}

		#endregion

		#region ISetupData Members

		/// <summary>
		/// Returns some data associated to the plant or null
		/// dataTag is the name of the setup in the database (air, general, ...)
		/// </summary>
		public byte[] GetSetup(string dataTag)
		{
			// Returns null when nothing is stored under dataTag; Setup and ExportSetupToFile both
			// test for it.
			return _connection.GetSetup(_setupDataBinding, dataTag);
		}

        /// <summary>
        /// add usefulness for 900 or 7000 devices that have a setup distinguished by module
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="additionalPar"></param>
        public byte[] GetSetup(string deviceID, string additionalPar)
        {
            // The key is a plain concatenation. Example: device "A" with "1" uses the key "A1", so
            // different pairs can produce the same key.
            return GetSetup(deviceID + additionalPar);
        }

		/// <summary>
		/// dataTag is the name of the setup in the database (air, general, ...)
		/// </summary>
		public void SetSetup(string datTag, byte[] data)
		{
			// A new plant must be saved first, so that PlantID is positive.
			if (PlantID <= 0)
				throw (new InvalidOperationException("L'impianto deve essere salvato, prima di salvare un setup."));

			_connection.SetSetup(_setupDataBinding, PlantID, datTag, data);
		}

        /// <summary>
        /// add usefulness for 900 or 7000 devices that have a setup distinguished by module
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="additionalPar"></param>
        /// <param name="data"></param>
        public void SetSetup(string deviceID, string additionalPar, byte[] data)
        {
           SetSetup(deviceID + additionalPar, data);
        }
		#endregion

		#region Process methods

		/// <summary>
		/// Chiamato una volta che il browser esterno viene chiuso
		/// </summary>
		public event EventHandler BrowserExited;

		/// <summary>
		/// Crea e avvia il process del browser associato al device corrente
		/// </summary>
		/// <returns>il processo avviato</returns>
		public System.Diagnostics.Process StartBrowser()
		{
			// Crea l'istanza del processo
			System.Diagnostics.Process proc = this.Browser.CreateProcess();

			// Abilita il controllo sui processi
			proc.EnableRaisingEvents = true;

			// Imposta l'evento di chiusura del browser
			proc.Exited += new EventHandler(browser_Exited);

			// Esporta il file di setup dell'impianto nella workDir
			ExportSetupToFile();

			// Avvia il processo
			proc.Start();

			// Process.Exited is raised on a thread-pool thread, so the setup is saved and
			// BrowserExited handlers run off the UI thread.
			return proc;
		}

		/// <summary>
		/// Chiamato a browser_Exited del player esterno
		/// </summary>
		private void browser_Exited(object sender, EventArgs e)
		{
			// Salva il setup se modificato
			SaveSetupIfModified();

			// Segnala l'evento di chiusura browser
			OnBrowserExited();
		}

		/// <summary>
		/// Any file present under "setupFile" is stored, whether it changed or not, then deleted so
		/// a later call does not store it again. If there is no file, nothing is saved.
		/// </summary>
		public void SaveSetupIfModified()
		{
			string fileName = Directories.WianssistSetupFile;

			// Carica il file temporaneo del Setup aggiornato e lo salva come setup
			if (File.Exists(fileName))
			{
				// Aggiorna il setup
				SetSetup("setupFile", File.ReadAllBytes(fileName));

				// delete the old file
				File.Delete(fileName);
			}
		}

		/// <summary>
		/// <para>Esporta il SetupData in un file della working directory col nome di default.</para>
		/// </summary>
		public void ExportSetupToFile()
		{
			// Any stale file is removed first. When no "setupFile" entry is stored, no file is
			// left at that path.
			ExportSetupToFile(Directories.WianssistSetupFile, "setupFile");
		}

        /// <summary>
        /// Esporta il SetupData nel file indicato.
        /// </summary>
		public void ExportSetupToFile(string filePath, string dataTag)
		{
			// Cancella il file se esistente
			File.Delete(filePath);

			// Recuper il data
			byte[] data = GetSetup(dataTag);

			// Se il data era salvato sul database, allora scrive il file...
			if (data != null)
			{
				// Scrive il file
				File.WriteAllBytes(filePath, data);

				// Set it right
				FileInfo fi = new FileInfo(filePath);
				// On Windows a file recreated under a recently deleted name can keep the old
				// creation time, so it is set explicitly to the export time.
				fi.CreationTime = DateTime.Now;
			}
		}

		#region Events

		/// <summary>
		/// Chiamato da browser_Exited
		/// </summary>
		protected virtual void OnBrowserExited()
		{
			if (BrowserExited != null)
				BrowserExited(this, EventArgs.Empty);
		}

		#endregion

		#endregion

		#region Helper methods

		/// <summary>
		/// Called to remove all the data associated to a plant (history, profiles, setup)
		/// after an upgrade of its browser.
		/// In this way, the browser can correctly import or update the history of the device
		/// </summary>
		private void RemoveAllPlantData()
		{
			// Delete il log...
			Connection.DeleteAllHistory(PlantID);

			// Delete tutti i procollo..
			Connection.DeleteAllProfiles(PlantID);

			// Delete the setup..
			Connection.DeleteSetup(PlantID);

			// Reinizializza le variabili
			_historyList = new HistoryList(PlantID, Connection);
            // Both lists are reloaded so they no longer show deleted entries, and the setup
            // binding is refreshed for the same reason. Connection settings themselves are not
            // deleted here.
            _connectionSettings = new ConnectionSettingsList(PlantID, Connection);

			// Refresh del setup
			_setupDataBinding.Refresh();
			_setup = null;
		}


		

		#endregion
	}
	#endregion
}
