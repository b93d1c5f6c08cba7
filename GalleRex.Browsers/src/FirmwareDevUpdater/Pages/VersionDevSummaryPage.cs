/*
 * Shows a wizard summary page with two groups. One holds the device's current firmware and
 * bootloader versions; the other holds the update package's release date, device name, address and
 * file version. The wizard-taking constructor localizes the controls and titles and keeps the
 * parent in _wizard. OnEnterPage reads the update type from _wizard and reads the package and
 * versions through the casting Wizard property; on every entry it sets Enabled by update type and
 * refills every text box. GetNextPage uses the same update type to pick between the first two
 * entries of nextPages.
 */
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Localization.Controls;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
    /// <summary>
    /// Summary page with the device's current versions and the update package's data. It also
    /// decides which page comes next, based on the update type.
    /// </summary>
    public class VersionDevSummaryPage : WizardPage, IStringManaged
    {
        private System.Windows.Forms.GroupBox groupWizSummaryFile;
        private ExtendedTextBox txtWizSummaryDeviceAddress;
        private Label lblWizSummaryFileVersion;
        private Label lblWizSummaryDeviceAddress;
        private ExtendedTextBox txtWizSummaryFileVersion;
        /// <summary>
        /// Receives UpdatePackage.DeviceName, shown next to the label about the device name.
        /// </summary>
        private ExtendedTextBox txtWizSummaryFileName;
        private Label lblWizSummaryFileName;
        private ExtendedTextBox txtWizSummaryDate;
        private Label lblWizSummaryDate;
        private System.Windows.Forms.GroupBox groupWizSummaryDevice;
        private ExtendedTextBox txtWizSummaryBootVersion;
        private Label lblWizSummaryDevVersion;
        private ExtendedTextBox txtWizSummaryDevVersion;
        private Label lblWizSummaryBootVersion;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only the wizard-taking constructor sets this field. OnEnterPage and GetNextPage
        /// dereference it, so both need a page built with that constructor.
        /// </summary>
        private FirmwareDevUpdateWizardForm _wizard;

        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        /// <param name="disposing">Impostato su true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays at its default null and this
            // branch is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupWizSummaryFile = new System.Windows.Forms.GroupBox();
            this.txtWizSummaryDeviceAddress = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.lblWizSummaryFileVersion = new System.Windows.Forms.Label();
            this.lblWizSummaryDeviceAddress = new System.Windows.Forms.Label();
            this.txtWizSummaryFileVersion = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.txtWizSummaryFileName = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.lblWizSummaryFileName = new System.Windows.Forms.Label();
            this.txtWizSummaryDate = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.lblWizSummaryDate = new System.Windows.Forms.Label();
            this.groupWizSummaryDevice = new System.Windows.Forms.GroupBox();
            this.txtWizSummaryBootVersion = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.lblWizSummaryDevVersion = new System.Windows.Forms.Label();
            this.lblWizSummaryBootVersion = new System.Windows.Forms.Label();
            this.txtWizSummaryDevVersion = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.groupWizSummaryFile.SuspendLayout();
            this.groupWizSummaryDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWizSummaryFile
            // 
            this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryDeviceAddress);
            this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryFileVersion);
            this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryDeviceAddress);
            this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryFileVersion);
            this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryFileName);
            this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryFileName);
            this.groupWizSummaryFile.Controls.Add(this.txtWizSummaryDate);
            this.groupWizSummaryFile.Controls.Add(this.lblWizSummaryDate);
            this.groupWizSummaryFile.Location = new System.Drawing.Point(36, 181);
            this.groupWizSummaryFile.Name = "groupWizSummaryFile";
            this.groupWizSummaryFile.Size = new System.Drawing.Size(394, 145);
            this.groupWizSummaryFile.TabIndex = 20;
            this.groupWizSummaryFile.TabStop = false;
            this.groupWizSummaryFile.Tag = "groupWizSummaryFile";
            this.groupWizSummaryFile.Text = "Riepilogo dati di aggiornamento";
            // 
            // txtWizSummaryDeviceAddress
            // 
            this.txtWizSummaryDeviceAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryDeviceAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWizSummaryDeviceAddress.Location = new System.Drawing.Point(234, 80);
            this.txtWizSummaryDeviceAddress.Name = "txtWizSummaryDeviceAddress";
            this.txtWizSummaryDeviceAddress.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryDeviceAddress.TabIndex = 16;
            this.txtWizSummaryDeviceAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWizSummaryFileVersion
            // 
            this.lblWizSummaryFileVersion.Location = new System.Drawing.Point(18, 109);
            this.lblWizSummaryFileVersion.Name = "lblWizSummaryFileVersion";
            this.lblWizSummaryFileVersion.Size = new System.Drawing.Size(210, 13);
            this.lblWizSummaryFileVersion.TabIndex = 13;
            this.lblWizSummaryFileVersion.Tag = "lblWizSummaryFileVersion";
            this.lblWizSummaryFileVersion.Text = "Versione file di aggiornamento";
            // 
            // lblWizSummaryDeviceAddress
            // 
            this.lblWizSummaryDeviceAddress.Location = new System.Drawing.Point(18, 83);
            this.lblWizSummaryDeviceAddress.Name = "lblWizSummaryDeviceAddress";
            this.lblWizSummaryDeviceAddress.Size = new System.Drawing.Size(210, 17);
            this.lblWizSummaryDeviceAddress.TabIndex = 15;
            this.lblWizSummaryDeviceAddress.Tag = "lblWizSummaryDeviceAddress";
            this.lblWizSummaryDeviceAddress.Text = "Indirizzo dispositivo";
            // 
            // txtWizSummaryFileVersion
            // 
            this.txtWizSummaryFileVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryFileVersion.Location = new System.Drawing.Point(234, 106);
            this.txtWizSummaryFileVersion.Name = "txtWizSummaryFileVersion";
            this.txtWizSummaryFileVersion.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryFileVersion.TabIndex = 14;
            this.txtWizSummaryFileVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWizSummaryFileName
            // 
            this.txtWizSummaryFileName.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWizSummaryFileName.Location = new System.Drawing.Point(234, 54);
            this.txtWizSummaryFileName.Name = "txtWizSummaryFileName";
            this.txtWizSummaryFileName.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryFileName.TabIndex = 12;
            this.txtWizSummaryFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWizSummaryFileName
            // 
            this.lblWizSummaryFileName.Location = new System.Drawing.Point(18, 57);
            this.lblWizSummaryFileName.Name = "lblWizSummaryFileName";
            this.lblWizSummaryFileName.Size = new System.Drawing.Size(210, 13);
            this.lblWizSummaryFileName.TabIndex = 11;
            this.lblWizSummaryFileName.Tag = "lblWizSummaryFileName";
            this.lblWizSummaryFileName.Text = "Nome dispositivo";
            // 
            // txtWizSummaryDate
            // 
            this.txtWizSummaryDate.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryDate.Location = new System.Drawing.Point(234, 28);
            this.txtWizSummaryDate.Name = "txtWizSummaryDate";
            this.txtWizSummaryDate.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryDate.TabIndex = 5;
            this.txtWizSummaryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWizSummaryDate
            // 
            this.lblWizSummaryDate.Location = new System.Drawing.Point(18, 31);
            this.lblWizSummaryDate.Name = "lblWizSummaryDate";
            this.lblWizSummaryDate.Size = new System.Drawing.Size(210, 17);
            this.lblWizSummaryDate.TabIndex = 0;
            this.lblWizSummaryDate.Tag = "lblWizSummaryDate";
            this.lblWizSummaryDate.Text = "Data rilascio";
            // 
            // groupWizSummaryDevice
            // 
            this.groupWizSummaryDevice.Controls.Add(this.txtWizSummaryBootVersion);
            this.groupWizSummaryDevice.Controls.Add(this.lblWizSummaryDevVersion);
            this.groupWizSummaryDevice.Controls.Add(this.lblWizSummaryBootVersion);
            this.groupWizSummaryDevice.Controls.Add(this.txtWizSummaryDevVersion);
            this.groupWizSummaryDevice.Location = new System.Drawing.Point(36, 65);
            this.groupWizSummaryDevice.Name = "groupWizSummaryDevice";
            this.groupWizSummaryDevice.Size = new System.Drawing.Size(394, 92);
            this.groupWizSummaryDevice.TabIndex = 22;
            this.groupWizSummaryDevice.TabStop = false;
            this.groupWizSummaryDevice.Tag = "groupWizSummaryDevice";
            this.groupWizSummaryDevice.Text = "Riepilogo dati dispositivo";
            // 
            // txtWizSummaryBootVersion
            // 
            this.txtWizSummaryBootVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryBootVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWizSummaryBootVersion.Location = new System.Drawing.Point(234, 54);
            this.txtWizSummaryBootVersion.Name = "txtWizSummaryBootVersion";
            this.txtWizSummaryBootVersion.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryBootVersion.TabIndex = 20;
            this.txtWizSummaryBootVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWizSummaryDevVersion
            // 
            this.lblWizSummaryDevVersion.Location = new System.Drawing.Point(18, 31);
            this.lblWizSummaryDevVersion.Name = "lblWizSummaryDevVersion";
            this.lblWizSummaryDevVersion.Size = new System.Drawing.Size(210, 17);
            this.lblWizSummaryDevVersion.TabIndex = 17;
            this.lblWizSummaryDevVersion.Tag = "lblWizSummaryDevVersion";
            this.lblWizSummaryDevVersion.Text = "Versione dispositivo";
            // 
            // lblWizSummaryBootVersion
            // 
            this.lblWizSummaryBootVersion.Location = new System.Drawing.Point(18, 57);
            this.lblWizSummaryBootVersion.Name = "lblWizSummaryBootVersion";
            this.lblWizSummaryBootVersion.Size = new System.Drawing.Size(210, 13);
            this.lblWizSummaryBootVersion.TabIndex = 19;
            this.lblWizSummaryBootVersion.Tag = "lblWizSummaryBootVersion";
            this.lblWizSummaryBootVersion.Text = "Versione bootloader";
            // 
            // txtWizSummaryDevVersion
            // 
            this.txtWizSummaryDevVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryDevVersion.Location = new System.Drawing.Point(234, 28);
            this.txtWizSummaryDevVersion.Name = "txtWizSummaryDevVersion";
            this.txtWizSummaryDevVersion.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryDevVersion.TabIndex = 18;
            this.txtWizSummaryDevVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // VersionDevSummaryPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupWizSummaryDevice);
            this.Controls.Add(this.groupWizSummaryFile);
            this.Name = "VersionDevSummaryPage";
            this.Size = new System.Drawing.Size(467, 390);
            this.groupWizSummaryFile.ResumeLayout(false);
            this.groupWizSummaryFile.PerformLayout();
            this.groupWizSummaryDevice.ResumeLayout(false);
            this.groupWizSummaryDevice.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Builds the controls only, with no localization, no titles and no _wizard.
        /// </summary>
        public VersionDevSummaryPage() { InitializeComponent(); }

        public VersionDevSummaryPage(FwDevUpdater.FwDevUpdateWizardForm parent)
            : base(parent)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets the text of the controls that
            // InitializeComponent creates.
            this.StringManager.SetControlText(this);
            // The cast goes through object because the parameter's declared type differs from the
            // wizard type. It is checked only at run time and throws InvalidCastException if
            // parent is not a FirmwareDevUpdateWizardForm.
            this._wizard = (FirmwareDevUpdateWizardForm)(object)parent;
            // Title and Subtitle come from the summary page keys, not from the USB page keys.
            this.Title = this.StringManager.GetString("WIZSUMMARYPAGE_TITLE");
            this.Subtitle = this.StringManager.GetString("WIZSUMMARYPAGE_SUBTITLE");
        }

        /// <summary>
        /// Runs on every entry to the page, so both branches set Enabled explicitly. Otherwise
        /// controls disabled on an earlier visit would stay disabled after the update type changes.
        /// </summary>
        public override void OnEnterPage()
        {
            // For FirmWorkingSWapp the device group and the address are only disabled. They are
            // still filled in below.
            if (_wizard.UpdateType == FwDevUpdater.FimrwareDevUpdateTypeEnum.UpdateByUSB)
            {
                // Disabling the group box also greys out the version boxes and labels inside it,
                // because WinForms child controls follow their parent's Enabled state.
                groupWizSummaryDevice.Enabled = false;
                txtWizSummaryDeviceAddress.Enabled = false;
                lblWizSummaryDeviceAddress.Enabled = false;
            }
            else
            {
                this.groupWizSummaryDevice.Enabled = true;
                this.txtWizSummaryDeviceAddress.Enabled = true;
                this.lblWizSummaryDeviceAddress.Enabled = true;
            }
            txtWizSummaryDate.Text            = this.Wizard.UpdatePackage.ReleaseDate;
            txtWizSummaryFileName.Text = this.Wizard.UpdatePackage.DeviceName;
            txtWizSummaryDeviceAddress.Text = Wizard.UpdatePackage.DeviceAddress.ToString();
            // The version is shown with a leading "V".
            txtWizSummaryFileVersion.Text = "V" + Wizard.UpdatePackage.DeviceFileVersion.AsString(4);
            // Both version texts come from the wizard itself, not from the update package, and are
            // copied unchanged.
            this.txtWizSummaryDevVersion.Text = Wizard.DeviceVersion;
            this.txtWizSummaryBootVersion.Text = Wizard.BootloaderVersion;
        }

        /// <summary>
        /// The order of nextPages matters: index 1 is the FirmWorkingSWapp route and index 0 is
        /// every other route. It needs at least two entries for FirmWorkingSWapp.
        /// </summary>
        public override WizardPage GetNextPage()
        {
            if (_wizard.UpdateType == FwDevUpdater.FimrwareDevUpdateTypeEnum.UpdateByUSB)
            {
                // UpdateByUSB takes the second entry, so nextPages must hold at least two pages
                // when this type is chosen; otherwise the index throws.
                return nextPages[1];    
            }
            else
            {
                // Every other update type takes the first entry, which needs nextPages to hold at
                // least one page.
                return nextPages[0];
            }

        }

        /// <summary>
        /// Typed view of the base wizard. The cast throws if the page belongs to another wizard
        /// type.
        /// </summary>
        public FirmwareDevUpdateWizardForm Wizard
        {
            get { return (FirmwareDevUpdateWizardForm)base.Wizard; }
        }

        #region IStringManaged Membri di

        /// <summary>
        /// Read from the shared localization instance on each access rather than stored per page.
        /// </summary>
        public virtual StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
