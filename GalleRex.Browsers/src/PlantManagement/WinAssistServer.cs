using System;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Media;
using NDde;
using NDde.Server;
using System.Timers;
using GalleRex.Browsers.PlantManagement.Users;
namespace GalleRex.Browsers.PlantManagement
{
	/// <summary>
	/// Server DDE per il dialogo con Winassist.
	/// </summary>
	public class WinAssistServer:DdeServer
	{
		private const string GET_COMMAND = "GetDatabaseField";
		private const string SAVE_COMMAND = "SaveDatabaseField";
		private const string ADD_COMMAND = "AddDatabaseField";
		private const string REMOVE_COMMAND = "RemoveDatabaseField";
		private const string STORICO_ITEM_HEADER = "00000101DISP101 StoricoVarRecord";
		private const string KEYTYPE_PAR = "keyType";
		private const string PERMESSI_PAR = "permessi";
		private const string USER_PAR = "utenti[@]";
		private const string INFOZONE_PAR = "infozone";
		private const string TELNUMBER_PAR = "numtel";
		private const string ID_PAR = "id";
		private const string SETUP_PAR = "setup";
		public const string SETUPFILE_PAR = "setupFile";
		private const string HISTORY_PAR = "storici";
		private const string HISTORY_COUNT_PAR = "storici.count";
		/// <summary>
		/// Variabili private
		/// </summary>
		private static byte[] EMPTY_REPLY = new byte[1];
		private PlantConnection _connection;		
		private byte[] _lastPokedData;
		private PlantData _data = null;
		/// <summary>
		/// permessi layout Winassist
		/// </summary>
		private PermissionsData _permissions = null;
		private Process _browser = null;
		public event EventHandler ExternalBrowserStarted;
		public event EventHandler ExternalBrowserClosed;
		/// <summary>
		/// Espressioni sui comandi winassist
		/// </summary>
		private Regex _getCommandTag = new Regex("(.*) \\?(.*)");
		private Regex _getOperatorParameter = new Regex("operatori\\[@\\]\\.(.*)");
 		private Regex _getPlantParameter = new Regex("utenti\\[@\\]\\.impianti\\[@\\]\\.(.*)");
 		private Regex _getDeviceParameter = new Regex("dispositivi\\[#(\\d*)\\]\\.(.*)");
		private Regex _getHistoryParameter = new Regex("storici\\[#(\\d*)\\]");
		private System.Timers.Timer _Timer = new System.Timers.Timer();
		/// <summary>
		/// Answers in the order their commands were executed; OnRequest hands out and removes the
		/// oldest one first.
		/// </summary>
		private List<RequestData> _requestList = new List<RequestData>();

		public WinAssistServer(): base("DDE_DST") 
		{
			_Timer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
			// Polls every 10 ms while answers are waiting to be collected.
			_Timer.Interval = 10;			
			// The timer ticks are marshalled through the DDE context, so OnTimerElapsed runs on
			// the same thread as the DDE callbacks that fill and drain _requestList.
			_Timer.SynchronizingObject = this.Context;
		}

		public PlantConnection Connection
		{
			get{ return _connection; }
			set{ _connection = value; }
		}

		/// <summary>
		/// Restituisce un valore che indica se è in esecuzione il processo del browser esterno
		/// </summary>
		public bool IsRunningExternalBrowser
		{
			get
			{
				// A browser that was never started counts as not running.
				if(_browser == null)
					return false;

				return !_browser.HasExited;

			}
		}

		public override void Register()
		{
			base.Register();
		}

		public override void Unregister()
		{
			// Stop dal timer per fermare l'aggiornamento dati
			_Timer.Stop();

			// The timer is stopped before unregistering, so no tick can call Advise on a server
			// that is no longer registered.
			base.Unregister ();
		}

		/// <summary>
		/// Does nothing while a browser is running. A null permissions argument throws before any
		/// state changes, and answers left from an earlier session are dropped.
		/// </summary>
		public void StartBrowserSession(PlantData data, PermissionsData permissions)
		{
			// Se il processo è già in esecuzione non si fa nulla
			if(IsRunningExternalBrowser)
				return;

			// Memorizza i permessi
			Permissions = permissions;

			// Svuota la lista delle richieste in attesa
			_requestList.Clear();

			// The exit handler is attached before the browser starts, so an early exit is still
			// reported. Each call attaches it again to the data it is given.
			_data = data;

			// Entra nell'evento di fine processo
			_data.BrowserExited += new EventHandler(_data_BrowserExited);

			// Avvia il processo del browser web
			_browser = _data.StartBrowser();

			// Segnala lo start del browser
			OnExternalBrowserStarted();
		}


