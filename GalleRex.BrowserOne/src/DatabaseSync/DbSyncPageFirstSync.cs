/*
 * Shows the first-synchronisation page of the database sync wizard. AnalyzeDatabases asks
 * DatabaseSyncManager for a duplicate check and the remote plant count while a wait indicator
 * runs. It then shows the local and remote plant counts and, if duplicates were found, a warning.
 * On failure it shows an error and goes back a page. OnNext carries the user's keep-or-purge
 * choice into a DbSyncPagePerformOperation page, which becomes the next page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class DbSyncPageFirstSync : DbSyncPageContainer
    {
        public DbSyncPageFirstSync()
        {
            InitializeComponent();

            // The designer leaves both picture boxes empty, so the standard information and
            // warning icons are set here after the controls exist.
            pbxDbSyncPlantCount.Image = SystemIcons.Information.ToBitmap();
            pbxDbSyncDuplicateWarn.Image = SystemIcons.Warning.ToBitmap();
        }

        public void AnalyzeDatabases()
        {
            // These defaults only matter on the error path, which returns before either value is
            // read.
            bool oDuplicateFound = false;
            int oRemotePlantCount = 0;

            WaitThread.Start();
            try
            {
                // FindDuplicates returns whether duplicates exist and fills the remote plant count
                // through the out parameter.
                oDuplicateFound = DatabaseSyncManager.GetInstance().FindDuplicates(out oRemotePlantCount);
            }
            catch (Exception ex)
            {
                // Se viene ricevuta un'eccezione devo assicurarmi che
                // il wait thread venga fermato
                WaitThread.Stop();
                // The exception text goes into the localized error message, and OnBack leaves this
                // page, so the counts label and duplicate warning are never updated.
                System.Windows.Forms.MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_INSTALL_START", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                OnBack();
                return;
            }

            // The wait indicator has to stop before the labels are updated and any message box
            // appears.
            WaitThread.Stop();

            // informazioni sullo stato dei due database (locale e remoto)
            lblDbSyncPlantCount.Text = StringManager.GetString("lblDbSyncPlantCount", DatabaseSyncManager.GetInstance().LocalDbManager.Connection.GetPlantList().DataTable.Rows.Count, oRemotePlantCount);

            if (oDuplicateFound)
            {
                pbxDbSyncDuplicateWarn.Visible = true;
                lblDbSyncDuplicateWarn.Visible = true;

                // DoEvents lets the newly shown or hidden warning controls repaint before the
                // modal message box blocks the UI thread.
                Application.DoEvents();
                System.Windows.Forms.MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DUPLICATE"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                pbxDbSyncDuplicateWarn.Visible = false;
                lblDbSyncDuplicateWarn.Visible = false;

                Application.DoEvents();
                System.Windows.Forms.MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_NO_DUPLICATE"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void OnNext()
        {
            base.OnNext();

            DbSyncPagePerformOperation oPerformPage = new DbSyncPagePerformOperation();
            // The two radio buttons are mutually exclusive, and keep-local starts checked, so
            // PurgeLocal is false unless the user picks the purge option.
            oPerformPage.PurgeLocal = rbDbSyncPurgeLocal.Checked;
            SetNextPage(oPerformPage);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSyncPageFirstSync));
            this.lblDbSyncFirstText = new System.Windows.Forms.TextBox();
            this.lblDbSyncFirstH = new System.Windows.Forms.TextBox();
            this.rbDbSyncKeepLocal = new System.Windows.Forms.RadioButton();
            this.rbDbSyncPurgeLocal = new System.Windows.Forms.RadioButton();
            this.lblDbSyncKeepLocal = new System.Windows.Forms.TextBox();
            this.lblDbSyncDuplicateWarn = new System.Windows.Forms.TextBox();
            this.pbxDbSyncDuplicateWarn = new System.Windows.Forms.PictureBox();
            this.lblbSyncPurgeLocal = new System.Windows.Forms.TextBox();
            this.pbxDbSyncPlantCount = new System.Windows.Forms.PictureBox();
            this.lblDbSyncPlantCount = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbSyncDuplicateWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbSyncPlantCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDbSyncFirstText
            // 
            this.lblDbSyncFirstText.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncFirstText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncFirstText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncFirstText.Location = new System.Drawing.Point(27, 52);
            this.lblDbSyncFirstText.Multiline = true;
            this.lblDbSyncFirstText.Name = "lblDbSyncFirstText";
            this.lblDbSyncFirstText.ReadOnly = true;
            this.lblDbSyncFirstText.Size = new System.Drawing.Size(596, 61);
            this.lblDbSyncFirstText.TabIndex = 25;
            this.lblDbSyncFirstText.TabStop = false;
            this.lblDbSyncFirstText.Tag = "lblDbSyncFirstText";
            this.lblDbSyncFirstText.Text = resources.GetString("lblDbSyncFirstText.Text");
            // 
            // lblDbSyncFirstH
            // 
            this.lblDbSyncFirstH.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncFirstH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncFirstH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncFirstH.Location = new System.Drawing.Point(27, 27);
            this.lblDbSyncFirstH.Name = "lblDbSyncFirstH";
            this.lblDbSyncFirstH.ReadOnly = true;
            this.lblDbSyncFirstH.Size = new System.Drawing.Size(596, 19);
            this.lblDbSyncFirstH.TabIndex = 24;
            this.lblDbSyncFirstH.TabStop = false;
            this.lblDbSyncFirstH.Tag = "lblDbSyncFirstH";
            this.lblDbSyncFirstH.Text = "Prima sincronizzazione";
            // 
            // rbDbSyncKeepLocal
            // 
            this.rbDbSyncKeepLocal.Checked = true;
            this.rbDbSyncKeepLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDbSyncKeepLocal.Location = new System.Drawing.Point(69, 133);
            this.rbDbSyncKeepLocal.Name = "rbDbSyncKeepLocal";
            this.rbDbSyncKeepLocal.Size = new System.Drawing.Size(509, 24);
            this.rbDbSyncKeepLocal.TabIndex = 26;
            this.rbDbSyncKeepLocal.TabStop = true;
            this.rbDbSyncKeepLocal.Tag = "rbDbSyncKeepLocal";
            this.rbDbSyncKeepLocal.Text = "Mantieni i dati presenti nel Database Locale";
            this.rbDbSyncKeepLocal.UseVisualStyleBackColor = true;
            // 
            // rbDbSyncPurgeLocal
            // 
            this.rbDbSyncPurgeLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDbSyncPurgeLocal.Location = new System.Drawing.Point(69, 232);
            this.rbDbSyncPurgeLocal.Name = "rbDbSyncPurgeLocal";
            this.rbDbSyncPurgeLocal.Size = new System.Drawing.Size(509, 24);
            this.rbDbSyncPurgeLocal.TabIndex = 28;
            this.rbDbSyncPurgeLocal.Tag = "rbDbSyncPurgeLocal";
            this.rbDbSyncPurgeLocal.Text = "Svuota Database Locale";
            this.rbDbSyncPurgeLocal.UseVisualStyleBackColor = true;
            // 
            // lblDbSyncKeepLocal
            // 
            this.lblDbSyncKeepLocal.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncKeepLocal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncKeepLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncKeepLocal.Location = new System.Drawing.Point(89, 163);
            this.lblDbSyncKeepLocal.Multiline = true;
            this.lblDbSyncKeepLocal.Name = "lblDbSyncKeepLocal";
            this.lblDbSyncKeepLocal.ReadOnly = true;
            this.lblDbSyncKeepLocal.Size = new System.Drawing.Size(489, 53);
            this.lblDbSyncKeepLocal.TabIndex = 29;
            this.lblDbSyncKeepLocal.TabStop = false;
            this.lblDbSyncKeepLocal.Tag = "lblDbSyncKeepLocal";
            this.lblDbSyncKeepLocal.Text = "I dati attualmente presenti nel Database Locale saranno sincronizzati. Eventuali " +
    "impianti duplicati saranno mantenuti.";
            // 
            // lblDbSyncDuplicateWarn
            // 
            this.lblDbSyncDuplicateWarn.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncDuplicateWarn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncDuplicateWarn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncDuplicateWarn.Location = new System.Drawing.Point(68, 380);
            this.lblDbSyncDuplicateWarn.Multiline = true;
            this.lblDbSyncDuplicateWarn.Name = "lblDbSyncDuplicateWarn";
            this.lblDbSyncDuplicateWarn.ReadOnly = true;
            this.lblDbSyncDuplicateWarn.Size = new System.Drawing.Size(555, 53);
            this.lblDbSyncDuplicateWarn.TabIndex = 30;
            this.lblDbSyncDuplicateWarn.TabStop = false;
            this.lblDbSyncDuplicateWarn.Tag = "DB_SYNC_WARN_DUPLICATE";
            this.lblDbSyncDuplicateWarn.Text = "E\' stata rilevata la possibile presenza di impianti duplicati (presenti sia sul D" +
    "atabase Locale che sul Database Server).";
            this.lblDbSyncDuplicateWarn.Visible = false;
            // 
            // pbxDbSyncDuplicateWarn
            // 
            this.pbxDbSyncDuplicateWarn.Location = new System.Drawing.Point(27, 380);
            this.pbxDbSyncDuplicateWarn.Name = "pbxDbSyncDuplicateWarn";
            this.pbxDbSyncDuplicateWarn.Size = new System.Drawing.Size(32, 32);
            this.pbxDbSyncDuplicateWarn.TabIndex = 31;
            this.pbxDbSyncDuplicateWarn.TabStop = false;
            this.pbxDbSyncDuplicateWarn.Visible = false;
            // 
            // lblbSyncPurgeLocal
            // 
            this.lblbSyncPurgeLocal.BackColor = System.Drawing.SystemColors.Control;
            this.lblbSyncPurgeLocal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblbSyncPurgeLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbSyncPurgeLocal.Location = new System.Drawing.Point(89, 262);
            this.lblbSyncPurgeLocal.Multiline = true;
            this.lblbSyncPurgeLocal.Name = "lblbSyncPurgeLocal";
            this.lblbSyncPurgeLocal.ReadOnly = true;
            this.lblbSyncPurgeLocal.Size = new System.Drawing.Size(489, 39);
            this.lblbSyncPurgeLocal.TabIndex = 32;
            this.lblbSyncPurgeLocal.TabStop = false;
            this.lblbSyncPurgeLocal.Tag = "lblbSyncPurgeLocal";
            this.lblbSyncPurgeLocal.Text = "Tutti i dati presenti nel Database Locale saranno cancellati prima della sincroniz" +
    "zazione.";
            // 
            // pbxDbSyncPlantCount
            // 
            this.pbxDbSyncPlantCount.Location = new System.Drawing.Point(27, 332);
            this.pbxDbSyncPlantCount.Name = "pbxDbSyncPlantCount";
            this.pbxDbSyncPlantCount.Size = new System.Drawing.Size(32, 32);
            this.pbxDbSyncPlantCount.TabIndex = 34;
            this.pbxDbSyncPlantCount.TabStop = false;
            // 
            // lblDbSyncPlantCount
            // 
            this.lblDbSyncPlantCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncPlantCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncPlantCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncPlantCount.Location = new System.Drawing.Point(68, 339);
            this.lblDbSyncPlantCount.Multiline = true;
            this.lblDbSyncPlantCount.Name = "lblDbSyncPlantCount";
            this.lblDbSyncPlantCount.ReadOnly = true;
            this.lblDbSyncPlantCount.Size = new System.Drawing.Size(555, 21);
            this.lblDbSyncPlantCount.TabIndex = 33;
            this.lblDbSyncPlantCount.TabStop = false;
            this.lblDbSyncPlantCount.Tag = "";
            this.lblDbSyncPlantCount.Text = "Il Database Locale contiene 0 impianti, il Database Server contiene 0 impianti.";
            // 
            // DbSyncPageFirstSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbxDbSyncPlantCount);
            this.Controls.Add(this.lblDbSyncPlantCount);
            this.Controls.Add(this.lblbSyncPurgeLocal);
            this.Controls.Add(this.pbxDbSyncDuplicateWarn);
            this.Controls.Add(this.lblDbSyncDuplicateWarn);
            this.Controls.Add(this.lblDbSyncKeepLocal);
            this.Controls.Add(this.rbDbSyncPurgeLocal);
            this.Controls.Add(this.rbDbSyncKeepLocal);
            this.Controls.Add(this.lblDbSyncFirstText);
            this.Controls.Add(this.lblDbSyncFirstH);
            this.Name = "DbSyncPageFirstSync";
            this.Controls.SetChildIndex(this.lblDbSyncFirstH, 0);
            this.Controls.SetChildIndex(this.lblDbSyncFirstText, 0);
            this.Controls.SetChildIndex(this.rbDbSyncKeepLocal, 0);
            this.Controls.SetChildIndex(this.rbDbSyncPurgeLocal, 0);
            this.Controls.SetChildIndex(this.lblDbSyncKeepLocal, 0);
            this.Controls.SetChildIndex(this.lblDbSyncDuplicateWarn, 0);
            this.Controls.SetChildIndex(this.pbxDbSyncDuplicateWarn, 0);
            this.Controls.SetChildIndex(this.lblbSyncPurgeLocal, 0);
            this.Controls.SetChildIndex(this.lblDbSyncPlantCount, 0);
            this.Controls.SetChildIndex(this.pbxDbSyncPlantCount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbSyncDuplicateWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbSyncPlantCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox lblDbSyncFirstText;
        private System.Windows.Forms.TextBox lblDbSyncFirstH;
        private IContainer components;
        private RadioButton rbDbSyncKeepLocal;
        private RadioButton rbDbSyncPurgeLocal;
        private TextBox lblDbSyncKeepLocal;
        private TextBox lblDbSyncDuplicateWarn;
        private PictureBox pbxDbSyncDuplicateWarn;
        private TextBox lblbSyncPurgeLocal;
        private PictureBox pbxDbSyncPlantCount;
        private TextBox lblDbSyncPlantCount;
    }
}
