/*
 * Shows a row of check boxes for an array of booleans, one box per element, and keeps the array
 * and the boxes in step. Assigning Value (directly, through Values or through CheckBoxValues)
 * stores the array, rebuilds the boxes with SetCheckBoxNumber when the count changes, copies each
 * flag into its box and raises PropertyChanged and ValueChanged. Clicking a box writes its flag
 * back into the same array through checkBox_CheckedChanged. The static helpers turn the array into
 * a space-separated string and back, for serialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
    public class CustomCheckBoxListControl : UserControl, INotifyPropertyChanged
    {
        #region editor controls
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;    
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            tableLayoutPanel1.ColumnCount = 0;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(215, 29);
            tableLayoutPanel1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(tableLayoutPanel1);
            this.Name = "AreaControl";
            this.Size = new System.Drawing.Size(218, 35);
            this.Resize += new EventHandler(AreaControl_Resize);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Kept the same length as _values by SetCheckBoxNumber; the Resize handler checks this
        /// before touching the boxes.
        /// </summary>
        private CheckBoxItem[] _controls = new CheckBoxItem[0];

        public CustomCheckBoxListControl()
        {
            InitializeComponent();
        }

        #region properties

        private Color _checkedColor = Color.Red;
        /// <summary>
        /// Each appearance setter below stores the value for boxes built later and also pushes it
        /// onto every box that already exists.
        /// </summary>
        public Color CheckedColor
        {
            get { return _checkedColor; }
            set
            {
                _checkedColor = value;
                foreach (CheckBoxItem item in _controls)
                {
                    item.CheckedColor = value;
                }
            }
        }
        private Color _uncheckedColor = Color.WhiteSmoke;
        public Color UncheckedColor
        {
            get { return _uncheckedColor; }
            set
            {
                _uncheckedColor = value;
                foreach (CheckBoxItem item in _controls)
                {
                    item.UncheckedColor = value;
                }
            }
        }
        private Color _focusRectangleColor = SystemColors.Highlight;
        public Color FocusRectangleColor
        {
            get { return _focusRectangleColor; }
            set
            {
                _focusRectangleColor = value;
                foreach (CheckBoxItem item in _controls)
                {
                    item.FocusRectangleColor = value;
                }
            }
        }
        private int _focusRectangleBorderSize = 2;
        public int FocusRectangleBorderSize
        {
            get { return _focusRectangleBorderSize; }
            set
            {
                _focusRectangleBorderSize = value;
                foreach (CheckBoxItem item in _controls)
                {
                    item.FocusRectangleBorderSize = value;
                }
            }
        }
        private Appearance _checkBoxAppearance;
        public Appearance CheckBoxAppearance
        {
            get
            {
                return _checkBoxAppearance;
            }
            set
            {
                _checkBoxAppearance = value;
                foreach (CheckBoxItem item in _controls)
                {
                    item.Appearance = value;
                }
            }
        }


        /// <summary>
        /// The array is shared, not copied: the getter hands out this same instance, and box clicks
        /// write into whatever array the caller assigned.
        /// </summary>
        private bool[] _values = new bool[0];
        public bool[] Value
        {
            get
            {
                return _values;
            }
            set
            {
                if (value == null)
                {
                    // Null is rejected with NullReferenceException before anything is changed.
                    throw new NullReferenceException("cannot set a null value");
                }
                _values = value;
                // Must run before the loop, so that _controls has one box per element of the new
                // array.
                SetCheckBoxNumber();

                for (int i = 0; i < CheckBoxNumber; i++)
                {
                    // Setting Checked can run checkBox_CheckedChanged, which writes the same flag
                    // back into _values and raises the change events for that box as well.
                    _controls[i].Checked = Value[i];
                }
                OnPropertyChanged();
                OnValueChanged(EventArgs.Empty);
            }
        }
            /// <summary>
            /// Alias of Value, so the same checks and events apply.
            /// </summary>
            public bool[] Values
        {
            get
            {
                return Value;
            }
            set
            {
                Value = value;
            }
        }

        /// <summary>
        /// The box count is always taken from the array length, never from the created controls.
        /// </summary>
        private int CheckBoxNumber
        {
            get
            {
                return _values.Length;
            }
        }
        /// <summary>
        /// The getter reads each label back by casting the box's Tag, so every Tag must hold a
        /// StringItem.
        /// </summary>
        public StringItem[] ChechBoxText
        {
            get
            {
                StringItem[] result = new StringItem[_controls.Length];
                for (int i = 0; i < _controls.Length; i++)
                {
                    result[i] = (StringItem)_controls[i].Tag;
                }
                return result;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Labels are reused in a cycle when fewer are given than there are boxes: with 5
                // boxes and 2 labels, the boxes get labels 0, 1, 0, 1, 0.
                for (int i = 0; i < _controls.Length; i++)
                {
                    _controls[i].Tag = value[i % value.Length].UpdateText();
                    _controls[i].Text = value[i % value.Length].Text;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the default box label from a 1-based position: 1 to 9 give their digits, 10 to 16
        /// give "A" to "G", and any other number gives its decimal text.
        /// </summary>
        private static string HexValue(int val)
        {
            switch (val)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    return val.ToString();
                case 10:
                    return "A";
                case 11:
                    return "B";
                case 12:
                    return "C";
                case 13:
                    return "D";
                case 14:
                    return "E";
                case 15:
                    return "F";
                case 16:
                    return "G";
                default:
                    return val.ToString();
            }
        }

        private void SetCheckBoxNumber()
        {
            // Skips rebuilding when the column count already matches, so assigning an array of the
            // same length only updates the checked states.
            if (tableLayoutPanel1.ColumnCount == CheckBoxNumber)
            {
                return;
            }

            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.ColumnCount = CheckBoxNumber;
            _controls = new CheckBoxItem[CheckBoxNumber];
            if (CheckBoxNumber == 0)
            {
                return;
            }
            // Integer division happens before the float conversion: 3 boxes give 33 percent per
            // column, not 33.3.
            float width = 100 / CheckBoxNumber;
            // Button-style boxes stay 32 pixels wide; Normal boxes share the control width, e.g. a
            // width of 218 with 4 boxes gives 54 each.
            int widthButton = 32; // in pixel
            if (CheckBoxAppearance == Appearance.Normal)
            {
                widthButton = (this.Size.Width / CheckBoxNumber);
            }
            for (int i = 0; i < CheckBoxNumber; i++)
            {
                _controls[i] = new CheckBoxItem();
                _controls[i].UseVisualStyleBackColor = true;
                _controls[i].Appearance = CheckBoxAppearance;
                _controls[i].CheckedColor = CheckedColor;
                _controls[i].UncheckedColor = UncheckedColor;
                _controls[i].FocusRectangleColor = FocusRectangleColor;
                _controls[i].FocusRectangleBorderSize = FocusRectangleBorderSize;
                _controls[i].TextAlign =  ContentAlignment.MiddleCenter;
                _controls[i].Font = new Font(FontFamily.GenericSansSerif, 7F, System.Drawing.FontStyle.Regular);
                _controls[i].Padding = new Padding(0, 0, 0, 0);
                _controls[i].Margin = new Padding(0, 0, 0, 0);
                _controls[i].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                _controls[i].Location = new System.Drawing.Point(3, 3);
                _controls[i].Name = "";
                _controls[i].Size = new System.Drawing.Size(widthButton, 23);
                _controls[i].TabIndex = i;
                // Index ties each box to its element of _values, for checkBox_CheckedChanged.
                _controls[i].Index = i;
                // Starts with the default labels, e.g. the third box reads "3"; ChechBoxText can
                // replace them afterwards.
                _controls[i].Text = HexValue(i + 1);
                _controls[i].CheckedChanged += checkBox_CheckedChanged;
                // Forwards a box's focus to this control, so listeners of the UserControl see the
                // focus too.
                _controls[i].GotFocus += CheckBoxListControl_GotFocus;
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
                tableLayoutPanel1.Controls.Add(_controls[i], i, 0);
            }
        }
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxItem me = (CheckBoxItem)sender;
            // Writes straight into the shared array, so the caller's array changes without a Value
            // assignment.
            _values[me.Index] = me.Checked;
            OnPropertyChanged();
            OnValueChanged(EventArgs.Empty);
        }

        private void CheckBoxListControl_GotFocus(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// a property of string type suitable for serialization
        /// </summary>
        public string CheckBoxValues
        {
            get
            {
                // Produces text such as "1 _ 3" for true, false, true, which the setter reads back
                // through GetListAsBool.
                return CheckBoxListControl.GetListAsString(_values);
            }
            set
            {
                // Goes through Value, so the boxes are rebuilt or updated and the events are raised.
                Value = CheckBoxListControl.GetListAsBool(value);
            }
        }

        #region static members

        /// <summary>
        /// get a string represntation of the checkbox list values; values are represented as:
        /// 1 2 3 4 5 6 7 8 9 A _ C _ _ F G
        /// where "_" unchecked values
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string GetListAsString(bool[] values)
        {
            // Builds the default labels, one per position, the same ones the boxes show when first
            // created.
            StringItem[] a = new StringItem[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                a[i] = new StringItem(CustomCheckBoxListControl.HexValue(i + 1));
            }
            return CheckBoxListControl.GetListAsString(values, a);
        }
        /// <summary>
        /// get a string represntation of the checkbox list values; each values is user dependen
        /// </summary>
        /// <param name="values"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetListAsString(bool[] values, StringItem[] text)
        {
            if (text == null)
            {
                // With no labels given, hands over to the single-argument overload of
                // CheckBoxListControl.
                return CheckBoxListControl.GetListAsString(values);
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                // A checked position prints its label and an unchecked one prints "_"; labels
                // repeat in a cycle like in ChechBoxText.
                sb.Append(values[i] ? text[i % text.Length].Text : "_");
                // The space goes only between items, so there is no trailing separator.
                if (i != values.Length -1)
                {
                    sb.Append(' ');
                }
            }
            return sb.ToString();
        }
        public static bool[] GetListAsBool(string list)
	{
            // Null input throws ArgumentException; an empty string, the list of no values, reads
            // back as an empty array.
            if (list == null)
            {
                // Null input is rejected with an ArgumentException.
                throw new ArgumentException("Stringa non valida");
            }
            if (list.Length == 0)
            {
                // An empty string reads back as an empty array.
                return new bool[0];
            }
            // create an array of stirng that contains "_" or not _ 
            string[] a = list.Split(' ');            
            // then create an array of bool
            bool[] b = new bool[a.Length];
             for (int i = 0; i < a.Length; i++)
             {
                 // Only the first character of each item counts: anything other than "_" is
                 // checked, so "1 _ 3" becomes true, false, true.
                 b[i] = !a[i][0].Equals('_');
             }
             return b;
         }

        #endregion

        #region control events

        /// <summary>
        /// Keeps the panel the size of the control and, for Normal appearance, spreads the box
        /// widths evenly over it.
        /// </summary>
        private void AreaControl_Resize(object sender, EventArgs e)
        {
            tableLayoutPanel1.Size = this.Size;
            // Leaves the boxes alone when they are out of step with the array, since indexing
            // _controls by CheckBoxNumber would go past its end.
            if (_controls.Length != CheckBoxNumber)
            {
                return;
            }
            // Button-style boxes keep the fixed width they were given when built.
            if (CheckBoxAppearance == Appearance.Button)
            {
                return;
            }

            for (int i = 0; i < CheckBoxNumber; i++)
            {
                _controls[i].Size = new System.Drawing.Size(this.Size.Width / CheckBoxNumber, 23);
            }
        }
        #endregion

        #region events of the control (as opposite to the parent from)

        /// <summary>
        /// Raised after a whole array is assigned and after each box toggle.
        /// </summary>
        public event CheckBoxListControlValueChangedHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs args)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, args);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                // Always reports "Values", whichever member caused the change, so data bindings
                // should point at Values.
                PropertyChanged(this, new PropertyChangedEventArgs("Values"));
            }
        }
        #endregion
    }
}