		protected PermissionsData Permissions
		{
			get{ return _permissions; }
			set
			{
				// Controlla la correttezza del parametro
				if(value == null)
					throw new ArgumentNullException("E' necessario specificare dei permessi di esecuzione validi");

				// Memorizza i permessi
				_permissions = value;
			}
		}


		private void _data_BrowserExited(object sender, EventArgs e)
		{
			// Segnala l'uscita dal sito
			OnExternalBrowserClosed();
			
		}

		/// <summary>
		/// Turns pairs of hex digit characters back into bytes, e.g. "3F0A" gives {0x3F, 0x0A}. A
		/// null buffer gives an empty array.
		/// </summary>
		private byte[] UnStuff(byte[] buffer)
		{			
			if(buffer == null)
				return new byte[0];

			// An odd trailing character is dropped.
			byte[] data = new byte[buffer.Length / 2];

			for(int i=0;i<data.Length;i++)
			{
				byte hi = buffer[i * 2];
				byte lo = buffer[i * 2 + 1];

				// Only digits and uppercase A-F convert correctly; 'A' (65) minus 55 gives 10.
				if( hi <= 9 + 48 )
					hi -= 48;
				else
					hi -= 55;

				if( lo <= 9 + 48 )
					lo -= 48;
				else
					lo -= 55;

				data[i] = (byte)((hi << 4) | lo);
			}

			return data;
		}

		/// <summary>
		/// Writes each byte as two uppercase hex characters, e.g. {0x3F, 0x0A} gives "3F0A"
		/// followed by a zero byte, 5 bytes in all.
		/// </summary>
		private byte[] Stuff(byte[] buffer)
		{
			if(buffer == null)
				return new byte[0];

			// The extra last byte stays zero and ends the text.
			byte[] data = new byte[buffer.Length * 2 + 1];
			for(int i=0;i<buffer.Length;i++)
			{
				byte hi = (byte)((buffer[i] & 0xf0) >> 4);
				byte lo = (byte)(buffer[i] & 0x0f);

				if( hi >= 0 && hi <= 9 )
					hi += 48;
				else
					hi += 55;

				if( lo >= 0 && lo <= 9 )
					lo += 48;
				else
					lo += 55;

				data[i * 2] = hi;
				data[i * 2 + 1] = lo;
			}

			return data;			
		}

		/// <summary>
		/// While answers are queued, advising every topic and item makes the client come back with
		/// a request. OnRequest stops the timer once the queue is empty.
		/// </summary>
		private void OnTimerElapsed(object sender, ElapsedEventArgs args)
		{
			if(_requestList.Count > 0)
			{
				Advise("*","*");
			}
		}




		#region DdeServer
		//*******************************************************\
		// Called when a client disconnects from this server.
		//*******************************************************/
		protected override void OnDisconnect(DdeConversation conversation)
		{
			Console.WriteLine("OnDisconnect:".PadRight(16) +
				" Service='" + conversation.Service + "'" +
				" Topic='" + conversation.Topic + "'" + 
				" Handle=" + conversation.Handle.ToString());		
		}

		//*******************************************************\
		// Called when a client starts an advise loop.
		// return true if we accept advise request.
		//*******************************************************/
		protected override bool OnStartAdvise(DdeConversation conversation, string item, int format)
		{
			Console.WriteLine("OnStartAdvise:".PadRight(16) +
				" Service='" + conversation.Service + "'" +
				" Topic='" + conversation.Topic + "'" + 
				" Handle=" + conversation.Handle.ToString() +
				" Item='" + item + "'" +
				" Format=" + format.ToString());

			// Only text advise loops are accepted.
			return format == (int)ClipboardFormat.CF_TEXT;

		}

		//*******************************************************\
		// Called when a remote client sends a DDE command to this server.
		// Typically used to sent macro commands to application main program.	
		//*******************************************************/
		protected override DdeServer.ExecuteResult OnExecute(DdeConversation conversation, string command)
		{
			Console.WriteLine("OnExecute:".PadRight(16) +
				" Service='" + conversation.Service + "'" +
				" Topic='" + conversation.Topic + "'"+ 
				" Handle=" + conversation.Handle.ToString() +
				" Command='" + command + "'");

			// Aggiunge le informazioni alla lista
			_requestList.Add(new RequestData(command, GetData(command), _lastPokedData));
			// The answer is built before this line, so a Save or Add uses the data poked just
			// before the command. Clearing it keeps that data from reaching the next command.
			_lastPokedData = null;

			_Timer.Start();

			return ExecuteResult.Processed;            
		}		

		//*******************************************************\
		// Called when a client pokes data to this server.
		//*******************************************************/		
		protected override DdeServer.PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format)
		{
			Console.WriteLine("OnPoke:".PadRight(16) +
				" Service='" + conversation.Service + "'" +
				" Topic='" + conversation.Topic + "'"+ 
				" Handle=" + conversation.Handle.ToString() +
				" Item='" + item + "'" +
				" Data=" + data.Length.ToString() +
				" Format=" + format.ToString());

			// Kept until the next Execute; a second poke before then replaces it.
			_lastPokedData = data;

			return PokeResult.Processed;
		}	

