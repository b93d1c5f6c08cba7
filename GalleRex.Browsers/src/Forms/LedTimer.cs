/*
 * Provides one shared Windows Forms timer, created on first use through BlinkTimer. The timer
 * flips Blinked on each tick, every 1000 ms unless Interval is changed, and raises BlinkChanged on
 * every flip, so all subscribers blink in step.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
	public class LedTimer
	{
		public event EventHandler BlinkChanged;
		private static LedTimer _ledTimer = null;
		private bool _blinked = false;
		private Timer _timer;

		private LedTimer() 
		{
			_timer = new Timer();
			_timer.Interval = 1000;
			_timer.Start();
			_timer.Tick += new EventHandler(_timer_Tick);
		}

		public int Interval
		{
			get { return _timer.Interval; }
			set
			{
				// Stopping and restarting makes the new interval count from now.
				_timer.Stop();
				_timer.Interval = value;
				_timer.Start();
			}
		}

		void _timer_Tick(object sender, EventArgs e)
		{
			Blinked = !Blinked;
		}

		public static LedTimer BlinkTimer
		{
			get
			{
				if ( _ledTimer == null ) {
					_ledTimer = new LedTimer();
				}
				return _ledTimer;
			}
		}

		public bool Blinked
		{
			get { return _blinked; }
			set
			{
				// Setting the same value raises no event.
				if ( value == _blinked ) {
					return;
				}
				_blinked = value;
				if ( BlinkChanged != null ) {
					BlinkChanged(this, EventArgs.Empty);
				}
			}
		}
	}
}
