/*
 * Draws a two-half selector on a PictureBox: horizontal lines at one quarter and three quarters of
 * the height, with the top half filled for Value0, the bottom half for Value1 and nothing filled
 * for Value2. A click in a half selects that half, or switches to Value2 if that half was already
 * selected. The Value setter raises PropertyChanged and invalidates the control so OnPaint redraws
 * it. Color sets the pen and fill and only triggers a repaint.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{   
    /// <summary>
    /// Three-state selector drawn as two halves; clicking a half selects it or clears it.
    /// </summary>
    [Description("ThermostatSelector"),ToolboxBitmap(typeof(PictureBox)),Browsable(false)]
    public class ThermostatSelector : PictureBox,System.ComponentModel.INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private Color _color = Color.FromArgb(64, 64, 64);
        private ThermostatSelectorValues _value;
        public ThermostatSelector()
            : base()
        {		
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int w = pe.ClipRectangle.Width;
            int h = pe.ClipRectangle.Height;
            // The line positions come from the clip rectangle while the fill below uses Size; both
            // follow the full control when the whole control is invalidated, as the setters do.
            pe.Graphics.DrawLine(new Pen(new SolidBrush(Color), 1),5, h / 4, w-5, h / 4); // h / 4 means height/4          

            pe.Graphics.DrawLine(new Pen(new SolidBrush(Color), 1),5, h*3 / 4, w-5, h*3 / 4); // (h*3) / 4 means height*3/4
            Rectangle r = new Rectangle(new Point(0, 0), Size);
            switch (Value)
            {
                // Example: at height 40, Value0 fills y 0 to 20 and Value1 fills y 20 to 40, while
                // Value2 returns before filling so only the lines remain.
                case ThermostatSelectorValues.Value0: r.Height = Size.Height / 2; break;
                case ThermostatSelectorValues.Value1: r.Y = Size.Height / 2; r.Height = Size.Height / 2; break;
                case ThermostatSelectorValues.Value2: return;
            }
            pe.Graphics.FillRectangle(new SolidBrush(Color), r);            
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Clicks on a disabled control are ignored, and focus is taken before the value
            // changes.
            if (!Enabled) { return; }
            Focus();
            // The halves split at Size.Height / 2: at height 40, a click at y 25 falls in the
            // bottom half and gives Value1, or Value2 if Value1 was already set.
            if (e.Y < Size.Height / 2)
            {
                if (Value == ThermostatSelectorValues.Value0) { Value = ThermostatSelectorValues.Value2; }
                else { Value = ThermostatSelectorValues.Value0; }
            }
            else
            {
                if (Value == ThermostatSelectorValues.Value1) { Value = ThermostatSelectorValues.Value2; }
                else { Value = ThermostatSelectorValues.Value1; }
            }
        }

        #region Public methods
        [Category("ThermostatSelector"),   Description("Value"), RefreshProperties(RefreshProperties.All)]
        public ThermostatSelectorValues Value
        {
            get { return _value; }
            set
            {
                // Assigning the current value returns early, so no event is raised and no repaint
                // happens.
                if (_value == value) { return; }
                _value = value;
                if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("Value")); }
                this.Invalidate();
            }
        }

        [Category("ThermostatSelector"),RefreshProperties(RefreshProperties.All),Description("Color")]
        public Color Color
        {
            get { return _color; }
            set
            {
                // Color raises no PropertyChanged; a change only triggers a repaint.
                if (_color == value) { return; }
                _color = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Initialization Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
                
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	// 
        	// ThermostatSelector
        	// 
        	this.components = new System.ComponentModel.Container();
        }
        #endregion
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }       
    }
}