		//*******************************************************\
		// Called when a client requests data from this server.
		//*******************************************************/
		protected override RequestResult OnRequest(DdeConversation conversation, string item, int format)
		{
			Console.WriteLine("OnRequest:".PadRight(16) +
				" Service='" + conversation.Service + "'" +
				" Topic='" + conversation.Topic + "'" +				
				" Handle=" + conversation.Handle.ToString() +
				" Item='" + item + "'" +
				" Format=" + format.ToString());
			byte[] buffer;

			// Rimane in attesa di richieste asincrone
			if (format == (int)ClipboardFormat.CF_TEXT) 
			{
				// Se non ci sono dati ritorna senza aver processato
				if(_requestList.Count < 1)
					return DdeServer.RequestResult.NotProcessed;

				// Rileva il primo comando e se lo toglie di mezzo
				buffer = _requestList[0].GetData();

				// The answer is taken and removed in one step, so each answer is handed out once.
				_requestList.RemoveAt(0);

				if(_requestList.Count < 1)
					this._Timer.Stop();

				return new DdeServer.RequestResult(buffer);
			}
			
			return DdeServer.RequestResult.NotProcessed;
		}

		/// <summary>
		/// Fornisce la risposta ai comandi di richiesta dati operatori
		/// </summary>
		private byte[] GetOperatorData(string commandTag, string commandPar)
		{
			MatchCollection m = _getOperatorParameter.Matches(commandPar);
			// Called only after GetData has checked the pattern, so m[0] exists.
			string commandType = m[0].Groups[1].Value;

			if(commandTag.Equals(GET_COMMAND))
			{
				if(commandType.Equals(KEYTYPE_PAR))
				{
					return Encoding.ASCII.GetBytes("1");
				}

				if(commandType.Equals(PERMESSI_PAR))
				{
					return Encoding.ASCII.GetBytes(Permissions.WinassistPermissionsString);
				}


			}

			// Non restituisce nulla !
			return new byte[0];
		}


		private byte[] GetUserName()
		{
			string username = this._data.Username;
			// The name is cut to 16 characters. The record is a 16-character id field, a
			// 31-character type field, then the name: at most 63 characters.
			if(username.Length > 16)
				username = username.Substring(0, 16);

			// Formatta il nome utente secondo le specifiche
			return Encoding.ASCII.GetBytes("000001".PadRight(16) + "UserVarRecord".PadRight(31) + username);
		}


