/*
 * Lets the user pick one modem profile from ModulesManager.Manager.ModemProfiles and hands the
 * choice to the ConnectionWizardForm that owns the page. OnEnterPage refills the list and
 * preselects an entry, and each selection change refreshes the wizard buttons. ValidatePage
 * refuses to continue with nothing selected. GetNextPage writes the chosen profile, the default
 * profile and the chosen profile's GSM flag into the wizard, then picks the next page. The
 * wizard's connection type decides which remembered profile name is read and which of the two next
 * pages follows.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    /// <summary>
    /// Wizard page for the modem profile of the panel, reached from the modem and the live modem
    /// types. The first next page is the modem settings page, the second the live settings page.
    /// The chosen profile, the default profile and its GSM permission are handed to the wizard.
    /// </summary>
    internal class ModemProfilePage : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblModemProfile;
        private ListBox lstModemProfiles;

        public ModemProfilePage()
        {
            InitializeComponent();
        }

        public ModemProfilePage(ConnectionWizardForm parent)
            : base(parent)
        {
            // Texts are set after InitializeComponent so that the label and the list already exist
            // when SetControlText runs over the page.
            InitializeComponent();
            Title = StringManager.GetString("WIZCONN_PROFILE_TITLE");
            Subtitle = StringManager.GetString("WIZCONN_PROFILE_SUBTITLE");
            StringManager.SetControlText(this);
            // Any change of selection makes the wizard refresh its buttons, including the reset to
            // -1 in OnEnterPage.
            lstModemProfiles.SelectedIndexChanged += new EventHandler(lstModemProfiles_SelectedIndexChanged);
        }

        private void lstModemProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Wizard.UpdateButtonsStatus();
        }

        private bool IsLive
        {
            // True only when the wizard's connection type is 3; it picks the remembered live
            // profile name and the second next page.
            get { return ((ConnectionWizardForm)Wizard).ConnectionType == 3; }
        }

        /// <summary>
        /// The default profile of the list, or the empty profile when none is marked as default.
        /// </summary>
        private ModemProfile DefaultProfile
        {
            get
            {
                // If several profiles are marked as default, the first in list order wins.
                foreach (ModemProfile profile in ModulesManager.Manager.ModemProfiles)
                {
                    if (profile.IsDefault) return profile;
                }
                return ModemProfile.Empty;
            }
        }

        /// <summary>
        /// Selects the last profile of this kind when last settings are enabled, else the wizard's
        /// profile, else the default one.
        /// </summary>
        public override void OnEnterPage()
        {
            base.OnEnterPage();

            ConnectionWizardForm wz = (ConnectionWizardForm)Wizard;
            // The list is refilled on every entry, so it follows the current set of profiles.
            lstModemProfiles.Items.Clear();
            foreach (ModemProfile profile in ModulesManager.Manager.ModemProfiles)
            {
                lstModemProfiles.Items.Add(profile);
            }

            string last = IsLive ? wz.Settings.LastLiveProfile : wz.Settings.LastModemProfile;
            // Later assignments take priority: a non-empty wizard profile overrides the default,
            // and a remembered name overrides both when last settings are enabled.
            object selected = DefaultProfile;
            if (wz.ModemProfile != null && !wz.ModemProfile.IsEmpty)
            {
                selected = wz.ModemProfile;
            }
            if (wz.EnableLastSettings && !String.IsNullOrEmpty(last))
            {
                selected = last;
            }
            // Starting from -1 leaves nothing selected when no item equals the chosen value, and
            // ValidatePage then keeps the wizard on this page.
            lstModemProfiles.SelectedIndex = -1;
            for (int i = 0; i < lstModemProfiles.Items.Count; i++)
            {
                if (lstModemProfiles.Items[i].Equals(selected))
                {
                    lstModemProfiles.SelectedIndex = i;
                    break;
                }
            }
            lstModemProfiles.Focus();
        }

        public override bool ValidatePage()
        {
            // GetNextPage casts and dereferences the selected item, so it relies on this check
            // having passed.
            if (lstModemProfiles.SelectedItem == null) return false;
            return base.ValidatePage();
        }

        public override WizardPage GetNextPage()
        {
            ConnectionWizardForm wz = (ConnectionWizardForm)Wizard;
            ModemProfile profile = (ModemProfile)lstModemProfiles.SelectedItem;
            wz.ModemProfile = profile;
            wz.DefaultProfile = DefaultProfile;
            wz.AllowGSM = profile.AllowGSM;
            // nextPages[1] follows for the live connection type and nextPages[0] for any other.
            return this.nextPages[IsLive ? 1 : 0];
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblModemProfile = new System.Windows.Forms.Label();
            this.lstModemProfiles = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblModemProfile
            // 
            this.lblModemProfile.Location = new System.Drawing.Point(24, 13);
            this.lblModemProfile.Name = "lblModemProfile";
            this.lblModemProfile.Size = new System.Drawing.Size(380, 17);
            this.lblModemProfile.TabIndex = 0;
            this.lblModemProfile.Tag = "WIZCONN_PROFILE_LABEL";
            this.lblModemProfile.Text = "Profilo del modem della centrale";
            // 
            // lstModemProfiles
            // 
            this.lstModemProfiles.Location = new System.Drawing.Point(24, 33);
            this.lstModemProfiles.Name = "lstModemProfiles";
            this.lstModemProfiles.Size = new System.Drawing.Size(380, 121);
            this.lstModemProfiles.TabIndex = 1;
            // 
            // ModemProfilePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lstModemProfiles);
            this.Controls.Add(this.lblModemProfile);
            this.Name = "ModemProfilePage";
            this.Size = new System.Drawing.Size(430, 160);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
