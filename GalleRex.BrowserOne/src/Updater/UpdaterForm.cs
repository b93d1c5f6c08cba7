/*
 * UpdaterForm is a window that hosts an UpdaterPanel filling its client area. When it is first
 * shown, it reports any completed and failed counts passed in through SetResults in one message
 * box, then starts the panel's update check. SetModules starts the check at once only if the form
 * is already visible. Closing is cancelled whenever the panel's ShutDown returns false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.BrowserOne.Properties;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.Updater
{
    public class UpdaterForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A value of -1 means no count was given; 0 or more adds a line to the message shown in
        /// OnShown.
        /// </summary>
        private int _completed = -1;
        private int _failed = -1;

        private UpdaterPanel _updaterPanel = new UpdaterPanel();
        public UpdaterForm()
        {
            InitializeComponent();
            _updaterPanel.AutoScroll = true;
            _updaterPanel.BackColor = System.Drawing.Color.White;
            _updaterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _updaterPanel.Location = new System.Drawing.Point(0, 0);
            _updaterPanel.Name = "updaterPanel1";
            // Copies the 984×662 size set in InitializeComponent, which must therefore run first.
            _updaterPanel.Size = ClientSize;
            _updaterPanel.TabIndex = 0;
            // Pressing Enter activates the panel's install button.
            AcceptButton = _updaterPanel.btnUpdaterInstall;
            Controls.Add(_updaterPanel);
            BOLocalization.getInstance().StringManager.SetControlText(this);
        }

        public void SetModules(IList<ModuleInfo> modules)
        {
            _updaterPanel.SetModules(modules);
            // While the form is hidden, the check is left to OnShown.
            if (Visible) _updaterPanel.CheckForUpdate();
        }

        public void SetResults(int completed, int failed)
        {
            _completed = completed;
            _failed = failed;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Handles pending messages so the form paints before the message box and the check
            // block the thread.
            Application.DoEvents();
            string message = string.Empty;
            if (_completed >= 0)
            {
                // For example, SetResults(3, 1) gives two lines joined by a newline, SetResults(3,
                // -1) gives only the completed line, and the default -1, -1 shows no box.
                message += BOLocalization.getInstance().StringManager.GetString("UPD_OperationOk", _completed);
            }
            if (_failed >= 0)
            {
                if (!string.IsNullOrEmpty(message))
                {
                    message += Environment.NewLine;
                }
                message += BOLocalization.getInstance().StringManager.GetString("UPD_OperationKo", _failed);
            }
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // This runs only after the message box is dismissed, because MessageBox.Show blocks.
            _updaterPanel.CheckForUpdate();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // The panel decides whether the form may close.
            if (!_updaterPanel.ShutDown()) e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterForm));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "UpdaterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "UPD_Title";
            this.Text = "Aggiornamenti software";
            this.ResumeLayout(false);
        }
    }
}
