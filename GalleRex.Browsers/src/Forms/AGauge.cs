/*
 * Draws a round gauge entirely in OnPaint from its stored settings. AngleOf maps each value
 * linearly onto the base arc, and PointAt turns an angle and a radius into a point. Painting runs
 * in a fixed order: coloured ranges, base arc, major and minor scale lines with their numbers,
 * captions, then the needle and its hub, so later layers cover earlier ones. Value, the min and
 * max setters and the slot setters repaint; the plain auto-properties and the array setters do
 * not, so their changes show at the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Analog gauge drawn with GDI+: a base arc, up to five coloured ranges, major and minor scale
    /// lines with numbers, up to five caption texts and a needle pointing at Value. Cap_Idx and
    /// Range_Idx select which caption and which range the single-valued Cap* and Range*
    /// properties read and write; the array properties hold all five.
    /// </summary>
    public class AGauge : Control
    {
        /// <summary>
        /// Only these seven colours are offered for the needle line; NeedleColor turns them into
        /// drawing colours.
        /// </summary>
        public enum NeedleColorEnum { Gray = 0, Red = 1, Green = 2, Blue = 3, Yellow = 4, Violet = 5, Magenta = 6 }

        /// <summary>
        /// Fixed number of caption and range slots, used by the arrays below and by the loops in
        /// OnPaint.
        /// </summary>
        private const int SLOTS = 5;

        private float _value;
        /// <summary>
        /// The default scale runs from -100 to 400.
        /// </summary>
        private float _minValue = -100f;
        private float _maxValue = 400f;
        private byte _capIdx;
        private Color[] _capColors = new Color[SLOTS];
        private string[] _capsText = new string[SLOTS];
        private Point[] _capsPosition = new Point[SLOTS];
        private byte _rangeIdx;
        private bool[] _rangesEnabled = new bool[SLOTS];
        private Color[] _rangesColor = new Color[SLOTS];
        private float[] _rangesStartValue = new float[SLOTS];
        private float[] _rangesEndValue = new float[SLOTS];
        private int[] _rangesInnerRadius = new int[SLOTS];
        private int[] _rangesOuterRadius = new int[SLOTS];

        public AGauge()
        {
            // All drawing is done by OnPaint into a double buffer, and the control repaints
            // whenever it is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            for (int i = 0; i < SLOTS; i++)
            {
                _capColors[i] = Color.Black;
                _capsText[i] = String.Empty;
            }
            Center = new Point(100, 100);
            // An arc starting at 135 degrees and sweeping 270 ends at 405, that is 45, so it is
            // open at the bottom. On the default scale AngleOf(-100) is 135, AngleOf(150) is 135 +
            // 250 * 270 / 500 = 270 (straight up), and AngleOf(400) is 405.
            BaseArcColor = Color.Gray; BaseArcRadius = 80; BaseArcStart = 135; BaseArcSweep = 270; BaseArcWidth = 2;
            ScaleLinesMajorColor = Color.Black; ScaleLinesMajorStepValue = 50f; ScaleLinesMajorWidth = 2;
            // Nine minor lines split each major step into ten parts, so with a step of 50 they
            // fall every 5.
            ScaleLinesMinorColor = Color.Gray; ScaleLinesMinorNumOf = 9; ScaleLinesMinorWidth = 1;
            ScaleLinesInterColor = Color.Red; ScaleLinesInterWidth = 1;
            ScaleNumbersColor = Color.Black; ScaleNumbersStartScaleLine = 1; ScaleNumbersStepScaleLines = 1;
            NeedleColor2 = Color.DimGray; NeedleRadius = 80; NeedleWidth = 2;
        }

        #region Properties

        public float Value
        {
            get { return _value; }
            // Clamps the value into the scale: with the default maximum, 500 becomes 400.
            set { _value = Math.Min(Math.Max(value, _minValue), _maxValue); Invalidate(); }
        }

        public float MinValue
        {
            get { return _minValue; }
            // A minimum that is not below the maximum is ignored, which keeps the divisor in
            // AngleOf above zero; reassigning Value then re-clamps the needle.
            set { if (value < _maxValue) { _minValue = value; Value = _value; } }
        }

        public float MaxValue
        {
            get { return _maxValue; }
            // With Value at 350, setting MaxValue to 300 moves the needle to 300.
            set { if (value > _minValue) { _maxValue = value; Value = _value; } }
        }

        public Point Center { get; set; }
        public Color BaseArcColor { get; set; }
        public int BaseArcRadius { get; set; }
        public int BaseArcStart { get; set; }
        public int BaseArcSweep { get; set; }
        public int BaseArcWidth { get; set; }

        public byte Cap_Idx
        {
            get { return _capIdx; }
            // An index of 5 or more is ignored, and the previously selected slot stays.
            set { if (value < SLOTS) _capIdx = value; }
        }
        /// <summary>
        /// These read and write the slot chosen by Cap_Idx, so set the index first.
        /// </summary>
        public Color CapColor { get { return _capColors[_capIdx]; } set { _capColors[_capIdx] = value; Invalidate(); } }
        public string CapText { get { return _capsText[_capIdx]; } set { _capsText[_capIdx] = value; Invalidate(); } }
        public Point CapPosition { get { return _capsPosition[_capIdx]; } set { _capsPosition[_capIdx] = value; Invalidate(); } }
        /// <summary>
        /// The array setters replace the arrays without repainting; OnPaint reads five entries from
        /// each, so an assigned array needs at least five.
        /// </summary>
        public Color[] CapColors { get { return _capColors; } set { _capColors = value; } }
        public string[] CapsText { get { return _capsText; } set { _capsText = value; } }
        public Point[] CapsPosition { get { return _capsPosition; } set { _capsPosition = value; } }

        public byte Range_Idx
        {
            get { return _rangeIdx; }
            set { if (value < SLOTS) _rangeIdx = value; }
        }
        /// <summary>
        /// Like the caption properties, these act on the slot chosen by Range_Idx.
        /// </summary>
        public bool RangeEnabled { get { return _rangesEnabled[_rangeIdx]; } set { _rangesEnabled[_rangeIdx] = value; Invalidate(); } }
        public Color RangeColor { get { return _rangesColor[_rangeIdx]; } set { _rangesColor[_rangeIdx] = value; Invalidate(); } }
        public float RangeStartValue { get { return _rangesStartValue[_rangeIdx]; } set { _rangesStartValue[_rangeIdx] = value; Invalidate(); } }
        public float RangeEndValue { get { return _rangesEndValue[_rangeIdx]; } set { _rangesEndValue[_rangeIdx] = value; Invalidate(); } }
        public int RangeInnerRadius { get { return _rangesInnerRadius[_rangeIdx]; } set { _rangesInnerRadius[_rangeIdx] = value; Invalidate(); } }
        public int RangeOuterRadius { get { return _rangesOuterRadius[_rangeIdx]; } set { _rangesOuterRadius[_rangeIdx] = value; Invalidate(); } }
        public bool[] RangesEnabled { get { return _rangesEnabled; } set { _rangesEnabled = value; } }
        public Color[] RangesColor { get { return _rangesColor; } set { _rangesColor = value; } }
        public float[] RangesStartValue { get { return _rangesStartValue; } set { _rangesStartValue = value; } }
        public float[] RangesEndValue { get { return _rangesEndValue; } set { _rangesEndValue = value; } }
        public int[] RangesInnerRadius { get { return _rangesInnerRadius; } set { _rangesInnerRadius = value; } }
        public int[] RangesOuterRadius { get { return _rangesOuterRadius; } set { _rangesOuterRadius = value; } }

        public Color ScaleLinesInterColor { get; set; }
        public int ScaleLinesInterInnerRadius { get; set; }
        public int ScaleLinesInterOuterRadius { get; set; }
        public int ScaleLinesInterWidth { get; set; }
        public Color ScaleLinesMajorColor { get; set; }
        public int ScaleLinesMajorInnerRadius { get; set; }
        public int ScaleLinesMajorOuterRadius { get; set; }
        public float ScaleLinesMajorStepValue { get; set; }
        public int ScaleLinesMajorWidth { get; set; }
        public Color ScaleLinesMinorColor { get; set; }
        public int ScaleLinesMinorInnerRadius { get; set; }
        public int ScaleLinesMinorNumOf { get; set; }
        public int ScaleLinesMinorOuterRadius { get; set; }
        public int ScaleLinesMinorWidth { get; set; }
        public Color ScaleNumbersColor { get; set; }
        public string ScaleNumbersFormat { get; set; }
        public int ScaleNumbersRadius { get; set; }
        public int ScaleNumbersRotation { get; set; }
        public int ScaleNumbersStartScaleLine { get; set; }
        public int ScaleNumbersStepScaleLines { get; set; }

        public NeedleColorEnum NeedleColor1 { get; set; }
        public Color NeedleColor2 { get; set; }
        public int NeedleRadius { get; set; }
        public int NeedleType { get; set; }
        public int NeedleWidth { get; set; }

        #endregion

        /// <summary>
        /// Angle in degrees (clockwise from the positive X axis) of a value on the scale.
        /// </summary>
        private float AngleOf(float value)
        {
            // The fraction of the scale that value covers is multiplied by the sweep and added to
            // the start angle. A value outside the scale gives an angle beyond the arc; Value is
            // clamped, but range ends are not.
            return BaseArcStart + (value - _minValue) * BaseArcSweep / (_maxValue - _minValue);
        }

        private PointF PointAt(float angle, float radius)
        {
            double rad = angle * Math.PI / 180.0;
            // Y grows downward on screen, so angles turn clockwise: at centre (100,100) with
            // radius 80, angle 0 gives (180,100) and angle 90 gives (100,180).
            return new PointF(Center.X + (float)(Math.Cos(rad) * radius), Center.Y + (float)(Math.Sin(rad) * radius));
        }

        private static Color NeedleColor(NeedleColorEnum c)
        {
            switch (c)
            {
                case NeedleColorEnum.Red: return Color.Red;
                case NeedleColorEnum.Green: return Color.Green;
                case NeedleColorEnum.Blue: return Color.Blue;
                case NeedleColorEnum.Yellow: return Color.Yellow;
                case NeedleColorEnum.Violet: return Color.Violet;
                case NeedleColorEnum.Magenta: return Color.Magenta;
                // Gray, and any value outside the enum, draw in gray.
                default: return Color.Gray;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            for (int i = 0; i < SLOTS; i++)
            {
                // A disabled range, or one whose outer radius is not above its inner radius, is
                // skipped.
                if (!_rangesEnabled[i] || _rangesOuterRadius[i] <= _rangesInnerRadius[i])
                    continue;
                float start = AngleOf(_rangesStartValue[i]);
                float sweep = AngleOf(_rangesEndValue[i]) - start;
                // The band is drawn as one arc with a pen as wide as the band, on the radius
                // midway between its edges: inner 60 and outer 70 give a 10-pixel pen on radius
                // 65, covering 60 to 70. An end below the start gives a negative sweep, which is
                // drawn counterclockwise.
                float width = _rangesOuterRadius[i] - _rangesInnerRadius[i];
                float r = _rangesInnerRadius[i] + width / 2f;
                using (Pen pen = new Pen(_rangesColor[i], width))
                    g.DrawArc(pen, Center.X - r, Center.Y - r, 2 * r, 2 * r, start, sweep);
            }

            if (BaseArcRadius > 0)
            {
                using (Pen pen = new Pen(BaseArcColor, BaseArcWidth))
                    g.DrawArc(pen, Center.X - BaseArcRadius, Center.Y - BaseArcRadius, 2 * BaseArcRadius, 2 * BaseArcRadius, BaseArcStart, BaseArcSweep);
            }

            // A step of 0 or less draws no scale lines and no numbers, and it also keeps the loop
            // below from running without end.
            if (ScaleLinesMajorStepValue > 0)
            {
                int line = 0;
                // Major lines start at the minimum and advance by the step; the small tolerance
                // keeps the last line when float sums land just above the maximum. The default
                // scale gives 11 lines, from -100 to 400.
                for (float v = _minValue; v <= _maxValue + 0.0001f; v += ScaleLinesMajorStepValue, line++)
                {
                    float a = AngleOf(v);
                    using (Pen pen = new Pen(ScaleLinesMajorColor, ScaleLinesMajorWidth))
                        g.DrawLine(pen, PointAt(a, ScaleLinesMajorInnerRadius), PointAt(a, ScaleLinesMajorOuterRadius));

                    // Minor lines are drawn only where another major line follows, so none come
                    // after the last one.
                    if (v + ScaleLinesMajorStepValue <= _maxValue + 0.0001f && ScaleLinesMinorNumOf > 0)
                    {
                        float minorStep = ScaleLinesMajorStepValue / (ScaleLinesMinorNumOf + 1);
                        using (Pen pen = new Pen(ScaleLinesMinorColor, ScaleLinesMinorWidth))
                            for (int m = 1; m <= ScaleLinesMinorNumOf; m++)
                            {
                                float ma = AngleOf(v + m * minorStep);
                                g.DrawLine(pen, PointAt(ma, ScaleLinesMinorInnerRadius), PointAt(ma, ScaleLinesMinorOuterRadius));
                            }
                    }

                    if (line + 1 >= ScaleNumbersStartScaleLine && ScaleNumbersStepScaleLines > 0
                        && (line + 1 - ScaleNumbersStartScaleLine) % ScaleNumbersStepScaleLines == 0)
                    {
                        // The text is centred on the point at ScaleNumbersRadius along the line's
                        // angle; without a format, the float's default text is used.
                        string text = ScaleNumbersFormat != null ? v.ToString(ScaleNumbersFormat) : v.ToString();
                        SizeF size = g.MeasureString(text, Font);
                        PointF p = PointAt(a, ScaleNumbersRadius);
                        using (Brush brush = new SolidBrush(ScaleNumbersColor))
                            g.DrawString(text, Font, brush, p.X - size.Width / 2f, p.Y - size.Height / 2f);
                    }
                }
            }

            for (int i = 0; i < SLOTS; i++)
            {
                // Captions without text are skipped; the others are drawn in the control's Font,
                // with their top-left corner at their position.
                if (!String.IsNullOrEmpty(_capsText[i]))
                    using (Brush brush = new SolidBrush(_capColors[i]))
                        g.DrawString(_capsText[i], Font, brush, _capsPosition[i]);
            }

            float needle = AngleOf(_value);
            // The pen is at least one pixel wide, even for a needle width of 0.
            using (Pen pen = new Pen(NeedleColor(NeedleColor1), Math.Max(1, NeedleWidth)))
                g.DrawLine(pen, Center, PointAt(needle, NeedleRadius));
            // The hub is a circle centred on Center with a diameter of four needle widths, 8
            // pixels by default, drawn over the root of the needle.
            using (Brush brush = new SolidBrush(NeedleColor2))
                g.FillEllipse(brush, Center.X - NeedleWidth * 2, Center.Y - NeedleWidth * 2, NeedleWidth * 4, NeedleWidth * 4);

            // This is called last, so Paint event handlers draw on top of the gauge.
            base.OnPaint(e);
        }
    }
}
