using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Shows a list of failed operations (failed devices, failed remote commands, ...) under a
    /// message. The caller names a column for each property of the listed objects that it wants
    /// to show, and the string keys of the message and of the column headers.
    /// </summary>
    public class ReportDialog : Form
    {
        private readonly Label _message = new Label();
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _okButton = new Button();

        public ReportDialog()
        {
            StringManager = BSLocalization.getInstance().StringManager;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 320);

            _message.Dock = DockStyle.Top;
            _message.Height = 40;
            _message.Padding = new Padding(6);
            _grid.Dock = DockStyle.Fill;
            _grid.AutoGenerateColumns = false;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _okButton.Text = "OK";
            _okButton.Tag = "GNR_OkButton";
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Dock = DockStyle.Bottom;
            AcceptButton = _okButton;

            Controls.Add(_grid);
            Controls.Add(_message);
            Controls.Add(_okButton);
        }

        public StringManager StringManager { get; set; }

        /// <summary>
        /// Key of the message shown above the list.
        /// </summary>
        public string ErrorKey { get; set; }

        public object DataSource
        {
            get { return _grid.DataSource; }
            set { _grid.DataSource = value; }
        }

        /// <summary>
        /// Adds a text column showing the property dataPropertyName of each listed object, under
        /// the header that headerKey names.
        /// </summary>
        public void AddTextBoxColumn(string headerKey, string dataPropertyName)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Tag = headerKey;
            column.HeaderText = headerKey;
            column.DataPropertyName = dataPropertyName;
            _grid.Columns.Add(column);
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = Application.ProductName;
            if (ErrorKey != null)
                _message.Text = StringManager.GetString(ErrorKey);
            foreach (DataGridViewColumn column in _grid.Columns)
                column.HeaderText = StringManager.GetString((string)column.Tag);
            StringManager.SetControlText(this);
            base.OnLoad(e);
        }
    }
}
