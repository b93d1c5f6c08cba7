/*
 * Lets the user pick a speech language with no installed voice, then downloads and installs it.
 * Init fetches the language list from the update site and offers only languages whose code matches
 * no installed voice culture. Confirming downloads the chosen file into the temp folder without
 * blocking, from the primary host and then from the update site if that fails. The file then goes
 * to the updater program, elevated when needed, and the form closes with OK.
 */
namespace GalleRex.Browsers.VoiceSynthesis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Security.Principal;
    using System.Windows.Forms;
    using System.Xml;
    using GalleRex.Localization;


    public class LngDownloadForm : Form
    {
        #region Variabili di istanza

        // Variabili form

        private IContainer components;
        private Button btnCancelCode;
        private Button btnConfirmCode;
        private ComboBox comboBox1;
        private Label lblSyntAvailableLanguages;
        /// <summary>
        /// Replaced when the fallback download starts, so WaitThread_OnCancel cancels whichever
        /// download is currently running.
        /// </summary>
        WebClient _webClient;

        #endregion

        #region Implementazione Form

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LngDownloadForm));
            this.btnCancelCode = new System.Windows.Forms.Button();
            this.btnConfirmCode = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblSyntAvailableLanguages = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancelCode
            // 
            this.btnCancelCode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelCode.Location = new System.Drawing.Point(133, 94);
            this.btnCancelCode.Name = "btnCancelCode";
            this.btnCancelCode.Size = new System.Drawing.Size(90, 25);
            this.btnCancelCode.TabIndex = 32;
            this.btnCancelCode.Tag = "GNR_CancelButton";
            this.btnCancelCode.Text = "Annulla";
            this.btnCancelCode.UseVisualStyleBackColor = true;
            // 
            // btnConfirmCode
            // 
            this.btnConfirmCode.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirmCode.Location = new System.Drawing.Point(28, 94);
            this.btnConfirmCode.Name = "btnConfirmCode";
            this.btnConfirmCode.Size = new System.Drawing.Size(90, 25);
            this.btnConfirmCode.TabIndex = 31;
            this.btnConfirmCode.Tag = "GNR_OkButton";
            this.btnConfirmCode.Text = "&OK";
            this.btnConfirmCode.UseVisualStyleBackColor = true;
            this.btnConfirmCode.Click += new System.EventHandler(this.btnConfirmCode_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(28, 44);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(195, 21);
            this.comboBox1.TabIndex = 33;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblSyntAvailableLanguages
            // 
            this.lblSyntAvailableLanguages.Location = new System.Drawing.Point(25, 20);
            this.lblSyntAvailableLanguages.Name = "lblSyntAvailableLanguages";
            this.lblSyntAvailableLanguages.Size = new System.Drawing.Size(198, 21);
            this.lblSyntAvailableLanguages.TabIndex = 34;
            this.lblSyntAvailableLanguages.Tag = "lblSyntAvailableLanguages";
            this.lblSyntAvailableLanguages.Text = "Lingue disponibili:";
            this.lblSyntAvailableLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LngDownloadForm
            // 
            this.AcceptButton = this.btnConfirmCode;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancelCode;
            this.ClientSize = new System.Drawing.Size(251, 141);
            this.Controls.Add(this.lblSyntAvailableLanguages);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnCancelCode);
            this.Controls.Add(this.btnConfirmCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LngDownloadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "SYNT_DownloadLanguage";
            this.Text = "Download lingue";
            this.ResumeLayout(false);

        }
        #endregion

        #region Costruttori
        public LngDownloadForm()
        {
            InitializeComponent();

            // OR-ing adds TLS 1.2 to the protocols the process already allows, and the change
            // applies to every later web request in the process.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            // OK stays disabled until an item is selected, so the click handler always has an item
            // to cast.
            btnConfirmCode.Enabled = false;

            BSLocalization.getInstance().StringManager.SetControlText(this);

        }
        #endregion

        /// <summary>
        /// Call before showing the form. It returns false after a message when the list can't be
        /// fetched or every listed language already has a voice; in both cases the combo box is
        /// empty.
        /// </summary>
        public bool Init(List<VoiceComboBoxItem> installedVoices)
        {
            WaitThread.Start();
            List<LanguageItem> ll = GetAvailableLanguages();
            WaitThread.Stop();
            if (ll.Count < 1)
            {
                MessageBox.Show(StringManager.GetString("SYNT_Error_Checking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            bool found;
            foreach (LanguageItem li in ll)
            {
                found = false;
                foreach (VoiceComboBoxItem v in installedVoices)
                {
                    // Comparison ignores case, e.g. code it-IT matches culture IT-it; one matching
                    // voice is enough to leave the language out.
                    if (li.Code.ToLower().Equals(v.Voice.VoiceInfo.Culture.Name.ToLower()))
                    {
                        found = true;
                    }
                }
                if (!found) comboBox1.Items.Add(li);
            }
            if (comboBox1.Items.Count < 1)
            {
                MessageBox.Show(StringManager.GetString("SYNT_Error_NoNew"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public Boolean TestMode { get; set; }


        /// <summary>
        /// Expects a root element named item holding language elements, each with code, desc and
        /// file children. A failure to reach the server, read the body or find the root gives an
        /// empty list rather than an exception.
        /// </summary>
        public List<LanguageItem> GetAvailableLanguages()
        {
            // prepare request
            String address = "https://update.vendor.example/browserone/Microsoft Speech Platform/Runtime Languages/languages.xml";
            WebRequest req = WebRequest.Create(address);
            WebResponse rsp;
            try
            {
                rsp = req.GetResponse();
            }
            catch
            {
                return new List<LanguageItem>();
            }
            // get response
            Stream strm = rsp.GetResponseStream();
            XmlDocument response = new XmlDocument();
            // With no resolver, DTDs or entities referenced by the document aren't fetched during
            // Load.
            response.XmlResolver = null;
            if (strm != null)
                try
                {
                    response.Load(strm);
                }
                catch
                {
                    return new List<LanguageItem>();
                }
            else
            {
                return new List<LanguageItem>();
            }
            // read
            XmlNode item = response.SelectSingleNode("item");
            if (item != null)
            {
                XmlNodeList nodes = item.SelectNodes("language");
                if (nodes == null)
                {
                    return new List<LanguageItem>();
                }
                List<LanguageItem> res = new List<LanguageItem>();
                foreach (XmlNode node in nodes)
                {
                    if (node == null) continue;
                    XmlNode langnode = node.SelectSingleNode("code");
                    XmlNode descnode = node.SelectSingleNode("desc");
                    XmlNode filenode = node.SelectSingleNode("file");
                    res.Add(new LanguageItem() { Code = langnode.InnerText, Description = descnode.InnerText, Filename = filenode.InnerText });
                }
                return res;
            }

            return new List<LanguageItem>();
        }

        private void btnConfirmCode_Click(object sender, EventArgs e)
        {
            // Clearing the DialogResult that the OK button sets keeps the form open while the
            // download runs; PerformInstall(string) sets OK and closes the form later.
            DialogResult = DialogResult.None;
            if (MessageBox.Show(StringManager.GetString("SYNT_DownloadLanguageWarning"), Application.ProductName,
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                LanguageItem li = (LanguageItem)comboBox1.SelectedItem;
                PerformInstall(li);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringManager.GetString("SYNT_InstallError", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the downloaded file's path, in quotes, to the updater, using the runas verb to
        /// ask for elevation when the user isn't in the Administrators role. Start failures are
        /// shown and leave the form open.
        /// </summary>
        private void PerformInstall(string source)
        {
            try
            {
                string args = " \"" + source + "\"";
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = Directories.UpdaterFilename;
                startInfo.Arguments = args;
                // Richiesta elevazione privilegi
                WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    startInfo.Verb = "runas";
                }
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
                // Blocks the calling thread, so the form doesn't respond until the updater exits.
                process.WaitForExit();
                WaitThread.Stop();
                MessageBox.Show(StringManager.GetString("SYNT_VoiceInstalled"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                MessageBox.Show(StringManager.GetString("SYNT_VoiceInstalled2", Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                WaitThread.Stop();
                MessageBox.Show(StringManager.GetString("SYNT_InstallError", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The destination path goes in as the user state so the completion handlers can find the
        /// file. The cancel subscription made here is removed only when a cancel arrives.
        /// </summary>
        private void PerformInstall(LanguageItem item)
        {
            string fileDest = Path.Combine(Path.GetTempPath(), item.Filename);
            WaitThread.OnCancel += WaitThread_OnCancel;
            WaitThread.Start();

            Uri URL = new Uri("https://download.microsoft.com/download/4/0/D/40D6347A-AFA5-417D-A9BB-173D937BEED4/" + item.Filename);
            // In TestMode the same file name is taken from the update site instead of the primary
            // host.
            if (TestMode)
                URL = new Uri("https://update.vendor.example/browserone/Microsoft Speech Platform/Runtime Languages/" + Path.GetFileName(fileDest));
            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted += webClient_MicrosoftDownloadFileCompleted;
            _webClient.DownloadFileAsync(URL, fileDest, fileDest);

            WaitThread.CancelButtonVisible = true;
        }

        /// <summary>
        /// Unsubscribes first so one cancel request is handled only once; CancelAsync then makes
        /// the completion handler run with Cancelled set.
        /// </summary>
        void WaitThread_OnCancel(object sender, EventArgs e)
        {
            WaitThread.OnCancel -= WaitThread_OnCancel;
            if (_webClient != null)
                _webClient.CancelAsync();
        }

        /// <summary>
        /// Partial files are deleted on cancel or error, so the File.Exists test below is true only
        /// after a successful download. An error falls through to a second download from the update
        /// site, handled by webClient_GallerexFileCompleted.
        /// </summary>
        void webClient_MicrosoftDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _webClient.DownloadProgressChanged -= webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted -= webClient_MicrosoftDownloadFileCompleted;
            string fileDest = e.UserState.ToString();
            if (e.Cancelled || (e.Error != null))
            {
                if (File.Exists(fileDest))
                    File.Delete(fileDest);
            }
            if (e.Cancelled)
            {
                WaitThread.Stop();
                MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("SYNT_DownloadCancel"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (File.Exists(fileDest))
            {
                PerformInstall(fileDest);
                return;
            }
            // Download dal sito di aggiornamento
            Uri URL = new Uri("https://update.vendor.example/browserone/Microsoft Speech Platform/Runtime Languages/" + Path.GetFileName(fileDest));
            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted += webClient_GallerexFileCompleted;
            _webClient.DownloadFileAsync(URL, fileDest, fileDest);
        }

        /// <summary>
        /// Last stage: unlike the first handler, an error here is reported instead of retried, and
        /// only a completed download reaches the updater.
        /// </summary>
        void webClient_GallerexFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _webClient.DownloadProgressChanged -= webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted -= webClient_GallerexFileCompleted;
            string fileDest = e.UserState.ToString();
            if (e.Cancelled || (e.Error != null))
            {
                if (File.Exists(fileDest))
                    File.Delete(fileDest);
            }
            if (e.Cancelled)
            {
                WaitThread.Stop();
                MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("SYNT_DownloadCancel"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (e.Error != null)
            {
                WaitThread.Stop();
                MessageBox.Show(StringManager.GetString("SYNT_InstallError", e.Error.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PerformInstall(fileDest);
        }


        /// <summary>
        /// Shows received and total size plus the percentage in the wait dialog, with sizes
        /// formatted by Directories.GetBytesReadable.
        /// </summary>
        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            WaitThread.CustomMessage = Directories.GetBytesReadable(e.BytesReceived) + " / " + Directories.GetBytesReadable(e.TotalBytesToReceive) + " (" + e.ProgressPercentage + "%)";
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnConfirmCode.Enabled = comboBox1.SelectedItem != null;
        }

        #region IStringManaged Members

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
