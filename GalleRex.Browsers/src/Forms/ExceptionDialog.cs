using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Reports an unexpected error: a message (the exception's own, unless Message is set) above
    /// the exception's details, which can be copied. The error goes to the error log as well.
    /// </summary>
    public class ExceptionDialog : Form
    {
        private readonly Label _message = new Label();
        private readonly TextBox _details = new TextBox();
        private readonly Button _okButton = new Button();

        public ExceptionDialog(Exception exception)
        {
            ErrorLogManager.LogError(exception, "ExceptionDialog");

            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 300);

            _message.Dock = DockStyle.Top;
            _message.Height = 60;
            _message.Padding = new Padding(8);
            _message.Text = exception != null ? exception.Message : String.Empty;
            _details.Dock = DockStyle.Fill;
            _details.Multiline = true;
            _details.ReadOnly = true;
            _details.ScrollBars = ScrollBars.Both;
            _details.WordWrap = false;
            _details.Text = exception != null ? exception.ToString() : String.Empty;
            _okButton.Text = "OK";
            _okButton.Tag = "GNR_OkButton";
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Dock = DockStyle.Bottom;
            AcceptButton = _okButton;

            Controls.Add(_details);
            Controls.Add(_message);
            Controls.Add(_okButton);
            BSLocalization.getInstance().StringManager.SetControlText(this);
        }

        /// <summary>
        /// The text shown above the details.
        /// </summary>
        public string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }
    }
}
