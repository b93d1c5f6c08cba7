using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers.GallerexHercola.Properties;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    /// <summary>
    /// Asks whether the voice messages are sent only when the package holds a newer version, or always.
    /// </summary>
    public class GetAudioUpdateSettingPage : WizardPage, IStringManaged
    {
        private RadioButton chkWizAudioUpdateIfNewer;
        private RadioButton chkWizAudioUpdateAlways;

        public GetAudioUpdateSettingPage(FirmwareUpdateWizardForm parent)
            : base(parent)
        {
            chkWizAudioUpdateIfNewer = new RadioButton();
            chkWizAudioUpdateIfNewer.Location = new Point(20, 20);
            chkWizAudioUpdateIfNewer.Size = new Size(360, 24);
            chkWizAudioUpdateIfNewer.Tag = "chkWizAudioUpdateIfNewer";
            chkWizAudioUpdateIfNewer.Checked = true;
            chkWizAudioUpdateAlways = new RadioButton();
            chkWizAudioUpdateAlways.Location = new Point(20, 50);
            chkWizAudioUpdateAlways.Size = new Size(360, 24);
            chkWizAudioUpdateAlways.Tag = "chkWizAudioUpdateAlways";
            chkWizAudioUpdateAlways.CheckedChanged += new System.EventHandler(chkWizAudioUpdateAlways_CheckedChanged);
            Controls.Add(chkWizAudioUpdateIfNewer);
            Controls.Add(chkWizAudioUpdateAlways);
            Title = StringManager.GetString("WIZGETAUDIOUPDATESETTING_TITLE");
            StringManager.SetControlText(this);
        }

        private void chkWizAudioUpdateAlways_CheckedChanged(object sender, System.EventArgs e)
        {
            Wizard.AudioUpdateMode = chkWizAudioUpdateAlways.Checked ? AudioUpdateMode.UpdateAlways : AudioUpdateMode.UpdateIfNewer;
        }

        public FirmwareUpdateWizardForm Wizard
        {
            get { return (FirmwareUpdateWizardForm)base.Wizard; }
        }

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }
    }

    /// <summary>
    /// Asks to put the panel in programming mode before the firmware is sent.
    /// </summary>
    public class SetUnitForFwUpdatePage : WizardPage, IStringManaged
    {
        public SetUnitForFwUpdatePage(FirmwareUpdateWizardForm parent)
            : base(parent)
        {
            Label message = new Label();
            message.Location = new Point(6, 0);
            message.Size = new Size(380, 60);
            message.Tag = "lblWizSetUnitForFwUpdate1";
            PictureBox picture = new PictureBox();
            picture.BorderStyle = BorderStyle.Fixed3D;
            picture.Image = Resources.Hercola_J7_closed;
            picture.Location = new Point(9, 63);
            picture.Size = new Size(377, 261);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            Controls.Add(message);
            Controls.Add(picture);
            Title = StringManager.GetString("WIZSTARTFWUPDATE_TITLE");
            StringManager.SetControlText(this);
        }

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }
    }

    /// <summary>
    /// Sends the panel firmware; then goes on to the voice messages if they are to be sent, else ends.
    /// </summary>
    public class PerformUpdatePage : ProgressPage, IStringManaged
    {
        public PerformUpdatePage(FirmwareUpdateWizardForm parent)
            : base(parent, new PerformUpdateOperations(parent, false))
        {
            ProgressBarStyle = ProgressBarStyle.Blocks;
            Title = StringManager.GetString("WIZPERFORMUPDATE_TITLE");
        }

        public override void OnEnterPage()
        {
            BackButtonEnabled = false;
            base.OnEnterPage();
        }

        /// <summary>
        /// The voice messages are skipped only under the same condition that VersionSummaryPage
        /// shows as no audio update: a version read from the panel, not forced, not older than the
        /// package's, in the same language. The order of nextPages must be audio first, end second.
        /// </summary>
        public override WizardPage GetNextPage()
        {
            FirmwareUpdateWizardForm wizard = (FirmwareUpdateWizardForm)Wizard;
            bool skipAudio = wizard.AudioVersion != null
                && wizard.AudioUpdateMode != AudioUpdateMode.UpdateAlways
                && !FirmwareUpdateSetupManager.IsToUpdateAudioFile(wizard.UpdatePackage.AudioFileVersion, wizard.AudioVersion)
                && wizard.UpdatePackage.AudioFileLang.Equals(wizard.AudioLang);
            return skipAudio ? nextPages[1] : nextPages[0];
        }

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }
    }

    /// <summary>
    /// Sends the voice messages file.
    /// </summary>
    public class PerformAudioUpdatePage : ProgressPage, IStringManaged
    {
        public PerformAudioUpdatePage(FirmwareUpdateWizardForm parent)
            : base(parent, new PerformUpdateOperations(parent, true))
        {
            ProgressBarStyle = ProgressBarStyle.Blocks;
            Title = StringManager.GetString("WIZPERFORMAUDIOUPDATE_TITLE");
        }

        public override void OnEnterPage()
        {
            BackButtonEnabled = false;
            base.OnEnterPage();
        }

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }
    }
}
