/*
 * Dialog for choosing a module, first by device and then by version. The two list boxes and a
 * SupportedDevices model mirror each other: a click sets the model's selection, and the model's
 * change events set the list selection back, reload the version list and enable OK only while a
 * version is selected. Double-clicking a version accepts the dialog, and Module reads the chosen
 * module or presets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Modules
{
	public class OpenModuleDialog : Form, IStringManaged
	{
		private SupportedDevices _devices = new SupportedDevices();

		public OpenModuleDialog()
		{
			InitializeComponent();
			LoadDevices();

			StringManager.SetControlText(this);

			_devices.SelectedDeviceChanged += new EventHandler(_devices_SelectedChanged);
			_devices.SelectedVersionChanged += new EventHandler(_devices_SelectedVersionChanged);
			
			// The model picked its first device before these handlers were attached, so the lists
			// are brought in line with it by hand once here.
			SetCurrentDevice();
			SetCurrentVersion();
		}

		private void _devices_SelectedChanged(object sender, EventArgs e)
		{
			SetCurrentDevice();
		}

		private void _devices_SelectedVersionChanged(object sender, EventArgs e)
		{
			SetCurrentVersion();
		}


		private void listDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem can be null, for example while LoadVersions clears the list; the model
			// is left unchanged then.
			if (listDevices.SelectedItem == null)
			{
				return;
			}

			// When the model echoes this back through SetCurrentDevice, the setter's same-value
			// check ends the round trip.
			_devices.SelectedDevice = (DeviceVersions) listDevices.SelectedItem;
		}

		private void listVersions_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listVersions.SelectedItem == null)
			{
				return;
			}

			_devices.SelectedVersion = (VersionDataItem) listVersions.SelectedItem;
		}

		private void listVersions_DoubleClick(object sender, EventArgs e)
		{
			if (_devices.SelectedVersion == null)
			{
				return;
			}

			// Accepts only when a version is selected, the same rule that enables OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		public ModuleInfo Module
		{
			get { return _devices.SelectedModule; }
			// Setting a module before the dialog is shown selects its device and version in the
			// model, and the model's events then update both lists.
			set { _devices.SelectedModule = value;  }
		}



		private bool IsSelected
		{
			get { return !(Module == null);}
		}

		#region IStringManaged Members

		public StringManager StringManager
		{
			get { return BSLocalization.getInstance().StringManager; }
		}

		#endregion

		private void LoadDevices()
		{
			listDevices.Items.Clear();

			if (_devices.Devices.Count > 0)
			{
				listDevices.Items.AddRange(_devices.Devices.ToArray());
			}
		}

		private void LoadVersions()
		{
			listVersions.Items.Clear();

			if (_devices.SelectedDevice != null && _devices.SelectedDevice.Versions.Count > 0)
			{
				listVersions.Items.AddRange(_devices.SelectedDevice.Versions.ToArray());
			}
		}

		private void SetCurrentDevice()
		{
			if (_devices.SelectedDevice == null)
			{
				return;
			}

			listDevices.SelectedItem = _devices.SelectedDevice;
			// Versions are reloaded after the device is selected; the version change event that
			// the model raises next then selects the matching entry.
			LoadVersions();
		}

		private void SetCurrentVersion()
		{
			if (_devices.SelectedVersion != null)
			{
				listVersions.SelectedItem = _devices.SelectedVersion;
			}

			okButton.Enabled = !(_devices.SelectedVersion == null);
				
		}

		#region Windows Form Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listDevices = new ListBox();
			this.listVersions = new ListBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			Label __DeviceVersionLabel = new Label();
			Label __DeviceListLabel = new Label();
			SuspendLayout();
			//
			//__DeviceVersionLabel
			//
			__DeviceVersionLabel.AutoSize = true;
			__DeviceVersionLabel.Location = new System.Drawing.Point(266, 10);
			__DeviceVersionLabel.Name = "deviceVersionLabel";
			__DeviceVersionLabel.Size = new System.Drawing.Size(89, 13);
			__DeviceVersionLabel.TabIndex = 13;
			__DeviceVersionLabel.Tag = "MSF_DeviceVersion";
			__DeviceVersionLabel.Text = "Versione centrale";
			//
			//__DeviceListLabel
			//
			__DeviceListLabel.AutoSize = true;
			__DeviceListLabel.Location = new System.Drawing.Point(9, 10);
			__DeviceListLabel.Name = "deviceListLabel";
			__DeviceListLabel.Size = new System.Drawing.Size(66, 13);
			__DeviceListLabel.TabIndex = 12;
			__DeviceListLabel.Tag = "MSF_DeviceList";
			__DeviceListLabel.Text = "Lista centrali";
			//
			//listDevices
			//
			this.listDevices.FormattingEnabled = true;
			this.listDevices.Location = new System.Drawing.Point(12, 26);
			this.listDevices.Name = "listDevices";
			this.listDevices.Size = new System.Drawing.Size(251, 160);
			this.listDevices.TabIndex = 0;
			this.listDevices.SelectedIndexChanged += new EventHandler(this.listDevices_SelectedIndexChanged);
			//
			//listVersions
			//
			this.listVersions.FormattingEnabled = true;
			this.listVersions.Location = new System.Drawing.Point(269, 26);
			this.listVersions.Name = "listVersions";
			this.listVersions.Size = new System.Drawing.Size(107, 160);
			this.listVersions.TabIndex = 1;
			this.listVersions.SelectedIndexChanged += new EventHandler(this.listVersions_SelectedIndexChanged);
			this.listVersions.DoubleClick += new EventHandler(this.listVersions_DoubleClick);
			//
			//cancelButton
			//
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(298, 192);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(78, 24);
			this.cancelButton.TabIndex = 11;
			this.cancelButton.Tag = "GNR_CancelButton";
			this.cancelButton.Text = "Annulla";
			this.cancelButton.UseVisualStyleBackColor = true;
			//
			//okButton
			//
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(214, 192);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(78, 24);
			this.okButton.TabIndex = 10;
			this.okButton.Tag = "GNR_OkButton";
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			//
			//OpenModuleDialog
			//
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(384, 225);
			this.Controls.Add(__DeviceVersionLabel);
			this.Controls.Add(__DeviceListLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.listVersions);
			this.Controls.Add(this.listDevices);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenModuleDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Tag = "MSF_Caption";
			this.Text = "OpenModuleDialog";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
		private ListBox listDevices;
		private ListBox listVersions;
		private Button cancelButton;
		private Button okButton;
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
