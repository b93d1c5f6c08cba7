using System;
using System.Net;
using System.Xml;
using System.IO;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using GalleRex.Utilities;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Filesystem;

namespace GalleRex.BrowserOne.Updater
{
	public partial class UpdaterItem : UserControl, IStringManaged
	{
		#region EventHandler
		//avverte del cambio di selezione
		public event EventHandler SelectedChanged;
		//notifica la fine del check delle versioni
		public event EventHandler<AsyncCompletedEventArgs> UpdateCompleted;
		//notifica la fine del download
		public event EventHandler<AsyncCompletedEventArgs> DownloadCompleted;
		#endregion

		#region Data
		//Task Status
		private UpdaterStatus _status = UpdaterStatus.Unknown;

		//item name
		private string _name;
		private string _majorVersion = string.Empty;

		//versions
		private VersionData _currentVersion;
		private VersionData _newVersion;

		//HTTP info
		private string _changeLogUrl = string.Empty;
		private string _downloadUrl = string.Empty;
		private UInt16 _downloadCrc;

		private string _downloadPath = string.Empty;

		private bool _uninstall;
		private bool _selected;
		private bool _skip;
		#endregion

		//colore di base
		private Color _baseColor = SystemColors.Control;

		#region Constructor
		private UpdaterItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Spaces are removed from the device description, since the name becomes part of the
		/// update URL path.
		/// </summary>
		public UpdaterItem(ModuleInfo moduleInfo)
			: this(moduleInfo.SupportedDevice.Description.Replace(" ", string.Empty), moduleInfo.ModuleVersion)
		{
			
		}
		