		private byte[] GetPlantData(string commandTag, string commandPar)
		{
			MatchCollection m = _getPlantParameter.Matches(commandPar);
			// Holds the path after "utenti[@].impianti[@].", e.g. "dispositivi[#3].setup" gives
			// device "3" and param "setup".
			string data = m[0].Groups[1].Value;

			// Test dati impianto
			if( _getDeviceParameter.IsMatch(data) )
			{
				m = _getDeviceParameter.Matches(data);
				string device = m[0].Groups[1].Value;
				string param = m[0].Groups[2].Value;

				if(param.Equals(SETUP_PAR))
				{
					if(commandTag.Equals(GET_COMMAND))
					{
						// Passa il setup dei pannellini ATEG
						return this.Stuff(_data.GetSetup(device, param));
					}
					else if(commandTag.Equals(SAVE_COMMAND))
					{
						// Aggiorna il setup del device nell'archivio dati
						_data.SetSetup(device, param, UnStuff(_lastPokedData));

						// Fornisce una risposta vuota
						return new byte[0];					
					}
				}

				if(param.Equals(SETUPFILE_PAR))
				{
					if(commandTag.Equals(GET_COMMAND))
					{
						// Poiche il sensoriodie non calcola il file di configurazione
						// completo Winassist fa la richiesta del file di configurazione
						// ritorna quello generico. 

						// Ovviamente non permette la modifica
						return Encoding.ASCII.GetBytes(Directories.WianssistSetupFile);
					}
					else if(commandTag.Equals(SAVE_COMMAND))
					{
						// La scrittura del file di configurazione non è permessa
						return new byte[0];
					}
				}

				// I dati sull'ultimo storico
				int nhistory = Math.Min(_data.History.Count,5);
				// Only the last five history entries are shown. With 12 entries, nhistory is 5 and
				// idx0 is 7.
				int idx0 = _data.History.Count - nhistory;
				// Each listed entry is the 48-character header plus a 32-character date, 80
				// characters.
				if (param.Equals(HISTORY_PAR))
				{
					if(commandTag.Equals(GET_COMMAND))
					{
						string s = string.Empty;

						// Costruisce la risposta
						for (int i = 0; i < nhistory; i++)
							s = s + STORICO_ITEM_HEADER.PadRight(48) +
									_data.History[idx0 + i].DateTime.ToString("dd/MM/yy HH:mm:ss").PadRight(32);

						return Encoding.ASCII.GetBytes(s);
					}
					else if(commandTag.Equals(ADD_COMMAND))
					{
						Console.WriteLine("adding history length=" + _lastPokedData.Length);

						// Aggiunge la stringa di history all'elenco degli storici
						_data.History.Add(_lastPokedData);

						// Fornisce una risposta vuota
						return new byte[0];
					}
				}

				// The count never exceeds five.
				if( commandTag.Equals(GET_COMMAND) && param.Equals(HISTORY_COUNT_PAR) )
					return Encoding.ASCII.GetBytes(nhistory.ToString());
			

				if( _getHistoryParameter.IsMatch(param) )
				{
					// Ricava l'indice
					m = _getHistoryParameter.Matches(param);
					// The client index is 1-based within the shown window: with idx0 at 7,
					// "storici[#1]" maps to entry 7.
					int idx = idx0 + int.Parse(m[0].Groups[1].Value) - 1;

					if(commandTag.Equals(GET_COMMAND))
					{
						Console.WriteLine("retrieving history ID=" + idx);

						// An index outside the list gets one zero byte, unlike the empty answers
						// elsewhere.
						if(idx < 0 || idx >= _data.History.Count)
							return EMPTY_REPLY;

						return _data.History[idx].GetDataWithTerminator();
					}
					else if(commandTag.Equals(REMOVE_COMMAND))
					{
						Console.WriteLine("deleting(1) history ID=" + idx);

						// An index outside the list is ignored, and the answer is still empty.
						if(idx >=0 && idx < _data.History.Count)
							_data.History.Remove(idx);

						// Risposta senza risultati
						return new byte[0];
					}		
				}

				if(param.Equals(ID_PAR))
					return Encoding.ASCII.GetBytes("00000101DISP" + device);
				
			}
				
			// Parametri generici del plc
			if( data.Equals(INFOZONE_PAR) || data.Equals(TELNUMBER_PAR) ) 
			{
				// These settings belong to the plant, not to a device.
				if(commandTag.Equals(GET_COMMAND))
				{
					return Stuff(_data.GetSetup(data));
				}
				else if(commandTag.Equals(SAVE_COMMAND))
				{
					// Aggiorna il setup del device nell'archivio dati
					_data.SetSetup(data, UnStuff(_lastPokedData));

					// Fornisce una risposta vuota
					return new byte[0];					
				}	
			}


			if(data.Equals(ID_PAR))
				return Encoding.ASCII.GetBytes("000001");


			// Non riconosce il parametro !
			return new byte[0];
		}

		/// <summary>
		/// Restituisce il dato richiesto dal client
		/// </summary>
		private byte[] GetData(string command)
		{
			// The greedy first group splits at the last " ?". For example, "GetDatabaseField
			// ?operatori[@].permessi" gives the tag "GetDatabaseField" and the parameter
			// "operatori[@].permessi".
			if(!_getCommandTag.IsMatch(command))
				return new byte[0];

			byte[] buffer;

			// Preleva la coppia di stringhe
			MatchCollection m = _getCommandTag.Matches(command);

			string commandTag = m[0].Groups[1].Value;
			string commandPar = m[0].Groups[2].Value;

			// Test dati operatore
			if( _getOperatorParameter.IsMatch(commandPar) )
			{
				// Operator paths are tested first, then the exact user path, then plant paths.
				buffer = this.GetOperatorData(commandTag, commandPar);
			}
				// nome utente
			else if ( commandTag.Equals(GET_COMMAND) && commandPar.Equals(USER_PAR) )
			{
				buffer = this.GetUserName();
			}						
			else if( _getPlantParameter.IsMatch(commandPar) )
			{
				// dati pannello
				buffer = this.GetPlantData(commandTag, commandPar);
			}
			else
				// Errore non codificato
				buffer = new byte[0];

			return buffer;
		}
		#endregion

        /// <summary>
		/// Segnala l'apertura del browser esterno
		/// </summary>
		protected virtual void OnExternalBrowserStarted()
		{
			if(this.ExternalBrowserStarted != null)
				ExternalBrowserStarted(this, EventArgs.Empty);
		}

		/// <summary>
		/// Segnala la chiusura del browser esterno
		/// </summary>
		protected virtual void OnExternalBrowserClosed()
		{
			if(this.ExternalBrowserClosed != null)
				ExternalBrowserClosed(this, EventArgs.Empty);
		}

	}
}
