/*
 * Numeric up-down that can show text in place of its number: setting Text to "-1" shows "-", and
 * "0" shows the localized string whose key is TagToShow. It listens for the shared string
 * manager's language change so it can re-translate that zero text, and it unsubscribes on dispose.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization.Controls;
using GalleRex.Browsers;

namespace GalleRex.Forms
{
    public class AdvancedNumericUpDown : ExtendedNumericUpDown
    {
        private System.ComponentModel.IContainer components = null;

        private string _tag = string.Empty;

        public AdvancedNumericUpDown()
        {
            InitializeComponent();
            // The singleton's event keeps a reference to this control until Dispose removes the
            // handler.
            BSLocalization.getInstance().StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
        }

        void StringManager_LanguadeIDChanged(object sender, EventArgs e)
        {
            // Only the zero-with-tag case carries translated text, so only that case is refreshed;
            // any other displayed text is left as is.
            if (this.Value == 0 && _tag != string.Empty)
            {
                base.Text = BSLocalization.getInstance().StringManager.GetString(_tag);
            }
        }

        /// <summary>
        /// Localization key shown for the zero value; an empty key turns the substitution off.
        /// </summary>
        public string TagToShow
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public new decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Values outside Minimum..Maximum are dropped without error and the current value
                // stays; e.g. with a range of 0–10, setting 15 leaves the value unchanged.
                if (value >= base.Minimum && value <= base.Maximum)
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Override del testo rappresentato: è possibile settare
        /// 1)   la stringa "-1" che viene tradotta in "-"
        /// 2)   la stringa "0" che viene tradotta in "0 = TagToShow"
        /// 3)   la stringa text che viene messa direttamente nella text box
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (value.Equals("-1"))
                {
                    base.Text = "-";
                }
                else
                {
                    // When TagToShow is empty, "0" passes through as plain text.
                    if ((value.Equals("0")) && (_tag != string.Empty))
                    {
                        base.Text = BSLocalization.getInstance().StringManager.GetString(_tag);
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BSLocalization.getInstance().StringManager.LanguadeIDChanged -= new EventHandler(StringManager_LanguadeIDChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
