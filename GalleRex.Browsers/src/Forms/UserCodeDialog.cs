/*
 * Collects a code twice and keeps OK enabled only while the first entry has the required length
 * and both entries match, exposing the value as BCD bytes. Setting Code derives that length from
 * the byte count and loads the bytes into both boxes, while CodeLength resizes both boxes and
 * revalidates. Each text change in either box repeats the check.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GalleRex.Utilities;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms
{
    public partial class UserCodeDialog : Form, IStringManaged
    {
        public UserCodeDialog()
        {
            InitializeComponent();

            txtCode.Mode = BCDTextBoxMode.ASCII;
            txtConfirmCode.Mode = BCDTextBoxMode.ASCII;

            StringManager.SetControlText(this);
        }

        /// <summary>
        /// Gets or sets Code.
        /// </summary>
        public byte[] Code
        {
            get { return txtCode.BCDValue; }
            set
            {
                // An empty array leaves the current length unchanged; otherwise each byte holds
                // two digits, so 3 bytes require 6 characters.
                if (value.Length > 0)
                    CodeLength = value.Length * 2;  // BCD
                    
                txtCode.BCDValue = value;
                txtConfirmCode.BCDValue = value;
            }
        }

        /// <summary>
        /// Gets IsCodeValid.
        /// </summary>
        public bool IsCodeValid
        {
            get
            {
                // Reading this property also rewrites lblError, so every check refreshes the
                // visible message; the length test runs before the match test.
                if (txtCode.Text.Length != CodeLength)
                {
                    lblError.Text = StringManager.GetString("CF_LengthError", CodeLength);
                    return false;
                }

                if (!txtConfirmCode.Text.Equals(txtCode.Text))
                {
                    lblError.Text = StringManager.GetString("CF_ConfirmError");
                    return false;
                }

                lblError.Text = String.Empty;
                return true;
            }
        }

        /// <summary>
        /// Gets/sets CodeLength.
        /// </summary>
        public int CodeLength
        {
            get { return txtCode.MaxLength; }
            set
            {
                txtCode.MaxLength = value;
                txtConfirmCode.MaxLength = value;

                // A new limit can make the current text too short or too long, so the OK state is
                // recomputed here.
                btnConfirmCode.Enabled = IsCodeValid;
            }
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            btnConfirmCode.Enabled = IsCodeValid;
        }

        private void txtConfirmCode_TextChanged(object sender, EventArgs e)
        {
            btnConfirmCode.Enabled = IsCodeValid;
        }


        #region IStringManaged Members

        ///<summary>
        /// Gets StringManager.
        /// </summary>
        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
