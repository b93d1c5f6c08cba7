/*
 * Shows modal message boxes titled with Application.ProductName, after playing a system sound
 * chosen from the icon. Overloads take the text directly or look it up by key through the string
 * manager given to the constructor. Those without an owner use the owner stored at construction.
 * Every overload ends in the four-argument ShowMessage.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace GalleRex.Forms
{
    /// <summary>
    /// Visualizzatore del MessageBox, che riproduce il suono relativo all'icona scelta.
    /// </summary>
    public class MessageBoxManaged
    {
        private Localization.StringManager _strManager = null;
        private IWin32Window _owner = null;

        /// <summary>
        /// The key-based overloads call the string manager directly, so they need it to be
        /// non-null.
        /// </summary>
        public MessageBoxManaged(IWin32Window owner, Localization.StringManager strManager)
        {
            _owner = owner;
            _strManager = strManager;
        }

        public DialogResult ShowMessage(IWin32Window owner, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            //riproduce il suono a secondo della tipologia selezionata
            switch (icon)
            {
                // Information has the same enum value as Asterisk and plays this sound too; Error
                // likewise covers Hand and Stop.
                case MessageBoxIcon.Asterisk:
                    SystemSounds.Asterisk.Play();
                    break;
                case MessageBoxIcon.Error:
                    SystemSounds.Hand.Play();
                    break;
                // Warning, Question and None all fall here and play the Exclamation sound.
                default:
                    SystemSounds.Exclamation.Play();
                    break;
            }

            // Returns the button the user pressed; the caption is always the product name.
            return MessageBox.Show(owner, message, Application.ProductName, buttons, icon);
        }

        public DialogResult ShowMessageFromKey(IWin32Window owner, string key, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(owner, _strManager.GetString(key), buttons, icon);
        }
        public DialogResult ShowMessageFromKey(IWin32Window owner, string key, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] arg0)
        {
            return ShowMessage(owner, _strManager.GetString(key, arg0), buttons, icon);
        }
        /// <summary>
        /// Defaults to a single OK button.
        /// </summary>
        public DialogResult ShowMessageFromKey(string key, MessageBoxIcon icon)
        {
            return ShowMessage(_strManager.GetString(key), MessageBoxButtons.OK, icon);
        }
        public DialogResult ShowMessageFromKey(string key, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(_strManager.GetString(key), buttons, icon);
        }
        public DialogResult ShowMessageFromKey(string key, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] arg0)
        {
            return ShowMessage(_strManager.GetString(key, arg0), buttons, icon);
        }
        public DialogResult ShowMessage(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(_owner, message, buttons, icon);
        }
        public DialogResult ShowMessage(string message, MessageBoxIcon icon)
        {
            return ShowMessage(_owner, message, MessageBoxButtons.OK, icon);
        }
        /// <summary>
        /// Only the exception's Message is shown, with OK and the Error icon, so the Hand sound
        /// plays.
        /// </summary>
        public DialogResult ShowException(Exception ex)
        {
            return ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
