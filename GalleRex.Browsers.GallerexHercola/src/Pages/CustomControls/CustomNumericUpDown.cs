/*
 * A numeric up-down control that shows a localized string in place of zero when a resource key is
 * set, and shows "-" when its text is set to "-1". The constructor subscribes to the localization
 * string manager's language-change event so the zero text is refreshed in the new language.
 * Dispose removes that handler, so the shared localization instance no longer holds a reference to
 * the control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
    public class CustomNumericUpDown : ExtendedNumericUpDown
    {

        #region Private Member Variables
        private System.ComponentModel.IContainer components;
        #endregion

        #region Overridden Virtual Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and instance compares equal, so this removes
                // the handler added in the constructor.
                HercolaLocalization.getInstance().StringManager.LanguadeIDChanged -= new EventHandler(StringManager_LanguadeIDChanged);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            
     
        }
        #endregion

        #region Private Member Variables

        private string _tag = string.Empty;
        #endregion


        #region ctor

        public CustomNumericUpDown()
        {
            InitializeComponent();
            HercolaLocalization.getInstance().StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
        }

        void StringManager_LanguadeIDChanged(object sender, System.EventArgs e)
        {
            // The text is rewritten only while the value is zero and a key is set; any other value
            // keeps its numeric text.
            if (this.Value == 0 && _tag != string.Empty)
            {
                base.Text = HercolaLocalization.getInstance().StringManager.GetString(_tag);
            }
        }

    
        #endregion

        #region Public Properties
        /// <summary>
        /// TagToShow is the key looked up when the value is zero; an empty string turns the
        /// substitution off.
        /// </summary>
        public string TagToShow
        {
            get{return _tag;}
            set{_tag = value;}
        }

        new public decimal Value
        {
            get{return base.Value;}
            set
            {
                // A value outside Minimum to Maximum is dropped without error and the current
                // value stays.
                if (value >= base.Minimum && value <= base.Maximum)
                {
                    base.Value = value;
                }

            }
        }
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // Setting "-1" displays "-". Setting "0" with a key displays the localized string.
                // Any other text passes through unchanged.
                if(value.Equals("-1"))
                {
                    base.Text ="-";
                }
                else  if (value.Equals("0") && _tag != string.Empty)
                {
                    base.Text = HercolaLocalization.getInstance().StringManager.GetString(_tag);
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        #endregion

    }
}
