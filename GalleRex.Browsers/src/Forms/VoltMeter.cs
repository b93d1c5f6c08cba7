/*
 * A voltage or current display that wraps a needle gauge, a boxed numeric label and a caption
 * label, forwarding most of its designer-visible properties to those inner controls. Value drives
 * both the needle and the numeric text, and Type chooses the unit suffix. The green and yellow
 * band properties read and write slots 0 and 1 of the gauge's range arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalleRex.Browsers.Forms
{
    public partial class VoltMeter : UserControl
    {
        /// <summary>
        /// Only affects the unit suffix written by the Value setter.
        /// </summary>
        private AGaugeControlType m_type;

        public VoltMeter()
        {
            InitializeComponent();
        }

        #region Visual Parameters
        [
        Bindable(true),
        Category("Type"), Description("Sets the gauge type"),
        DisplayName("Type"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public AGaugeControlType Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
                // Changing Type does not rewrite the current numeric text; the new unit appears
                // the next time Value is set.
                Refresh();
            }
        }

        [Bindable(true),
        Category("Color"),
        Description("Background color"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public override Color BackColor
        {
            set
            {
                base.BackColor = value;
                // The numeric label is not included, so it keeps its own grey background from the
                // designer.
                aGauge1.BackColor = value;
                lblText.BackColor = value;
                Refresh();
            }
            get
            {
                return base.BackColor;
            }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Value of the voltage or current [V] or [A]"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float Value
        {
            get
            {
                return aGauge1.Value;
            }
            set
            {
                aGauge1.Value = value;
                // Any type other than Volmeter gets the "A" suffix. The format keeps one to two
                // decimals: 12 shows "12.0 V", 12.5 shows "12.5 V" and 12.3456 shows "12.35 V".
                if (m_type == AGaugeControlType.Volmeter)
                    lblVoltage.Text = value.ToString("0.0# V");
                else
                    lblVoltage.Text = value.ToString("0.0# A");
            }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Max voltage or current [V] or [A]"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float MaxValue
        {
            get { return aGauge1.MaxValue; }
            // With the designer defaults the gauge scale runs from 0 to 16.
            set { aGauge1.MaxValue = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Min voltage or current [V] or [A]"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float MinValue
        {
            get { return aGauge1.MinValue; }
            set { aGauge1.MinValue = value; }
        }

        [
        Category("Data"),
        Bindable(true),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public new Font Font
        {
            get { return lblVoltage.Font; }
            // Declared with new, so it hides UserControl.Font only when accessed through a
            // VoltMeter reference, and it applies only to the numeric label.
            set { lblVoltage.Font = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Enable the yellow zone."),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public bool EnableRangeYellow
        {
            // The getter also sets Range_Idx to 1 before reading RangeEnabled, so reading this
            // property changes Range_Idx as a side effect.
            get { aGauge1.Range_Idx = 1; return aGauge1.RangeEnabled; }
            set { aGauge1.Range_Idx = 1; aGauge1.RangeEnabled = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Yellow zone max value"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float RangeYellowEndValue
        {
            get { return aGauge1.RangesEndValue[1]; }
            // Writes the array element in place; with the designer defaults the yellow band spans
            // 9 to 10.5.
            set { aGauge1.RangesEndValue[1] = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Yellow zone min value"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float RangeYellowStartValue
        {
            get { return aGauge1.RangesStartValue[1]; }
            set { aGauge1.RangesStartValue[1] = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Green zone max value"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float RangeGreenEndValue
        {
            get { return aGauge1.RangesEndValue[0]; }
            // Slot 0 is the green band, which the designer sets to 10.5 to 14.
            set { aGauge1.RangesEndValue[0] = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Description("Green zone min value"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public float RangeGreenStartValue
        {
            get { return aGauge1.RangesStartValue[0]; }
            set { aGauge1.RangesStartValue[0] = value; }
        }

        [
        Bindable(true),
        Category("Data"),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public override string Text
        {
            get
            {
                // Text is the caption shown above the gauge, not the numeric reading.
                return lblText.Text;
            }
            set
            {
                lblText.Text = value;
            }
        }
        #endregion
    }
}
