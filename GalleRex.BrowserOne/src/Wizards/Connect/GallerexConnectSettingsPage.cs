/*
 * Wizard page that edits GallerexConnect settings through an embedded settings control. When the
 * page is entered, the control is filled first from the saved settings string, if last settings
 * are enabled. If the wizard already holds GallerexConnect settings, a clone of them then replaces
 * that. When the user moves forward, the control's settings are written back in two places: the
 * persisted last-settings string and the wizard's current ConnectionSettings. The
 * ConnectionWizardForm is the shared state these pages read and write.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GalleRex.BrowserOne.Properties;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    partial class GallerexConnectSettingsPage : WizardPage, IStringManaged
	{
		// Attribute
		internal const string DEFAULT_CONNECT_SERVER = "connect.relay-service.example";

		/// <summary>
		/// This constructor has no parent wizard and sets no title. The overrides below cast Wizard
		/// to ConnectionWizardForm.
		/// </summary>
		public GallerexConnectSettingsPage()
		{
			InitializeComponent();
		}

		public GallerexConnectSettingsPage(ConnectionWizardForm parent)
			: base(parent)
		{
			InitializeComponent();

            Title = StringManager.GetString("WIZCONN_GALLEREX_CONNECT_TITLE");
            Subtitle = StringManager.GetString("WIZCONN_TCP_SUBTITLE");

            this.StringManager.SetControlText(this);
		}

		#region WizardPage Overrides
		public override void OnEnterPage()
		{
			base.OnEnterPage();

			ConnectionWizardForm f = (ConnectionWizardForm)Wizard;
		
			if (f.EnableLastSettings && !string.IsNullOrEmpty(f.Settings.LastGallerexConnectSettings))
			{
                // The saved string is applied first, so settings the wizard already holds, checked
                // next, take priority over it.
                gallerexConnectSettingsControl1.Settings.Settings = f.Settings.LastGallerexConnectSettings;
			}

			// Se la connessione è di tipo GallerexConnect inizializzo le impostazioni attuali
			if (f.ConnectionSettings != null && typeof(MultiDRX.Settings.GallerexConnectSettings) == f.ConnectionSettings.GetType())
			{
                // The check compares exact types, so a subclass of GallerexConnectSettings is not
                // loaded here. The control receives the Clone result, not the wizard's own object.
                gallerexConnectSettingsControl1.Settings = ((MultiDRX.Settings.GallerexConnectSettings)f.ConnectionSettings).Clone();
			}

            gallerexConnectSettingsControl1.DefaultServer = DEFAULT_CONNECT_SERVER;
            gallerexConnectSettingsControl1.Focus();
		}

		public override bool ValidatePage()
		{
			ConnectionWizardForm f = (ConnectionWizardForm)Wizard;

			return base.ValidatePage();
		}

		public override WizardPage GetNextPage()
		{
			ConnectionWizardForm f = (ConnectionWizardForm)Wizard;

            // Setting the wizard's ConnectionSettings also stores its Type in
            // Settings.LastConnectionType.
            f.Settings.LastGallerexConnectSettings = gallerexConnectSettingsControl1.Settings.Settings;
			f.ConnectionSettings = gallerexConnectSettingsControl1.Settings;

			return base.GetNextPage();
		}
		#endregion

		#region IStringManaged Members
		public StringManager StringManager
		{
			get
			{
				return BOLocalization.getInstance().StringManager;
			}
		}
		#endregion
	}
}
