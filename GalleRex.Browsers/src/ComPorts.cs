using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MultiDRX.Settings;

namespace GalleRex.Browsers
{
	#region ComPortArgs
	/// <summary>
	/// Argomenti dell'evento di modifica di una porta seriale (MODIFICATA, AGGIUNTA, RIMOSSA)
	/// </summary>
	public class ComPortArgs : EventArgs
	{
		private PortEventEnum _portEvent;
		private string _portName = string.Empty;
		private string _portDescription = string.Empty;

		/// <summary>
		/// For Modified and Removed the description is the one before the change; for Added it is
		/// the new one.
		/// </summary>
		public ComPortArgs(string portName, string portDescription, PortEventEnum portEvent)
		{
			_portName = portName;
			_portDescription = portDescription;
			_portEvent = portEvent;
		}

		public string PortName
		{
			get { return _portName; }
		}

		public string PortDescription
		{
			get { return _portDescription; }
		}

		public PortEventEnum PortEvent
		{
			get { return _portEvent; }
		}
	}
	#endregion
	#region SerialPortsDetector
	/// <summary>
	/// <para>Classe per il monitoraggio delle porte seriali.<br />
	/// Segnala eventuali cambiamenti nella disponibilità o nella descrizione delle stesse</para>
	/// </summary>
	public class SerialPortsDetector
	{
		#region Events

		/// <summary>
		/// Quando viene modificata la descrizione o lo stato di una porta seriale, chiamata da una thread esterna, tramite Owner.Invoke
		/// </summary>
		public event ComPortEventHandler PortChanged;

		/// <summary>
		/// Chiamato da Stop, se il monitoraggio era in esecuzione
		/// </summary>
		public event EventHandler TimeOut;

		#endregion

		#region Vars
		private Thread _thread;
		private Control _owner;
		/// <summary>
		/// In seconds. The setter ignores values of zero or less, so this is always at least 1.
		/// </summary>
		private int _pollingInterval = 3;
		/// <summary>
		/// Seconds of monitoring before Stop is called; 0 keeps it running until stopped.
		/// </summary>
		private int _maxInterval;
		#endregion

		#region Constructor
		public SerialPortsDetector(Control owner)
		{
			_owner = owner;
			// Kept in a field so Invoke can marshal each change onto the owner's UI thread.
			InvokePortChanged = OnPortChanged;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Main monitoring loop.
		/// </summary>
		private void Run()
		{
			// Any exception ends monitoring silently, including the ThreadAbortException raised by
			// Stop.
			try
			{
				// This baseline is taken before the first sleep, so ports already present at Start
				// never raise Added.
				Dictionary<string, string> comPorts = SerialSettings.GetSystemSerialPortsDescriptions();
                Dictionary<string, string> newComPorts = null;

				int totalInterval = 0;

				while (true)
				{
					Thread.Sleep(PollingInterval * 1000);					

					if(MaxInterval > 0)
					{
						// Only sleep time is counted. Example: PollingInterval 3 and MaxInterval
						// 10 stop after the fourth sleep, at 12 seconds.
						totalInterval += PollingInterval; 
						if (totalInterval >= MaxInterval)
						{
							// Stop runs on this monitoring thread: it raises TimeOut through the
							// owner, then aborts this same thread.
							Stop();
							return;
						}
					}
                    newComPorts = SerialSettings.GetSystemSerialPortsDescriptions();

					// Check for modified or removed COM ports.
					foreach (KeyValuePair<string, string> comPort in comPorts)
					{
                        if (newComPorts.ContainsKey(comPort.Key))
						{
                            if (!newComPorts[comPort.Key].Equals(comPort.Value))
								if (_owner.IsHandleCreated)
									_owner.Invoke(InvokePortChanged, new ComPortArgs(comPort.Key, comPort.Value, PortEventEnum.Modified));							
						}
						else
						{
							// Events are dropped while the owner has no window handle, because
							// Invoke needs one.
							if (_owner.IsHandleCreated)
								_owner.Invoke(InvokePortChanged, new ComPortArgs(comPort.Key, comPort.Value, PortEventEnum.Removed));
						}
					}

					// check for added COM ports.
					foreach (KeyValuePair<string, string> comPort in newComPorts)
					{
						if (!comPorts.ContainsKey(comPort.Key))
						{
							if (_owner.IsHandleCreated)
								_owner.Invoke(InvokePortChanged, new ComPortArgs(comPort.Key, comPort.Value, PortEventEnum.Added));
						}
					}
					// The new scan becomes the baseline, so each change is reported once.
					comPorts = newComPorts;
				}
			}
			catch
			{}
			return;
		}

		/// <summary>
		/// Start monitoring the serial ports
		/// </summary>
		public void Start()
		{
			// Each Start makes a new foreground thread, which keeps the process alive until Stop
			// aborts it or MaxInterval elapses.
			_thread = new Thread(Run);
			_thread.Start();
		}

		/// <summary>
		/// Stop monitoring the serial ports
		/// </summary>
		public void Stop()
		{
			if ( _thread != null && _thread.IsAlive)
			{				
				// TimeOut is raised only while the thread is alive, synchronously on the owner's
				// thread, and before the abort.
				_owner.Invoke(new MethodInvoker(OnTimeOut));
				_thread.Abort();
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// Determines how long the detectore should stop from one check to another
		/// </summary>
		public int PollingInterval
		{
			get
			{
				return _pollingInterval;
			}
			set
			{
				if ( value > 0 )
					_pollingInterval = value;
			}
		}
		/// <summary>
		/// Set il tempo (in secondi) massimo di monitoraggio prima dello stop (0 sempre attivo)
		/// </summary>
		public int MaxInterval
		{
			get { return _maxInterval; }
			set
			{
				if (value >= 0)
					_maxInterval = value;
			}
		}
		#endregion
		#region Events
		private ComPortEventInvoker InvokePortChanged;
		protected virtual void OnPortChanged(ComPortArgs args)
		{
			if (PortChanged != null)
				PortChanged(this, args);
		}

		protected virtual void OnTimeOut()
		{
			if (TimeOut != null)
				TimeOut(this, new EventArgs() );
		}

		#endregion
	}
	#endregion
}
