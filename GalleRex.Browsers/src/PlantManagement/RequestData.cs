namespace GalleRex.Browsers.PlantManagement
{
	/// <summary>
	/// La classe contiene dati di richiesta dal client.
	/// Per ciascuna richiesta occorre memorizzare oltre al dato
	/// richiesto, anche l'eventuale dato in arrivo che dev'essere 
	/// salvato dal dirver (PokeData), il riferimento alla risposta
	/// ricevuta e il comando originale.
	/// </summary>
	internal class RequestData
	{
		/// <summary>
		/// Variabili
		/// </summary>
		private byte[] _pokedData;
		private byte[] _data;
		private string _command = string.Empty;
		/// <summary>
		/// Costruttore
		/// </summary>
		public RequestData(string command, byte[] data, byte[] pokedData)
		{
			_command = command;
			// The answer is computed when the command arrives, not when the client requests it;
			// only the answer can be read back.
			_data = data;
			_pokedData = pokedData;
		}
		/// <summary>
		/// Restituisce il dato di risposta
		/// </summary>
		public byte[] GetData()
		{
			return _data;
		}

	}
}
