/*
 * Wizard page of the firmware update flow that asks for an installer code and a serial port. Each
 * edit of the masked box copies its text into the wizard's InstallerCode and refreshes the
 * wizard's buttons, and ValidatePage checks that shared value. When the wizard moves on,
 * GetNextPage copies the chosen COM port into the wizard's connection settings before the base
 * class picks the next page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Localization.Controls;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
	/// <summary>
	/// Summary description for GetInstallerCodePage.
	/// </summary>
	public class GetInstallerCodePage : WizardPage, IStringManaged
	{
		private System.ComponentModel.IContainer components;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizAuth;
		private System.Windows.Forms.Label lblWizAuth;
		private MultiDRX.Controls.SerialSettingsControl serialSettingsControl1;
		private System.Windows.Forms.Label lblWizWarningUsb;
		private System.Windows.Forms.PictureBox pictureBox1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.serialSettingsControl1 = new MultiDRX.Controls.SerialSettingsControl();
			this.txtWizAuth = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizAuth = new System.Windows.Forms.Label();
			this.lblWizWarningUsb = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// serialSettingsControl1
			// 
			this.serialSettingsControl1.BackColor = System.Drawing.Color.Transparent;
			this.serialSettingsControl1.Location = new System.Drawing.Point(19, 57);
			this.serialSettingsControl1.Name = "serialSettingsControl1";
			this.serialSettingsControl1.SimpleMode = true;
			this.serialSettingsControl1.Size = new System.Drawing.Size(395, 59);
			this.serialSettingsControl1.TabIndex = 0;
			// 
			// txtWizAuth
			// 
			this.txtWizAuth.Location = new System.Drawing.Point(149, 12);
			this.txtWizAuth.MaxLength = 8;
			this.txtWizAuth.Name = "txtWizAuth";
			this.txtWizAuth.PasswordChar = '*';
			this.txtWizAuth.Size = new System.Drawing.Size(95, 20);
			this.txtWizAuth.TabIndex = 0;
			this.txtWizAuth.Text = "88888888";
			this.txtWizAuth.TextChanged += new System.EventHandler(this.txtWizAuth_TextChanged);
			// 
			// lblWizAuth
			// 
			this.lblWizAuth.Location = new System.Drawing.Point(16, 15);
			this.lblWizAuth.Name = "lblWizAuth";
			this.lblWizAuth.Size = new System.Drawing.Size(130, 16);
			this.lblWizAuth.TabIndex = 1;
			this.lblWizAuth.Tag = "lblWizAuth";
			this.lblWizAuth.Text = "Codice installatore:";
			// 
			// lblWizWarningUsb
			// 
			this.lblWizWarningUsb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWizWarningUsb.Location = new System.Drawing.Point(57, 148);
			this.lblWizWarningUsb.Name = "lblWizWarningUsb";
			this.lblWizWarningUsb.Size = new System.Drawing.Size(355, 51);
			this.lblWizWarningUsb.TabIndex = 2;
			this.lblWizWarningUsb.Tag = "lblWizWarningUsb";
			this.lblWizWarningUsb.Text = "Nota: l\'aggiornamento firmware del Hercola è possibile solo utilizzando la porta " +
    "USB (non da porta seriale)." +
    "";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(19, 158);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// GetInstallerCodePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblWizWarningUsb);
			this.Controls.Add(this.lblWizAuth);
			this.Controls.Add(this.txtWizAuth);
			this.Controls.Add(this.serialSettingsControl1);
			this.Name = "GetInstallerCodePage";
			this.Size = new System.Drawing.Size(426, 229);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// ----------------------------------------------------------------------
		// costruttori
		// ----------------------------------------------------------------------

		public GetInstallerCodePage()
		{
			InitializeComponent();
		}

		public GetInstallerCodePage(FirmwareUpdateWizardForm parent) : base(parent)
		{
			InitializeComponent();
			pictureBox1.Image = System.Drawing.SystemIcons.Information.ToBitmap();

			Title = StringManager.GetString("WIZGETINSTALLERCODE_TITLE");
			Subtitle = StringManager.GetString("WIZGETINSTALLERCODE_SUBTITLE");

			StringManager.SetControlText(this);
		}

		// ----------------------------------------------------------------------
		// WizardPage specific
		// ----------------------------------------------------------------------

		public override bool ValidatePage()
		{
			// The box caps input at 8 characters, so this passes only a fully typed code: 7
			// characters gives false and the page cannot be left.
			if(Wizard.InstallerCode.Length != 8) return false;

			return true;
		}
		public override WizardPage GetNextPage()
		{
			// The port is copied once, when the user leaves the page, not on each change made in
			// the serial control.
			Wizard.ConnectionSettings.COMPort = serialSettingsControl1.Settings.COMPort;

			return base.GetNextPage();
		}
		/// <summary>
		/// This handler is attached after the designer assigns the initial text, so it runs only
		/// for later edits.
		/// </summary>
		private void txtWizAuth_TextChanged(object sender, System.EventArgs e)
		{
			Wizard.InstallerCode = txtWizAuth.Text;
			Wizard.UpdateButtonsStatus();
		}

		// ----------------------------------------------------------------------
		// proprietà
		// ----------------------------------------------------------------------

		public FirmwareUpdateWizardForm Wizard { get { return (FirmwareUpdateWizardForm)base.Wizard; } }
		/// <summary>
		/// The string manager is fetched from the localization singleton on every access and is not
		/// cached.
		/// </summary>
		public StringManager StringManager { get { return HercolaLocalization.getInstance().StringManager; } }
	}
}