		public UpdaterItem(string name, VersionData version)
		{
			InitializeComponent();
			
			//senza versione si ricava tutto dal nome nel vecchio formato
			_currentVersion = version;
			if(null != _currentVersion)
			{
				_name = name;
				_majorVersion = _currentVersion.MajorVersion.ToString();
				lblUpdaterCurrentVersion.Text = _currentVersion.ToString();
			}
			else
			{
				//uso il MajorVersion per togliere il versioning se presente
				_name = name.Substring(0, name.LastIndexOf('_'));
				// The character right after the last underscore is skipped, so "Foo_v5" gives name
				// "Foo" and major version "5". A name with no underscore makes Substring throw
				// ArgumentOutOfRangeException.
				_majorVersion = name.Substring(name.LastIndexOf('_') + 2);
				lblUpdaterCurrentVersion.Text = "-";
			}
			// For example, name "Foo" with major version 5 shows "Foo v5x".
			lblUpdaterName.Text = _name + " v" + _majorVersion + "x";

			UpdateGUI();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Il nome dell'updater
		/// </summary>
		public string ItemName
		{
			get { return _name; }
		} 

		/// <summary>
		/// Imposta il carattere di testo
		/// </summary>
		public Font TextFont
		{
			get { return lblUpdaterName.Font; }
			set { lblUpdaterName.Font=value; }
		}

		/// <summary>
		/// Il path del pacchetto scaricato
		/// </summary>
		public string DownloadPath
		{
			get { return _downloadPath; }
		}

		/// <summary>
		/// Url del changelog richiesto
		/// </summary>
		public string ChangeLogUrl
		{
			get { return _changeLogUrl; }
		}

		/// <summary>
		/// Versione corrente del modulo
		/// </summary>
		public VersionData CurrentVersion
		{
			get { return _currentVersion; }
		}

		/// <summary>
		/// Versione del modulo da installare
		/// </summary>
		public VersionData NewVersion
		{
			get { return _newVersion; }
		}

		/// <summary>
		/// Selezione dell'updater per il rilascio
		/// </summary>
		public bool Selected
		{
			get { return _selected; }
			set 
			{
				//solo se lo stato cambia, mi comporto responsabilmente
				if(_selected == value)
					return;

				// The GUI is refreshed before SelectedChanged is raised, so handlers see the new
				// border.
				_selected = value;
				UpdateGUI();

				//avverto del cambio di stato
				if(null != SelectedChanged)
					SelectedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Indicatore di skip dello scaricamento
		/// </summary>
		public bool Skip
		{
			get { return _skip; }
			set 
			{
				//solo se lo stato cambia, mi comporto responsabilmente
				if(_skip == value)
					return;

				_skip = value;
				UpdateGUI();
			}
		}

		/// <summary>
		/// Indicatore di uninstall dell'updater
		/// </summary>
		public bool Uninstall
		{
			get { return _uninstall; }
			set 
			{
				//solo se lo stato cambia, mi comporto responsabilmente
				if(_uninstall == value)
					return;

				_uninstall = value;
				UpdateGUI();
			}
		}

		/// <summary>
		/// Lo stato del task di aggiornamento
		/// </summary>
		public UpdaterStatus Status
		{
			get { return _status; }
			set
			{
				//solo se lo stato cambia, mi comporto responsabilmente
				if(_status == value)
					return;

				_status = value;
				UpdateGUI();
			}
		}

		/// <summary>
		/// Converte l'enumerativo stato da una stringa
		/// </summary>
		public string StatusAsString
		{
			get
			{
				if(Uninstall)
					return StringManager.GetString("UPD_WaitingUninstall");

				//servizio nuovo di zecca
				if(null == _currentVersion && UpdaterStatus.Unknown != Status)
					return StringManager.GetString("UPD_WaitingInstall");

				// The order matters: uninstall wins, then a fresh install, and Updated is checked
				// before Skip so a skipped module that is current still shows as updated.
				if(UpdaterStatus.Updated == Status)
					return StringManager.GetString("UPD_StatusUpdated");

				if(Skip)
					return StringManager.GetString("UPD_StatusSkip");

				if(UpdaterStatus.UpdateAvailable == Status)
					return StringManager.GetString("UPD_WaitingUpdate");

				if(UpdaterStatus.ReadyToInstall == Status)
					return StringManager.GetString("UPD_WaitingUpdate");

				return StringManager.GetString("UPD_StatusUnknown");
			}
		}

		/// <summary>
		/// L'azione da svolgere sul modulo
		/// </summary>
		public string ActionAsString
		{
			get
			{
				if(Uninstall)
					return StringManager.GetString("UPD_ToUninstall");

				// Skip hides the action for both pending states but leaves the status itself
				// unchanged.
				if(UpdaterStatus.UpdateAvailable == Status && !Skip)
					return StringManager.GetString("UPD_ToDownload");

				if(UpdaterStatus.ReadyToInstall == Status && !Skip)
					return StringManager.GetString("UPD_ToInstall");

				return "-";
			}
		}
		#endregion

		/// <summary>
		/// Mostra la versione da aggiornare
		/// </summary>
		public void ShowNewVersion(bool show)
		{
			lblUpdaterNewVersion.Visible = show;
		}

		/// <summary>
		/// Esegue i controlli per verificare la presenza di un nuovo rilascio
		/// </summary>
		public void CheckForUpdate()
		{
			if(Uninstall)
			{
				// An item marked for uninstall never checks the server. It reports a cancelled
				// completion and keeps its status.
				UpdateFailed(null);
				return;
			}

			//nel caso siano già stati trovati degli aggiornamenti
			if(UpdaterStatus.Unknown != Status)
			{
				// A status already known skips the network entirely and is reported as a success
				// with no error.
				if(null != UpdateCompleted)
					UpdateCompleted(this, new AsyncCompletedEventArgs(null, false, null));
				return;
			}

			//Composizione del path
			string urlXML = Updater.GetInstance().UpdateURL 
				+ '/' + _name + "/" + _name 
				+ "_v" + _majorVersion
				+ ".xml";

			//creo la richiesta per scaricare l'XML dal sito remoto
			WebRequest request = WebRequest.Create(urlXML);
			WebResponse response;
			try {
				//lo interrogo e ne prendo la risposta
				response = request.GetResponse();
			
			}
			catch (Exception ex) {
				UpdateFailed(ex);
				return;
			}

			Stream dataStream = response.GetResponseStream();
			XmlDocument document = new XmlDocument();
			if(null != dataStream)
			{
				try {
					//e carico il Tutto nell'XML: devo sapere la struttura del responso
					document.Load(dataStream);
				}
				catch (Exception ex) {
					response.Close();
					UpdateFailed(ex);
					return;
				}
			}
			else {
				response.Close();
				UpdateFailed(null);
				return;
			}
			// Frees the connection for the next item's request, which Mono otherwise holds.
			response.Close();

			//resetto la nuova versione trovata
			_newVersion = null;

			// A missing item or version node is treated as a failure and resets the status to
			// Unknown.
			XmlNode root = document.SelectSingleNode("item");
			XmlNode versionNode = root == null ? null : root.SelectSingleNode("version");
			if(versionNode != null)
			{
				//estraggo effettivamente la versione e metto in query la sua nuova esuistenza
				_newVersion = new VersionData(versionNode.InnerText);
				XmlNode changelogNode = root.SelectSingleNode("changelog");
				_changeLogUrl = changelogNode == null ? "" : changelogNode.InnerText;

				//in caso di nuovo rilascio non ho dato ancora il via al download
				if(_currentVersion == null || _newVersion.CompareTo(_currentVersion) > 0)
				{
					Status = UpdaterStatus.UpdateAvailable;

					//recupero il nome del file da scaricare
					XmlNode fileNode = root.SelectSingleNode("file");
					_downloadUrl = fileNode == null ? "" : Updater.GetInstance().UpdateURL + '/' + _name + '/' + fileNode.InnerText;

					//recupero il crc del download
					XmlNode crcNode = root.SelectSingleNode("crc");
					// The first two characters are dropped before hex parsing, so "0x1A2B" is read
					// as 1A2B (6699). A missing crc node leaves the value at 0.
					_downloadCrc = (UInt16)(crcNode == null ? 0 : UInt16.Parse(crcNode.InnerText.Substring(2), NumberStyles.AllowHexSpecifier));

					//controollo se ho scaricato un aggiornamento non installato
					Uri uri = new Uri(_downloadUrl);
					string localPath = Path.Combine(Directories.DownloadDirectory, Path.GetFileName(uri.LocalPath));

					//in caso lo trovo il percorso di download è quello che mi serve e lo stato è ReadyToInstall
					if(File.Exists(localPath) && CRCHelper.CheckCRC(localPath, _downloadCrc))
					{
						_downloadPath = localPath;
						// This runs after UpdateAvailable is set. If a file already in the
						// download folder passes the CRC check, it is reused and the item goes
						// straight to ReadyToInstall without downloading again.
						Status = UpdaterStatus.ReadyToInstall;
					}
				}
				//il modulo è già aggiornato
				else
					Status = UpdaterStatus.Updated;
			}
			else
			{
				UpdateFailed(null);
				return;
			}
			
			if(null != UpdateCompleted)
				UpdateCompleted(this, new AsyncCompletedEventArgs(null, false, null));
		}

		//in caso di fallimento sarà la fine. dovrà fare di nuovo il check
		private void UpdateFailed(Exception ex)
		{
			//in caso l'uninstall non ha problemi
			if(!Uninstall)
				Status = UpdaterStatus.Unknown;

			// Failures always arrive with Cancelled set to true, and ex is null when the cause is
			// a missing stream or node rather than an exception.
			if(null != UpdateCompleted)
				UpdateCompleted(this, new AsyncCompletedEventArgs(ex, true, null));
		}

		/// <summary>
		/// Aggiorna lo stato dell'interfaccia
		/// </summary>
		private void UpdateGUI()
		{
			bool updated = UpdaterStatus.Updated == Status ? true : false;
			bool available = UpdaterStatus.UpdateAvailable == Status ? true : false;
			bool install = UpdaterStatus.ReadyToInstall == Status ? true : false;

			//uso il _currentVersion in modo da avvertire se il modulo è innstallato o meno
			pbxUpdater.Image = Uninstall ? Properties.Resources.Delete : 
				(null == _currentVersion && UpdaterStatus.Unknown != Status ? Properties.Resources.Add :
					(updated ? Properties.Resources.Agt_Action_Success32 :
						(available ? Properties.Resources.Recommended_Update32 :
							(install ? Properties.Resources.install16 : Properties.Resources.security_question16))));

			//versione da installare
			lblUpdaterNewVersion.Text = null == _newVersion ? "-" : _newVersion.ToString();

			//Stato dell'updater
			lblUpdaterStatus.Text = ActionAsString;

			//rendo visibile il Versioning
			lblUpdaterStatus.Visible = true;
			pgbUpdaterStatus.Visible = false;

			//colore secondo lo stato
			if(Uninstall)
				_baseColor = Color.MistyRose;
			else if (updated)
				_baseColor = Color.Honeydew;
			else if(available || install)
				if (Skip)
					_baseColor = Color.Snow;
				else
					_baseColor = Color.MistyRose;
			else
				_baseColor = SystemColors.Control;

			//gestione grafica
			if(this.BackColor != SystemColors.GradientInactiveCaption || _baseColor == Color.SandyBrown)
				this.BackColor = _baseColor;

			if(Selected)
				this.BorderStyle = BorderStyle.Fixed3D;
			else
				this.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// Esegue il download delle versioni
		/// </summary>
		public void Download()
		{
			//download valido solo se lo stato è UpdateAvailable
			if(Status == UpdaterStatus.UpdateAvailable)
			{
				if (!Directory.Exists(Directories.DownloadDirectory))
					Directory.CreateDirectory(Directories.DownloadDirectory);

				//preparazione grafica
				pgbUpdaterStatus.Value = 0;
				pgbUpdaterStatus.Visible = true;
				// The progress bar replaces the status label in the same spot. UpdateGUI at
				// completion swaps them back.
				lblUpdaterStatus.Visible = false;

				//Setto il path locale di destinazione	
				Uri uri = new Uri(_downloadUrl);
				_downloadPath = Path.Combine(Directories.DownloadDirectory, Path.GetFileName(uri.LocalPath));

				//Preparo il WebClient asincrono per il download dei dati
				WebClient webClient = new WebClient();
				// WebClient raises progress and completion events through the synchronization
				// context captured at start, so these handlers update controls directly when
				// Download runs on the UI thread.
				webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(OnDownloadProgressChanged);
				webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(OnDownloadComplete);

				//Scarico il file con il WebClient
				webClient.DownloadFileAsync(uri, _downloadPath);
			}
			else
			{
				// Every status other than UpdateAvailable still raises DownloadCompleted, marked
				// as cancelled, so a caller waiting on each item is not left hanging.
				UpdateGUI();

				//in questo caso avverto prima del fatto
				if(null != DownloadCompleted)
					DownloadCompleted(this, new AsyncCompletedEventArgs(null, true, null));
			}
		}

		/// <summary>
		/// Restituisce il contenuto del changelog
		/// </summary>
		public string DownloadChangelog()
		{
			return this.DownloadChangelog(_changeLogUrl, StringManager.LanguageID.ToLower());
		}

		/// <summary>
		/// Scarica il changelog del modulo
		/// </summary>
		/// <param name="url">Url del changeLog</param>
		/// <param name="languageID">lingua da scaricare</param>
		public string DownloadChangelog(string url, string languageID)
		{
			//nel caso di errori restituisco stringa vuota
			if(string.IsNullOrEmpty(url))
				return string.Empty;

			string urlChangeLog = url;

			//nel caso risetta l'url del changelog con la lingua in ingresso
			if(!string.IsNullOrEmpty(languageID)){
				// Only the file name of url is kept, so "changes.txt" with "it" becomes
				// "changes_it.txt" under UpdateURL/name.
				urlChangeLog = Path.GetFileNameWithoutExtension(url) + "_" + languageID + Path.GetExtension(url);
			}

			//Composizione del path
			string changelogUrl = Updater.GetInstance().UpdateURL 
				+ '/' + _name + "/" + urlChangeLog;

			//creo la richiesta per scaricare il changelog
			WebRequest request = WebRequest.Create(changelogUrl);
			WebResponse response;
			try {
				//lo interrogo e ne prendo la risposta
				response = request.GetResponse();
			}
			catch {
				//se la lingua non è disponibile cerco quella di default e quella di default definitiva
				if(string.IsNullOrEmpty(languageID))
					return string.Empty;
				
				// The fallback order is the requested language, then "en", then the plain url. The
				// recursion ends because an empty languageID returns an empty string on failure.
				if(!languageID.Equals("en"))
					return DownloadChangelog(url, "en");

				return DownloadChangelog(url, string.Empty);
			}

			Stream dataStream = response.GetResponseStream();
			StreamReader reader = new StreamReader(dataStream, Encoding.Default);
			string change = reader.ReadToEnd();

			return change;
		}

		/// <summary>
		/// Restituisce il testo del title del task
		/// </summary>
		public override string ToString()
		{
			// For example, "Foo_v5", the same stem used for the version XML file name on the
			// server.
			return _name + "_v" + _majorVersion;
		}

		#region GUIEvents
		//gestione eventi selezione
		private void UpdaterItem_Click(object sender, EventArgs e)
		{
			// Clicking any child toggles selection, because the designer wires every child to this
			// handler.
			Selected=!Selected;
		}

		private void UpdaterItem_MouseEnter(object sender, EventArgs e)
		{
			this.BackColor = SystemColors.GradientInactiveCaption;

			//in questo caso gestisco la relativa trapasso
			if(!this.Equals(sender))
				this.OnMouseEnter(e);
		}

		private void UpdaterItem_MouseLeave(object sender, EventArgs e)
		{
			this.BackColor = _baseColor;

			//in questo caso gestisco la relativa trapasso
			if(!this.Equals(sender))
				this.OnMouseLeave(e);
		}

		//Download Updater
		private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			//Update the progress
			pgbUpdaterStatus.Value = e.ProgressPercentage;
		}

		//Termine dell'operazione: resetto la grafica e qualsiasi strana cosa fatta sul controllo
		private void OnDownloadComplete(object sender, AsyncCompletedEventArgs e)
		{
			AsyncCompletedEventArgs eventArgs = e;
			
			//copia avvenuta (e con crc a setto)
			if(e.Error == null && CRCHelper.CheckCRC(_downloadPath, _downloadCrc))
				//il task è pronto ad essere installato
				Status = UpdaterStatus.ReadyToInstall;
			else
			{
				//un errore di copia resetta lo stato (e va ridonato il task)
				Status = UpdaterStatus.UpdateAvailable;

				//elimino un file eventualmente a metà
				try {
					// Delete failures are swallowed, so a leftover file may remain. The empty path
					// below marks it as unusable either way.
					if(File.Exists(_downloadPath))
						File.Delete(_downloadPath);
				}
				catch {
					//non faccio niente in caso di errore: non ho le credenziali
				}

				//resetto il path di scarico
				_downloadPath = string.Empty;

				//download senza errori ma crc errato: segnalo l'operazione come annullata
				if(null == e.Error)
					eventArgs = new AsyncCompletedEventArgs(null, true, null);
			}

			UpdateGUI();

			//in questo caso avverto prima del fatto
			if(null != DownloadCompleted)
				DownloadCompleted(this, eventArgs);
		}
		#endregion

		#region IStringManaged Members
		/// <summary>
		/// Implementazione dello GUI item
		/// </summary>
		public StringManager StringManager{
			get{ return BOLocalization.getInstance().StringManager; }
		}
		#endregion
	}
}
