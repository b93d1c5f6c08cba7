using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Browsers
{
    /// <summary>
    /// Small "please wait" window shown by WaitThread on its own thread. That thread has no message
    /// loop, so WaitThread calls Animate every 100 ms: it moves the bar and lets the window paint
    /// and handle the Cancel button. The first wait of a session stays on top of every window.
    /// </summary>
    public class WaitForm : Form
    {
        private readonly Label _label = new Label();
        private readonly ProgressBar _bar = new ProgressBar();
        private readonly Button _cancel = new Button();

        public event EventHandler OnCancel;

        public WaitForm(bool firstRun)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = firstRun;
            ClientSize = new Size(300, 90);

            _label.SetBounds(10, 8, 280, 20);
            _label.Text = "...";
            _bar.SetBounds(10, 32, 280, 16);
            _bar.Maximum = 20;
            _cancel.SetBounds(110, 56, 80, 24);
            _cancel.Text = "Cancel";
            _cancel.Visible = false;
            _cancel.Click += delegate { if (OnCancel != null) OnCancel(this, EventArgs.Empty); };
            Controls.AddRange(new Control[] { _label, _bar, _cancel });
        }

        public string Message
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public bool CancelButtonVisible
        {
            get { return _cancel.Visible; }
            set { _cancel.Visible = value; }
        }

        public void Animate()
        {
            _bar.Value = (_bar.Value + 1) % (_bar.Maximum + 1);
            Refresh();
            Application.DoEvents();
        }
    }
}
