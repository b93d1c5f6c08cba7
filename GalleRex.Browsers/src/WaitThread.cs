/*
 * Shows a wait window on its own thread behind a nested start counter. Each Start increments the
 * count, and only a Start with no live thread creates the form and the thread. Stop decrements the
 * count and closes the window once it reaches zero, while Kill closes it regardless of the count.
 * The thread loop copies CustomMessage and CancelButtonVisible to the form every 100 ms and
 * animates it until a stop is requested.
 */
using System;
using System.Threading;

namespace GalleRex.Browsers
{
    public static class WaitThread
    {
        static Thread _thread = null;
        static WaitForm _waitForm = null;
        static int _count = 0;
        static bool _firstRun = true;
        static bool _requestStop = false;

        public static event EventHandler OnCancel;

        public static string CustomMessage { get; set; }

        public static bool CancelButtonVisible { get; set; }

        public static void ResetCounter()
        {
            _count = 0;
        }

        public static bool FirstRun
        {
            get
            {
                return _firstRun;
            }
            set
            {
                _firstRun = value;
            }
        }

        private static void Run()
        {

            _waitForm.Show();
            _waitForm.OnCancel += _waitForm_OnCancel;
            while (!_requestStop)
            {
                if (!string.IsNullOrEmpty(CustomMessage) && !_waitForm.Message.Equals(CustomMessage))
                    _waitForm.Message = CustomMessage;
                if (_waitForm.CancelButtonVisible != CancelButtonVisible)
                    _waitForm.CancelButtonVisible = CancelButtonVisible;

                _waitForm.Animate();
                Thread.Sleep(100);
            }
            _waitForm.OnCancel -= _waitForm_OnCancel;
            _waitForm.Close();
        }


        public static void Start()
        {
            _count++;
            // A nested Start clears any pending stop request but otherwise only counts.
            _requestStop = false;
            if (_thread != null && _thread.IsAlive)
                return;
            CustomMessage = string.Empty;
            CancelButtonVisible = false;
            // Only the first window, or the first after FirstRun is set back to true, is created
            // with true.
            _waitForm = new WaitForm(_firstRun);
            _firstRun = false;
            _thread = new Thread(Run);
            _thread.Start();
        }

        public static void Stop()
        {
            // Extra Stop calls never push the count below zero.
            if (_count > 0)
                _count--;
            if (_count > 0)
                return;
            Kill();
        }

        public static void Kill()
        {
            if (_thread != null && _thread.IsAlive)
            {
                // Closing a live window takes at least one second plus up to one 100 ms loop pass.
                Thread.Sleep(1000);
                _requestStop = true;
                // The wait window is closed before the caller goes on: under Mono a message box
                // shown meanwhile disables every form, and a disabled form ignores its Close.
                _thread.Join();
            }
        }

        public static bool IsRunning()
        {
            if (_thread != null && _thread.IsAlive)
                return true;
            return false;
        }

        static void _waitForm_OnCancel(object sender, EventArgs e)
        {
            if (OnCancel != null)
                OnCancel(_thread, EventArgs.Empty);
        }
    }
}
