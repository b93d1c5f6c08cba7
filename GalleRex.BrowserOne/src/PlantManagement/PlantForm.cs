/*
 * Edits one plant through data binding. Setting Plant builds one text box per field, each bound to
 * a column of the plant's table, and fills the browser list with the installed modules followed by
 * the external browsers. The form has no fields until Plant is set, so it must be set before the
 * form is shown. OK commits the pending edit, copies the chosen module or browser onto the plant,
 * saves it and closes with OK.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement
{
	/// <summary>
	/// Edits the name and the owner's data of a plant and the installed module or external browser
	/// that opens it; OK saves it.
	/// </summary>
	public class PlantForm : Form, IStringManaged
	{
		private PlantData _plant;
		private TableLayoutPanel _fields = new TableLayoutPanel();
		private ComboBox _browser = new ComboBox();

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
			ok.Click += delegate
			{
				// The typed values are an open edit of the bound row until it ends.
				BindingContext[_plant.Info.DataTable].EndCurrentEdit();
				// A module choice sets ModuleInfo and a browser choice sets Browser; with nothing
				// selected, neither is touched. If Save throws, DialogResult is never set and the
				// form stays open.
				if (_browser.SelectedItem is ModuleInfo) _plant.ModuleInfo = (ModuleInfo)_browser.SelectedItem;
				else if (_browser.SelectedItem is ExternalBrowser) _plant.Browser = (ExternalBrowser)_browser.SelectedItem;
				_plant.Save();
				DialogResult = DialogResult.OK;
			};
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
				Label label = new Label();
				label.Text = StringManager.GetString("PM_BROWSER");
				_browser.DropDownStyle = ComboBoxStyle.DropDownList;
				_browser.Width = 250;
				foreach (ModuleInfo module in ModulesManager.Manager.Modules)
					_browser.Items.Add(module);
				foreach (ExternalBrowser browser in ExternalBrowserCollection.BrowsersList)
					_browser.Items.Add(browser);
				// Preselects the plant's module, or its browser when it has no module. The cast to
				// object lets ?? join the two types, and when both are null nothing is selected.
				_browser.SelectedItem = (object)_plant.ModuleInfo ?? _plant.Browser;
				_fields.Controls.Add(label);
				_fields.Controls.Add(_browser);
			}
		}

		private void AddField(string key, string column)
		{
			Label label = new Label();
			label.Text = StringManager.GetString(key);
			TextBox box = new TextBox();
			box.Width = 250;
			// Formatting is enabled, and each keystroke is written to the current row of the
			// table; this is the binding that the OK handler ends through BindingContext.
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
