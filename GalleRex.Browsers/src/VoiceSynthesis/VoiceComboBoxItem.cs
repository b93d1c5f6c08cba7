using System;
using System.Collections.Generic;

using Microsoft.Speech.Synthesis;

namespace GalleRex.Browsers.VoiceSynthesis
{
    /// <summary>
    /// Elemento utilizzato per popolare una comboBox di vocalizzatori rappresentandolo attraverso le esposizioni localizzate.
    /// </summary>
    public class VoiceComboBoxItem
    {
        /// <summary>
        /// Testo per la visualizzazione della voce.
        /// </summary>
        private string _text = String.Empty;
        /// <summary>
        /// Inizializza una nuova esposizione di vocalizzatore.
        /// </summary>
        /// <param name="voice">Vocalizzatore rappresentato da questa esposizione.</param>
        public VoiceComboBoxItem(InstalledVoice voice)
        {
            Voice = voice;
        }
        /// <summary>
        /// Restituisce il vocalizzatore rappresentato da questa esposizione.
        /// </summary>
        public InstalledVoice Voice { get; set; }
        /// <summary>
        /// Restituisce il testo da visualizzare a rappresentazione del vocalizzatore di questa esposizione.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The label is built on first call and cached in _text, so later calls return it
            // unchanged even if Voice is replaced afterwards.
            if (String.IsNullOrEmpty(_text))
            {
                string culture = Voice.VoiceInfo.Culture.NativeName;

                // Cuts the parenthesised region and the space before it, e.g. "italiano (Italia)"
                // becomes "italiano"; a name starting with '(' is left whole.
                if (culture.IndexOf('(') > 0)
                    culture = culture.Substring(0, culture.IndexOf('(') - 1);

                //iniziale in maiuscolo
                culture = culture.Remove(1).ToUpper() + culture.Substring(1);

                _text = culture;
            }

            return _text;
        }
    }
}
