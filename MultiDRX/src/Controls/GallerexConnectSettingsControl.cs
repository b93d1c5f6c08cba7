/*
 * Keeps a GallerexConnectSettings object and the server, address, account and password controls in
 * step, in both directions. Assigning Settings subscribes to its SettingsChanged event and calls
 * LoadSettings, which copies every value into the controls. The control handlers copy edits back
 * into the same object and call OnSettingsChanged. The _loading flag marks that copy into the
 * controls, so the radio button and address handlers do not take it as a user choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Utilities;
using MultiDRX.Settings;

namespace MultiDRX.Controls
{
  public partial class GallerexConnectSettingsControl : SettingsControl
  {
    #region Properties

    /// <summary>
    /// True only while LoadSettings fills the controls; the address and radio handlers check it so
    /// that loading does not change CustomServerEnabled.
    /// </summary>
    private bool _loading;

    [ReadOnly(true)]
    [Browsable(false)]
    public MultiDRX.Settings.GallerexConnectSettings Settings 
    { 
      get 
      { 
        return _settings; 
      } 
      set 
      { 
        _settings = value;
        _settings.SettingsChanged += new EventHandler(_settings_SettingsChanged);
        LoadSettings();
      } 
    }

    #endregion

    #region Private

    private MultiDRX.Settings.GallerexConnectSettings _settings;

    public GallerexConnectSettingsControl()
    {
      InitializeComponent();

      InitControl();

      this.FixedSize = new System.Drawing.Size(377, 180);

      // Gives Settings a value before any handler can run, because the handlers use it without a
      // null check.
      this.Settings = new MultiDRX.Settings.GallerexConnectSettings();
    }

    protected override void InitControl()
    {
      base.InitControl();
    }

    protected override void LoadSettings()
    {
      base.LoadSettings();

      if (this.Settings == null)
        return;
      _loading = true;
      txtDefaultServer.Text = this.Settings.DefaultServer;
      rbDefaultServer.Checked = !this.Settings.CustomServerEnabled;
      rbCustomServer.Checked = this.Settings.CustomServerEnabled;
      txtIpAddress.Text = Settings.Address;
      // A domain that is neither empty nor "default" is shown joined with a slash, so "corp" and
      // "user" give "corp/user", which txtAccountName_TextChanged splits apart again.
      if (!string.IsNullOrEmpty(Settings.DomainName) && !Settings.DomainName.Equals("default"))
        txtAccountName.Text = this.Settings.DomainName + "/" + Settings.AccountName;
      else
        txtAccountName.Text = this.Settings.AccountName;
      txtAccountPassword.Text = this.Settings.AccountPassword;
      _loading = false;
    }

    void _settings_SettingsChanged(object sender, EventArgs e)
    {
      LoadSettings();
    }

    #endregion

    public string DefaultServer
    {
      get { return txtDefaultServer.Text; }
      set { txtDefaultServer.Text = value; this.Settings.DefaultServer = txtDefaultServer.Text; OnSettingsChanged(); }
    } 

    private void txtIpAddress_TextChanged(object sender, EventArgs e)
    {
      // Typing a non-empty address selects the custom server; clearing the box leaves the
      // selection as it is.
      if (!_loading && !string.IsNullOrEmpty(txtIpAddress.Text))
        rbCustomServer.Checked = true;
      this.Settings.Address = txtIpAddress.Text;
      OnSettingsChanged();
    }

    private void txtAccountName_TextChanged(object sender, EventArgs e)
    {
      this.Settings.DomainName = "default";
      string delimiter = "/";
      if (!this.txtAccountName.Text.Contains(delimiter))
        delimiter = "\\";

      if (this.txtAccountName.Text.Contains(delimiter))
      {
        string[] str = this.txtAccountName.Text.Split(delimiter[0]);
        if (str.Length > 1)
        {
          if (!string.IsNullOrEmpty(str[0]))
            this.Settings.DomainName = str[0];
          this.Settings.AccountName = str[1];
        }
        else if (str.Length > 0)
          this.Settings.AccountName = str[0];
      }
      else
        this.Settings.AccountName = this.txtAccountName.Text;
      
      OnSettingsChanged();
    }

    private void txtAccountPassword_TextChanged(object sender, EventArgs e)
    {
      this.Settings.AccountPassword = this.txtAccountPassword.Text;
      OnSettingsChanged();
    }

    private void rbDefaultServer_CheckedChanged(object sender, EventArgs e)
    {
      if (!_loading && rbDefaultServer.Checked) this.Settings.CustomServerEnabled = false;
    }

    private void rbCustomServer_CheckedChanged(object sender, EventArgs e)
    {
      if (!_loading && rbCustomServer.Checked) this.Settings.CustomServerEnabled = true;
    }
  }
}
