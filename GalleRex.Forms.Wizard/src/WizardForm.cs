using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Forms.Wizard
{
    public delegate void WizardPageChangeHandler(object sender, WizardPageEventArgs e);

    /// <summary>
    /// Base form of the wizards. Pages register themselves through AddPage; the first one added is
    /// shown when the form loads. Next goes to the page that the current page's GetNextPage
    /// returns, Back to the page shown before it. The header shows the current page's Title and
    /// Subtitle over a GradientPanel.
    /// </summary>
    public class WizardForm : Form
    {
        /// <summary>
        /// Raised before every page change; setting Cancel keeps the current page.
        /// </summary>
        public event WizardPageChangeHandler WizardPageChangeEvent;

        private List<WizardPage> _pages = new List<WizardPage>();
        private Stack<WizardPage> _history = new Stack<WizardPage>();
        private WizardPage _currentPage;

        private GradientPanel _header;
        private Label _titleLabel;
        private Label _subtitleLabel;
        private Panel _pagePanel;
        private Panel _buttonPanel;
        private Button _backButton;
        private Button _nextButton;
        private Button _cancelButton;

        public WizardForm()
        {
            InitializeComponent();
        }

        public Image Image
        {
            get { return _header.Image; }
            set { _header.Image = value; _header.Invalidate(); }
        }

        public WizardImagePosition ImagePosition
        {
            get { return _header.ImagePosition; }
            set { _header.ImagePosition = value; _header.Invalidate(); }
        }

        /// <summary>
        /// Called by the WizardPage constructor. The page is kept hidden in the page area until it
        /// becomes the current page.
        /// </summary>
        public void AddPage(WizardPage page)
        {
            if (page == null) { throw new ArgumentNullException("page"); }
            if (_pages.Contains(page)) { return; }
            _pages.Add(page);
            page.Visible = false;
            page.Location = new Point(0, 0);
            page.TitleChanged += new EventHandler(Page_TextChanged);
            page.SubtitleChanged += new EventHandler(Page_TextChanged);
            _pagePanel.Controls.Add(page);
        }

        /// <summary>
        /// Goes to the page that the current page's GetNextPage returns; the current page is kept
        /// for Back. GetNextPage throws WizardFormException when the page has no next page.
        /// </summary>
        public void MoveNext()
        {
            if (_currentPage == null) { return; }
            WizardPage next = _currentPage.GetNextPage();
            if (!OnWizardPageChange(next, WizardStepType.Next)) { return; }
            _history.Push(_currentPage);
            ShowPage(next);
        }

        /// <summary>
        /// Goes back to the page shown before the current one. The page is taken off the history
        /// before the change event, so a handler that cancels and calls MovePrevious again skips it.
        /// </summary>
        public void MovePrevious()
        {
            if (_history.Count == 0) { return; }
            WizardPage previous = _history.Pop();
            if (!OnWizardPageChange(previous, WizardStepType.Previous)) { return; }
            ShowPage(previous);
        }

        /// <summary>
        /// Back follows the page's BackButtonEnabled, Next (or Finish on a last page) its
        /// ValidatePage.
        /// </summary>
        public void UpdateButtonsStatus()
        {
            if (_currentPage == null) { return; }
            _backButton.Enabled = _history.Count > 0 && _currentPage.BackButtonEnabled;
            _nextButton.Text = IsLastPage(_currentPage) ? "Finish" : "Next >";
            _nextButton.Enabled = _currentPage.ValidatePage();
        }

        /// <summary>
        /// Called once the first page is shown, when the form loads.
        /// </summary>
        protected virtual void OnWizardFormStarted() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_currentPage == null && _pages.Count > 0)
            {
                ShowPage(_pages[0]);
                OnWizardFormStarted();
            }
        }

        /// <summary>
        /// The current page may cancel the closing through OnCloseWizard.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_currentPage != null)
            {
                _currentPage.OnCloseWizard(e);
            }
            base.OnFormClosing(e);
        }

        private bool OnWizardPageChange(WizardPage page, WizardStepType step)
        {
            WizardPageEventArgs args = new WizardPageEventArgs(page, step);
            if (WizardPageChangeEvent != null)
            {
                WizardPageChangeEvent(this, args);
            }
            return !args.Cancel;
        }

        private void ShowPage(WizardPage page)
        {
            if (_currentPage != null)
            {
                _currentPage.OnLeavePage();
                _currentPage.Visible = false;
            }
            _currentPage = page;
            UpdateHeader();
            page.Visible = true;
            page.OnEnterPage();
            UpdateButtonsStatus();
        }

        private static bool IsLastPage(WizardPage page)
        {
            return page.WizardPageType == WizardPageType.Finish || page.WizardPageType == WizardPageType.Complete;
        }

        private void UpdateHeader()
        {
            _titleLabel.Text = _currentPage.Title;
            _subtitleLabel.Text = _currentPage.Subtitle;
        }

        private void Page_TextChanged(object sender, EventArgs e)
        {
            if (sender == _currentPage) { UpdateHeader(); }
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            if (_currentPage == null || !_currentPage.ValidatePage()) { return; }
            if (IsLastPage(_currentPage))
            {
                DialogResult = DialogResult.OK;
                if (!Modal) { Close(); }
                return;
            }
            MoveNext();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            MovePrevious();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            _header = new GradientPanel();
            _titleLabel = new Label();
            _subtitleLabel = new Label();
            _pagePanel = new Panel();
            _buttonPanel = new Panel();
            _backButton = new Button();
            _nextButton = new Button();
            _cancelButton = new Button();
            SuspendLayout();

            _titleLabel.AutoSize = true;
            _titleLabel.BackColor = Color.Transparent;
            _titleLabel.Font = new Font(Font, FontStyle.Bold);
            _titleLabel.Location = new Point(12, 10);
            _subtitleLabel.AutoSize = true;
            _subtitleLabel.BackColor = Color.Transparent;
            _subtitleLabel.Location = new Point(24, 32);
            _header.Controls.Add(_titleLabel);
            _header.Controls.Add(_subtitleLabel);
            _header.Dock = DockStyle.Top;
            _header.Height = 60;
            _header.GradientColor = SystemColors.Control;

            _pagePanel.Dock = DockStyle.Fill;
            _pagePanel.AutoScroll = true;
            _pagePanel.Padding = new Padding(12);

            _backButton.Text = "< Back";
            _backButton.Size = new Size(80, 25);
            _backButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _backButton.Click += new EventHandler(BackButton_Click);
            _nextButton.Text = "Next >";
            _nextButton.Size = new Size(80, 25);
            _nextButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _nextButton.Click += new EventHandler(NextButton_Click);
            _cancelButton.Text = "Cancel";
            _cancelButton.Size = new Size(80, 25);
            _cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _cancelButton.Click += new EventHandler(CancelButton_Click);
            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Height = 45;
            _buttonPanel.Width = 547;
            _backButton.Location = new Point(268, 10);
            _nextButton.Location = new Point(354, 10);
            _cancelButton.Location = new Point(455, 10);
            _buttonPanel.Controls.Add(_backButton);
            _buttonPanel.Controls.Add(_nextButton);
            _buttonPanel.Controls.Add(_cancelButton);

            ClientSize = new Size(547, 387);
            Controls.Add(_pagePanel);
            Controls.Add(_buttonPanel);
            Controls.Add(_header);
            CancelButton = _cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
