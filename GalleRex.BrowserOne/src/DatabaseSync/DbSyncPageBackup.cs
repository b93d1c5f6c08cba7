/*
 * Builds a settings page that backs up and restores a PostgreSQL database by writing pg_dump or
 * pg_restore command lines into a batch file in a temporary folder and running it hidden. A backup
 * names the archive after the text box or the current time and saves it to the backup directory. A
 * restore first loads the chosen archive into a scratch database as a check, then into the live
 * one. During the live restore it keeps the existing _sys_global rows and the server id. The list
 * of archives is rebuilt by Init after each backup and whenever a selection turns out stale.
 */
#region --- using directives ---
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Browsers;
using MultiDRX;
#endregion

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class DbSyncPageBackup : DbSyncPageContainer
	{
		#region --- fields ---
		/// <summary>
		/// Snapshot of the _sys_global rows, taken from the live database just before a restore and
		/// written back once the restore succeeds.
		/// </summary>
		PgDataBindingManager _lastGlobalList			= null;
		/// <summary>
		/// Holds the folder for the generated batch file; each backup or restore replaces it with a
		/// new one.
		/// </summary>
		TemporaryFolder _folder							= null;

		private System.ComponentModel.IContainer components = null;
		private Label lblDbSyncBackup;
		private Label lblDbSyncRestore;
		private Panel panelManualSelection;
		private TextBox txtWizardSelectFile;
		private PictureBox pbxManualSelection;
		private PictureBox pbxLocalArchive;
		private Panel panelLocalArchive;
		private ListBox lstLocalArchive;
		private Button btnDbSyncPerformRestore;
		private Button btnDbSyncPerformBackup;
		private Label lblDbSyncFilename;
		private Label lblDbBackupPath;
		private PictureBox pbxInfo;
		private Label lblDbPathLink;
		private Label lblDbBackupPath2;
		private Panel panel1;
		#endregion

		#region --- constructor ---
		/// <summary>
		/// Makes sure the backup directory exists, shows its path, and fills the name box with the
		/// grey placeholder that the Enter and Leave handlers swap in and out.
		/// </summary>
		public DbSyncPageBackup()
		{
			this.InitializeComponent();

			if (!Directory.Exists( Directories.DatabaseBackupDirectory ))
			{
				Directory.CreateDirectory( Directories.DatabaseBackupDirectory );
			}

			pbxInfo.Image								= SystemIcons.Information.ToBitmap();
			this.lblDbPathLink.Text						= 
				Directories.DatabaseBackupDirectory;

			this.txtWizardSelectFile.Text				= StringManager.GetString("txtWizardSelectFile");
			this.txtWizardSelectFile.ForeColor			= SystemColors.ControlDarkDark;

			this.SetNextButton( false, false );
		}

		/// <summary>
		/// Lists one DbBackupInfo per *.db file, so only archives ending in .db appear; a missing
		/// directory leaves the list empty.
		/// </summary>
		public void Init()
		{
			this.lstLocalArchive.Items.Clear();
			if (Directory.Exists( Directories.DatabaseBackupDirectory ))
			{
				string[] files							= Directory.GetFiles( Directories.DatabaseBackupDirectory, "*.db" );
				foreach (string file in files)
				{
					this.lstLocalArchive.Items.Add
						(
						new DbBackupInfo() { File = file }
						);
				}
			}
		}
		#endregion

		#region --- properties ---
		protected override bool NeedLock
		{
			get { return true; }
		}
		#endregion

		#region --- events ---
		/// <summary>
		/// A blank box, or one still showing the placeholder, gives a timestamp name with fields
		/// ordered year.month.day_hour.minute.second, so names sort by time.
		/// </summary>
		private void btnDbSyncPerformBackup_Click(object sender, EventArgs e)
		{
			string filename								= DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss");
			if (
				!this.txtWizardSelectFile.Text.Equals(StringManager.GetString("txtWizardSelectFile")) &&
				!String.IsNullOrEmpty(this.txtWizardSelectFile.Text)
				)
			{
				// IndexOfAny returns the first invalid character; for "a/b" x is 1 and '/' is
				// quoted in the error.
				int x = this.txtWizardSelectFile.Text.IndexOfAny(Path.GetInvalidFileNameChars());
				if (x >= 0)
				{
					MessageBox.Show
						(
						this,
						StringManager.GetString( "DB_SYNC_ERROR_FILE_INVALID", txtWizardSelectFile.Text[x] ),
						Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Error
						);
					return;
				}
				filename								= this.txtWizardSelectFile.Text;
			}

			// The check is case-sensitive: "nightly" becomes "nightly.db", while "nightly.DB"
			// becomes "nightly.DB.db", so Init can list it.
			if (!filename.EndsWith( ".db" ))
			{
				filename								+= ".db";
			}

			filename									= Path.Combine( Directories.DatabaseBackupDirectory, filename );
			// pg_dump.exe is looked up in the bin folder under the parent of the data folder. -Fc
			// writes pg_dump's custom archive format, -Z 6 sets its compression level, and -w
			// stops any password prompt. The output is redirected with ">", which the command
			// interpreter running the batch file handles.
			string arguments	=
				"\"" + Path.Combine( Directory.GetParent(
					DbWrapper.GetDataFolder()).FullName, @"bin\pg_dump.exe" ) + "\" " +
				String.Format( "-U {0} -w -Z 6 -Fc {1} > \"{2}\"", "postgres", "plant_db", filename );
			this._folder								= new TemporaryFolder();
			string exe									= Path.Combine( _folder.FolderPath, "pg_dump.bat" );
			File.WriteAllText( exe, arguments );

			// The password is passed through the environment because -w rules out an interactive
			// prompt.
			Environment.SetEnvironmentVariable( "PGPASSWORD", "<postgres-password>" );
			var process									= new Process();
			process.StartInfo							= new ProcessStartInfo( exe );
			process.StartInfo.WindowStyle				= ProcessWindowStyle.Hidden;
			process.EnableRaisingEvents					= true;
			// WaitForExit blocks the UI thread, so the wait indicator runs and the lock timer is
			// paused. The finally block restores both even when Start throws.
			WaitThread.Start();
			this.StopLockTimer();
			try
			{
				process.Start();
				process.WaitForExit();
			}
			catch (Exception x)
			{
				MessageBox.Show
					(
					this,
					StringManager.GetString( "DB_SYNC_ERROR_INSTALL_START", x.Message ),
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error
					);
				// A process that never started has no exit code: the page goes on as before the
				// backup, and lets the lock go when it is left.
				return;
			}
			finally
			{
				this.StartLockTimer();
				WaitThread.Stop();
			}
			// A failed dump can leave a partial file behind; it is deleted so the refreshed list
			// shows no broken archive.
			if (process.ExitCode == 0)
			{
				MessageBox.Show
					(
					this,
					StringManager.GetString( "DB_SYNC_MSG_OPERATION_OK" ),
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information
					);
			}
			else
			{
				MessageBox.Show
					(
					this,
					StringManager.GetString( "DB_SYNC_ERROR_INSTALL_START", process.ExitCode ),
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error
					);
				if (File.Exists( filename ))
				{
					File.Delete( filename );
				}
			}
			this.Init();
		}
		
		private void btnDbSyncPerformRestore_Click(object sender, EventArgs e)
		{
			// The selection may be missing or point to a file removed since the list was built;
			// the list is reloaded before the warning.
			if (
				this.lstLocalArchive.SelectedItems.Count < 1 ||
				this.lstLocalArchive.SelectedItems[0] == null ||
				!File.Exists( (this.lstLocalArchive.SelectedItems[0] as DbBackupInfo).File )
				)
			{
				this.Init();

				MessageBox.Show
					(
					this,
					StringManager.GetString( "DB_SYNC_WARN_SELECT_BACKUP" ),
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning
					);
				return;
			}
			
			if (
				MessageBox.Show
					(
					this,
					StringManager.GetString
						(
						"DB_SYNC_MSG_RESTORE_1",
						Application.ProductName
						),
					Application.ProductName,
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Warning
					)
				== DialogResult.Cancel
				)
			{
				return;
			}

			if (
				MessageBox.Show
					(
					this,
					StringManager.GetString
						(
						"DB_SYNC_MSG_RESTORE_2",
						Application.ProductName
						),
					Application.ProductName,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question
					)
				== DialogResult.No
				)
			{
				return;
			}

			WaitThread.Start();
			// Stays empty when the trial restore returns 0. Otherwise it holds the exit code or
			// the exception message, and the live database is not touched.
			string check										= string.Empty;
			try
			{
				int x											= this.RestoreDb( "plant_db_test" );
				if (x != 0)
				{
					check										= x.ToString();
				}
			}
			catch (Exception x)
			{
				check											= x.Message;
			}

			// Eliminazione database di test;
			try
			{
				// Failures while dropping the scratch database are ignored, so cleanup cannot
				// block the outcome of the check.
				DbWrapper.DeleteDatabase( "plant_db_test" );
			}
			catch
			{
			}

			if (!String.IsNullOrEmpty( check ))
			{
				WaitThread.Stop();
				MessageBox.Show
					(
					this,
					StringManager.GetString( "DB_SYNC_ERROR_BACKUP_CHECK", check ),
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error
					);
				return;
			}

			try
			{
				this.StopLockTimer();

				// The snapshot is only taken when the current database passes CheckDatabase.
				if (DbWrapper.CheckDatabase())
				{
					this._lastGlobalList						= DbWrapper.GetSysGlobalList();
				}

				int x											= this.RestoreDb( "plant_db" );
				if (x == 0)
				{
					if (this._lastGlobalList != null)
					{
						// The server id is read before _sys_global is rewritten and set again
						// afterwards, but only if it is non-empty.
						var id									= DbWrapper.GetServerID( false );
						var list								= DbWrapper.GetSysGlobalList();
						list.SetLastIdData( DbWrapper, "_sys_global", "id" );
						// Every row is marked deleted, and the first Update sends the deletes
						// before the snapshot rows are added.
						for (int i = 0; i < list.DataTable.Rows.Count; i++)
						{
							list.DataTable.Rows[i].Delete();
						}
						list.Update();

						// Each snapshot row becomes a new row with every column copied except
						// "id", which is left unset on the new row.
						for (int i = 0; i < this._lastGlobalList.DataTable.Rows.Count; i++)
						{
							DataRow newRow						= list.DataTable.NewRow();
							list.DataTable.Rows.Add( newRow );
							foreach (DataColumn col in list.DataTable.Columns)
							{
								if (!col.ColumnName.Equals( "id" ))
								{
									newRow[col.ColumnName] = this._lastGlobalList.DataTable.Rows[i][col.ColumnName];
								}
							}
						}
						list.Update();
						if (!string.IsNullOrEmpty(id))
						{
							DbWrapper.SetServerID( id );
						}
					}
					this.StartLockTimer();
					WaitThread.Stop();

					MessageBox.Show
						(
						this,
						StringManager.GetString( "DB_SYNC_MSG_OPERATION_OK" ),
						Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Information
						);
				}
				else
				{
					DbWrapper.DeleteDatabase();
					WaitThread.Stop();
					MessageBox.Show
						(
						this,
						StringManager.GetString( "DB_SYNC_ERROR_INSTALL_START", x ),
						Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Error
						);
				}
			}
			catch (Exception x)
			{
				WaitThread.Stop();
				MessageBox.Show
					(
					this,
					StringManager.GetString( "DB_SYNC_ERROR_INSTALL_START", x.Message ),
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error
					);
			}
		}

		/// <returns>0 if all OK</returns>
		private int RestoreDb(string dbName)
		{
			DbWrapper.DeleteDatabase( dbName );
			DbWrapper.CreateDatabase( dbName );
			string file								= (this.lstLocalArchive.SelectedItems[0] as DbBackupInfo).File;

			string arguments						=
				"\"" + Path.Combine( Directory.GetParent(
				DbWrapper.GetDataFolder()).FullName, @"bin\pg_restore.exe" ) + "\" " +
				String.Format( "-U {0} -w -Fc -d {1} < \"{2}\"", "postgres", dbName, file );
			this._folder							= new TemporaryFolder();
			string exe								= Path.Combine
				(
				this._folder.FolderPath,
				"pg_restore.bat"
				);
			File.WriteAllText( exe, arguments );

			Environment.SetEnvironmentVariable( "PGPASSWORD", "<postgres-password>" );
			var process								= new Process();
			process.StartInfo						= new ProcessStartInfo( exe );
			process.StartInfo.WindowStyle			= ProcessWindowStyle.Hidden;
			process.EnableRaisingEvents				= true;
			process.Start();
			process.WaitForExit();
			return process.ExitCode;
		}
		#endregion

		#region --- methods ---
		/// <summary>
		/// Brings back the grey placeholder when the box is left empty; the backup handler treats
		/// the placeholder as having no name.
		/// </summary>
		private void txtWizardSelectFile_Leave(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty( txtWizardSelectFile.Text ))
			{
				this.txtWizardSelectFile.Text		= StringManager.GetString("txtWizardSelectFile");
				this.txtWizardSelectFile.ForeColor	= SystemColors.ControlDarkDark;
			}
		}

		/// <summary>
		/// Clears the box only while it shows the placeholder, so a name the user typed survives
		/// focus changes.
		/// </summary>
		private void txtWizardSelectFile_Enter(object sender, EventArgs e)
		{
			if (this.txtWizardSelectFile.Text.Equals( StringManager.GetString( "txtWizardSelectFile" ) ))
			{
				this.txtWizardSelectFile.Text		= string.Empty;
				this.txtWizardSelectFile.ForeColor	= SystemColors.WindowText;
			}
		}

		/// <summary>
		/// Hover underline gives the path label the look of a link.
		/// </summary>
		private void lblDbPathLink_MouseEnter(object sender, EventArgs e)
		{
			this.lblDbPathLink.Font				= new Font( this.lblDbPathLink.Font, FontStyle.Underline );
		}

		private void lblDbPathLink_MouseLeave(object sender, EventArgs e)
		{
			this.lblDbPathLink.Font				= new Font( this.lblDbPathLink.Font, FontStyle.Regular );
		}

		/// <summary>
		/// Opens the backup directory in Explorer, started with the "runas" verb.
		/// </summary>
		private void lblDbPathLink_Click(object sender, EventArgs e)
		{
			ProcessStartInfo startInfo			= new ProcessStartInfo()
			{
				FileName						= "explorer.exe",
				Arguments						= Directories.DatabaseBackupDirectory,
				Verb							= "runas"
			};
			Process.Start( startInfo );
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region --- designer ---
		/// <summary>
		/// The name box is limited to 32 characters, not counting the ".db" that the backup adds
		/// afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDbSyncBackup						= new Label();
			this.lblDbSyncRestore						= new Label();
			this.panelManualSelection					= new Panel();
			this.lblDbSyncFilename						= new Label();
			this.btnDbSyncPerformBackup					= new Button();
			this.txtWizardSelectFile					= new TextBox();
			this.pbxManualSelection						= new PictureBox();
			this.pbxLocalArchive						= new PictureBox();
			this.panelLocalArchive						= new Panel();
			this.lstLocalArchive						= new ListBox();
			this.btnDbSyncPerformRestore				= new Button();
			this.lblDbBackupPath						= new Label();
			this.pbxInfo								= new PictureBox();
			this.lblDbPathLink							= new Label();
			this.lblDbBackupPath2						= new Label();
			this.panel1									= new Panel();
			this.panelManualSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxManualSelection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxLocalArchive)).BeginInit();
			this.panelLocalArchive.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxInfo)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDbSyncBackup
			// 
			this.lblDbSyncBackup.AutoSize				= true;
			this.lblDbSyncBackup.Font					= new Font( "Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
			this.lblDbSyncBackup.Location				= new Point( 193, 31 );
			this.lblDbSyncBackup.Name					= "lblDbSyncBackup";
			this.lblDbSyncBackup.Size					= new Size( 54, 15 );
			this.lblDbSyncBackup.TabIndex				= 33;
			this.lblDbSyncBackup.Tag					= "lblDbSyncBackup";
			this.lblDbSyncBackup.Text					= "Backup";
			// 
			// lblDbSyncRestore
			// 
			this.lblDbSyncRestore.AutoSize				= true;
			this.lblDbSyncRestore.Font					= new Font( "Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
			this.lblDbSyncRestore.Location				= new Point( 193, 203 );
			this.lblDbSyncRestore.Name					= "lblDbSyncRestore";
			this.lblDbSyncRestore.Size					= new Size( 69, 15 );
			this.lblDbSyncRestore.TabIndex				= 32;
			this.lblDbSyncRestore.Tag					= "lblDbSyncRestore";
			this.lblDbSyncRestore.Text					= "Ripristino";
			// 
			// panelManualSelection
			// 
			this.panelManualSelection.BorderStyle		= BorderStyle.FixedSingle;
			this.panelManualSelection.Controls.Add( this.lblDbSyncFilename );
			this.panelManualSelection.Controls.Add( this.btnDbSyncPerformBackup );
			this.panelManualSelection.Controls.Add( this.txtWizardSelectFile );
			this.panelManualSelection.Location			= new Point( 155, 60 );
			this.panelManualSelection.Name				= "panelManualSelection";
			this.panelManualSelection.Size				= new Size( 444, 108 );
			this.panelManualSelection.TabIndex			= 31;
			// 
			// lblDbSyncFilename
			// 
			this.lblDbSyncFilename.AutoSize				= true;
			this.lblDbSyncFilename.Font					= new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
			this.lblDbSyncFilename.Location				= new Point( 7, 14 );
			this.lblDbSyncFilename.Name					= "lblDbSyncFilename";
			this.lblDbSyncFilename.Size					= new Size( 101, 13 );
			this.lblDbSyncFilename.TabIndex				= 34;
			this.lblDbSyncFilename.Tag					= "lblDbSyncFilename";
			this.lblDbSyncFilename.Text					= "Nome file di backup";
			// 
			// btnDbSyncPerformBackup
			// 
			this.btnDbSyncPerformBackup.Location		= new Point( 269, 61 );
			this.btnDbSyncPerformBackup.Name			= "btnDbSyncPerformBackup";
			this.btnDbSyncPerformBackup.Size			= new Size( 164, 32 );
			this.btnDbSyncPerformBackup.TabIndex		= 19;
			this.btnDbSyncPerformBackup.Tag				= "btnDbSyncPerformBackup";
			this.btnDbSyncPerformBackup.Text			= "Esegui backup";
			this.btnDbSyncPerformBackup.UseVisualStyleBackColor = true;
			this.btnDbSyncPerformBackup.Click			+= new EventHandler( this.btnDbSyncPerformBackup_Click );
			// 
			// txtWizardSelectFile
			// 
			this.txtWizardSelectFile.BackColor			= Color.White;
			this.txtWizardSelectFile.ForeColor			= SystemColors.WindowText;
			this.txtWizardSelectFile.Location			= new Point( 10, 30 );
			this.txtWizardSelectFile.MaxLength			= 32;
			this.txtWizardSelectFile.Name				= "txtWizardSelectFile";
			this.txtWizardSelectFile.Size				= new Size( 423, 20 );
			this.txtWizardSelectFile.TabIndex			= 17;
			this.txtWizardSelectFile.Enter				+= new EventHandler( this.txtWizardSelectFile_Enter );
			this.txtWizardSelectFile.Leave				+= new EventHandler( this.txtWizardSelectFile_Leave );
			// 
			// pbxManualSelection
			// 
			this.pbxManualSelection.Image				= Properties.Resources.save_32;
			this.pbxManualSelection.Location			= new Point( 155, 22 );
			this.pbxManualSelection.Name				= "pbxManualSelection";
			this.pbxManualSelection.Size				= new Size( 32, 32 );
			this.pbxManualSelection.SizeMode			= PictureBoxSizeMode.Zoom;
			this.pbxManualSelection.TabIndex			= 30;
			this.pbxManualSelection.TabStop				= false;
			// 
			// pbxLocalArchive
			// 
			this.pbxLocalArchive.Image					= Properties.Resources.lifebelt_32;
			this.pbxLocalArchive.Location				= new Point( 155, 193 );
			this.pbxLocalArchive.Name					= "pbxLocalArchive";
			this.pbxLocalArchive.Size					= new Size( 32, 32 );
			this.pbxLocalArchive.SizeMode				= PictureBoxSizeMode.Zoom;
			this.pbxLocalArchive.TabIndex				= 29;
			this.pbxLocalArchive.TabStop				= false;
			// 
			// panelLocalArchive
			// 
			this.panelLocalArchive.BorderStyle			= BorderStyle.FixedSingle;
			this.panelLocalArchive.Controls.Add( this.lstLocalArchive );
			this.panelLocalArchive.Controls.Add( this.btnDbSyncPerformRestore );
			this.panelLocalArchive.Location				= new Point( 155, 231 );
			this.panelLocalArchive.Name					= "panelLocalArchive";
			this.panelLocalArchive.Size					= new Size( 444, 150 );
			this.panelLocalArchive.TabIndex				= 28;
			// 
			// lstLocalArchive
			// 
			this.lstLocalArchive.FormattingEnabled		= true;
			this.lstLocalArchive.Location				= new Point( 10, 12 );
			this.lstLocalArchive.Name					= "lstLocalArchive";
			this.lstLocalArchive.Size					= new Size( 222, 121 );
			this.lstLocalArchive.TabIndex				= 21;
			// 
			// btnDbSyncPerformRestore
			// 
			this.btnDbSyncPerformRestore.ImageAlign		= ContentAlignment.MiddleLeft;
			this.btnDbSyncPerformRestore.Location		= new Point( 269, 101 );
			this.btnDbSyncPerformRestore.Name			= "btnDbSyncPerformRestore";
			this.btnDbSyncPerformRestore.Size			= new Size( 164, 32 );
			this.btnDbSyncPerformRestore.TabIndex		= 20;
			this.btnDbSyncPerformRestore.Tag			= "btnDbSyncPerformRestore";
			this.btnDbSyncPerformRestore.Text			= "Esegui ripristino";
			this.btnDbSyncPerformRestore.UseVisualStyleBackColor = true;
			this.btnDbSyncPerformRestore.Click			+= new EventHandler( this.btnDbSyncPerformRestore_Click );
			// 
			// lblDbBackupPath
			// 
			this.lblDbBackupPath.AutoSize				= true;
			this.lblDbBackupPath.Font					= new Font( "Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
			this.lblDbBackupPath.Location				= new Point( 193, 415 );
			this.lblDbBackupPath.Name					= "lblDbBackupPath";
			this.lblDbBackupPath.Size					= new Size( 231, 15 );
			this.lblDbBackupPath.TabIndex				= 35;
			this.lblDbBackupPath.Tag					= "lblDbBackupPath";
			this.lblDbBackupPath.Text					= "Percorso di salvataggio dei backup";
			// 
			// pbxInfo
			// 
			this.pbxInfo.Location						= new Point( 155, 406 );
			this.pbxInfo.Name							= "pbxInfo";
			this.pbxInfo.Size							= new Size( 32, 32 );
			this.pbxInfo.SizeMode						= PictureBoxSizeMode.Zoom;
			this.pbxInfo.TabIndex						= 34;
			this.pbxInfo.TabStop						= false;
			// 
			// lblDbPathLink
			// 
			this.lblDbPathLink.AutoSize					= true;
			this.lblDbPathLink.Cursor					= Cursors.Hand;
			this.lblDbPathLink.Font						= new Font( "Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
			this.lblDbPathLink.ForeColor				= SystemColors.HotTrack;
			this.lblDbPathLink.Location					= new Point( 18, 10 );
			this.lblDbPathLink.Name						= "lblDbPathLink";
			this.lblDbPathLink.Size						= new Size( 28, 15 );
			this.lblDbPathLink.TabIndex					= 36;
			this.lblDbPathLink.Tag						= "";
			this.lblDbPathLink.Text						= "c:\\   ";
			this.lblDbPathLink.Click					+= new EventHandler( this.lblDbPathLink_Click );
			this.lblDbPathLink.MouseEnter				+= new EventHandler( this.lblDbPathLink_MouseEnter );
			this.lblDbPathLink.MouseLeave				+= new EventHandler( this.lblDbPathLink_MouseLeave );
			// 
			// lblDbBackupPath2
			// 
			this.lblDbBackupPath2.Font					= new Font( "Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
			this.lblDbBackupPath2.ForeColor				= Color.Red;
			this.lblDbBackupPath2.Location				= new Point( 18, 32 );
			this.lblDbBackupPath2.Name					= "lblDbBackupPath2";
			this.lblDbBackupPath2.Size					= new Size( 406, 48 );
			this.lblDbBackupPath2.TabIndex				= 37;
			this.lblDbBackupPath2.Tag					= "lblDbBackupPath2";
			this.lblDbBackupPath2.Text					= "ATTENZIONE! Spostare e custodire in luogo sicuro i file di backup poichè contengono dati sensibili (impianti e utenti).";
			// 
			// panel1
			// 
			this.panel1.BorderStyle						= BorderStyle.FixedSingle;
			this.panel1.Controls.Add( this.lblDbBackupPath2 );
			this.panel1.Controls.Add( this.lblDbPathLink );
			this.panel1.Location						= new Point( 155, 444 );
			this.panel1.Name							= "panel1";
			this.panel1.Size							= new Size( 444, 83 );
			this.panel1.TabIndex						= 38;
			// 
			// DbSyncPageBackup
			// 
			this.AutoScaleDimensions					= new SizeF( 6F, 13F );
			this.AutoScaleMode							= AutoScaleMode.Font;
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.lblDbBackupPath );
			this.Controls.Add( this.pbxInfo );
			this.Controls.Add( this.lblDbSyncBackup );
			this.Controls.Add( this.lblDbSyncRestore );
			this.Controls.Add( this.panelManualSelection );
			this.Controls.Add( this.pbxManualSelection );
			this.Controls.Add( this.pbxLocalArchive );
			this.Controls.Add( this.panelLocalArchive );
			this.Name									= "DbSyncPageBackup";
			this.Controls.SetChildIndex( this.panelLocalArchive, 0 );
			this.Controls.SetChildIndex( this.pbxLocalArchive, 0 );
			this.Controls.SetChildIndex( this.pbxManualSelection, 0 );
			this.Controls.SetChildIndex( this.panelManualSelection, 0 );
			this.Controls.SetChildIndex( this.lblDbSyncRestore, 0 );
			this.Controls.SetChildIndex( this.lblDbSyncBackup, 0 );
			this.Controls.SetChildIndex( this.pbxInfo, 0 );
			this.Controls.SetChildIndex( this.lblDbBackupPath, 0 );
			this.Controls.SetChildIndex( this.panel1, 0 );
			this.panelManualSelection.ResumeLayout( false );
			this.panelManualSelection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxManualSelection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxLocalArchive)).EndInit();
			this.panelLocalArchive.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.pbxInfo)).EndInit();
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
    }

	/// <summary>
	/// List item for one archive; the ListBox shows its ToString.
	/// </summary>
	public class DbBackupInfo
	{
		public string File { get; set; }
		public override string ToString()
		{
			// Receives an out value from GetBytesReadableInteger that is not used.
			var x								= 0;
			return Path.GetFileNameWithoutExtension( File ) +
				" (" + Directories.GetBytesReadableInteger( new FileInfo( File ).Length, out x ) + ")";
		}
	}
}
