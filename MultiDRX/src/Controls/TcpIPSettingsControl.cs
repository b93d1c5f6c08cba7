/*
 * Connects a TcpIpSettings object to the address, port and password fields of a settings panel.
 * The Settings setter subscribes to the object's SettingsChanged event and copies its values into
 * the controls. Each edit in a field writes the new value back to the matching property and then
 * raises OnSettingsChanged. The check box controls whether the password field can be used.
 */
using System;
using System.Windows.Forms;
using MultiDRX.Settings;

namespace MultiDRX.Controls
{
	public partial class TcpIPSettingsControl : SettingsControl
	{
		public TcpIPSettingsControl ()
		{
			InitializeComponent ();
			InitControl ();
			FixedSize = new System.Drawing.Size (314, 111);
			// Assigning through the property rather than the field subscribes to the new object
			// and fills the controls, so InitializeComponent must already have run.
			Settings = new TcpIpSettings ();
		}

		private TcpIpSettings _settings;
		/// <summary>
		/// Restituisce o imposta le informazioni di questo controllo
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.ReadOnly (true)]
		public TcpIpSettings Settings
		{
			get { return _settings; }
			set
			{
				_settings = value;
				_settings.SettingsChanged += new EventHandler (_settings_SettingsChanged);
				LoadSettings ();
			}
		}

		protected override void InitControl ()
		{
			base.InitControl ();
		}

		protected override void LoadSettings ()
		{
			base.LoadSettings ();

			if (Settings == null)
				return;
			txtIpAddress.Text = Settings.Address;
			numPort.Value = (decimal)Settings.Port;
			txtPassword.Text = Settings.Password;
			// An empty stored password leaves the field disabled and the box unchecked, and any
			// non-empty password enables both.
			txtPassword.Enabled = !string.IsNullOrEmpty (txtPassword.Text);
			checkBox1.Checked = txtPassword.Enabled;
		}

		#region User actions

		private void _settings_SettingsChanged (object sender, EventArgs e)
		{
			LoadSettings ();
		}

		private void txtIpAddress_IPAddressChanged (object sender, EventArgs e)
		{
			Settings.Address = txtIpAddress.Text;
			OnSettingsChanged ();
		}

		private void numPort_ValueChanged (object sender, EventArgs e)
		{
			Settings.Port = (ushort)numPort.Value;
			OnSettingsChanged ();
		}

		private void numPort_Enter (object sender, EventArgs e)
		{
			if (numPort.ToString ().Length > 0)
				numPort.Select (0, numPort.ToString ().Length);
		}

		private void txtPassword_TextChanged (object sender, EventArgs e)
		{
			Settings.Password = txtPassword.Text;
			OnSettingsChanged ();
		}

		private void checkBox1_CheckedChanged (object sender, EventArgs e)
		{
			// Clearing the text fires txtPassword_TextChanged, which stores the empty password and
			// raises OnSettingsChanged. This handler raises nothing itself.
			if (txtPassword.Enabled != checkBox1.Checked)
				txtPassword.Enabled = checkBox1.Checked;
			if (!txtPassword.Enabled)
				txtPassword.Text = string.Empty;
		}
		#endregion



	}
}
