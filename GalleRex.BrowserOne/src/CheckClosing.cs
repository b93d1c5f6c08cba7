/*
 * Modal dialog that asks whether to close only the current module or the whole application.
 * GetChoice creates the dialog, shows it, and returns whichever CheckClosingResult the pressed
 * button stored. Result starts as Nothing, so a dialog closed by Escape (through CancelButton) or
 * by the title bar reports Nothing. The window title is built from the product name and version.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.BrowserOne
{
    public partial class CheckClosing : Form, IStringManaged
    {
        public CheckClosing()
        {
            InitializeComponent();
            this.CancelButton = buttonCancel;
            this.StringManager.SetControlText(this);
            Result = CheckClosingResult.Nothing;
            // VersionData wraps Application.ProductVersion, and its ToString supplies the version
            // part of the title.
            VersionData ver = new VersionData(Application.ProductVersion, false);
            this.Text = Application.ProductName + " " + ver.ToString();
        }

        public CheckClosingResult Result { get; set; }

        
        public static CheckClosingResult GetChoice()
        {
            CheckClosing closingForm = new CheckClosing();
            // ShowDialog blocks until one of the click handlers calls Close, so Result is read
            // only after the user has chosen.
            closingForm.ShowDialog();
            return closingForm.Result;
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        private void buttonModule_Click(object sender, EventArgs e)
        {
            Result = CheckClosingResult.Module;
            Close();
        }

        private void buttonApplication_Click(object sender, EventArgs e)
        {
            Result = CheckClosingResult.Application;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Result = CheckClosingResult.Nothing;
            Close();
        }
    }
}
