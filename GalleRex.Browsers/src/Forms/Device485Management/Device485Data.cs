using System;
using System.Collections.Generic;
using System.ComponentModel;

using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Forms.Device485Management
{
	/// <summary>
	/// This class represents the data that is contained in the setup of a  <see cref="IDevice485"/> instance.
	/// </summary>
	/// <seealso cref="Device485ManagerForm"/>
	public class Device485Data
	{
		/// <summary>
		/// Progress and TotalProgress both start at 0.
		/// </summary>
		private int _progress;
		private int _totalProgress;
		private bool _errorOccurred;
		private string _productName = string.Empty;
		/// <summary>
		/// New devices start enabled, so they are operated on unless their checkbox is cleared.
		/// </summary>
		private bool _enabled = true;
		private ReadWriteMode _mode = ReadWriteMode.Configured;

		/// <summary>
		/// Initializes a new instance of Device485DATA.
		/// </summary>
		public Device485Data(string productName)
		{
			// Replaces the empty default even when productName is null.
			_productName = productName;
		}

		/// <summary>
		/// Al valore di questo booleano viene associata la colonna <see cref="Device485ManagerForm.checkCol"/>.
		/// e indica se è stata selezionata la relativa checkbox per l'elemento in
		/// questione. Dunque il dispositivo è tra quelli da operare.
		/// </summary>
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// Indica che si è verificato un errore durante l'<see cref="IDevice485.Await()">attesa di comunicazione</see>. In
		/// questo caso è necessario gestire l'errore.
		/// </summary>
		/// <value><see langword="true"/> se si è verificato un errore durante l'attesa di comunicazione; <see langword="false"/> in caso contrario.</value>
		public bool ErrorOccurred
		{
			get { return _errorOccurred; }
			set { _errorOccurred = value; }
		}

		/// <summary>
		/// Indica che l'operazione sul dispositivo è stata completata 
		/// </summary>
		public bool Completed
		{
			// Compares the counts only. With both at 0, as on a new instance, this is already
			// true, and ErrorOccurred has no effect on it.
			get { return this.Progress == this.TotalProgress; }
		}

		/// <summary>
		/// Proprietà associata alla colonna <see cref="Device485ManagerForm.model"/>.
		/// </summary>
		public string ProductName
		{
			get { return _productName; }
			set { _productName = value; }
		}

		/// <summary>
		/// Proprietà associata alla colonna <see cref="Device485ManagerForm.progressStatus"/>.
		/// </summary>
		/// <value>Indica il numero di operazioni già completate.</value>
		public int Progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		/// <summary>
		/// Proprietà associata alla colonna <see cref="Device485ManagerForm.progressStatus"/>.
		/// </summary>
		/// <value>Indica il numero di operazioni totale.</value>
		public int TotalProgress
		{
			get { return _totalProgress; }
			set { _totalProgress = value; }
		}

		/// <summary>
		/// Defaults to ReadWriteMode.Configured.
		/// </summary>
		public ReadWriteMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
	}

	/// <summary>
	/// Associa un tipo di dispositivo a una modalità di lettura/scrittura.
	/// </summary>
	/// <seealso cref="Device485FormEventArgs"/>
	/// <seealso cref="Device485Mode"/>
	public class Device485Mode
	{
		private ReadWriteMode _mode;
		private string _type;

		/// <summary>
		/// Il costruttore.
		/// </summary>
		/// <param name="type">Un <see cref="Device485Modules">tipo di dispositivo</see> cui associare una <see cref="ReadWriteMode">modalità di lettura/scrittura dell'impostazione</see>.</param>
		/// <param name="mode">Una (versione) <see cref="ReadWriteMode">modalità di Lettura/Scrittura dell'impostazione</see>.</param>
		public Device485Mode(string type, ReadWriteMode mode)
		{
			_mode = mode;
			_type = type;
		}

		/// <summary>
		/// Restituisce la modalità di lettura/scrittura memorizzata.
		/// </summary>
		public ReadWriteMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		/// <summary>
		/// Restituisce il tipo di dispositivo “assegnatogli"” in questa operazione.
		/// </summary>
		public string Type
		{
			get { return _type; }
			set { _type = value; }
		}
	}

	/// <summary>
	/// I dati necessari per indicare la <see cref="ReadWriteMode">modalità di lettura/scrittura dell'impostazione</see> di un
	/// <see cref="Device485Data">dispositivo</see>.
	/// Viene utilizzato durante il setup di uno o più <see cref="IDevice485"/> tramite il <see cref="Device485ManagerForm">form di gestione</see>
	/// dei <see cref="IDevice485"/>.
	/// </summary>
	/// <seealso cref="Device485Data"/>
	/// <seealso cref="Device485Mode"/>
	/// <seealso cref="Device485ManagerForm"/>
	public class Device485FormEventArgs : EventArgs
	{
		private List<Device485Mode> _deviceBuffer;

		/// <summary>
		/// Initializes a new instance of the <see cref="Device485FormEventArgs"/>.
		/// </summary>
		/// <param name="list">The list.</param>
		public Device485FormEventArgs(List<Device485Mode> list)
		{
			// The list is kept by reference, so entries added or changed later are seen by
			// GetDeviceMode.
			_deviceBuffer = list;
		}

		/// <summary>
		/// Returns the <see cref="ReadWriteMode">della modalità di raccolta dati</see> settata per quel tipo di dispositivo.
		/// </summary>
		/// <param name="type">Il tipo del dispositivo che stiamo gestendo.</param>
		/// <returns>La mode di scrittura nel dispositivo </returns>
		public ReadWriteMode GetDeviceMode(string type)
		{
			// All is returned when no entry has the requested type.
			ReadWriteMode mode = ReadWriteMode.All;
            // Every entry is visited, so with duplicate types the last match wins. The string
            // comparison is ordinal and case-sensitive.
            _deviceBuffer.ForEach(dev => { if (dev.Type == type) mode = dev.Mode; });
			return mode;
		}
	}

	/// <summary>
	/// I dati relativi all'evento <see cref="Device485ManagerForm.FormClosed"/>.
	/// </summary>
	public class CancelReportEventArgs : CancelEventArgs
	{
		private Device485ReportItem _report;

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelReportEventArgs"/>.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="error">The error.</param>
		public CancelReportEventArgs(Device485Item device, MultiDRX.CommunicationErrors error)
			: base()
		{
			// The report is built once from device and error. Cancel starts false, as in
			// CancelEventArgs.
			this._report = new Device485ReportItem(device, error);
		}

		/// <summary>
		/// Gets the report.
		/// </summary>
		/// <value>The report.</value>
		public Device485ReportItem Report { get { return _report; } }
	}
}
