using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.VoiceSynthesis
{
    /// <summary>
    /// Play, record or stop button of the audio panels. It shows the symbol of its Type, followed
    /// by the name when TextVisibility is set, and raises MouseUpAction when the left button is
    /// released over it while enabled.
    /// </summary>
    public class AudioButton : Button
    {
        public event EventHandler MouseUpAction;

        private AudioButtonType _type = AudioButtonType.PLAY;
        private bool _textVisibility;

        public AudioButton()
        {
            UpdateText();
        }

        public AudioButtonType Type
        {
            get { return _type; }
            set { _type = value; UpdateText(); }
        }

        public bool TextVisibility
        {
            get { return _textVisibility; }
            set { _textVisibility = value; UpdateText(); }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (Enabled && mevent.Button == MouseButtons.Left && ClientRectangle.Contains(mevent.Location) && MouseUpAction != null)
            {
                MouseUpAction(this, EventArgs.Empty);
            }
        }

        private void UpdateText()
        {
            string symbol, name;
            switch (_type)
            {
                case AudioButtonType.REC: symbol = "\u25CF"; name = "Rec"; break;
                case AudioButtonType.STOP: symbol = "\u25A0"; name = "Stop"; break;
                default: symbol = "\u25B6"; name = "Play"; break;
            }
            Text = _textVisibility ? symbol + " " + name : symbol;
        }
    }
}
