using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Printing;
using GalleRex.Browsers.Devices;

namespace GalleRex.BrowserOne.DatabaseSync
{
	/// <summary>
	/// Classe Form per la gestione del recupero del setup
	/// </summary>
	public class DbSyncPageSetupRecover : GalleRex.BrowserOne.DatabaseSync.DbSyncPageContainer
	{
		#region Members

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnDbSyncRecover;
		private System.Windows.Forms.DataGridView grid;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox lblDbSyncSetupUpdate;
		private System.Windows.Forms.Button btnDbSyncCompare;
        
        #endregion

		#region Constructor

		/// <summary>
		/// Costruttore della pagina
		/// </summary>
		public DbSyncPageSetupRecover() : base()
		{
			//
			// Necessario per il supporto di Progettazione Windows Form
			//
			InitializeComponent();
            
			// The header key is set after InitializeComponent so that it applies to the page once
			// its controls exist.
			this.HeaderKey = "btnDbSyncDetails";

			//
			// Log utente
			//
			DataGridViewTextBoxColumn colLogUser = new DataGridViewTextBoxColumn();
			// Name and DataPropertyName must match the log_user column of the log table bound in
			// Init.
			colLogUser.Name = "log_user";
			colLogUser.DataPropertyName = "log_user";
			colLogUser.HeaderText = StringManager.GetString("log_user");
			colLogUser.ReadOnly = true;
			// With Fill on both columns, they share the grid width.
			colLogUser.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.grid.Columns.Add(colLogUser);
            
			//
			// Log data time
			//
			DataGridViewTextBoxColumn colLogTimestamp = new DataGridViewTextBoxColumn();
			// This is the same column that restore stamps with the current time, so a restored
			// version appears with the restore time.
			colLogTimestamp.Name = "date_last_mod";
			colLogTimestamp.DataPropertyName = "date_last_mod";
			colLogTimestamp.HeaderText = StringManager.GetString("log_timestamp_update");
			colLogTimestamp.ReadOnly = true;
			colLogTimestamp.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			// Two-digit year and a 24-hour clock, with seconds, so entries made within the same
			// minute can still be told apart.
			colLogTimestamp.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
			this.grid.Columns.Add(colLogTimestamp);

			//
			// Disabilitazione pulsanti di navigazione
			//
			SetNextButton(false,false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Proprietà per la lista dei piani
		/// </summary>
		public PgDataBindingManager PlantList
		{
			// Compare looks up the plant of the log row here, so this must be assigned before the
			// compare button is used.
			get;
			set;
		}

		/// <summary>
		/// Proprietà per la lista del setup
		/// </summary>
		public PgDataBindingManager SetupList
		{
			// Restore overwrites the matching row of this table and saves it through Update.
			get;
			set;
		}

		/// <summary>
		/// PRoprietà per la lista dei log del setup
		/// </summary>
		public PgDataBindingManager SetupLogList
		{
			// This must be assigned before Init, which subscribes to its Source and binds the grid
			// to it. Compare and restore read its current row.
			get;
			set;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Inizializzazione pagina
		/// </summary>
		public void Init()
		{
			//
			// Assegnazione gestore
			//
			this.SetupLogList.Source.CurrentChanged += new EventHandler(Source_CurrentChanged);

			//
			// Inizializzazione Grid
			//
			this.grid.AutoGenerateColumns = false;
			// AutoGenerateColumns is turned off before binding, so only the two columns added in
			// the constructor appear.
			this.grid.DataSource = this.SetupLogList.Source;
			
			//
			// Selezione primo elemento
			// 
			if ( this.grid.Rows.Count > 0 )
			{
				// Selecting the first row here lets the button states below see a selected row.
				// With an empty list nothing is selected and both buttons stay disabled.
				this.grid.Rows[0].Selected = true;
			}

			//
			// Abilitazione pulsante di ripristino
			//
			this.btnDbSyncRecover.Enabled = ( this.SetupLogList.Source.Current != null && this.grid.SelectedRows.Count > 0 && this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) < ( this.grid.Rows.Count - 1 ) );

			//
			// Abilitazione pulsante del confronto
			//
			this.btnDbSyncCompare.Enabled = ( this.SetupLogList.Source.Current != null && this.SetupLogList.Source.Count > 1 );
		}

		/// <summary>
		/// Restituisce una nuova istanza di un modulo
		/// </summary>
		/// <param name="modInfo">Informazioni del modulo</param>
		/// <returns>Istanza del modulo</returns>
		private BrowserModule CreateModule(ModuleInfo modInfo)
		{
			//
			// Variabile di ritorno
			//
			BrowserModule mod = null;
			//
			// Verifico se il modulo è presente in memoria
			//
			ConstructorInfo ctor = GetModuleConstructor(modInfo);
			//
			// Creo il modulo
			//
			try
			{
				// The order must match the (string, string) constructor looked up in
				// GetModuleConstructor: directory path first, then language id.
				object[] parArray = new object[2];
				parArray[0] = modInfo.DirectoryPath;
				parArray[1] = StringManager.LanguageID;
				mod = (BrowserModule)ctor.Invoke(parArray);
			}
				#region Alerts

			catch(Exception e)
			{
				throw(e);
			}
			
			#endregion

			//
			// Ritorno informazioni
			//
			return mod;
		}

		/// <summary>
		/// Restituisce il riferimento al costruttore da invocare
		/// </summary>
		/// <param name="modInfo">Informazioni del modulo da invocare</param>
		/// <returns>Riferimento al costruttore da invocare</returns>
		private ConstructorInfo GetModuleConstructor(ModuleInfo modInfo)
		{
			//
			// Assembly
			//
			Assembly modAsm = Assembly.LoadFrom(Path.Combine(modInfo.DirectoryPath,modInfo.BaseName + ".dll"));
			//
			// Recupero del tipo esportato
			//
			foreach(Type typ in modAsm.GetExportedTypes())
			{
				//
				// Se è un modulo browser
				//
				if ( (typeof(BrowserModule)).IsAssignableFrom(typ) )
				{
					// The first exported type assignable to BrowserModule is used. It must have a
					// public (string, string) constructor, otherwise GetConstructor returns null
					// and the Invoke in CreateModule fails.
					return(typ.GetConstructor(new Type[]{typeof(string),typeof(string)}));
				}
			}
			//
			// Nessun elemento restituito
			//
			throw(new ArgumentException("Impossibile trovare il costruttore per il modulo " + modInfo.BaseName));
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Hendler di gestione click sul pulsante del confronto 
		/// </summary>
		private void btnDbSyncCompare_Click(object sender, EventArgs e)
		{
			//
			// Controllo se ho una riga selezionata 
			//
			if ( this.grid.SelectedRows.Count < 1 )
				return;

			//
			// Costruisco ed apro menu delle azioni disponibili
			//
			ContextMenuStrip mnu = new ContextMenuStrip();
			//
			// Voce di confronto in ordine cronologico decrescente
			//
			if ( this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) > 0 )
				mnu.Items.Add(StringManager.GetString("DB_SYNC_MENU_PREVIOUS"), null, btnDbSyncComparePrevious_Click);
			//
			// Voce di confronto in ordine cronologico crescente
			//
			if ( this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) < (this.grid.Rows.Count - 1) )
				mnu.Items.Add(StringManager.GetString("DB_SYNC_MENU_NEXT"), null, btnDbSyncCompareNext_Click);
			//
			// Calcolo punto di spawn del menu
			//
			mnu.Show(Cursor.Position);
		}
		
		/// <summary>
		/// Hendler di gestione confronto in ordine cronologica decrescente
		/// </summary>
		private void btnDbSyncComparePrevious_Click(object sender, EventArgs e)
		{
			//
			// Recupero contenuti correnti
			//
			DataRow dRowBase = ( (DataRowView)this.SetupLogList.Source.Current ).Row;
			//
			// Recupero contenuti del confronto
			//
			DataRow dRowComp = ( (DataRowView)this.grid.Rows[this.grid.Rows.IndexOf(this.grid.SelectedRows[0])-1].DataBoundItem ).Row;
			//
			// Avviso confronto sulla tabella del setup
			//
			if ( MessageBox.Show(this,StringManager.GetString("DB_SYNC_MSG_SETUP_COMPARE_PREV"),Application.ProductName,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.OK )
			{
				//
				// Confronto
				//
				Compare(dRowBase,dRowComp);
			}
		}

		/// <summary>
		/// Hendler di gestione confronto in ordine cronologica crescente
		/// </summary>
		private void btnDbSyncCompareNext_Click(object sender, EventArgs e)
		{
			//
			// Recupero contenuti correnti
			//
			DataRow dRowBase = ( (DataRowView)this.SetupLogList.Source.Current ).Row;
			//
			// Recupero contenuti del confronto
			//
			DataRow dRowComp = ( (DataRowView)this.grid.Rows[this.grid.Rows.IndexOf(this.grid.SelectedRows[0])+1].DataBoundItem ).Row;
			//
			// Avviso confronto sulla tabella del setup
			//
			if ( MessageBox.Show(this,StringManager.GetString("DB_SYNC_MSG_SETUP_COMPARE_NEXT"),Application.ProductName,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.OK )
			{
				//
				// Confronto
				//
				Compare(dRowBase,dRowComp);
			}
		}

		/// <summary>
		/// Hendler di gestione confronto di due record appartenente ai log
		/// </summary>
		private void Compare(DataRow row1,DataRow row2)
		{
			//
			// Avvio thread client
			//
			WaitThread.Start();
			//
			// Recupero informazioni sul modulo di riferimento
			//
			BrowserModule mod;
			try
			{
				//
				// Recupero informazioni del modulo associato al piano
				//
				DataRow[] rowsPlant;
				string modName;
				// Single quotes are doubled so the plant id stays a single literal inside the
				// DataTable.Select filter expression.
				rowsPlant = this.PlantList.DataTable.Select("plant_id = '" + row1["plant_id"].ToString().Replace("'","''") + "'");
				// Substring(2) drops the first two characters of the stored module name. A name
				// shorter than two characters throws here, and so does an empty rowsPlant, and
				// both end in the catch below.
				modName = rowsPlant[0]["module_name"].ToString().Substring(2);
				//
				// Creazione modulo
				//
				mod = CreateModule(ModulesManager.Manager.FindModule(modName));
			}
				#region Alert

			catch
			{
				//
				// Arresto thread client
				//
				WaitThread.Stop();
				// Every failure in the plant lookup, module lookup or assembly load above ends
				// with this same message.
				MessageBox.Show(this,StringManager.GetString("GEN_ModuleNotFound"),Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
				#endregion
			//
			// Apertura configurazione di confronto
			//
			FileDeviceSetup setupBase = new FileDeviceSetup(new MemoryStream((byte[])row1["data"]));
			// The data column must hold a byte array. These casts sit outside the try block above,
			// so a failure here does not reach the module-not-found message.
			FileDeviceSetup setupComp = new FileDeviceSetup(new MemoryStream((byte[])row2["data"]));
			// The module is given the compared version as its setup, and the base version is
			// passed to CompareConfiguration.
			mod.Setup = setupComp;
			//
			// Preparazione documento di stampa del confronto
			//
			BrowserOnePrintDocument print = DbSyncPageContainer.PrintManagement.GetPrintDocument(mod);
			print.DataSource = mod.CompareConfiguration(setupBase,true);
			//
			// Arresto thread client
			//
			WaitThread.Stop();
			//
			// Anteprima di stampa
			//
			DbSyncPageContainer.PrintManagement.ShowPrintPreview(print);
		}
		
		/// <summary>
		/// Hendler di gestione recupero di un setup in ordine cronologico inverso
		/// </summary>
		private void btnDbSyncRecover_Click(object sender, EventArgs e)
		{
			//
			// Controllo che ci sia un elemento corrente
			//
			if ( this.SetupLogList.Source.Current == null )
				return;
			//
			// Recupero dati
			//
			DataRow srcRow = ( (DataRowView)this.SetupLogList.Source.Current  ).Row;
			//
			// Chiedo conferma operazione
			//
			if ( MessageBox.Show(this,StringManager.GetString("DB_SYNC_WARN_REVERSE"),Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes )
			{
				//
				// Cerco il record
				//
				DataRow[] rows = this.SetupList.DataTable.Select("sync_guid = '" + srcRow["sync_guid"].ToString().Replace("'","''") + "'");
				// When no setup row has this sync_guid, nothing is restored and no message is
				// shown.
				if ( rows.Length > 0 )
				{
					//
					// Aggiorno il record sulla tabella di riferimento
					//
					foreach(DataColumn dc in this.SetupList.DataTable.Columns)
					{
						// data_id is skipped so the setup row keeps its own key. Every other setup
						// column is copied by name from the log row, so the log table must contain
						// each of those column names or the indexer throws.
						if ( dc.ColumnName.Equals("data_id") )
							continue;
						//
						// Ripristino il valore sul campo associto
						//
						rows[0][dc.ColumnName] = srcRow[dc.ColumnName];
					}
					//
					// Aggiorno il campo timestampo
					//
					rows[0]["date_last_mod"] = DateTime.Now;
					//
					// Update
					//
					this.SetupList.Update(true);
					//
					// Creazione del log
					//
					DatabaseSyncManager.LogAction(this.SetupLogList,rows[0],this.SetupList.DataTable.Columns,"UPDATE","admin");
					//
					// Informo che l'operazione è terminata con successo
					//
					MessageBox.Show(this,StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"),Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Handler implementato alla modifica della constainer attuale
		/// </summary>
		private void Source_CurrentChanged(object sender, EventArgs e)
		{
			//
			// Se non ho record
			//
			if ( this.SetupLogList.Source.Count == 0 )
				this.SetupLogList.Source.ResetBindings(false);
			//
			// Abilitazione pulsante di ripristino
			//
			this.btnDbSyncRecover.Enabled = ( this.SetupLogList.Source.Current != null && this.grid.SelectedRows.Count > 0 && this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) < ( this.grid.Rows.Count - 1 ) );

			//
			// Abilitazione pulsante del confronto
			//
			this.btnDbSyncCompare.Enabled = ( this.SetupLogList.Source.Current != null && this.SetupLogList.Source.Count > 1 );
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSyncPageSetupRecover));
			this.btnDbSyncRecover = new System.Windows.Forms.Button();
			this.grid = new System.Windows.Forms.DataGridView();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblDbSyncSetupUpdate = new System.Windows.Forms.TextBox();
			this.btnDbSyncCompare = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDbSyncRecover
			// 
			this.btnDbSyncRecover.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDbSyncRecover.Enabled = false;
			this.btnDbSyncRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDbSyncRecover.Image = global::GalleRex.BrowserOne.Properties.Resources.lifebelt_75;
			this.btnDbSyncRecover.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDbSyncRecover.Location = new System.Drawing.Point(468, 419);
			this.btnDbSyncRecover.Name = "btnDbSyncRecover";
			this.btnDbSyncRecover.Size = new System.Drawing.Size(155, 109);
			this.btnDbSyncRecover.TabIndex = 33;
			this.btnDbSyncRecover.TabStop = false;
			this.btnDbSyncRecover.Tag = "btnDbSyncRecover";
			this.btnDbSyncRecover.Text = "Ripristina";
			this.btnDbSyncRecover.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDbSyncRecover.UseVisualStyleBackColor = false;
			this.btnDbSyncRecover.Click += new System.EventHandler(this.btnDbSyncRecover_Click);
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeColumns = false;
			this.grid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.grid.Location = new System.Drawing.Point(27, 94);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.RowHeadersVisible = false;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(596, 308);
			this.grid.TabIndex = 34;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::GalleRex.BrowserOne.Properties.Resources.setup_75;
			this.pictureBox1.Location = new System.Drawing.Point(27, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(75, 75);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 37;
			this.pictureBox1.TabStop = false;
			// 
			// lblDbSyncSetupUpdate
			// 
			this.lblDbSyncSetupUpdate.BackColor = System.Drawing.SystemColors.Control;
			this.lblDbSyncSetupUpdate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDbSyncSetupUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDbSyncSetupUpdate.Location = new System.Drawing.Point(108, 8);
			this.lblDbSyncSetupUpdate.Multiline = true;
			this.lblDbSyncSetupUpdate.Name = "lblDbSyncSetupUpdate";
			this.lblDbSyncSetupUpdate.ReadOnly = true;
			this.lblDbSyncSetupUpdate.Size = new System.Drawing.Size(515, 75);
			this.lblDbSyncSetupUpdate.TabIndex = 36;
			this.lblDbSyncSetupUpdate.TabStop = false;
			this.lblDbSyncSetupUpdate.Tag = "lblDbSyncSetupUpdate";
			this.lblDbSyncSetupUpdate.Text = resources.GetString("lblDbSyncSetupUpdate.Text");
			// 
			// btnDbSyncCompare
			// 
			this.btnDbSyncCompare.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDbSyncCompare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDbSyncCompare.Image = global::GalleRex.BrowserOne.Properties.Resources.balance_100;
			this.btnDbSyncCompare.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDbSyncCompare.Location = new System.Drawing.Point(297, 419);
			this.btnDbSyncCompare.Name = "btnDbSyncCompare";
			this.btnDbSyncCompare.Size = new System.Drawing.Size(155, 109);
			this.btnDbSyncCompare.TabIndex = 38;
			this.btnDbSyncCompare.TabStop = false;
			this.btnDbSyncCompare.Tag = "btnDbSyncCompare";
			this.btnDbSyncCompare.Text = "Confronta";
			this.btnDbSyncCompare.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDbSyncCompare.UseVisualStyleBackColor = false;
			this.btnDbSyncCompare.Click += new System.EventHandler(this.btnDbSyncCompare_Click);
			// 
			// DbSyncPageSetupRecover
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDbSyncCompare);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblDbSyncSetupUpdate);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.btnDbSyncRecover);
			this.Name = "DbSyncPageSetupRecover";
			this.Controls.SetChildIndex(this.btnDbSyncRecover, 0);
			this.Controls.SetChildIndex(this.grid, 0);
			this.Controls.SetChildIndex(this.lblDbSyncSetupUpdate, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.btnDbSyncCompare, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
