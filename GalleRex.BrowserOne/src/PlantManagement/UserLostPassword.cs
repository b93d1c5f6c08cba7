/*
 * Dialog that shows a recovery key passed in by the caller in a read-only box. Its texts are
 * localized through the shared string manager, and its one button closes it with OK.
 */
using System.Windows.Forms;

using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement
{
    /// <summary>
    /// Form di recupero utente admin.
    /// </summary>
    public partial class UserLostPassword : Form, IStringManaged
    {
        /// <summary>
        /// Crea un'istanza di <code>UserLostPassword</code>.
        /// </summary>
        public UserLostPassword(string recoverKey)
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates textBox1 and sets its initial
            // text.
            this.textBox1.Text = recoverKey;

            StringManager.SetControlText(this);
        }

        #region IStringManaged Members

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
