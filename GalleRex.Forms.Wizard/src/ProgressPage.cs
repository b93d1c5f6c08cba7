/*
 * Wizard page that runs a ProgressOperation when entered and mirrors its progress and messages in
 * a bar and a label. Setting Operation subscribes the page to the operation's events. Those
 * handlers are called on the worker thread and use Invoke to run the UI updates on the control's
 * thread. Completion moves the wizard forward, closing the wizard stops the operation, and
 * backward steps that would land on this page are sent further back.
 */
using System;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;

namespace GalleRex.Forms.Wizard
{
    public partial class ProgressPage:WizardPage
    {
        private ProgressOperation _operation;
        private int _progress;

        public ProgressPage(WizardForm parent) : this(parent,null)
	    {
	    }

	    /// <summary>
	    /// The constructor dereferences this.Wizard to attach the page-change handler, so parent
	    /// must not be null.
	    /// </summary>
	    public ProgressPage(WizardForm parent, ProgressOperation operation) : base(parent)
        {
	        InitializeComponent();
            Operation = operation;
            BackButtonEnabled = false;
            this.Wizard.WizardPageChangeEvent += new WizardPageChangeHandler(Wizard_WizardPageChangeEvent);
        }
   
        public override void OnEnterPage()
        {
            base.OnEnterPage();
            // Entering without an operation leaves the title and label untouched and starts
            // nothing.
            if (_operation !=null)
            {
                this.Title = Operation.Title;
                this.Subtitle = Operation.SubTitle;
                this.label1.Text = "Operazione in corso...";
                // Resets the bar before Start so a rerun begins at zero.
                this.Progress = 0;
                Operation.Start();
                this.Wizard.UpdateButtonsStatus();
            }
        }

        public override void OnCloseWizard(FormClosingEventArgs args)
        {
            base.OnCloseWizard(args);
            if (_operation != null)
            {
                // Stop raises Aborted even if the operation has already completed.
                Operation.Stop();
            }
        }

        public int Progress
        {
            get { return _progress; }
            set {
                _progress = value;
                // Before the handle exists the value is only stored; Invoke blocks the calling
                // thread until the UI thread has run UpdateProgress.
                if (this.IsHandleCreated)
                {
                this.Invoke(new MethodInvoker(UpdateProgress));
                }
            }
        }

        public override bool ValidatePage()
        {
            if (_operation == null)
            {
                return true;
            }
            // The page counts as valid only after the operation has set IsCompleted.
            return Operation.IsCompleted;
        }

        public ProgressOperation Operation
        {
            get { return _operation; }
            set { 
                _operation = value;
                if(Operation==null){
                    return;
                }
                _operation.Progress += new ProgressHandler(_operation_Progress);
                _operation.Completed += new EventHandler(_operation_Completed);
                _operation.MessageChanged+=new EventHandler(_operation_MessageUpdate);
                _operation.Aborted += new EventHandler(_operation_Aborted);
            }
        }

        void _operation_Aborted(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(OnAborted));
            }
        }

        void _operation_MessageUpdate(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(UpdateMessage));
            }
        }

        void _operation_Completed(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                // Completion advances the wizard automatically by running MoveNext on the UI
                // thread.
                this.Invoke(new MethodInvoker(MoveNext));
            }
        }
        void _operation_Progress(object sender, ProgressArgs e)
        {
            Progress = e.Progress;   
        }

        protected virtual void UpdateMessage()
        {
            label1.Text = Operation.Message;
        }

        protected virtual void UpdateProgress()
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, which
            // the designer leaves at 0..100, so reported values must stay in that range.
            progressBar.Value = this.Progress;     
        }

        /// <summary>
        /// Empty hook run on the UI thread after the operation aborts, for subclasses to override.
        /// </summary>
        protected virtual void OnAborted()
        { }

        protected virtual void MoveNext()
        {
            Wizard.MoveNext();   
        }

        private void Wizard_WizardPageChangeEvent(object sender, WizardPageEventArgs e)
        {
            // When a Previous or BackTo step would activate this page, the step is cancelled and
            // the wizard is asked to move back again.
            if (e.StepType == WizardStepType.Previous || e.StepType == WizardStepType.BackTo)
            {
                if (e.ActivatedPage == this)
                {
                    e.Cancel = true;
                    this.Wizard.MovePrevious();
                }
            }
        }

        /// <summary>
        /// The designer sets Marquee, which animates continuously and does not display Value;
        /// Blocks or Continuous is needed for Progress to show.
        /// </summary>
        public ProgressBarStyle ProgressBarStyle
        {
            get
            {
                return this.progressBar.Style;
            }
            set
            {
                this.progressBar.Style = value;
            }
        }
    }
}
