/*
 * A wizard page that only shows one centered, bold message. Callers set the text through Message,
 * which reads and writes the label directly. The constructor calls the back and next button
 * setters with false, false. Going forward from this page closes the form that hosts it.
 */
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Utilities;
using GalleRex.Browsers;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class DbSyncPageMessage : DbSyncPageContainer
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblDbSyncMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDbSyncMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDbSyncMessage
            // 
            this.lblDbSyncMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncMessage.Location = new System.Drawing.Point(0, 0);
            this.lblDbSyncMessage.Name = "lblDbSyncMessage";
            this.lblDbSyncMessage.Size = new System.Drawing.Size(650, 455);
            this.lblDbSyncMessage.TabIndex = 2;
            this.lblDbSyncMessage.Text = "-";
            this.lblDbSyncMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DbSyncPageMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDbSyncMessage);
            this.Name = "DbSyncPageMessage";
            this.Controls.SetChildIndex(this.lblDbSyncMessage, 0);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        /* COSTRUTTORE */

        public DbSyncPageMessage()
        {
            // The label must exist before the button setters run or Message is read, so this call
            // comes first.
            InitializeComponent();
            this.SetBackButton(false, false);
            this.SetNextButton(false, false);
        }

        public string Message
        {
            get { return this.lblDbSyncMessage.Text; }
            set { this.lblDbSyncMessage.Text = value; }
        }

        /// <summary>
        /// Runs the base page's next handling first, then closes the whole hosting form, so this
        /// page ends the wizard.
        /// </summary>
        protected override void OnNext()
        {
            base.OnNext();
            this.ParentForm.Close();
        }
    }
}
