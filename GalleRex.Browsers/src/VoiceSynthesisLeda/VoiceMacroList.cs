using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    /// <summary>
    /// The commands of a voice macro, one row each, with buttons that ask to move the selected row
    /// up or down or to delete it. The list itself does not change on a button: the owner handles
    /// MovedUp, MovedDown and Deleted (with the selected index) and fills the list again.
    /// </summary>
    public class VoiceMacroList : UserControl
    {
        public event EventHandler<IndexEventArgs> MovedUp;
        public event EventHandler<IndexEventArgs> MovedDown;
        public event EventHandler<IndexEventArgs> Deleted;
        public event EventHandler<IndexEventArgs> SelectionChanged;

        private ListBox _list = new ListBox();
        private Button _upButton = new Button();
        private Button _downButton = new Button();
        private Button _deleteButton = new Button();
        private bool _buttonEnabled = true;

        public VoiceMacroList()
        {
            _upButton.Text = "\u25B2";
            _downButton.Text = "\u25BC";
            _deleteButton.Text = "X";
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Right;
            buttons.FlowDirection = FlowDirection.TopDown;
            buttons.Width = 36;
            foreach (Button button in new Button[] { _upButton, _downButton, _deleteButton })
            {
                button.Size = new Size(30, 30);
                buttons.Controls.Add(button);
            }
            _list.Dock = DockStyle.Fill;
            _list.IntegralHeight = false;
            Controls.Add(_list);
            Controls.Add(buttons);

            _upButton.Click += delegate { Raise(MovedUp); };
            _downButton.Click += delegate { Raise(MovedDown); };
            _deleteButton.Click += delegate { Raise(Deleted); };
            _list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
            UpdateButtons();
        }

        /// <summary>
        /// False disables the move and delete buttons whatever the selection.
        /// </summary>
        public bool ButtonEnabled
        {
            get { return _buttonEnabled; }
            set { _buttonEnabled = value; UpdateButtons(); }
        }

        public void Clear()
        {
            _list.Items.Clear();
            UpdateButtons();
        }

        public void Add(string text)
        {
            _list.Items.Add(text);
            UpdateButtons();
        }

        /// <summary>
        /// The buttons are enabled only where the move or the delete stays inside the list.
        /// </summary>
        private void Raise(EventHandler<IndexEventArgs> handler)
        {
            if (handler != null) { handler(this, new IndexEventArgs(_list.SelectedIndex)); }
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
            if (_list.SelectedIndex >= 0 && SelectionChanged != null)
            {
                SelectionChanged(this, new IndexEventArgs(_list.SelectedIndex));
            }
        }

        private void UpdateButtons()
        {
            int index = _list.SelectedIndex;
            _upButton.Enabled = _buttonEnabled && index > 0;
            _downButton.Enabled = _buttonEnabled && index >= 0 && index < _list.Items.Count - 1;
            _deleteButton.Enabled = _buttonEnabled && index >= 0;
        }
    }
}
