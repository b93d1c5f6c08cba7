/*
 * Runs a long task on a background thread and reports its state through events. A subclass
 * implements Run, which Start executes on a fresh thread. From there it reports through
 * OnProgress, the protected Message setter and the protected IsCompleted setter, so those events
 * fire on the worker thread, and listeners that touch controls must marshal to the UI thread. Stop
 * aborts a live thread, then sets a message and raises Aborted.
 */
using System;
using System.Threading;

namespace GalleRex.Forms.Wizard
{
    /// <summary>
    /// Event data carrying a progress value exactly as the operation reported it; no range is
    /// enforced here.
    /// </summary>
    public class ProgressArgs : EventArgs
    { 
        private int _progress;


        public ProgressArgs(int progress)
        {
            _progress = progress;
        }
        public int Progress
        {
            get { return _progress; }
        }

    }

   public abstract class ProgressOperation
    {

        public event EventHandler Started;
        public event EventHandler Completed;
        public event EventHandler Aborted;
        public event ProgressHandler Progress;
        public event EventHandler MessageChanged;

        private string _title=string.Empty;
        private string _subTitle=string.Empty;
        private string _message= string.Empty;
        private Thread _thread;
        private bool _isCompleted;


        /// <summary>
        /// Executes on the worker thread created by Start; setting IsCompleted to true when
        /// finished raises Completed.
        /// </summary>
        protected abstract void Run();

        public void Start()
        {
            // Resetting to false raises nothing, but it rearms the setter so the next true raises
            // Completed again.
            this.IsCompleted = false;
            // A new thread is created on every call, and _thread then refers only to it.
            _thread = new Thread(Run);
            _thread.Start();

        }

        public void Stop()
        {
            // The message and Aborted are raised whether or not a thread was running, including
            // after completion or before Start.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
            }
            Message = "Operazione interrotta dall'utente";
            OnAborted();
        }

        public bool IsCompleted
        {
            get { return _isCompleted; }
            protected set {
                // Completed fires only on a false-to-true change; setting the same value again
                // does nothing.
                if (this.IsCompleted.Equals(value))
                {
                    return;
                }
                _isCompleted = value;
                if (this.IsCompleted)
                {
                    OnCompleted();
                }
                 }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string SubTitle
        {
            get { return _subTitle; }
            set { _subTitle = value; }
        }
        public string Message
        {
            get { return _message; }
            // MessageChanged fires on every set, even when the text is unchanged.
            protected set { _message = value;
            OnMessageChanged();
            }
        }

        protected virtual void OnStarted()
        {
            if (this.Started != null)
            {
                Started(this, new EventArgs());
            }
        }

        protected virtual void OnProgress(int progress)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressArgs(progress));
            }
        }

        protected virtual void OnAborted()
        {
            if (Aborted != null)
            {
                Aborted(this, new EventArgs());
            }
        }

        protected virtual void OnCompleted()
        {
            if (Completed != null)
            {
                Completed(this, new EventArgs());
            }
        }

        protected void OnMessageChanged()
        {
            if (MessageChanged != null)
            {
                MessageChanged(this, new EventArgs());
            }
        }

    }
}
