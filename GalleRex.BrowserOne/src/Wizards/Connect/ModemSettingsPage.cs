/*
 * Connection-wizard page that hosts a modem settings control. On entry, the control is filled in
 * layers: first the last saved settings string, then the wizard's current settings if they are
 * ModemSettings, then the selected profile's values, and finally the defaults and GSM permission.
 * ValidatePage allows moving forward only when the COM port, phone number and password meet
 * minimum lengths. GetNextPage chooses the protocol from the baud rate and writes the settings
 * back to the wizard before deferring to the base page.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MultiDRX.Controls;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    internal partial class ModemSettingsPage : WizardPage, IStringManaged
    {
        /// <summary>
        /// This constructor sets no title or subtitle, applies no localized text, and does not hook
        /// SettingsChanged.
        /// </summary>
        public ModemSettingsPage()
        {
            InitializeComponent();
        }

        public ModemSettingsPage(ConnectionWizardForm parent)
            : base(parent)
        {
            InitializeComponent();

            Title = StringManager.GetString("WIZCONN_MODEM_TITLE");
            Subtitle = StringManager.GetString("WIZCONN_MODEM_SUBTITLE");
            StringManager.SetControlText(this);
            // Each settings change makes the wizard refresh its button status.
            modemSettingsControl1.SettingsChanged += new EventHandler(modemSettingsControl1_SettingsChanged);

        }

        private void modemSettingsControl1_SettingsChanged(object sender, EventArgs e)
        {
            this.Wizard.UpdateButtonsStatus();
        }

        public override void OnEnterPage()
        {
            base.OnEnterPage();

            ConnectionWizardForm parent = (ConnectionWizardForm)Wizard;
            // The saved settings string is restored only when the wizard allows it and a non-empty
            // string was stored.
            if (((ConnectionWizardForm)Wizard).EnableLastSettings &&
                !String.IsNullOrEmpty(parent.Settings.LastModemSettings))
            {
                modemSettingsControl1.Settings.Settings = ((ConnectionWizardForm)Wizard).Settings.LastModemSettings;
            }

            // The exact type is compared, so a subclass of ModemSettings is not taken. The clone
            // given to the control replaces whatever the saved string loaded above.
            if (parent.ConnectionSettings != null &&
                typeof(MultiDRX.Settings.ModemSettings) == parent.ConnectionSettings.GetType())
            {
                modemSettingsControl1.Settings = ((MultiDRX.Settings.ModemSettings)parent.ConnectionSettings).Clone();
            }

            // set the modem profile values
            if (parent.ModemProfile != null && !parent.ModemProfile.IsEmpty)
            {
                // Profile values override the baud rate and init string from either earlier
                // source, while a null or empty profile leaves them unchanged.
                modemSettingsControl1.Settings.BaudRate = parent.ModemProfile.BaudRate;
                modemSettingsControl1.Settings.ModemInitString.CustomParameters = parent.ModemProfile.ModemInit;
            }

            // set the default values
            modemSettingsControl1.DefaultBaudRate = parent.DefaultProfile.BaudRate;
            modemSettingsControl1.DefaultModemInit = parent.DefaultProfile.ModemInit;
            
            // enable or disable GSM depending on local settings
            modemSettingsControl1.AllowGSM = parent.AllowGSM;

            // Input focus moves to the settings control whenever the page is entered.
            modemSettingsControl1.Focus();
        }

        public override WizardPage GetNextPage()
        {
            // The protocol is chosen by baud rate: 300 gives Modem, and any other rate, such as
            // 9600, gives Cellular.
            if (modemSettingsControl1.Settings.BaudRate == 300)
            {
                modemSettingsControl1.Settings.Protocol = MultiDRX.Settings.CommunicationProtocol.Modem;
            }
            else
            {
                modemSettingsControl1.Settings.Protocol = MultiDRX.Settings.CommunicationProtocol.Cellular;
            }

            ConnectionWizardForm parent = (ConnectionWizardForm)Wizard;
            // Storing the settings string here lets a later OnEnterPage restore it through
            // LastModemSettings.
            parent.Settings.LastModemSettings = modemSettingsControl1.Settings.Settings;

            if (parent.ModemProfile != null)
            {
                // The profile description is stored only when a profile is selected; otherwise the
                // previous value remains.
                parent.Settings.LastModemProfile = parent.ModemProfile.FullDescription;
            }

            // The wizard receives the control's own Settings object, with the protocol just set.
            parent.ConnectionSettings = modemSettingsControl1.Settings;
            return base.GetNextPage();
        }

        public override bool ValidatePage()
        {
            // Each check returns false before the base validation runs. For example, the COM port
            // "COM" fails while "COM1" passes, the phone number needs at least one character, and
            // the password needs at least six.
            if (modemSettingsControl1.Settings.COMPort.Length < 4)
                return false;
            
            if (modemSettingsControl1.Settings.PhoneNumber.Length < 1)
                return false;

            if (modemSettingsControl1.Settings.Password.Length < 6)
                return false;

            return base.ValidatePage();
        }


        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }
    }
}
