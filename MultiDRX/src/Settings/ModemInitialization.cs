using System;
using System.Text.RegularExpressions;

namespace MultiDRX.Settings
{
    /// <summary>
    /// The modem's init string, built from its parts as Hayes commands: an optional reset to
    /// factory settings (&amp;F), the speaker mode (M) and volume (L), the response mode (X), then the
    /// custom parameters as typed. ToString gives the string sent to the modem; the string
    /// constructor reads it back.
    /// </summary>
    public class ModemInitialization
    {
        private bool _reset = true;
        private SpeakerMode _speakerMode = SpeakerMode.OnDuringConnection;
        private SpeakerVolume _speakerVolume = SpeakerVolume.Medium;
        private ResponseMode _responseMode = ResponseMode.X3;
        private string _customParameters = string.Empty;

        public event EventHandler InitStringChanged;

        public ModemInitialization()
        {
        }

        /// <summary>
        /// Reads an init string: the parts it lacks keep their defaults, and what follows them is
        /// kept as custom parameters.
        /// </summary>
        public ModemInitialization(string initString)
        {
            Match match = Regex.Match(initString ?? string.Empty, @"^(?:AT)?(&F)?(?:M(\d))?(?:L(\d))?(?:X(\d))?(.*)$");
            _reset = match.Groups[1].Success;
            if (match.Groups[2].Success)
                _speakerMode = (SpeakerMode)int.Parse(match.Groups[2].Value);
            if (match.Groups[3].Success)
                _speakerVolume = (SpeakerVolume)(int.Parse(match.Groups[3].Value) - 1);
            if (match.Groups[4].Success)
                _responseMode = (ResponseMode)int.Parse(match.Groups[4].Value);
            _customParameters = match.Groups[5].Value;
        }

        public bool Reset
        {
            get { return _reset; }
            set { _reset = value; OnInitStringChanged(); }
        }

        public SpeakerMode SpeakerMode
        {
            get { return _speakerMode; }
            set { _speakerMode = value; OnInitStringChanged(); }
        }

        public SpeakerVolume SpeakerVolume
        {
            get { return _speakerVolume; }
            set { _speakerVolume = value; OnInitStringChanged(); }
        }

        public ResponseMode ResponseMode
        {
            get { return _responseMode; }
            set { _responseMode = value; OnInitStringChanged(); }
        }

        public string CustomParameters
        {
            get { return _customParameters; }
            set { _customParameters = value ?? string.Empty; OnInitStringChanged(); }
        }

        /// <summary>
        /// Speaker volumes run L1 (low) to L3 (high), so the volume is written one above its value.
        /// </summary>
        public string InitString
        {
            get
            {
                return "AT" + (_reset ? "&F" : string.Empty)
                    + "M" + (int)_speakerMode
                    + "L" + ((int)_speakerVolume + 1)
                    + "X" + (int)_responseMode
                    + _customParameters;
            }
        }

        public ModemInitialization Clone()
        {
            return new ModemInitialization(InitString);
        }

        public override string ToString()
        {
            return InitString;
        }

        protected virtual void OnInitStringChanged()
        {
            if (InitStringChanged != null)
                InitStringChanged(this, EventArgs.Empty);
        }
    }
}
