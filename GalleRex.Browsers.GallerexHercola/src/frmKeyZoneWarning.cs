/*
 * Fixed-size dialog, centered on its parent, that explains how to wire key-zone inputs using one
 * image and five labels. It localizes its texts when built and again whenever the shared
 * StringManager raises its language-change event. The OK button, which is also the AcceptButton,
 * closes it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola
{
	public class frmKeyZoneWarning : System.Windows.Forms.Form,IStringManaged
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnKeyZoneOk;
		private System.Windows.Forms.Label lblKeyZone1;
		private System.Windows.Forms.Label lblKeyZone2;
		private System.Windows.Forms.Label lblKeyZone3;
		private System.Windows.Forms.Label lblKeyZone4;
		private System.Windows.Forms.Label lblKeyZone5;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnKeyZoneOk = new System.Windows.Forms.Button();
			this.lblKeyZone1 = new System.Windows.Forms.Label();
			this.lblKeyZone2 = new System.Windows.Forms.Label();
			this.lblKeyZone3 = new System.Windows.Forms.Label();
			this.lblKeyZone4 = new System.Windows.Forms.Label();
			this.lblKeyZone5 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = global::GalleRex.Browsers.GallerexHercola.Properties.Resources.ingresso_chiave;
			this.pictureBox1.Location = new System.Drawing.Point(79, 80);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(349, 164);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// btnKeyZoneOk
			// 
			this.btnKeyZoneOk.Location = new System.Drawing.Point(191, 377);
			this.btnKeyZoneOk.Name = "btnKeyZoneOk";
			this.btnKeyZoneOk.Size = new System.Drawing.Size(119, 33);
			this.btnKeyZoneOk.TabIndex = 5;
			this.btnKeyZoneOk.Tag = "GNR_OkButton";
			this.btnKeyZoneOk.Text = "Ok";
			this.btnKeyZoneOk.UseVisualStyleBackColor = true;
			this.btnKeyZoneOk.Click += new System.EventHandler(this.btnKeyZoneOk_Click);
			// 
			// lblKeyZone1
			// 
			this.lblKeyZone1.Location = new System.Drawing.Point(30, 16);
			this.lblKeyZone1.Name = "lblKeyZone1";
			this.lblKeyZone1.Size = new System.Drawing.Size(435, 49);
			this.lblKeyZone1.TabIndex = 6;
			this.lblKeyZone1.Tag = "lblKeyZone1";
			this.lblKeyZone1.Text = "Per gli ingressi chiave si consiglia di utilizzare un contatto normalmente aperto" +
				" con uno dei seguenti collegamenti: ";
			this.lblKeyZone1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblKeyZone2
			// 
			this.lblKeyZone2.Location = new System.Drawing.Point(44, 266);
			this.lblKeyZone2.Name = "lblKeyZone2";
			this.lblKeyZone2.Size = new System.Drawing.Size(421, 22);
			this.lblKeyZone2.TabIndex = 7;
			this.lblKeyZone2.Tag = "lblKeyZone2";
			this.lblKeyZone2.Text = "     1) Configurazione con ingresso NA";
			// 
			// lblKeyZone3
			// 
			this.lblKeyZone3.Location = new System.Drawing.Point(44, 288);
			this.lblKeyZone3.Name = "lblKeyZone3";
			this.lblKeyZone3.Size = new System.Drawing.Size(421, 22);
			this.lblKeyZone3.TabIndex = 8;
			this.lblKeyZone3.Tag = "lblKeyZone3";
			this.lblKeyZone3.Text = "     2) Configurazione con ingresso bilanciato";
			// 
			// lblKeyZone4
			// 
			this.lblKeyZone4.Location = new System.Drawing.Point(44, 317);
			this.lblKeyZone4.Name = "lblKeyZone4";
			this.lblKeyZone4.Size = new System.Drawing.Size(421, 22);
			this.lblKeyZone4.TabIndex = 9;
			this.lblKeyZone4.Tag = "lblKeyZone4";
			this.lblKeyZone4.Text = "In entrambi i casi è necessario impostare la proprietà 24 ore.";
			// 
			// lblKeyZone5
			// 
			this.lblKeyZone5.ForeColor = System.Drawing.Color.Red;
			this.lblKeyZone5.Location = new System.Drawing.Point(44, 335);
			this.lblKeyZone5.Name = "lblKeyZone5";
			this.lblKeyZone5.Size = new System.Drawing.Size(421, 39);
			this.lblKeyZone5.TabIndex = 10;
			this.lblKeyZone5.Tag = "lblKeyZone5";
			this.lblKeyZone5.Text = "L’opzione non è compatibile con i flag “Percorso uscita”, “pre allarme” e “Autoes" +
				"clusione”.";
			// 
			// frmKeyZoneWarning
			// 
			this.AcceptButton = this.btnKeyZoneOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(509, 427);
			this.Controls.Add(this.lblKeyZone5);
			this.Controls.Add(this.lblKeyZone4);
			this.Controls.Add(this.lblKeyZone3);
			this.Controls.Add(this.lblKeyZone2);
			this.Controls.Add(this.lblKeyZone1);
			this.Controls.Add(this.btnKeyZoneOk);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmKeyZoneWarning";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "chkZoneKeyZone";
			this.Text = "frmKeyZoneWarning";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public frmKeyZoneWarning()
		{
			InitializeComponent();
			StringManager.SetControlText(this);
			// Subscribes to the shared StringManager instance, so the open dialog updates its
			// texts when the language changes.
			StringManager.LanguadeIDChanged += new System.EventHandler(StringManager_LanguadeIDChanged);
		}

		private void StringManager_LanguadeIDChanged(object sender, EventArgs e)
		{
			StringManager.SetControlText(this);
		}

		private void btnKeyZoneOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult already ends a modal ShowDialog; Close also closes a form
			// opened with Show.
			DialogResult = DialogResult.OK;
			Close();
		}



		#region IStringManaged Members

		/// <summary>
		/// Every access goes through the HercolaLocalization singleton, so this form and the wizard
		/// page share one StringManager and its event.
		/// </summary>
		public StringManager StringManager
		{
			get { return HercolaLocalization.getInstance().StringManager; }
		}

		#endregion
	}
}
