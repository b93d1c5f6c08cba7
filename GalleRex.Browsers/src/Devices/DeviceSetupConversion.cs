using System;
using System.Collections.ObjectModel;

namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Classe base di conversione dalla struttura di un device ad un'altra.
	/// </summary>
	/// <remarks>
	/// Tutte le conversioni possono essere anche "uni-direzionali",
	/// ovvero concepite per convertire solo la struttura da un tipo
	/// all'altro ma non necessariamente viceversa.
	/// </remarks>
	public abstract class DeviceSetupConversion
	{
		private Device _source;
		private Device _destination;

		/// <summary>
		/// Converte la struttura di un device in un altro
		/// </summary>
		/// <param name="setup">Il setup (vecchio)</param>
		/// <returns>Il setup (nuovo)</returns>
		public abstract DeviceSetup Convert(DeviceSetup setup);

		protected DeviceSetupConversion(Device source, Device destination) {
			Source = source;
			Destination = destination;
		}

		/// <summary>
		/// Il device di partenza
		/// </summary>
		public Device Source {
			get { return _source; }
			protected set { _source = value; }
		}

		/// <summary>
		/// Il device di arrivo
		/// </summary>
		public Device Destination {
			get { return _destination; }
			protected set { _destination = value; }
		}

		#region Helper Functions

		/// <summary>
		/// Esegue la conversione dalla lista di sezioni di un setup alle sezioni di un altro.
		/// </summary>
		/// <param name="oldSectionList">Lista sezioni vecchia</param>
		/// <param name="newSectionList">Lista sezioni nuova</param>
		/// <remarks>
		/// Il parametro newSectionList viene modificato.</remarks>
		protected static void ConvertSetupSections(ReadOnlyCollection<ISectionContainer> oldSectionList, ReadOnlyCollection<ISectionContainer> newSectionList) {
			ByteArraySection oldSection;
			
			// Every entry must be a ByteArraySection, or the foreach cast throws. New sections
			// with no match keep their own values; old sections with no match are dropped.
			foreach(ByteArraySection newSection in newSectionList) {
				oldSection = FindCompatibleSection(oldSectionList, newSection);
				// Recurse only when both sides have subsections. Otherwise the old bytes are
				// copied whole, which fits because a match requires equal Length.
				if(oldSection != null) {
					//se sono entrambe sezioni contenitori si passa direttamente alla comparazione delle sottosezioni
					if(newSection.Sections.Count > 0 && oldSection.Sections.Count > 0)
						ConvertSetupSections(oldSection.Sections, newSection.Sections);
					//altrimenti si copiano i dati letti
					else
						newSection.SetBytes(0, oldSection.GetBytes(0, oldSection.Length));
				}
			}
		}

		/// <summary>
		/// Trova una sezione compatibile da cui copiare il valore di un certo campo
		/// </summary>
		/// <param name="oldSectionList">Le possibili sezioni di partenza (vecchie)</param>
		/// <param name="newSection">La sezione di destinazione (nuova)</param>
		/// <returns>La sezione corrispondente (stesso nome e stessa lunghezza). Null se non è stata trovato nulla</returns>
		protected static ByteArraySection FindCompatibleSection(ReadOnlyCollection<ISectionContainer> oldSectionList, ByteArraySection newSection) {
			// Unnamed sections never match, so they always keep their new values.
			if (string.IsNullOrEmpty(newSection.Name)) return null;

			// When names repeat, the first old section with the same name and length wins.
			foreach(ByteArraySection oldSection in oldSectionList) {
				if(!string.IsNullOrEmpty(oldSection.Name))
					if(oldSection.Name.Equals(newSection.Name) && oldSection.Length == newSection.Length)
						return oldSection;
			}
			return null;
		}

		#endregion


		public override string ToString()
		{
			// Uses the "GEN_Conversion" format string with source and destination as its two
			// arguments.
			return BSLocalization.getInstance().StringManager.GetString("GEN_Conversion", new object[]{Source, Destination});
		}
	}
}
