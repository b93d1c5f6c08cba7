/*
 * Wizard page that starts a connection through the owning ConnectionWizardForm when it is entered,
 * and reports how the attempt ends. OnEnterPage subscribes to the session's OnConnect and
 * ModemStatusChanged events and then calls Connect. Session_OnConnect removes both handlers; on
 * success it saves or clears the last-connection settings and closes the wizard, and on failure it
 * shows an error and re-enables Back. For GallerexConnectSettings failures, GetEConnectErrorString
 * replays the server login steps over HTTPS to find a more specific message. OnCloseWizard turns a
 * close during an attempt into an abort, and ValidatePage returns false in every case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers;
using MultiDRX;
using MultiDRX.Settings;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    /// <summary>
    /// Mostra informazioni sullo stato della connessione.
    /// </summary>
    class ConnectionPage : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblStatus;
        private ProgressBar progressBar;

        /// <summary>
        /// Flag di cancellazione della connessione.
        /// </summary>
        private bool _cancel = false;

        /// <summary>
        /// Disposes the components container only when called through Dispose rather than from a
        /// finalizer, then lets the base page release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the status label and a marquee progress bar. The bar's Visible state is how the
        /// page marks an attempt in progress, which OnCloseWizard relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new Point(0, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(351, 41);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Connessione in corso...";
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.progressBar.Location = new Point(59, 74);
            this.progressBar.MarqueeAnimationSpeed = 60;
            this.progressBar.Name = "progresssBar";
            this.progressBar.Size = new Size(233, 20);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.Name = "ConnectionPage";
            this.Size = new Size(351, 226);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Crea un'istanza di <code>ConnectionPage</code>.
        /// </summary>
        /// <param name="parent">Form parent.</param>
        public ConnectionPage(ConnectionWizardForm parent)
            : base(parent, WizardPageType.Exterior)
        {
            // Chiamata necessaria alla finestra di progettazione.
            InitializeComponent();

            // Titolo e sottotitolo
            this.Title = StringManager.GetString("WIZCONN_CONNECTING_TITLE");
            this.Subtitle = StringManager.GetString("WIZCONN_CONNECTING_SUBTITLE");

            // Localizzazione 
            StringManager.SetControlText(this);
        }

        /// <summary>
        /// Raised by the session when an attempt ends. Both handlers are removed first, so the next
        /// OnEnterPage can subscribe again without each event arriving twice.
        /// </summary>
        private void Session_OnConnect(CommunicationEventArgs args)
        {
            // Hiding the bar marks the attempt as finished, so a later close is no longer turned
            // into an abort.
            this.progressBar.Visible = false;
            (Wizard as ConnectionWizardForm).Session.OnConnect -= new CommunicationEvent(Session_OnConnect);
            (Wizard as ConnectionWizardForm).Session.ModemStatusChanged -= new EventHandler(Session_ModemStatusChanged);
            if (args.IsSuccessful)
            {
                // Settings are touched only when the wizard offers to remember the last
                // connection. If the user chose not to save, every stored last-connection field is
                // reset (the type to 0, the strings to empty) before Save.
                if ((Wizard as ConnectionWizardForm).EnableLastSettings)
                {
                    if ((Wizard as ConnectionWizardForm).SaveLastSettings)
                    {
                        (Wizard as ConnectionWizardForm).Settings.SaveLastSettings = true;
                    }
                    else
                    {
                        (Wizard as ConnectionWizardForm).Settings.SaveLastSettings = false;
                        (Wizard as ConnectionWizardForm).Settings.LastConnectionType = 0;
                        (Wizard as ConnectionWizardForm).Settings.LastGallerexConnectSettings = string.Empty;
                        (Wizard as ConnectionWizardForm).Settings.LastLiveProfile = string.Empty;
                        (Wizard as ConnectionWizardForm).Settings.LastLiveSettings = string.Empty;
                        (Wizard as ConnectionWizardForm).Settings.LastModemProfile = string.Empty;
                        (Wizard as ConnectionWizardForm).Settings.LastModemSettings = string.Empty;
                        (Wizard as ConnectionWizardForm).Settings.LastSerialSettings = string.Empty;
                        (Wizard as ConnectionWizardForm).Settings.LastTcpIpSettings = string.Empty;
                    }
                    (Wizard as ConnectionWizardForm).Settings.Save();
                }
                this.Wizard.Close();
            }
            else
            {
                // _cancel is set only by OnCloseWizard when the user closed during the attempt.
                // The failure here is then that abort, so the wizard closes without showing an
                // error.
                if (_cancel)
                {
                    this.Wizard.Close();
                    return;
                }

                // This is an exact type comparison, so a subclass of GallerexConnectSettings takes
                // the generic error path.
                if (typeof(GallerexConnectSettings) == (Wizard as ConnectionWizardForm).ConnectionSettings.GetType())
                {
                    string error = GetEConnectErrorString();
                    // An empty result means no specific cause was found, so the text for the
                    // session's error code is shown instead.
                    this.lblStatus.Text = String.IsNullOrEmpty(error) ? CommunicationException.GetErrorString(args.ErrorCode) : error;
                }
                else
                {
                    this.lblStatus.Text = CommunicationException.GetErrorString(args.ErrorCode);
                }
                // Back is re-enabled so the user can change the settings and retry, and
                // UpdateButtonsStatus applies the new state to the wizard's buttons.
                this.BackButtonEnabled = true;
                this.Wizard.UpdateButtonsStatus();

            }
        }

        /// <summary>
        /// Works out why a connection failed by walking the server's login sequence step by step.
        /// It returns the localized message for the first check that fails, or an empty string when
        /// every check passes or when any request, item lookup or bool.Parse throws, because the
        /// catch swallows everything.
        /// </summary>
        private string GetEConnectErrorString()
        {
            try
            {
                GallerexConnectSettings connectionSettings = ((Wizard as ConnectionWizardForm).ConnectionSettings as GallerexConnectSettings);
                string serverAddress = connectionSettings.GetServerAddress();
                string panelName = connectionSettings.DomainName;
                string userName = connectionSettings.AccountName;
                string password = connectionSettings.AccountPassword;
                // The first request sends only the panel name. A 403, or a user type other than
                // installer or administrator, is reported as a wrong user or password.
                GalleRex.Browsers.EConnectResponse resp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/getUserType?username={1}", serverAddress, EscapeQueryValue(panelName)));
                if (resp.StatusCode == System.Net.HttpStatusCode.Forbidden || (resp.Items["UserType"].ToString() != "installer" && resp.Items["UserType"].ToString() != "administrator"))
                {
                    return StringManager.GetString("WIZ_ECONNECT_WRONG_USER_OR_PASSWORD");
                }
                else
                {
                    string domain = resp.Items["Domain"].ToString();
                    if (bool.Parse(resp.Items["Redirect"].ToString()) && !String.IsNullOrEmpty(resp.Items["RedirectTo"].ToString()))
                    {
                        serverAddress = resp.Items["RedirectTo"].ToString().Replace("https://", "").Replace("http://", "").Replace("/", "");
                    }
                    // The second request checks the user's credentials within the panel's domain,
                    // and it must report the user type user.
                    resp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/getUserType?username={1}&password={2}&domain={3}", serverAddress, EscapeQueryValue(userName), EscapeQueryValue(password), EscapeQueryValue(panelName)));
                    if (resp.StatusCode == System.Net.HttpStatusCode.Forbidden || resp.Items["UserType"].ToString() != "user")
                    {
                        return StringManager.GetString("WIZ_ECONNECT_WRONG_USER_OR_PASSWORD");
                    }
                    else if (resp.Items["EnableAdvancedFeatures"] != null)
                    {
                        // A panel named default, in any letter case, skips this check. For any
                        // other panel, a false EnableAdvancedFeatures ends the diagnosis.
                        if (!panelName.ToLower().Equals("default") && !bool.Parse(resp.Items["EnableAdvancedFeatures"].ToString()))
                        {
                            return StringManager.GetString("WIZ_ECONNECT_ADVANCED_FEATURES_DISABLED");
                        }
                    }

                    // panelPwdError holds PasswordVerified as the server returned it. When it is
                    // false, the installer path is taken: log in as installer, then switch into
                    // the user's session.
                    bool panelPwdError = bool.Parse(resp.Items["PasswordVerified"].ToString());
                    if (!panelPwdError)
                    {
                        // The installer login uses the domain returned by the first request, not
                        // the panel name.
                        resp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/installer/login?username={1}&password={2}&domain={3}&iswebinterface=1", serverAddress, EscapeQueryValue(panelName), EscapeQueryValue(password), EscapeQueryValue(domain)));
                        if (resp.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // The installer's SessionId is used to open the user's session, and a
                            // 403 here means supervision is disabled.
                            resp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/installer/loginAsUser?username={1}&domain={2}&SessionId={3}", serverAddress, EscapeQueryValue(userName), EscapeQueryValue(panelName), resp.Items["SessionId"]));
                            if (resp.StatusCode == System.Net.HttpStatusCode.Forbidden)
                            {
                                return StringManager.GetString("WIZ_ECONNECT_SUPERVISION_DISABLED");
                            }
                        }
                        else
                        {
                            return StringManager.GetString("WIZ_ECONNECT_WRONG_USER_OR_PASSWORD");
                        }
                    }
                    else
                    {
                        // With a verified password, the user logs in directly. The domain settings
                        // are then read, and a DisableUsersPassword flag set to true reports that
                        // user passwords are disabled.
                        resp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/login?username={1}&password={2}&domain={3}", serverAddress, EscapeQueryValue(userName), EscapeQueryValue(password), EscapeQueryValue(panelName)));
                        if (resp.StatusCode == System.Net.HttpStatusCode.Forbidden)
                        {
                            return StringManager.GetString("WIZ_ECONNECT_WRONG_USER_OR_PASSWORD");
                        }
                        else
                        {
                            GalleRex.Browsers.EConnectResponse settingsResp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/settings?domain={1}&SessionId={2}", serverAddress, EscapeQueryValue(panelName), resp.Items["SessionId"]));
                            if (settingsResp.Items["Settings"]["DisableUsersPassword"] != null)
                            {
                                bool passwordDisabled = bool.Parse(settingsResp.Items["Settings"]["DisableUsersPassword"].ToString());
                                if (passwordDisabled)
                                {
                                    return StringManager.GetString("WIZ_ECONNECT_USER_PASSWORD_DISABLED");
                                }
                            }
                        }
                    }
                    // Both branches leave resp holding the last login response (loginAsUser or
                    // login), and its IsConnected and CanElevate flags are read here.
                    if (!bool.Parse(resp.Items["IsConnected"].ToString()))
                    {
                        return StringManager.GetString("WIZ_ECONNECT_PANEL_NOT_CONNECTED");
                    }
                    // A false CanElevate is reported as the panel being already connected.
                    if (!bool.Parse(resp.Items["CanElevate"].ToString()))
                    {
                        return StringManager.GetString("WIZ_ECONNECT_ALREADY_CONNECTED");
                    }
                    // The final request reads the user settings with the same SessionId, and a
                    // true SupervisionDisabled gives the supervision message.
                    resp = EConnectRequests.PerformRequest(String.Format("https://{0}/api/userSettings?domain={1}&SessionId={2}", serverAddress, EscapeQueryValue(panelName), resp.Items["SessionId"]));
                    if (bool.Parse(resp.Items["SupervisionDisabled"].ToString()))
                    {
                        return StringManager.GetString("WIZ_ECONNECT_SUPERVISION_DISABLED");
                    }
                }
            }
            catch { }
            // Reached when every check passed or an exception was swallowed; either way the caller
            // falls back to the error code text.
            return String.Empty;
        }

        /// <summary>
        /// Percent-encodes a query value so that credentials containing &amp; or = cannot split the
        /// query (for example, a&amp;b becomes a%26b). A null value becomes empty.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? String.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Runs each time the page is shown. It displays the target and disables Back while the
        /// attempt runs, and it subscribes to the session events before calling Connect so that a
        /// completion raised during Connect is not missed.
        /// </summary>
        public override void OnEnterPage()
        {
            base.OnEnterPage();
            string connectionTarget = (Wizard as ConnectionWizardForm).ConnectionSettings.ToString();
            this.lblStatus.Text = StringManager.GetString("WIZCONN_CONNECTING", connectionTarget);
            this.progressBar.Visible = true;
            this.BackButtonEnabled = false;
            this.Wizard.UpdateButtonsStatus();
            try
            {
                (Wizard as ConnectionWizardForm).Session.OnConnect += new CommunicationEvent(Session_OnConnect);
                (Wizard as ConnectionWizardForm).Session.ModemStatusChanged += new EventHandler(Session_ModemStatusChanged);
                (Wizard as ConnectionWizardForm).Connect();
            }
            catch (Exception e)
            {
                // If Connect throws, no OnConnect arrives to restore the page, so this handler
                // hides the bar, re-enables Back and shows the exception text itself.
                this.progressBar.Visible = false;
                this.BackButtonEnabled = true;
                this.Wizard.UpdateButtonsStatus();
                this.lblStatus.Text = e.Message;
            }
        }

        /// <summary>
        /// Copies the session's modem status text into the status label while the attempt runs.
        /// </summary>
        private void Session_ModemStatusChanged(object sender, EventArgs e)
        {
            lblStatus.Text = (Wizard as ConnectionWizardForm).Session.ModemStatusDescription;
        }

        /// <summary>
        /// Closing while the bar is visible aborts the session and cancels this close.
        /// Session_OnConnect then closes the wizard when a failure arrives with _cancel set.
        /// </summary>
        public override void OnCloseWizard(FormClosingEventArgs args)
        {
            base.OnCloseWizard(args);
            if (this.progressBar.Visible)
            {
                try
                {
                    _cancel = true;
                    (Wizard as ConnectionWizardForm).Session.Abort();
                    lblStatus.Text = StringManager.GetString("WIZCONN_ABORTING");
                    args.Cancel = true;
                }
                catch (Exception e)
                {
                    // If Abort throws, args.Cancel is left as it was, so the close goes ahead
                    // unless something else cancelled it.
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// The page never completes through validation; it ends only when Session_OnConnect closes
        /// the wizard.
        /// </summary>
        public override bool ValidatePage()
        {
            return false;
        }

        #region IStringManaged Members

        /// <summary>
        /// The shared localizer from the BOLocalization singleton, used for the titles, status
        /// texts and error messages.
        /// </summary>
        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
