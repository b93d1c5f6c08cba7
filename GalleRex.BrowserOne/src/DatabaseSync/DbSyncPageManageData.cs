/*
 * A page in the database sync wizard that shows the database size, the free and total space of the
 * drive holding the data folder, row counts from the plant, user and group lists, and the combined
 * size of four log tables. Init fills these labels while the wait indicator is shown. Each of the
 * two buttons builds its next page, runs that page's Init and passes it to SetNextPage. When the
 * wizard returns here, NextPageBack reloads the figures, or goes back again if the database check
 * fails after the backup page.
 */
namespace GalleRex.BrowserOne.DatabaseSync
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;

    public class DbSyncPageManageData : DbSyncPageContainer
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDbSize;
        private System.Windows.Forms.Label lblDiskSpace;
        private System.Windows.Forms.ProgressBar prbDrive;
        private System.Windows.Forms.PictureBox pbxDrive;
        private System.Windows.Forms.Button btnDbSyncData;
        private System.Windows.Forms.Button btnDbSyncBackupRestore;
        /// <summary>
        /// Init fills the four count labels, in order, from the plant list, the user list, the
        /// group list and the summed log table sizes; on screen lblDbCount3 sits above lblDbCount4.
        /// </summary>
        private System.Windows.Forms.Label lblDbCount1;
        private System.Windows.Forms.Label lblDbCount2;
        private System.Windows.Forms.Label lblDbCount4;
        private System.Windows.Forms.Label lblDbCount3;

        /// <summary>
        /// The components container is released only on an explicit dispose; the base call then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDbSize = new System.Windows.Forms.Label();
            this.lblDiskSpace = new System.Windows.Forms.Label();
            this.prbDrive = new System.Windows.Forms.ProgressBar();
            this.pbxDrive = new System.Windows.Forms.PictureBox();
            this.btnDbSyncData = new System.Windows.Forms.Button();
            this.btnDbSyncBackupRestore = new System.Windows.Forms.Button();
            this.lblDbCount1 = new System.Windows.Forms.Label();
            this.lblDbCount2 = new System.Windows.Forms.Label();
            this.lblDbCount4 = new System.Windows.Forms.Label();
            this.lblDbCount3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDrive)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDbSize
            // 
            this.lblDbSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDbSize.Location = new System.Drawing.Point(127, 25);
            this.lblDbSize.Name = "lblDbSize";
            this.lblDbSize.Size = new System.Drawing.Size(257, 25);
            this.lblDbSize.TabIndex = 33;
            this.lblDbSize.Text = "Dimensione database: -";
            this.lblDbSize.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDiskSpace
            // 
            this.lblDiskSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiskSpace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiskSpace.Location = new System.Drawing.Point(127, 77);
            this.lblDiskSpace.Name = "lblDiskSpace";
            this.lblDiskSpace.Size = new System.Drawing.Size(257, 25);
            this.lblDiskSpace.TabIndex = 32;
            this.lblDiskSpace.Text = "Spazio disponibile: -";
            // 
            // prbDrive
            // 
            this.prbDrive.Location = new System.Drawing.Point(127, 57);
            this.prbDrive.Name = "prbDrive";
            this.prbDrive.Size = new System.Drawing.Size(205, 15);
            this.prbDrive.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbDrive.TabIndex = 31;
            // 
            // pbxDrive
            // 
            this.pbxDrive.Image = global::GalleRex.BrowserOne.Properties.Resources.drive_75;
            this.pbxDrive.Location = new System.Drawing.Point(46, 27);
            this.pbxDrive.Name = "pbxDrive";
            this.pbxDrive.Size = new System.Drawing.Size(75, 75);
            this.pbxDrive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxDrive.TabIndex = 30;
            this.pbxDrive.TabStop = false;
            // 
            // btnDbSyncData
            // 
            this.btnDbSyncData.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncData.Image = global::GalleRex.BrowserOne.Properties.Resources.data_management_75;
            this.btnDbSyncData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncData.Location = new System.Drawing.Point(126, 419);
            this.btnDbSyncData.Name = "btnDbSyncData";
            this.btnDbSyncData.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncData.TabIndex = 34;
            this.btnDbSyncData.TabStop = false;
            this.btnDbSyncData.Tag = "DB_SYNC_TITLE_EXAMINE_DATA";
            this.btnDbSyncData.Text = "Consulta dati";
            this.btnDbSyncData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncData.UseVisualStyleBackColor = false;
            this.btnDbSyncData.Click += new System.EventHandler(this.btnDbSyncData_Click);
            // 
            // btnDbSyncBackupRestore
            // 
            this.btnDbSyncBackupRestore.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncBackupRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncBackupRestore.Image = global::GalleRex.BrowserOne.Properties.Resources.database_save_75;
            this.btnDbSyncBackupRestore.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncBackupRestore.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncBackupRestore.Name = "btnDbSyncBackupRestore";
            this.btnDbSyncBackupRestore.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncBackupRestore.TabIndex = 35;
            this.btnDbSyncBackupRestore.TabStop = false;
            this.btnDbSyncBackupRestore.Tag = "btnDbSyncBackupRestore";
            this.btnDbSyncBackupRestore.Text = "Backup / Ripristino";
            this.btnDbSyncBackupRestore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncBackupRestore.UseVisualStyleBackColor = false;
            this.btnDbSyncBackupRestore.Click += new System.EventHandler(this.btnDbSyncBackupRestore_Click);
            // 
            // lblDbCount1
            // 
            this.lblDbCount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbCount1.Location = new System.Drawing.Point(127, 158);
            this.lblDbCount1.Name = "lblDbCount1";
            this.lblDbCount1.Size = new System.Drawing.Size(325, 15);
            this.lblDbCount1.TabIndex = 37;
            this.lblDbCount1.Tag = "";
            this.lblDbCount1.Text = "Numero di impianti:";
            // 
            // lblDbCount2
            // 
            this.lblDbCount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbCount2.Location = new System.Drawing.Point(127, 203);
            this.lblDbCount2.Name = "lblDbCount2";
            this.lblDbCount2.Size = new System.Drawing.Size(325, 15);
            this.lblDbCount2.TabIndex = 38;
            this.lblDbCount2.Tag = "";
            this.lblDbCount2.Text = "Numero di utenti:";
            // 
            // lblDbCount4
            // 
            this.lblDbCount4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbCount4.Location = new System.Drawing.Point(127, 293);
            this.lblDbCount4.Name = "lblDbCount4";
            this.lblDbCount4.Size = new System.Drawing.Size(325, 15);
            this.lblDbCount4.TabIndex = 39;
            this.lblDbCount4.Tag = "";
            this.lblDbCount4.Text = "Dimensione storico modifiche:";
            // 
            // lblDbCount3
            // 
            this.lblDbCount3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbCount3.Location = new System.Drawing.Point(127, 248);
            this.lblDbCount3.Name = "lblDbCount3";
            this.lblDbCount3.Size = new System.Drawing.Size(325, 15);
            this.lblDbCount3.TabIndex = 40;
            this.lblDbCount3.Tag = "";
            this.lblDbCount3.Text = "Numero di gruppi:";
            // 
            // DbSyncPageManageData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDbCount3);
            this.Controls.Add(this.lblDbCount4);
            this.Controls.Add(this.lblDbCount2);
            this.Controls.Add(this.lblDbCount1);
            this.Controls.Add(this.btnDbSyncBackupRestore);
            this.Controls.Add(this.btnDbSyncData);
            this.Controls.Add(this.lblDbSize);
            this.Controls.Add(this.lblDiskSpace);
            this.Controls.Add(this.prbDrive);
            this.Controls.Add(this.pbxDrive);
            this.Name = "DbSyncPageManageData";
            this.Controls.SetChildIndex(this.pbxDrive, 0);
            this.Controls.SetChildIndex(this.prbDrive, 0);
            this.Controls.SetChildIndex(this.lblDiskSpace, 0);
            this.Controls.SetChildIndex(this.lblDbSize, 0);
            this.Controls.SetChildIndex(this.btnDbSyncData, 0);
            this.Controls.SetChildIndex(this.btnDbSyncBackupRestore, 0);
            this.Controls.SetChildIndex(this.lblDbCount1, 0);
            this.Controls.SetChildIndex(this.lblDbCount2, 0);
            this.Controls.SetChildIndex(this.lblDbCount4, 0);
            this.Controls.SetChildIndex(this.lblDbCount3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxDrive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DbSyncPageManageData()
        {
            // Init is not called here, so the labels keep their designer text until Init runs,
            // either from a caller or from NextPageBack.
            InitializeComponent();

            this.HeaderKey = "DB_SYNC_TITLE_DATA";

            this.SetNextButton(false, false);
        }

        /// <summary>
        /// The wait indicator started here is stopped at the end, so every query in between runs
        /// with it shown.
        /// </summary>
        public void Init()
        {
            GalleRex.Browsers.WaitThread.Start();
            // The finally block stops the indicator even when a query throws. Only the size lookup
            // and the data-folder lookup catch their own errors, so a failing count query or drive
            // query still reaches the caller, after the indicator is stopped.
            try
            {

            // Calcola la dimensione del database
            string strDbSize = "-";
            int nScale;
            try
            {
                // On failure strDbSize keeps "-", and the label below is written either way.
                strDbSize = GalleRex.Browsers.Directories.GetBytesReadableInteger(DbWrapper.GetDatabaseSize(), out nScale);
            }
            catch
            {
                // Se DbRaider non è attivo, non riesce a connettersi al database
                this.lblDbSize.Text = StringManager.GetString("lblDbSize", "-");
            }
            this.lblDbSize.Text = StringManager.GetString("lblDbSize", strDbSize);

            // Recupera la unità disco dove risiede la directory bin, o quella dove risiede la cartella DATA di DbRaider
            string strDrive = System.IO.Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath);
            try
            {
                // When the data folder cannot be read, the drive stays at the root of the
                // executable's path. GetPathRoot gives a root such as "C:\".
                strDrive = System.IO.Path.GetPathRoot(DbWrapper.GetDataFolder());
            }
            catch { }

            // Calcola lo spazio libero sul disco 
            DriveInfo di = new DriveInfo(strDrive);
            int nAvail, nTotal;
            // DriveInfo reads the drive named by strDrive; no catch surrounds these calls, so a
            // drive that cannot be read ends Init through the finally block. The two out values
            // then set the progress bar's range and value.
            this.lblDiskSpace.Text = StringManager.GetString("lblDiskSpace", GalleRex.Browsers.Directories.GetBytesReadableInteger(di.AvailableFreeSpace, out nAvail), GalleRex.Browsers.Directories.GetBytesReadableInteger(di.TotalSize, out nTotal));

            // Maximum is set first so Value is checked against the new range; ProgressBar throws
            // when Value falls outside 0..Maximum. The filled part, total minus available, is the
            // used space.
            this.prbDrive.Maximum = nTotal;
            this.prbDrive.Value = nTotal - nAvail;

            // Recupera il numero di impianti
            this.lblDbCount1.Text = StringManager.GetString("lblDbCount1", DbWrapper.GetPlantList().DataTable.Rows.Count);

            // Recupera il numero di utenti
            this.lblDbCount2.Text = StringManager.GetString("lblDbCount2", DbWrapper.GetSysUsersList(new string[0]).DataTable.Rows.Count);

            // Recupera il nunero di gruppi
            this.lblDbCount3.Text = StringManager.GetString("lblDbCount3", DbWrapper.GetSysGroupsList().DataTable.Rows.Count);

            // Recupera la dimensione delle tabelle storiche
            this.lblDbCount4.Text = StringManager.GetString("lblDbCount4", GalleRex.Browsers.Directories.GetBytesReadableInteger(DbWrapper.GetTableSize("_sys_plant_log") + DbWrapper.GetTableSize("_sys_history_log") + DbWrapper.GetTableSize("_sys_setup_log") + DbWrapper.GetTableSize("_sys_profiles_log"), out nTotal));
            }
            finally
            {
            // Without this, the indicator started at the top of Init would stay visible after an
            // exception.
            GalleRex.Browsers.WaitThread.Stop();
            }
        }

        /// <summary>
        /// Reloads the figures on every return, since the page that was left may have changed the
        /// database.
        /// </summary>
        protected override void NextPageBack(DbSyncPageContainer page)
        {
            // Prima di uscire, controlla che il database sia valido
            base.NextPageBack(page);

            // IsInstanceOfType also matches subclasses of DbSyncPageBackup. A failed CheckDatabase
            // after the backup page moves back past this page instead of reloading.
            if (typeof(DbSyncPageBackup).IsInstanceOfType(page) && !DbWrapper.CheckDatabase())
                this.OnBack();
            else
                this.Init();
        }

        /// <summary>
        /// The next page is built and initialized under the wait indicator before it is shown.
        /// </summary>
        private void btnDbSyncData_Click(object sender, EventArgs e)
        {            
            GalleRex.Browsers.WaitThread.Start();
            DbSyncPagePlantView pg = new DbSyncPagePlantView();
            pg.Init();            
            // The indicator covers only building and initializing the page; SetNextPage receives a
            // page that is already filled.
            GalleRex.Browsers.WaitThread.Stop();

            SetNextPage(pg);
        }

        /// <summary>
        /// The DbSyncPageBackup built here is the page type that NextPageBack checks on return
        /// before deciding whether to reload this page or move back.
        /// </summary>
        private void btnDbSyncBackupRestore_Click(object sender, EventArgs e)
        {            
            GalleRex.Browsers.WaitThread.Start();
            DbSyncPageBackup pg = new DbSyncPageBackup();
            pg.Init();
            GalleRex.Browsers.WaitThread.Stop();

            SetNextPage(pg);
        }
    }
}
