/*
 * Hosts the database sync page in a fixed-size dialog and shows the page's status in a strip along
 * the bottom. The constructor builds the controls, subscribes to the static CustomDbStatus event
 * of DbSyncPageContainer and, outside design mode, applies localized text. Each event sets the
 * lock icon and the status message. Dispose removes the subscription, and closing the form
 * forwards to the page's OnClosing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Utilities;
using GalleRex.Browsers;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Hosts the sync page and a status strip with a lock icon and a message that pages update.
    /// </summary>
    public class DatabaseSyncMainForm : Form, IStringManaged
    {
        private System.ComponentModel.IContainer components = null;
        private DbSyncPageSelectMode dbSyncPageSelectMode1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLock;
        /// <summary>
        /// Spring lets this label fill the strip width left over after the fixed 30-pixel lock
        /// slot.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The static event keeps a reference to this form, so without this removal a
                // disposed form stays reachable and its handler would still run on its disposed
                // controls.
                DbSyncPageContainer.CustomDbStatus -= new EventHandler<CustomDbStatusEventArgs>(DbSyncPageContainer_CustomDbStatus);
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSyncMainForm));
            this.dbSyncPageSelectMode1 = new GalleRex.BrowserOne.DatabaseSync.DbSyncPageSelectMode();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripLock = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbSyncPageSelectMode1
            // 
            this.dbSyncPageSelectMode1.HeaderKey = "PM_SYNC";
            this.dbSyncPageSelectMode1.Location = new System.Drawing.Point(0, 0);
            this.dbSyncPageSelectMode1.Name = "dbSyncPageSelectMode1";
            this.dbSyncPageSelectMode1.Size = new System.Drawing.Size(650, 550);
            this.dbSyncPageSelectMode1.TabIndex = 0;
            this.dbSyncPageSelectMode1.Tag = "PM_SYNC";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLock,
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(650, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripLock
            // 
            this.toolStripLock.AutoSize = false;
            this.toolStripLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLock.Name = "toolStripLock";
            this.toolStripLock.Size = new System.Drawing.Size(30, 17);
            this.toolStripLock.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(605, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DatabaseSyncMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 574);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dbSyncPageSelectMode1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSyncMainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "Sincronizza Database";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        /* COSTRUTTORE */

        public DatabaseSyncMainForm()
        {
            InitializeComponent();
            // The event is static, so any DbSyncPageContainer that raises it updates this form's
            // strip.
            DbSyncPageContainer.CustomDbStatus += new EventHandler<CustomDbStatusEventArgs>(DbSyncPageContainer_CustomDbStatus);

            // Localized text is applied only at run time, so the designer shows the Italian text
            // set in InitializeComponent.
            if (!base.DesignMode)
            {
                StringManager.SetControlText(this);
            }
        }

        private void DbSyncPageContainer_CustomDbStatus(object sender, CustomDbStatusEventArgs e)
        {
            // If ShowLockIcon is false, the icon is cleared. Otherwise LockStatus picks lockIco or
            // lock_off.
            if (e.ShowLockIcon)
            {
                this.toolStripLock.Image = e.LockStatus ? global::GalleRex.BrowserOne.Properties.Resources.lockIco : global::GalleRex.BrowserOne.Properties.Resources.lock_off;
            }
            else
            {
                this.toolStripLock.Image = null;
            }
            
            // The message is replaced on every event, even when only the lock state changes.
            this.toolStripStatusLabel.Text = e.Message;
        }

        /* METODI OVERRIDE */

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // The page is notified after the base handler, whatever the value of e.Cancel.
            dbSyncPageSelectMode1.OnClosing();
        }

        /* PROPRIETA' */

        public StringManager StringManager
        {
            // Each read fetches the StringManager from the BOLocalization instance rather than
            // caching it in the form.
            get { return BOLocalization.getInstance().StringManager; }
        }
    }
}
