/*
 * Shows a row of checkbox items, one per entry of a bool array, placed in the columns of a
 * single-row table panel. Setting Value, Values or CheckBoxValues replaces the array, rebuilds the
 * items only when the count changes, copies each state onto its item and raises PropertyChanged
 * and ValueChanged. A click on an item writes its state back into the same array by index and
 * raises the same pair. Colour, border and appearance settings are stored here and pushed to the
 * items. Static helpers turn the array into space-separated text, with a label for each checked
 * entry and an underscore for each unchecked one, and back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using GalleRex.Localization;

namespace GalleRex.Forms {
    /// <summary>
    /// Same shape as EventHandler; used only by ValueChanged.
    /// </summary>
    public delegate void CheckBoxListControlValueChangedHandler(object sender, EventArgs e);

    public partial class CheckBoxListControl : UserControl, System.ComponentModel.INotifyPropertyChanged {
        public CheckBoxListControl() {
            InitializeComponent();
        }

        /// <summary>
        /// This and the next four style setters apply the new value to every existing item at once;
        /// items built later by SetCheckBoxNumber read the stored value instead.
        /// </summary>
        private Color _checkedColor = Color.Red;
        public Color CheckedColor {
            get { return _checkedColor; }
            set {
                _checkedColor = value;
                foreach (CheckBoxItem cb in _controls)
                    cb.CheckedColor = value;
            }
        }

        private Color _uncheckedColor = Color.WhiteSmoke;
        public Color UncheckedColor {
            get { return _uncheckedColor; }
            set {
                _uncheckedColor = value;
                foreach (CheckBoxItem cb in _controls)
                    cb.UncheckedColor = value;
            }
        }

        private Color _focusRectangleColor = SystemColors.Highlight;
        public Color FocusRectangleColor {
            get { return _focusRectangleColor; }
            set {
                _focusRectangleColor = value;
                foreach (CheckBoxItem cb in _controls)
                    cb.FocusRectangleColor = value;
            }
        }

        private int _focusRectangleBorderSize = 2;
        public int FocusRectangleBorderSize {
            get { return _focusRectangleBorderSize; }
            set {
                _focusRectangleBorderSize = value;
                foreach (CheckBoxItem cb in _controls)
                    cb.FocusRectangleBorderSize = value;
            }
        }

        /// <summary>
        /// A new Appearance is the enum's zero value, Normal, so the boxes split the control width
        /// unless Button is chosen.
        /// </summary>
        private Appearance _checkBoxAppearance = new Appearance();
        public Appearance CheckBoxAppearance {
            get {
                return _checkBoxAppearance;
            }
            set {
                _checkBoxAppearance = value;
                foreach (CheckBoxItem cb in _controls)
                    cb.Appearance = value;
            }
        }
        /// <summary>
        /// Its length is the checkbox count; it starts empty, so no items exist until Value is set.
        /// </summary>
        private bool[] _values = new bool[0];
        /// <summary>
        /// Ritorna o imposta lo stato dei check box
        /// </summary>
        public bool[] Value {
            get {
                return _values;
            }
            set {
                if (value == null)
                    throw new NullReferenceException("cannot set a null value");
                // The caller's array is kept, not copied, so later clicks write into that same
                // array, while changes made to it from outside do not reach the items.
                _values = value;
                // Rebuilding must come before the loop, which indexes _controls by the new count.
                SetCheckBoxNumber();
                for (int i = 0; i < CheckBoxNumber; i++) {
                    _controls[i].Checked = Value[i];
                }
                // Both events fire even when the new states equal the old ones.
                OnPropertyChanged();
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Alias of Value; its name matches the property reported in PropertyChanged.
        /// </summary>
        public bool[] Values {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>
        /// The item at position i shows entry i of _values; the whole array is rebuilt whenever the
        /// count changes.
        /// </summary>
        private CheckBoxItem[] _controls = new CheckBoxItem[0];


        /// <summary>
        /// Ritorna il numero di check box
        /// </summary>
        private Int32 CheckBoxNumber {
            get { return _values.Length; }
        }

        /// <summary>
        /// Ritorna o imposta il testo associato ai check box
        /// </summary>
        public StringItem[] ChechBoxText {
            get {
                // Each entry is the item's Tag, which only the setter fills, so before any text is
                // set the entries are null.
                StringItem[] ret = new StringItem[_controls.Length];
                for (int i = 0; i < _controls.Length; i++) {
                    ret[i] = (StringItem)_controls[i].Tag;
                }
                return ret;
            }
            set {
                if (value == null) {
                    return;
                }
                // Texts are reused in a cycle: with four items and two texts, the items get texts
                // 0, 1, 0, 1. Only existing items change; a later rebuild puts back the numbered
                // labels.
                for (int i = 0; i < _controls.Length; i++) {
                    _controls[i].Tag = value[i % value.Length].UpdateText();
                    _controls[i].Text = value[i % value.Length].Text;
                }
            }
        }

        /// <summary>
        /// Crea il numero desiderato di check box
        /// </summary>
        private void SetCheckBoxNumber() {
            // Only the count is compared, so setting an array of the same length keeps the current
            // items and their texts.
            if (tableLayoutPanel1.ColumnCount == CheckBoxNumber)
                return;
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.ColumnCount = CheckBoxNumber;
            _controls = new CheckBoxItem[CheckBoxNumber];
            if (CheckBoxNumber == 0)
                return;
            // Integer division happens before the float conversion: with 3 boxes each column gets
            // 33 percent, with 7 boxes 14.
            float percent = 100 / CheckBoxNumber;
            // Button-style items keep a fixed width of 32; Normal ones share the width, e.g. 218 /
            // 3 = 72 pixels each.
            int width = 32;
            if (CheckBoxAppearance == Appearance.Normal) {
                width = this.Size.Width / CheckBoxNumber;
            }
            for (int i = 0; i < CheckBoxNumber; i++) {
                _controls[i] = new CheckBoxItem();
                _controls[i].UseVisualStyleBackColor = true;
                // Appearance
                _controls[i].Appearance = CheckBoxAppearance;
                _controls[i].CheckedColor = CheckedColor;
                _controls[i].UncheckedColor = UncheckedColor;
                _controls[i].FocusRectangleColor = FocusRectangleColor;
                _controls[i].FocusRectangleBorderSize = FocusRectangleBorderSize;
                // layout
                _controls[i].TextAlign = ContentAlignment.MiddleCenter;
                _controls[i].Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7F, System.Drawing.FontStyle.Regular);
                _controls[i].Padding = new Padding(0, 0, 0, 0);
                _controls[i].Margin = new Padding(0, 0, 0, 0);
                _controls[i].Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left))));
                _controls[i].Location = new System.Drawing.Point(3, 3);
                _controls[i].Name = "";
                _controls[i].Size = new System.Drawing.Size(width, 23);
                _controls[i].TabIndex = i;
                _controls[i].Index = i;
                // Default labels are 1-based, the same numbering GetListAsString uses when no
                // texts are given.
                _controls[i].Text = (i + 1).ToString();
                _controls[i].CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                _controls[i].GotFocus += new EventHandler(CheckBoxListControl_GotFocus);
                tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, percent));
                tableLayoutPanel1.Controls.Add(_controls[i], i, 0);
            }
        }

        /// <summary>
        /// Invocato in caso di modifica del check box
        /// </summary>
        /// <param name="sender">Ritorna il check box corrente</param>
        /// <param name="e">Ritorna gli argomenti del messaggio</param>
        void checkBox_CheckedChanged(object sender, EventArgs e) {
            CheckBoxItem cb = (CheckBoxItem)sender;
            // Index was set to the item's position when it was built, so it addresses the matching
            // entry of _values.
            _values[cb.Index] = cb.Checked;
            OnPropertyChanged();
            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Focus on any item is reported as focus on the whole control.
        /// </summary>
        void CheckBoxListControl_GotFocus(object sender, EventArgs e) {
            this.OnGotFocus(e);
        }

        /// <summary>
        /// Permette la serializzazione della classe
        /// </summary>
        public string CheckBoxValues {
            // Uses the numbered labels, not the texts set through ChechBoxText; only the checked
            // or unchecked state matters when the string is read back.
            get {
                return GetListAsString(_values);
            }
            set {
                // Goes through Value, so the items are rebuilt if the count differs and both
                // events fire.
                Value = GetListAsBool(value);
            }
        }

        /// <summary>
        /// Crea una stringa (per la serializzazione) dallo stato dei checkbox
        /// </summary>
        /// <param name="values">lista dello stato dei checkbox </param>
        /// <returns>lista dello stato dei checkbox in formato stringa</returns>
        public static string GetListAsString(bool[] values) {
            // For [true, false, true] this produces labels 1, 2, 3 and the string "1 _ 3".
            StringItem[] transitions = new StringItem[values.Length];
            for (int i = 0; i < values.Length; i++) {
                transitions[i] = new StringItem((i + 1).ToString());
            }
            return GetListAsString(values, transitions);
        }

        /// <summary>
        /// Crea una stringa (per la serializzazione) dallo stato dei checkbox
        /// </summary>
        /// <param name="values">lista dello stato dei checkbox </param>
        /// <param name="text">Nome dei checkbox</param>
        /// <returns>lista dello stato dei checkbox in formato stringa </returns>
        public static string GetListAsString(bool[] values, StringItem[] text) {
            // A null text array falls back to the numbered labels.
            if (text == null) {
                return GetListAsString(values);
            }
            StringBuilder ret = new StringBuilder();
            for (int i = 0; i < values.Length; i++) {
                // Texts are reused cyclically when there are fewer texts than values; unchecked
                // entries are always written as an underscore.
                ret.Append(values[i] ? text[i % text.Length].Text : "_");
                if (i != values.Length - 1)
                    ret.Append(' ');
            }
            return ret.ToString();
        }

        /// <summary>
        /// crea una lista dello stato dei checkbox
        /// </summary>
        /// <param name="list">stato dei checkbox in formato stringa</param>
        /// <returns>lista stato dei checkbox</returns>
        public static bool[] GetListAsBool(string list) {
            // Null input throws; an empty string reads back as an empty list.
            if (list == null) {
                throw new ArgumentException("Stringa non valida");
            }
            if (list.Length == 0) {
                return new bool[0];
            }
            // Only the first character of each space-separated token is checked: anything but an
            // underscore reads as checked, and a label containing a space yields an extra entry.
            string[] values = list.Split(' ');
            bool[] ret = new bool[values.Length];
            for (int i = 0; i < values.Length; i++) {
                ret[i] = !values[i][0].Equals('_');

            }
            return ret;
        }

        private void AreaControl_Resize(object sender, EventArgs e) {
            // The panel is sized by hand to follow the control.
            tableLayoutPanel1.Size = this.Size;
            if (_controls.Length != CheckBoxNumber)
                return;
            // Button items keep their fixed width, matching SetCheckBoxNumber.
            if (CheckBoxAppearance == Appearance.Button) {
                return;
            }
            for (int i = 0; i < CheckBoxNumber; i++) {
                // Same split as when the items are built: a 300-pixel control with 4 boxes gives
                // 75 pixels each.
                _controls[i].Size = new System.Drawing.Size(this.Size.Width / CheckBoxNumber, 23);
            }
        }

        // gestione eventi relativi al cambio di valore
        protected virtual void OnValueChanged(EventArgs args) {
            if (ValueChanged != null)
                ValueChanged(this, args);
        }

        /// <summary>
        /// Always reports "Values", whether the change came through Value, Values, CheckBoxValues
        /// or a click.
        /// </summary>
        private void OnPropertyChanged() {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Values"));
        }

        public event CheckBoxListControlValueChangedHandler ValueChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    }
}
