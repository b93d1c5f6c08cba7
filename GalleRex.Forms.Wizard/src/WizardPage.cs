/*
 * Base control for a wizard step, holding its title, subtitle, type, back-button and help flags,
 * and the list of pages that may follow it. A page built with a parent wizard registers itself
 * through AddPage in the constructor, and Wizard then returns that parent. Subclasses override the
 * virtual hooks, which by default do nothing, accept the page, or return the first next page.
 * Title and Subtitle raise their change events only when the text actually changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Forms.Wizard
{
    public class WizardPage : UserControl
    {
        //Define event handler for title/subtitle change
        public event EventHandler TitleChanged;
        public event EventHandler SubtitleChanged ;

        private WizardForm _parentWizardForm;
        private WizardPageType _pageType = WizardPageType.Intermediate;
        private string _title = "";
        private string _subtitle = "";
        private bool _backEnabled = true;
        private bool _help;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Candidate successors in insertion order; the default GetNextPage uses only the first.
        /// </summary>
        protected List<WizardPage> nextPages = new List<WizardPage>();

        /// <summary>
        /// Without a parent the page is not registered with any wizard and Wizard returns null.
        /// </summary>
        public WizardPage() : this(null) { }
        public WizardPage(WizardForm parent) : this(parent,WizardPageType.Intermediate) { }
        public WizardPage(WizardForm parent, WizardPageType pageType)
        {
            InitializeComponent();
            _parentWizardForm = parent;
            _pageType = pageType;
            if (_parentWizardForm != null)
            {
                // Registration happens after InitializeComponent and after the page type is set,
                // so AddPage receives a fully initialised page.
                _parentWizardForm.AddPage(this);
            }
        }

        [System.ComponentModel.Category("Wizard")]
        [System.ComponentModel.Browsable(true)]
        public string Title
        {
            get
            {
                return _title;
            }            
            set
            {
                // Equal text returns early, so TitleChanged is raised only for a real change.
                if (_title.Equals(value))
                {
                    return;
                }
                _title = value;
                OnTitleChanged();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Wizard")]
        public string Subtitle
        {
            get
            {
                return _subtitle;
            }
            set
            {
                // Same rule as Title: SubtitleChanged fires only when the text differs.
                if (_subtitle.Equals(value))
                {
                    return;
                }
                _subtitle = value;
                OnSubtitleChanged();
            }
        }

        /// <summary>
        /// Fixed by the constructor and defaulting to Intermediate; there is no setter.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Wizard")]
        public WizardPageType WizardPageType
        {
            get { return _pageType; }
        }

        [System.ComponentModel.Category("Wizard")]
        [System.ComponentModel.Browsable(true)]
        public bool HasHelp
        {
            get
            {
                return _help;
            }
            set
            {
                _help = value;
            }
        }

        /// <summary>
        /// Only a stored flag here; ProgressPage sets it to false in its constructor.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Wizard")]
        public bool BackButtonEnabled
        {
            get
            {
                return _backEnabled;
            }
            set
            {
                _backEnabled = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public WizardForm Wizard
        {
            get
            {
                return _parentWizardForm;
            }
        }

        //Define methods
        public void AddNextPage(params WizardPage[] pages) 
        {
            // Pages are appended after any existing ones, and duplicates are kept.
            nextPages.AddRange( pages);
        }

        /// <summary>
        /// Accepts every page by default; ProgressPage overrides it to wait for its operation.
        /// </summary>
        public virtual bool ValidatePage()
        {
            return true;
        }

        public virtual void ShowHelp() { }
 
        public virtual WizardPage GetNextPage() 
        {
            // A page with no next pages throws rather than returning null; with pages [A, B] the
            // result is A.
            if (nextPages.Count == 0)
            {
                throw new WizardFormException("No pages have been specified as \"next\" page.");
            }
            else
            {
                return this.nextPages[0];
            }
        }

        public virtual void OnEnterPage() {}
 
        public virtual void OnLeavePage() {}

        public virtual void OnCloseWizard(FormClosingEventArgs args) { }

        //Invoke event
        protected virtual void OnTitleChanged()
        {
            if (TitleChanged != null)
            {
                // Passes EventArgs.Empty, so handlers read the new value from the sender's Title.
                TitleChanged(this, System.EventArgs.Empty);
            }
        }

        //Invoke event
        protected virtual void OnSubtitleChanged()
        {
            if (SubtitleChanged != null)
            {
                SubtitleChanged(this, System.EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WizardPage";
            this.ResumeLayout(false);
        }
    }
}
