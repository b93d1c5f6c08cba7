/*
 * A WinForms control that edits an IPv4 address as four three-digit masked boxes separated by dot
 * labels. Each box's Tag holds the next box, so typing '.' walks focus around them. OnTextChanged
 * clamps each edited octet to OctetValueMIN..OctetValueMAX and raises IPAddressChanged when the
 * value is in range. The IP property splits text into the boxes and joins the boxes back into
 * text, and Text simply forwards to IP. Resizing shares the free width evenly among the boxes, and
 * the context menu can fill the address from a resolver dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MultiDRX.Controls
{
    /// <summary>
    /// Represents an IP Address in IPv4
    ///             /// </summary>
    [DefaultProperty("IP")]
    public partial class IPAddressControl : UserControl
    {
        private Color _borderColor = SystemColors.Highlight;
        /// <summary>
        /// Fires when the IP address or Text of the control changes
        /// </summary>
        [Description("Fires when the IP address or Text of the control changes")]
        [Browsable(true)]
        public event IPAddressChangedHandler IPAddressChanged;

        /// <summary>
        /// Contructor for IPAddressControl
        /// </summary>
        public IPAddressControl()
        {
            InitializeComponent();

            // With OctetValueMIN left at its default of 0, every octet accepts 0..255 until a
            // caller narrows the range.
            OctetValueMAX = 255;

            //set the 'next octet' for each octet in chain
            mtbO1.Tag = mtbO2;
            mtbO2.Tag = mtbO3;
            mtbO3.Tag = mtbO4;
            // The fourth box points back to the first, so '.' in the last octet returns focus to
            // the first.
            mtbO4.Tag = mtbO1;

        }

        /// <summary>
        /// Overriden to render a border as set in the BorderColor property
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.BorderStyle == System.Windows.Forms.BorderStyle.None)
            {
                // The border is drawn only when BorderStyle is None. Width-1 and Height-1 keep the
                // right and bottom edges inside the control.
                e.Graphics.DrawRectangle(new Pen(this.BorderColor), 0, 0, this.Bounds.Width - 1, this.Bounds.Height - 1);
            }
        }

        /// <summary>
        /// minimum octet value (usually use 0 for MASK, 1 for ADDRESS)
        /// </summary>
        [Description("The minimum value for this octet (usually use 0 for mask, 1 for address)")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Category("Behavior")]
        public int OctetValueMIN { get; set; }

        private int _max = 255;
        /// <summary>
        /// max octet value (usually use 255 for MASK, 254 for ADDRESS
        /// </summary>
        [Description("The maximum value for this octet (usually use 255 for mask, 254 for address)")]
        [Browsable(true)]
        [DefaultValue(255)]
        [Category("Behavior")]
        public int OctetValueMAX
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        /// <summary>
        /// The color of the border
        /// </summary>
        [Description("The color of the border")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; this.Invalidate(); } }


        /// <summary>
        /// The IP Address this control will display
        /// </summary>
        [Description("The IP Address this control will display")]
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Appearance")]
        public string IP
        {
            get
            {
                string ret = null;
                try
                {
                    // int.Parse drops leading zeros, so a box holding "010" contributes 10.
                    ret = string.Format("{0}.{1}.{2}.{3}", int.Parse(mtbO1.Text), int.Parse(mtbO2.Text), int.Parse(mtbO3.Text), int.Parse(mtbO4.Text));
                }
                catch
                {
                    // If any box is empty or not a number, the raw texts are joined instead, each
                    // padded to three characters. Four empty boxes give "   .   .   .   ".
                    ret = string.Format("{0}.{1}.{2}.{3}", mtbO1.Text.PadLeft(3, ' '), mtbO2.Text.PadLeft(3, ' '), mtbO3.Text.PadLeft(3, ' '), mtbO4.Text.PadLeft(3, ' '));
                }

                return ret;
            }
            set
            {
                string[] tmp = new string[] { "", "", "", "" };
                // Null or blank input keeps the four empty strings and clears every box.
                if (value != null && value.Trim().Length != 0)
                {
                    tmp = value.Split(new char[] { '.' });
                    // Only the count of parts is checked here. "10.0.0" throws, but the part
                    // values are range-checked by OnTextChanged as each box's text is set.
                    if (tmp.Length != 4)
                        throw new ArgumentException("Unable to set invalid IP address: " + value);
                }
                mtbO1.Text = tmp[0];
                mtbO2.Text = tmp[1];
                mtbO3.Text = tmp[2];
                mtbO4.Text = tmp[3];

                // Each box assignment can already raise IPAddressChanged through OnTextChanged, so
                // listeners may be notified several times for one assignment.
                if (IPAddressChanged != null)
                    IPAddressChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// See IP property.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.IP;
            }
            set
            {
                this.IP = value;
            }
        }

        /// <summary>
        /// When font has changed, adjust children
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMainFontChanged(object sender, EventArgs e)
        {
            Font f = this.Font;
            foreach (Control ctrl in this.Controls)
            {
                // This also overwrites the larger bold font the designer gave the dot labels.
                ctrl.Font = f;
            }
        }

        /// <summary>
        /// Text changed in one of the MTB ctrls
        /// </summary>
        void OnTextChanged(object sender, EventArgs e)
        {
            int num = Int32.MinValue;
            MaskedTextBox ctrl = sender as MaskedTextBox;

            // An empty box is left as it is, with no clamping and no event.
            if (ctrl.Text == null || ctrl.Text.Trim().Length == 0)
                return;

            bool isNumeric = Int32.TryParse(ctrl.Text, out num);
            if (!isNumeric)
                num = OctetValueMIN;
            else if (num < OctetValueMIN)
            {
                isNumeric = false;
                num = OctetValueMIN;
            }
            else if (num > OctetValueMAX)
            {
                isNumeric = false;
                // With OctetValueMAX at 254, typing 255 sets num to 254. The text is rewritten
                // below, which re-enters this handler with a valid value, and that pass raises the
                // event.
                num = OctetValueMAX;
            }

            //if the value changed, reset the text with the acceptable, right value
            if (!isNumeric)
                ctrl.Text = num.ToString();
            else
            {
                //fire change event
                if (IPAddressChanged != null)
                    IPAddressChanged(this, new EventArgs());
            }

        }

        private void OnEnterMTB(object sender, EventArgs e)
        {
            // The selection is deferred with BeginInvoke until pending focus and mouse messages
            // are processed, since these could otherwise reset it right after Enter.
            BeginInvoke((MethodInvoker)(() => { ((MaskedTextBox)sender).SelectAll(); }));
        }


        void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            // The key press is not marked handled, so the mask still decides what happens to the
            // '.' character.
            if (e.KeyChar == '.')
            {
                (((MaskedTextBox)sender).Tag as MaskedTextBox).Focus();
            }
        }



        private void tsmiResolve_Click(object sender, EventArgs e)
        {
            IPResolver resolver = new IPResolver();
            try
            {
                if (resolver.ShowDialog() == DialogResult.OK)
                {
                    // A resolved string that does not split into four parts makes the IP setter
                    // throw; the catch below shows that message.
                    this.IP = resolver.IP;
                }
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void IPAddressControl_Resize(object sender, EventArgs e)
        {
            // Below three dot widths the sizing below would give negative box widths, so layout is
            // skipped.
            if (this.ClientRectangle.Width < lblDot1.Width * 3)
                return;

            // If the dots are 14 wide, a width of 196 gives (196 - 42) / 4 = 38 per box. The first
            // box sits at 0 with a dot at 38, and the next box starts at 52.
            int width = (this.ClientRectangle.Width - lblDot1.Width * 3) / 4;

            MaskedTextBox[] MTB = new MaskedTextBox[] { mtbO1, mtbO2, mtbO3, mtbO4 };
            Label[] dots = new Label[] { lblDot1, lblDot2, lblDot3 };
            int curPosition = 0;
            for (int i = 0; i < MTB.Length; i++)
            {
                MTB[i].Location = new Point(curPosition, 1);
                MTB[i].Width = width;

                if (i < dots.Length)
                {
                    dots[i].Left = MTB[i].Right;

                    // The fourth box has no dot after it, so curPosition stops advancing there.
                    curPosition = dots[i].Right;
                }
            }

        }

        private void cmenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl = sender as Control;
            if (null == ctrl)
                return;

            // The sender is the context menu strip, so its text is localized each time it opens.
            MultiDRXLocalization.getInstance().StringManager.SetControlText(ctrl);
        }
    }
}
