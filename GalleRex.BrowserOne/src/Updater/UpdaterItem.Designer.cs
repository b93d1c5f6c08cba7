using GalleRex.Localization;

namespace GalleRex.BrowserOne.Updater
{
	partial class UpdaterItem
	{
		/// <summary>
		/// The designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblUpdaterName = new System.Windows.Forms.Label();
			this.lblUpdaterCurrentVersion = new System.Windows.Forms.Label();
			this.lblUpdaterStatus = new System.Windows.Forms.Label();
			this.pgbUpdaterStatus = new System.Windows.Forms.ProgressBar();
			this.pbxUpdater = new System.Windows.Forms.PictureBox();
			this.lblUpdaterNewVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbxUpdater)).BeginInit();
			this.SuspendLayout();
			// 
			// lblUpdaterName
			// 
			this.lblUpdaterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdaterName.Location = new System.Drawing.Point(34, 0);
			this.lblUpdaterName.Name = "lblUpdaterName";
			this.lblUpdaterName.Size = new System.Drawing.Size(147, 30);
			this.lblUpdaterName.TabIndex = 1;
			this.lblUpdaterName.Text = "VilleggioCompact v5x";
			this.lblUpdaterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUpdaterName.Click += new System.EventHandler(this.UpdaterItem_Click);
			this.lblUpdaterName.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.lblUpdaterName.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			// 
			// lblUpdaterCurrentVersion
			// 
			this.lblUpdaterCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdaterCurrentVersion.Location = new System.Drawing.Point(186, 0);
			this.lblUpdaterCurrentVersion.Name = "lblUpdaterCurrentVersion";
			this.lblUpdaterCurrentVersion.Size = new System.Drawing.Size(160, 30);
			this.lblUpdaterCurrentVersion.TabIndex = 15;
			this.lblUpdaterCurrentVersion.Text = "v10.11.12";
			this.lblUpdaterCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUpdaterCurrentVersion.Click += new System.EventHandler(this.UpdaterItem_Click);
			this.lblUpdaterCurrentVersion.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.lblUpdaterCurrentVersion.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			// 
			// lblUpdaterStatus
			// 
			this.lblUpdaterStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUpdaterStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdaterStatus.Location = new System.Drawing.Point(511, 0);
			this.lblUpdaterStatus.Name = "lblUpdaterStatus";
			this.lblUpdaterStatus.Size = new System.Drawing.Size(160, 30);
			this.lblUpdaterStatus.TabIndex = 16;
			this.lblUpdaterStatus.Text = "Aggiornato";
			this.lblUpdaterStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblUpdaterStatus.Click += new System.EventHandler(this.UpdaterItem_Click);
			this.lblUpdaterStatus.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.lblUpdaterStatus.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			// 
			// pgbUpdaterStatus
			// 
			this.pgbUpdaterStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pgbUpdaterStatus.Location = new System.Drawing.Point(517, 5);
			this.pgbUpdaterStatus.Name = "pgbUpdaterStatus";
			this.pgbUpdaterStatus.Size = new System.Drawing.Size(152, 20);
			this.pgbUpdaterStatus.TabIndex = 4;
			this.pgbUpdaterStatus.Visible = false;
			this.pgbUpdaterStatus.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.pgbUpdaterStatus.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			// 
			// pbxUpdater
			// 
			this.pbxUpdater.Image = global::GalleRex.BrowserOne.Properties.Resources.security_question16;
			this.pbxUpdater.Location = new System.Drawing.Point(12, 7);
			this.pbxUpdater.Name = "pbxUpdater";
			this.pbxUpdater.Size = new System.Drawing.Size(16, 16);
			this.pbxUpdater.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbxUpdater.TabIndex = 12;
			this.pbxUpdater.TabStop = false;
			this.pbxUpdater.Click += new System.EventHandler(this.UpdaterItem_Click);
			this.pbxUpdater.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.pbxUpdater.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			// 
			// lblUpdaterNewVersion
			// 
			this.lblUpdaterNewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdaterNewVersion.Location = new System.Drawing.Point(355, 0);
			this.lblUpdaterNewVersion.Name = "lblUpdaterNewVersion";
			this.lblUpdaterNewVersion.Size = new System.Drawing.Size(160, 30);
			this.lblUpdaterNewVersion.TabIndex = 17;
			this.lblUpdaterNewVersion.Text = "v11.12.13";
			this.lblUpdaterNewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUpdaterNewVersion.Visible = false;
			this.lblUpdaterNewVersion.Click += new System.EventHandler(this.UpdaterItem_Click);
			this.lblUpdaterNewVersion.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.lblUpdaterNewVersion.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			// 
			// UpdaterItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lblUpdaterNewVersion);
			this.Controls.Add(this.lblUpdaterStatus);
			this.Controls.Add(this.lblUpdaterCurrentVersion);
			this.Controls.Add(this.pbxUpdater);
			this.Controls.Add(this.lblUpdaterName);
			this.Controls.Add(this.pgbUpdaterStatus);
			this.Name = "UpdaterItem";
			this.Size = new System.Drawing.Size(672, 30);
			this.Click += new System.EventHandler(this.UpdaterItem_Click);
			this.MouseEnter += new System.EventHandler(this.UpdaterItem_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.UpdaterItem_MouseLeave);
			((System.ComponentModel.ISupportInitialize)(this.pbxUpdater)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label lblUpdaterName;
		private System.Windows.Forms.PictureBox pbxUpdater;
		private System.Windows.Forms.Label lblUpdaterCurrentVersion;
		private System.Windows.Forms.Label lblUpdaterStatus;
		private System.Windows.Forms.ProgressBar pgbUpdaterStatus;
		private System.Windows.Forms.Label lblUpdaterNewVersion;
	}
}
