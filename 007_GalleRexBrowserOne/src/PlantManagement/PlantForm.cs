using System;
using System.Windows.Forms;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement
{
	/// <summary>
	/// Edits the name and the owner's data of a plant; OK saves it.
	/// </summary>
	public class PlantForm : Form, IStringManaged
	{
		private PlantData _plant;
		private TableLayoutPanel _fields = new TableLayoutPanel();

		public PlantForm()
		{
			Text = StringManager.GetString("PM_NAME");
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			_fields.ColumnCount = 2;
			_fields.AutoSize = true;
			_fields.Dock = DockStyle.Fill;
			Button ok = new Button();
			ok.Text = StringManager.GetString("GNR_OkButton");
			ok.Click += delegate { _plant.Save(); DialogResult = DialogResult.OK; };
			Button cancel = new Button();
			cancel.Text = StringManager.GetString("GNR_CancelButton");
			cancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(_fields);
			Controls.Add(buttons);
		}

		public PlantData Plant
		{
			get { return _plant; }
			set
			{
				_plant = value;
				AddField("PM_NAME", "plant_name");
				AddField("PM_OWNER", "customer_name");
				AddField("PM_OWNER_ADDR", "customer_address");
				AddField("PM_OWNER_PHONE", "customer_phone");
			}
		}

		private void AddField(string key, string column)
		{
			Label label = new Label();
			label.Text = StringManager.GetString(key);
			TextBox box = new TextBox();
			box.Width = 250;
			box.DataBindings.Add("Text", _plant.Info.DataTable, column, true, DataSourceUpdateMode.OnPropertyChanged);
			_fields.Controls.Add(label);
			_fields.Controls.Add(box);
		}

		public StringManager StringManager
		{
			get { return BOLocalization.getInstance().StringManager; }
		}
	}
}
