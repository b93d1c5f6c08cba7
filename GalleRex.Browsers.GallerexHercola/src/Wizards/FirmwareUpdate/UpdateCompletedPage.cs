/*
 * Final page of the firmware update wizard, created with its FirmwareUpdateWizardForm as a
 * Complete-type page. The constructor sets a localized title, turns off the Back button and
 * localizes the label. When the page loads, it deletes the update package directory through the
 * wizard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Browsers.GallerexHercola;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
	public class UpdateCompletedPage : WizardPage, GalleRex.Localization.IStringManaged
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblWizUpdateCompleted;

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
			this.lblWizUpdateCompleted = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblWizUpdateCompleted
			// 
			this.lblWizUpdateCompleted.Location = new System.Drawing.Point(12, 10);
			this.lblWizUpdateCompleted.Name = "lblWizUpdateCompleted";
			this.lblWizUpdateCompleted.Size = new System.Drawing.Size(390, 43);
			this.lblWizUpdateCompleted.TabIndex = 3;
			this.lblWizUpdateCompleted.Tag = "lblWizUpdateCompleted";
			this.lblWizUpdateCompleted.Text = "Aggiornamento completato con successo!";
			this.lblWizUpdateCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UpdateCompletedPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblWizUpdateCompleted);
			this.Name = "UpdateCompletedPage";
			this.Size = new System.Drawing.Size(405, 68);
			this.ResumeLayout(false);

		}
		#endregion

		public UpdateCompletedPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run first so that SetControlText finds the label and replaces
		/// its Italian design-time text.
		/// </summary>
		public UpdateCompletedPage(FirmwareUpdateWizardForm parent) : base(parent,WizardPageType.Complete)
		{
			InitializeComponent();
			Title = StringManager.GetString("WIZUPDATECOMPLETED_TITLE");
			BackButtonEnabled = false;
			StringManager.SetControlText(this);
		}

		/// <summary>
		/// Casts the base wizard to the firmware wizard type; this throws InvalidCastException if
		/// the page belongs to another wizard type.
		/// </summary>
		public FirmwareUpdateWizardForm Wizard
		{
			get
			{
				return (FirmwareUpdateWizardForm)base.Wizard;
			}
		}

		#region IStringManaged Members

		public GalleRex.Localization.StringManager StringManager
		{
			get { return HercolaLocalization.getInstance().StringManager; }
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Runs on every load after base handling and relies on Wizard holding a non-null
			// UpdatePackage.
			Wizard.UpdatePackage.DeletePackageDir();
		}
	}
}
