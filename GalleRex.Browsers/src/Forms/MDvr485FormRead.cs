using System;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms
{
	/// <summary>
	/// Shown by MDvr485FormPanel when it opens on an open session: asks whether to search the bus for
	/// the device and read its setup. SearchDevice is true after the read button.
	/// </summary>
	public class MDvr485FormRead : Form
	{
		public bool SearchDevice { get; private set; }

		public MDvr485FormRead()
		{
			StringManager sm = BSLocalization.getInstance().StringManager;
			Text = sm.GetString("MD485_Title");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new System.Drawing.Size(260, 50);
			Button btnRead = new Button { Text = sm.GetString("MDVR485_ReadConfig"), Left = 10, Top = 12, Width = 150 };
			Button btnCancel = new Button { Text = "Cancel", Left = 170, Top = 12, DialogResult = DialogResult.Cancel };
			btnRead.Click += (s, e) => { SearchDevice = true; Close(); };
			Controls.Add(btnRead);
			Controls.Add(btnCancel);
			AcceptButton = btnRead;
			CancelButton = btnCancel;
		}
	}
}
