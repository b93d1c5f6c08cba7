/*
 * Wizard page that shows, read-only, the versions in the update package beside those found on the
 * device, with two notices on what the update will cost. Each time the page is entered,
 * OnEnterPage reads the state shared on the wizard (package, device, audio version and language,
 * update mode). It then chooses an information or warning icon, text and colour for the firmware
 * notice and for the audio notice, and fills every field. Fields whose source is null or empty
 * show "-".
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
	/// Summary description for VersionSummaryPage.
	/// </summary>
	public class VersionSummaryPage : WizardPage, IStringManaged
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblWizSummaryDate;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryDate;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryFileAudio;
		private System.Windows.Forms.Label lblWizSummaryFileAudio;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryFileUnit;
		private System.Windows.Forms.Label lblWizSummaryFileUnit;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryUnit;
		private System.Windows.Forms.Label lblWizSummaryUnit;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryAudio;
		private System.Windows.Forms.Label lblWizSummaryAudio;
		private System.Windows.Forms.GroupBox groupWizSummaryFile;
		private System.Windows.Forms.GroupBox groupWizSummaryUnit;
		private System.Windows.Forms.Label lblWizSummaryWarning;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryFileAudioLang;
		private System.Windows.Forms.Label lblWizSummaryFileAudioLang;
		private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryAudioLang;
		private System.Windows.Forms.Label lblWizSummaryAudioLang;
		/// <summary>
		/// Icon beside lblWizSummaryWarning2, the audio notice.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// Icon beside lblWizSummaryWarning, the firmware notice.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblWizSummaryWarning2;

		// ----------------------------------------------------------------------
		// costruttori
		// ----------------------------------------------------------------------

		public VersionSummaryPage()
		{
			InitializeComponent();
		}

		public VersionSummaryPage(FirmwareUpdateWizardForm parent) : base(parent)
		{
			InitializeComponent();
			Title = StringManager.GetString("WIZSUMMARYPAGE_TITLE");

			StringManager.SetControlText(this);
		}

		// ----------------------------------------------------------------------
		// WizardPage specific
		// ----------------------------------------------------------------------

		public override void OnEnterPage()
		{
			// The plain notice needs a known device whose version the module can convert or whose
			// major version equals the module's. A null device falls to the warning branch.
			if( Wizard.Device != null && ( Wizard.Module.IsConversionSupported( Wizard.Device ) || ( Wizard.Device.Version.MajorVersion == Wizard.Module.Info.ModuleVersion.MajorVersion ) ) )
			{// cambio di versione major della centrale, attenzione ai vecchi impianti 5.05 ed i nuovi 6.00
				pictureBox1.Image = System.Drawing.SystemIcons.Information.ToBitmap();
				lblWizSummaryWarning.Text = StringManager.GetString("lblWizSummaryOK"); // aggiorna la centrale, nessun avviso
				// The designer makes this label red, so the parent's colour is restored here.
				// Without it the plain notice would stay red after the warning branch had run on
				// an earlier visit.
				lblWizSummaryWarning.ForeColor = Parent.ForeColor;
			}
			else
			{
				// Warning case: the device is unknown, or its major version differs and cannot be
				// converted.
				pictureBox1.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
				lblWizSummaryWarning.Text = StringManager.GetString("lblWizSummaryWarning"); // aggiorna la centrale con configurazione persa
				lblWizSummaryWarning.ForeColor = Color.Red;
			}

      //
      // Ricerca se la lingua devce essere aggornata
      //
      if ((Wizard.AudioVersion != null) &&
          (Wizard.AudioUpdateMode != AudioUpdateMode.UpdateAlways) &&
          (!FirmwareUpdateSetupManager.IsToUpdateAudioFile(Wizard.UpdatePackage.AudioFileVersion, Wizard.AudioVersion)) &&
                  (Wizard.UpdatePackage.AudioFileLang.Equals(Wizard.AudioLang)))

      {// aggiornamento audio: attenzione alla lingua
        // Reached only if an audio version is known, the mode is not UpdateAlways, the package's
        // audio file is not newer by IsToUpdateAudioFile, and both languages match. The conditions
        // short-circuit left to right, so the language is compared only after the others pass.
        pictureBox2.Image = System.Drawing.SystemIcons.Information.ToBitmap();
        lblWizSummaryWarning2.Text = StringManager.GetString("lblWizSummaryOK2");
        lblWizSummaryWarning2.ForeColor = Parent.ForeColor;
      }
      else
      {
        // Any failed condition, including an unknown audio version, leads to the audio warning.
        pictureBox2.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
        lblWizSummaryWarning2.Text = StringManager.GetString("lblWizSummaryWarning2");
        lblWizSummaryWarning2.ForeColor = Color.Red;
      }


			txtWizSummaryDate.Text =  Wizard.UpdatePackage.ReleaseDate;

			// A zero build drops the fourth component. For example, build 0 is shown with 3
			// components and build 2 with 4.
			if(Wizard.UpdatePackage.DeviceFileVersion.Build == 0)
			{
				txtWizSummaryFileUnit.Text = Wizard.UpdatePackage.DeviceFileVersion.AsString(3);
			}
			else
			{
				txtWizSummaryFileUnit.Text = Wizard.UpdatePackage.DeviceFileVersion.AsString(4);
			}

			if(Wizard.UpdatePackage.AudioFileVersion.Build == 0)
			{
				txtWizSummaryFileAudio.Text = Wizard.UpdatePackage.AudioFileVersion.AsString(3);
			}
			else
			{
				txtWizSummaryFileAudio.Text = Wizard.UpdatePackage.AudioFileVersion.AsString(4);
			}

			// audio lang
			if(!string.IsNullOrEmpty(Wizard.UpdatePackage.AudioFileLang))
			{
				txtWizSummaryFileAudioLang.Text = Wizard.UpdatePackage.AudioFileLang;
			}
			else
			{
				txtWizSummaryFileAudioLang.Text = "-";
			}

			if(Wizard.Device != null)
			{
				// Only two components of the device version are shown, followed by ".x".
				txtWizSummaryUnit.Text = Wizard.Device.Version.AsString(2) + ".x";
			}
			else
			{
				txtWizSummaryUnit.Text = "-";
			}

			if(Wizard.AudioVersion != null)
			{
				// The same build rule as for the package versions applies to the audio version
				// read from the device.
				if(Wizard.AudioVersion.Build == 0)
				{
					txtWizSummaryAudio.Text = Wizard.AudioVersion.AsString(3);
				}
				else
				{
					txtWizSummaryAudio.Text = Wizard.AudioVersion.AsString(4);
				}
			}
			else
			{
				txtWizSummaryAudio.Text = "-";
			}

			// audio lang
			if(!string.IsNullOrEmpty(Wizard.AudioLang))
			{
				txtWizSummaryAudioLang.Text = Wizard.AudioLang;
			}
			else
			{
				txtWizSummaryAudioLang.Text = "-";
			}


			// The base handler runs only after all fields and notices are set.
			base.OnEnterPage ();
		}

		// ----------------------------------------------------------------------
		// proprietà
		// ----------------------------------------------------------------------

		public FirmwareUpdateWizardForm Wizard { get { return (FirmwareUpdateWizardForm)base.Wizard; } }
		public StringManager StringManager { get { return HercolaLocalization.getInstance().StringManager; } }
		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Disposes the designer's component container before the base class releases the controls.
		/// </summary>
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

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblWizSummaryDate = new System.Windows.Forms.Label();
			this.txtWizSummaryDate = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.txtWizSummaryFileAudio = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizSummaryFileAudio = new System.Windows.Forms.Label();
			this.txtWizSummaryFileUnit = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizSummaryFileUnit = new System.Windows.Forms.Label();
			this.txtWizSummaryUnit = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizSummaryUnit = new System.Windows.Forms.Label();
			this.txtWizSummaryAudio = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizSummaryAudio = new System.Windows.Forms.Label();
			this.groupWizSummaryFile = new System.Windows.Forms.GroupBox();
			this.txtWizSummaryFileAudioLang = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizSummaryFileAudioLang = new System.Windows.Forms.Label();
			this.groupWizSummaryUnit = new System.Windows.Forms.GroupBox();
			this.txtWizSummaryAudioLang = new GalleRex.Localization.Controls.ExtendedTextBox();
			this.lblWizSummaryAudioLang = new System.Windows.Forms.Label();
			this.lblWizSummaryWarning = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblWizSummaryWarning2 = new System.Windows.Forms.Label();
			this.groupWizSummaryFile.SuspendLayout();
			this.groupWizSummaryUnit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblWizSummaryDate
			// 
			this.lblWizSummaryDate.Location = new System.Drawing.Point(18, 31);
			this.lblWizSummaryDate.Name = "lblWizSummaryDate";
			this.lblWizSummaryDate.Size = new System.Drawing.Size(259, 17);
			this.lblWizSummaryDate.TabIndex = 0;
			this.lblWizSummaryDate.Tag = "lblWizSummaryDate";
			this.lblWizSummaryDate.Text = "Data rilascio:";
			// 
			// txtWizSummaryDate
			// 
			this.txtWizSummaryDate.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryDate.Location = new System.Drawing.Point(283, 28);
			this.txtWizSummaryDate.Name = "txtWizSummaryDate";
			this.txtWizSummaryDate.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryDate.TabIndex = 5;
			// 
			// txtWizSummaryFileAudio
			// 
			this.txtWizSummaryFileAudio.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryFileAudio.Location = new System.Drawing.Point(283, 80);
			this.txtWizSummaryFileAudio.Name = "txtWizSummaryFileAudio";
			this.txtWizSummaryFileAudio.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryFileAudio.TabIndex = 12;
			// 
			// lblWizSummaryFileAudio
			// 
			this.lblWizSummaryFileAudio.Location = new System.Drawing.Point(18, 83);
			this.lblWizSummaryFileAudio.Name = "lblWizSummaryFileAudio";
			this.lblWizSummaryFileAudio.Size = new System.Drawing.Size(259, 13);
			this.lblWizSummaryFileAudio.TabIndex = 11;
			this.lblWizSummaryFileAudio.Tag = "lblWizSummaryFileAudio";
			this.lblWizSummaryFileAudio.Text = "Versione file di aggiornamento sintesi vocale:";
			// 
			// txtWizSummaryFileUnit
			// 
			this.txtWizSummaryFileUnit.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryFileUnit.Location = new System.Drawing.Point(283, 54);
			this.txtWizSummaryFileUnit.Name = "txtWizSummaryFileUnit";
			this.txtWizSummaryFileUnit.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryFileUnit.TabIndex = 14;
			// 
			// lblWizSummaryFileUnit
			// 
			this.lblWizSummaryFileUnit.Location = new System.Drawing.Point(18, 57);
			this.lblWizSummaryFileUnit.Name = "lblWizSummaryFileUnit";
			this.lblWizSummaryFileUnit.Size = new System.Drawing.Size(259, 13);
			this.lblWizSummaryFileUnit.TabIndex = 13;
			this.lblWizSummaryFileUnit.Tag = "lblWizSummaryFileUnit";
			this.lblWizSummaryFileUnit.Text = "Versione file di aggiornamento centrale:";
			// 
			// txtWizSummaryUnit
			// 
			this.txtWizSummaryUnit.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryUnit.Location = new System.Drawing.Point(283, 26);
			this.txtWizSummaryUnit.Name = "txtWizSummaryUnit";
			this.txtWizSummaryUnit.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryUnit.TabIndex = 18;
			// 
			// lblWizSummaryUnit
			// 
			this.lblWizSummaryUnit.Location = new System.Drawing.Point(18, 29);
			this.lblWizSummaryUnit.Name = "lblWizSummaryUnit";
			this.lblWizSummaryUnit.Size = new System.Drawing.Size(259, 13);
			this.lblWizSummaryUnit.TabIndex = 17;
			this.lblWizSummaryUnit.Tag = "lblWizSummaryUnit";
			this.lblWizSummaryUnit.Text = "Versione firmware centrale:";
			// 
			// txtWizSummaryAudio
			// 
			this.txtWizSummaryAudio.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryAudio.Location = new System.Drawing.Point(283, 52);
			this.txtWizSummaryAudio.Name = "txtWizSummaryAudio";
			this.txtWizSummaryAudio.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryAudio.TabIndex = 16;
			// 
			// lblWizSummaryAudio
			// 
			this.lblWizSummaryAudio.Location = new System.Drawing.Point(18, 55);
			this.lblWizSummaryAudio.Name = "lblWizSummaryAudio";
			this.lblWizSummaryAudio.Size = new System.Drawing.Size(259, 13);
			this.lblWizSummaryAudio.TabIndex = 15;
			this.lblWizSummaryAudio.Tag = "lblWizSummaryAudio";
			this.lblWizSummaryAudio.Text = "Versione firmware sintesi vocale:";
			// 
			// groupWizSummaryFile
			// 
			this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryFileAudioLang);
			this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryFileAudioLang);
			this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryFileUnit);
			this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryFileUnit);
			this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryFileAudio);
			this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryFileAudio);
			this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryDate);
			this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryDate);
			this.groupWizSummaryFile.Location = new System.Drawing.Point(13, 13);
			this.groupWizSummaryFile.Name = "groupWizSummaryFile";
			this.groupWizSummaryFile.Size = new System.Drawing.Size(394, 145);
			this.groupWizSummaryFile.TabIndex = 19;
			this.groupWizSummaryFile.TabStop = false;
			this.groupWizSummaryFile.Tag = "groupWizSummaryFile";
			this.groupWizSummaryFile.Text = "Riepilogo dati file di aggiornamento";
			// 
			// txtWizSummaryFileAudioLang
			// 
			this.txtWizSummaryFileAudioLang.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryFileAudioLang.Location = new System.Drawing.Point(283, 106);
			this.txtWizSummaryFileAudioLang.Name = "txtWizSummaryFileAudioLang";
			this.txtWizSummaryFileAudioLang.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryFileAudioLang.TabIndex = 16;
			// 
			// lblWizSummaryFileAudioLang
			// 
			this.lblWizSummaryFileAudioLang.Location = new System.Drawing.Point(18, 109);
			this.lblWizSummaryFileAudioLang.Name = "lblWizSummaryFileAudioLang";
			this.lblWizSummaryFileAudioLang.Size = new System.Drawing.Size(259, 17);
			this.lblWizSummaryFileAudioLang.TabIndex = 15;
			this.lblWizSummaryFileAudioLang.Tag = "lblWizSummaryFileAudioLang";
			this.lblWizSummaryFileAudioLang.Text = "Lingua file di aggiornamento sintesi vocale:";
			// 
			// groupWizSummaryUnit
			// 
			this.groupWizSummaryUnit.Controls.Add(this.txtWizSummaryAudioLang);
			this.groupWizSummaryUnit.Controls.Add(this.lblWizSummaryAudioLang);
			this.groupWizSummaryUnit.Controls.Add(this.txtWizSummaryUnit);
			this.groupWizSummaryUnit.Controls.Add(this.lblWizSummaryUnit);
			this.groupWizSummaryUnit.Controls.Add(this.txtWizSummaryAudio);
			this.groupWizSummaryUnit.Controls.Add(this.lblWizSummaryAudio);
			this.groupWizSummaryUnit.Location = new System.Drawing.Point(13, 170);
			this.groupWizSummaryUnit.Name = "groupWizSummaryUnit";
			this.groupWizSummaryUnit.Size = new System.Drawing.Size(394, 114);
			this.groupWizSummaryUnit.TabIndex = 20;
			this.groupWizSummaryUnit.TabStop = false;
			this.groupWizSummaryUnit.Tag = "groupWizSummaryUnit";
			this.groupWizSummaryUnit.Text = "Riepilogo dati centrale centrale";
			// 
			// txtWizSummaryAudioLang
			// 
			this.txtWizSummaryAudioLang.BackColor = System.Drawing.SystemColors.Control;
			this.txtWizSummaryAudioLang.Location = new System.Drawing.Point(283, 78);
			this.txtWizSummaryAudioLang.Name = "txtWizSummaryAudioLang";
			this.txtWizSummaryAudioLang.Size = new System.Drawing.Size(94, 20);
			this.txtWizSummaryAudioLang.TabIndex = 20;
			// 
			// lblWizSummaryAudioLang
			// 
			this.lblWizSummaryAudioLang.Location = new System.Drawing.Point(18, 81);
			this.lblWizSummaryAudioLang.Name = "lblWizSummaryAudioLang";
			this.lblWizSummaryAudioLang.Size = new System.Drawing.Size(259, 17);
			this.lblWizSummaryAudioLang.TabIndex = 19;
			this.lblWizSummaryAudioLang.Tag = "lblWizSummaryAudioLang";
			this.lblWizSummaryAudioLang.Text = "Lingua sintesi vocale:";
			// 
			// lblWizSummaryWarning
			// 
			this.lblWizSummaryWarning.ForeColor = System.Drawing.Color.Red;
			this.lblWizSummaryWarning.Location = new System.Drawing.Point(75, 292);
			this.lblWizSummaryWarning.Name = "lblWizSummaryWarning";
			this.lblWizSummaryWarning.Size = new System.Drawing.Size(332, 44);
			this.lblWizSummaryWarning.TabIndex = 15;
			this.lblWizSummaryWarning.Tag = "";
			this.lblWizSummaryWarning.Text = "ATTENZIONE: la centrale sarà aggiornata ad una versione major diversa da quella a" +
    "ttuale, e la configurazione corrente andrà persa.";
			this.lblWizSummaryWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(34, 342);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.TabIndex = 64;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(34, 298);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 66;
			this.pictureBox1.TabStop = false;
			// 
			// lblWizSummaryWarning2
			// 
			this.lblWizSummaryWarning2.ForeColor = System.Drawing.Color.Red;
			this.lblWizSummaryWarning2.Location = new System.Drawing.Point(75, 336);
			this.lblWizSummaryWarning2.Name = "lblWizSummaryWarning2";
			this.lblWizSummaryWarning2.Size = new System.Drawing.Size(332, 44);
			this.lblWizSummaryWarning2.TabIndex = 65;
			this.lblWizSummaryWarning2.Tag = "";
			this.lblWizSummaryWarning2.Text = "ATTENZIONE: la sintesi vocale sarà aggiornata, questo comporta la perdita di tut" +
    "ti i messaggi registrati.";
			this.lblWizSummaryWarning2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VersionSummaryPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblWizSummaryWarning2);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.lblWizSummaryWarning);
			this.Controls.Add(this.groupWizSummaryUnit);
			this.Controls.Add(this.groupWizSummaryFile);
			this.Name = "VersionSummaryPage";
			this.Size = new System.Drawing.Size(423, 389);
			this.groupWizSummaryFile.ResumeLayout(false);
			this.groupWizSummaryFile.PerformLayout();
			this.groupWizSummaryUnit.ResumeLayout(false);
			this.groupWizSummaryUnit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
