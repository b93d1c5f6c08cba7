/*
 * Event data for a wizard page change, naming the page being activated and the kind of step. A
 * handler can set Cancel to veto the change, as ProgressPage does. The constructor is internal, so
 * only this assembly creates instances.
 */
using System;

namespace GalleRex.Forms.Wizard
{
    public class WizardPageEventArgs : EventArgs
    {
        private WizardPage _activePage;
        private WizardStepType _stepType;
        private bool _cancel;

        internal WizardPageEventArgs(WizardPage page,WizardStepType step)
        {
            _activePage = page;
            _stepType = step;
        }

        public WizardPage ActivatedPage
        {
            get { return _activePage; }
        }

        public WizardStepType StepType
        {
            get { return _stepType; }
        }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }
}
