using System.Drawing;

namespace GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImport
{
	partial class ImportCompleted
	{
		#region Component Designer generated code
	
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblWizImportCompleted = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblWizImportCompleted
			// 
			this.lblWizImportCompleted.Location = new System.Drawing.Point(13, 12);
			this.lblWizImportCompleted.Name = "lblWizImportCompleted";
			this.lblWizImportCompleted.Size = new System.Drawing.Size(390, 43);
			this.lblWizImportCompleted.TabIndex = 4;
			this.lblWizImportCompleted.Tag = "lblWizImportCompleted";
			this.lblWizImportCompleted.Text = "Importazione completata con successo!";
			this.lblWizImportCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ImportCompleted
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblWizImportCompleted);
			this.Name = "ImportCompleted";
			this.Size = new System.Drawing.Size(423, 67);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label lblWizImportCompleted;
	}
}
