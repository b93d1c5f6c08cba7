/*
 * Wizard page that edits TCP/IP connection settings through an embedded TcpIPSettingsControl. On
 * entry it fills the control from the wizard's stored settings. When the user moves forward, it
 * writes the control's values back to the wizard. The parameterless constructor skips title and
 * text localization.
 */
using System.Text;
using GalleRex.Forms.Wizard;
using GalleRex.BrowserOne;
using MultiDRX;
using MultiDRX.Controls;
using GalleRex.BrowserOne.DatabaseSync;
using System.Windows.Forms;
using MultiDRX.Settings;
using GalleRex.Localization;
using GalleRex.BrowserOne.Properties;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    partial class TcpIpSettingsPage : WizardPage, IStringManaged
    {
        public TcpIpSettingsPage()
            : base()
        {
            InitializeComponent();
        }

        public TcpIpSettingsPage(ConnectionWizardForm parent)
            : base(parent)
        {
            InitializeComponent();
            this.Title = this.StringManager.GetString("WIZCONN_TCP_TITLE");
            this.Subtitle = this.StringManager.GetString("WIZCONN_TCP_SUBTITLE");
            this.StringManager.SetControlText(this);
        }

        /// <summary>
        /// The last saved settings string is applied first. A current TcpIpSettings object, if
        /// present, then overrides it. The type test is exact, so subclasses are not taken. The
        /// clone keeps page edits from reaching the wizard's object before GetNextPage.
        /// </summary>
        public override void OnEnterPage()
        {
            base.OnEnterPage();

            ConnectionWizardForm cw = (ConnectionWizardForm)this.Wizard;
            if (((ConnectionWizardForm)this.Wizard).EnableLastSettings && !string.IsNullOrEmpty(cw.Settings.LastTcpIpSettings))
            {
                tcpIPSettingsControl1.Settings.Settings = cw.Settings.LastTcpIpSettings;
            }

            if (cw.ConnectionSettings != null && typeof(TcpIpSettings) == cw.ConnectionSettings.GetType())
            {
                tcpIPSettingsControl1.Settings = ((TcpIpSettings)cw.ConnectionSettings).Clone();
            }

            tcpIPSettingsControl1.Focus();
        }

        /// <summary>
        /// Both the settings string, kept for the next run, and the control's settings object are
        /// handed to the wizard before base navigation picks the next page.
        /// </summary>
        public override WizardPage GetNextPage()
        {
            ConnectionWizardForm cw = (ConnectionWizardForm)this.Wizard;
            cw.Settings.LastTcpIpSettings = tcpIPSettingsControl1.Settings.Settings;

            cw.ConnectionSettings = tcpIPSettingsControl1.Settings;
            return base.GetNextPage();
        }

        #region IStringManaged Members
        public GalleRex.Localization.StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }
        #endregion
    }
}
