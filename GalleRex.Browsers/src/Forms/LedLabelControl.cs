/*
 * Extends the led control with a text label, re-raising the label's mouse enter, leave and click
 * as the control's own events and exposing the label's text as the control's Text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Led con testo Descrittivo
    /// </summary>
    public partial class LedLabelControl : LedControl
    {
        public LedLabelControl()
        {
            InitializeComponent();

            // The label fills most of the control, so without these forwards, pointer activity
            // over it would never reach handlers attached to the control itself.
            label.MouseClick += new MouseEventHandler(label_MouseClick);
            label.MouseEnter += new EventHandler(label_MouseEnter);
            label.MouseLeave += new EventHandler(label_MouseLeave);

        }

        void label_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        void label_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        void label_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
        }

        /// <summary>
        /// Testo associato al led
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // The text is kept only in the label; reads and writes both go straight to it.
                return label.Text;
            }
            set
            {
                label.Text = value;
            }
        }
    }
}
