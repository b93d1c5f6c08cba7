/*
 * Draws a rotary knob and lets the user turn it with the mouse, keeping a numeric Value between
 * MinValue and MaxValue in step with the indicator angle. Mouse down sets a dragging flag. Each
 * mouse move while dragging turns the pointer position relative to Center into an angle, maps that
 * angle onto the value range over the scale arc and repaints. Mouse up clears the flag. Setting
 * Value runs the mapping in reverse, and OnPaint draws the shaded face, the optional inner circle,
 * the indicator and the tick marks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
namespace GalleRex.Browsers.Forms
{
	public class Knob : Control
	{
        #region Membri della classe

        private System.ComponentModel.IContainer components;

        #region Variabili Private

        /// <summary>
        /// Rotation centre in client coordinates. It stays at (100, 100) until Center is set and
        /// does not follow the control's size.
        /// </summary>
        Point m_Center = new Point(100, 100);
        float m_Radius1 = 50;
        float m_Radius2 = 40;
        /// <summary>
        /// Indicator angle in degrees, counterclockwise from the positive x axis, because OnPaint
        /// subtracts its sine from the centre's Y. The default 220 equals the default public
        /// BaseArcStart, so the indicator starts at the minimum end of the scale.
        /// </summary>
        float m_Angle = 220;
        bool m_internalcircle;
        Color m_pencolor = Color.FromArgb(100, 100, 100);
        Color m_internalcolor = Color.DarkGray;
        Color m_indicatorfirstcolor = Color.Red;
        Color m_indicatorsecondcolor = Color.LightCoral;

        //Scale lines
        int m_ScaleLinesMajorOuterRadius = 65;
        int m_ScaleLinesMajorInnerRadius = 55;
        int m_ScaleLinesMinorOuterRadius = 60;
        int m_ScaleLinesMinorInnerRadius = 55;
        int m_ScaleLinesInterOuterRadius = 60;
        int m_ScaleLinesInterInnerRadius = 55;
        int m_ScaleLinesMajorWidth = 1;
        int m_ScaleLinesInterWidth = 1;
        int m_ScaleLinesMinorWidth = 1;
        Color m_ScaleLinesInterColor = Color.Red;
        Color m_ScaleLinesMajorColor = Color.Black;
        Color m_ScaleLinesMinorColor = Color.Black;
        /// <summary>
        /// Stored as 360 minus the public BaseArcStart, so it is measured clockwise on screen,
        /// where the tick lines add the sine to Center.Y. The default 140 is exposed as 220, and
        /// the ticks run from here through m_BaseArcSweep further degrees clockwise.
        /// </summary>
        int m_BaseArcStart = 140;
        float m_BaseArcSweep = 260;
        int m_ScaleLinesMinorNumOf = 5;
        /// <summary>
        /// Degrees between consecutive major ticks along the arc. OnPaint steps j from 0 up to the
        /// sweep by this amount, so a step of 30 over a sweep of 260 gives major ticks at 0, 30, …,
        /// 240, nine in all.
        /// </summary>
        float m_ScaleLinesMajorStepValue = 30f;
        
        //internal
        bool m_Moving;
        Point m_startPoint;

        //Properties
        float m_min;
        /// <summary>
        /// Changes only through the Value setter or a drag, and both reject values outside
        /// m_min..m_max.
        /// </summary>
        float m_value;
        float m_max = 100;

        #endregion

        #endregion

        #region Costruttori & Distruttori
		public Knob()
		{
            InitializeComponent();

			// Every property change calls Refresh, so double buffering keeps those frequent
			// repaints from flickering.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            MouseDown += new MouseEventHandler(Knob_MouseDown);
            MouseUp += new MouseEventHandler(Knob_MouseUp);
            MouseMove += new MouseEventHandler(Knob_MouseMove);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }  

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #region Gestione eventi

        void Knob_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Moving)
            {
                Point e2 = new Point(e.X, e.Y);

                int xrel = e.X - m_Center.X;
                int yrel = m_Center.Y - e.Y;
                double angolo = 0;

                // The centre itself has no direction, so the move is ignored and nothing is
                // repainted.
                if (xrel == 0 && yrel == 0) return;

                // Each branch yields an angle in [0, 360), counterclockwise from the right.
                // Division is done in double, so on the vertical axis xrel = 0 gives ±infinity and
                // Atan returns ±90°. Straight up lands here as 90, and straight down falls to the
                // last branch as 360 − 90 = 270.
                if (xrel >= 0 && yrel >= 0) //2° quadrante
                    angolo = Math.Atan(yrel * 1.0 / xrel) * 180 / Math.PI;

                else if (xrel < 0 && yrel >= 0)//1° quadrante
                    angolo = 180 + Math.Atan(yrel * 1.0 / xrel) * 180 / Math.PI;

                else if (xrel < 0 && yrel < 0)//4° quadrante
                    angolo = 180 + Math.Atan(yrel * 1.0 / xrel) * 180 / Math.PI;

                else if (xrel >= 0 && yrel < 0)//3° quadrante
                    angolo = 360 + Math.Atan(yrel * 1.0 / xrel) * 180 / Math.PI;

                // Fraction of the sweep travelled clockwise from BaseArcStart, times the range.
                // Pointer straight up (90): (220 − 90) / 260 = 0.5, so 50 for 0..100. The result
                // spans MinValue to MaxValue.
                float newvalue = m_min + (m_max - m_min) * NormalizeAngle(NormalizeAngle(BaseArcStart) - NormalizeAngle((float)angolo)) / m_BaseArcSweep;

                // Angles in the dead zone outside the sweep give fractions above 1. With the
                // pointer straight down (270), NormalizeAngle(220 − 270) = 310 and 310 / 260 × 100
                // ≈ 119, which fails this test. Value and indicator then stay where they were
                // while the control still repaints.
                if (newvalue >= this.MinValue && newvalue <= this.MaxValue)
                {
                    m_value = newvalue;
                    // The indicator follows the raw pointer angle, which agrees with the accepted
                    // value because both come from the same angle.
                    Angle = (float)angolo;
                    m_startPoint = e2;
                }
                
                Refresh();
            }
         }

        /// <summary>
        /// C# % keeps the sign of the dividend, so −50 % 360 is −50 and the correction turns it
        /// into 310. An input of 720 becomes 0, and all results lie in [0, 360).
        /// </summary>
        private static float NormalizeAngle(float value)
        {
            float st = value % 360;
            if (st < 0) st = 360 + st;
            return st;
        }

        void Knob_MouseUp(object sender, MouseEventArgs e)
        {
            m_Moving = false;            
        }

        void Knob_MouseDown(object sender, MouseEventArgs e)
        {
            m_Moving = true;
            // Dragging starts on a click anywhere in the control, not only on the knob face.
            m_startPoint = new Point(e.X, e.Y);
        }

        #endregion

        #region Properties pubbliche

        #region Indicator

        /// <summary>
        /// Primo colore della linea indicatrice
        /// </summary>
        [Browsable(true), Description("Primo colore della linea indicatrice"), Category("Knob")]
        public Color IndicatorFirstColor
        {
            set
            {
                if (m_indicatorfirstcolor == value) return;
                m_indicatorfirstcolor = value;
                Refresh();
            }
            get { return m_indicatorfirstcolor; }
        }

        /// <summary>
        /// Secondo colore della linea indicatrice
        /// </summary>
        [Browsable(true), Description("Secondo colore della linea indicatrice"), Category("Knob")]
        public Color IndicatorSecondColor
        {
            set
            {
                if (m_indicatorsecondcolor == value) return;
                m_indicatorsecondcolor = value;
                Refresh();
            }
            get { return m_indicatorsecondcolor; }
        }

        #endregion

        #region KnobColor & BorderColor
        /// <summary>
        /// Colore dei bordi
        /// </summary>
        [Browsable(true), Description("Colore dei bordi"), Category("Knob")]
        public Color BorderColor
        {
            set
            {
                if (m_pencolor == value) return;
                m_pencolor = value;
                Refresh();
            }
            get { return m_pencolor; }
        }

        /// <summary>
        /// Colore di riempimento
        /// </summary>
        [Browsable(true), Description("Colore di riempimento"), Category("Knob")]
        public Color KnobColor
        {
            set
            {
                if (m_internalcolor == value) return;
                m_internalcolor = value;
                Refresh();
            }
            get { return m_internalcolor; }
        }
        #endregion

        #region MinValue, MaxValue, Value
        /// <summary>
        /// Valore puntuale.
        /// </summary>
        [Browsable(true), Description("Valore puntuale."), Category("Knob")]
        public float Value
        {
            set
            {
                // Out-of-range values are dropped silently, leaving Value and the indicator
                // unchanged.
                if (value > m_max || value < m_min) return;
                m_value = value;

                // This reverses the drag mapping: angle = start − fraction × sweep. With the
                // defaults and a range of 0..100, Value 25 gives 25 × 260 / 100 = 65, and 220 − 65
                // = 155°.
                m_Angle = NormalizeAngle(NormalizeAngle(BaseArcStart) - NormalizeAngle((float)((m_value - m_min) * 1.0 * m_BaseArcSweep / (m_max - m_min))));
                Refresh();
            }
            get { return m_value; }
        }

        /// <summary>
        /// Valore minimo.
        /// </summary>
        [Browsable(true), Description("Valore minimo."), Category("Knob")]
        public float MinValue
        {
            set
            {
                if (m_min == value) return;
                // Changing the range leaves m_value and m_Angle as they are. The indicator only
                // matches the new range after Value is set or the knob is dragged again.
                m_min = value;
                Refresh();

            }
            get { return m_min; }
        }

        /// <summary>
        /// Valore massimo.
        /// </summary>
        [Browsable(true), Description("Valore massimo."), Category("Knob")]
        public float MaxValue
        {
            set
            {
                if (m_max == value) return;
                m_max = value;
                Refresh();
            }
            get { return m_max; }
        }
        #endregion

        #region ScaleLines ...

        #region RADIUS

        /// <summary>
        /// Raggio esterno delle tacche maggiori.
        /// </summary>
        [Browsable(true), Description("Raggio esterno delle tacche maggiori."), Category("Knob")]
        public int ScaleLinesMajorOuterRadius
        {
            set
            {
                if (m_ScaleLinesMajorOuterRadius == value) return;
                m_ScaleLinesMajorOuterRadius = value;
                Refresh();
            }
            get { return m_ScaleLinesMajorOuterRadius; }
        }
        /// <summary>
        /// Raggio interno delle tacche maggiori.
        /// </summary>
        [Browsable(true), Description("Raggio interno delle tacche maggiori."), Category("Knob")]
        public int ScaleLinesMajorInnerRadius
        {
            set
            {
                if (m_ScaleLinesMajorInnerRadius == value) return;
                m_ScaleLinesMajorInnerRadius = value;
                Refresh();
            }
            get { return m_ScaleLinesMajorInnerRadius; }
        }
        /// <summary>
        /// Raggio esterno delle tacche minori.
        /// </summary>
        [Browsable(true), Description("Raggio esterno delle tacche minori."), Category("Knob")]
        public int ScaleLinesMinorOuterRadius
        {
            set
            {
                if (m_ScaleLinesMinorOuterRadius == value) return;
                m_ScaleLinesMinorOuterRadius = value;
                Refresh();
            }
            get { return m_ScaleLinesMinorOuterRadius; }
        }
        /// <summary>
        /// Raggio interno delle tacche minori.
        /// </summary>
        [Browsable(true), Description("Raggio interno delle tacche minori."), Category("Knob")]
        public int ScaleLinesMinorInnerRadius
        {
            set
            {
                if (m_ScaleLinesMinorInnerRadius == value) return;
                m_ScaleLinesMinorInnerRadius = value;
                Refresh();
            }
            get { return m_ScaleLinesMinorInnerRadius; }
        }
        /// <summary>
        /// Raggio esterno delle tacche mediane.
        /// </summary>
        [Browsable(true), Description("Raggio esterno delle tacche mediane."), Category("Knob")]
        public int ScaleLinesInterOuterRadius
        {
            set
            {
                if (m_ScaleLinesInterOuterRadius == value) return;
                m_ScaleLinesInterOuterRadius = value;
                Refresh();
            }
            get { return m_ScaleLinesInterOuterRadius; }
        }
        /// <summary>
        /// Raggio interno delle tacche mediane.
        /// </summary>
        [Browsable(true), Description("Raggio interno delle tacche mediane."), Category("Knob")]
        public int ScaleLinesInterInnerRadius
        {
            set
            {
                if (m_ScaleLinesInterInnerRadius == value) return;
                m_ScaleLinesInterInnerRadius = value;
                Refresh();
            }
            get { return m_ScaleLinesInterInnerRadius; }
        }
        #endregion

        #region WIDTH
        /// <summary>
        /// Larghezza delle tacche maggiori.
        /// </summary>
        [Browsable(true), Description("Larghezza delle tacche maggiori."), Category("Knob")]
        public int ScaleLinesMajorWidth
        {
            set
            {
                if (m_ScaleLinesMajorWidth == value) return;
                m_ScaleLinesMajorWidth = value;
                Refresh();
            }
            get { return m_ScaleLinesMajorWidth; }
        }
        /// <summary>
        /// Larghezza delle tacche mediane.
        /// </summary>
        [Browsable(true), Description("Larghezza delle tacche mediane."), Category("Knob")]
        public int ScaleLinesInterWidth
        {
            set
            {
                if (m_ScaleLinesInterWidth == value) return;
                m_ScaleLinesInterWidth = value;
                Refresh();
            }
            get { return m_ScaleLinesInterWidth; }
        }
        /// <summary>
        /// Larghezza delle tacche minori.
        /// </summary>
        [Browsable(true), Description("Larghezza delle tacche minori."), Category("Knob")]
        public int ScaleLinesMinorWidth
        {
            set
            {
                if (m_ScaleLinesMinorWidth == value) return;
                m_ScaleLinesMinorWidth = value;
                Refresh();
            }
            get { return m_ScaleLinesMinorWidth; }
        }
        #endregion

        #region COLOR
        /// <summary>
        /// Colore delle tacche mediane.
        /// </summary>
        [Browsable(true), Description("Colore delle tacche mediane."), Category("Knob")]
        public Color ScaleLinesInterColor
        {
            set
            {
                if (m_ScaleLinesInterColor == value) return;
                m_ScaleLinesInterColor = value;
                Refresh();
            }
            get { return m_ScaleLinesInterColor; }
        }
        /// <summary>
        /// Colore delle tacche maggiori.
        /// </summary>
        [Browsable(true), Description("Colore delle tacche maggiori."), Category("Knob")]
        public Color ScaleLinesMajorColor
        {
            set
            {
                if (m_ScaleLinesMajorColor == value) return;
                m_ScaleLinesMajorColor = value;
                Refresh();
            }
            get { return m_ScaleLinesMajorColor; }
        }
        /// <summary>
        /// Colore delle tacche minori.
        /// </summary>
        [Browsable(true), Description("Colore delle tacche minori."), Category("Knob")]
        public Color ScaleLinesMinorColor
        {
            set
            {
                if (m_ScaleLinesMinorColor == value) return;
                m_ScaleLinesMinorColor = value;
                Refresh();
            }
            get { return m_ScaleLinesMinorColor; }
        }
        #endregion

        #region BaseArcStart, BaseArcSweep
        /// <summary>
        /// Angolo iniziale delle tacche (senso orario).
        /// </summary>
        [Browsable(true), Description("Angolo iniziale delle tacche (senso orario)."), Category("Knob")]
        public int BaseArcStart
        {
            set
            {
                // Converts the public angle to the stored clockwise form, so 220 is stored as 140.
                // The indicator also moves to the new start, which is the MinValue position, while
                // m_value keeps its old number until Value is set again.
                int st = 360 - value;
                if (m_BaseArcStart == st) return;
                m_BaseArcStart = st;
                this.Angle = value;
                Refresh();
            }
            get { return 360 - m_BaseArcStart; }
        }

        /// <summary>
        /// Angolo spazzoloato dalle tacche, dall'angolo BaseArcStart (senso orario). 
        /// </summary>
        [Browsable(true), Description("Angolo spazzoloato dalle tacche, dall'angolo BaseArcStart (senso orario)."), Category("Knob")]
        public float BaseArcSweep
        {
            set
            {
                if (m_BaseArcSweep == value) return;
                // Changes the value-to-angle scale for later drags and Value sets but does not
                // move the current indicator.
                m_BaseArcSweep = value;
                Refresh();
            }
            get { return m_BaseArcSweep; }
        }
        #endregion

        /// <summary>
        /// Numero di tacche tra due tacche grandi.
        /// </summary>
        [Browsable(true), Description("Numero di tacche tra due tacche grandi."), Category("Knob")]
        public int ScaleLinesMinorNumOf
        {
            set
            {
                if (m_ScaleLinesMinorNumOf == value) return;
                m_ScaleLinesMinorNumOf = value;
                Refresh();
            }
            get { return m_ScaleLinesMinorNumOf; }
        }
        /// <summary>
        /// Distanza tra due tacche grandi.
        /// </summary>
        [Browsable(true), Description("Distanza tra due tacche grandi."), Category("Knob")]
        public float ScaleLinesMajorStepValue
        {
            set
            {
                if (m_ScaleLinesMajorStepValue == value) return;
                m_ScaleLinesMajorStepValue = value;
                Refresh();
            }
            get { return m_ScaleLinesMajorStepValue; }
        }

        #endregion

        #region Center e Angle

        /// <summary>
        /// Centro del controllo (nella client area). 
        /// </summary>
        [Browsable(true), Description("Centro del controllo (nella client area)."), Category("Knob")]
        public Point Center
        {
            set
            {
                if (m_Center != value)
                {
                    m_Center = value;
                    Refresh();
                }
            }
            get { return m_Center; }
        }

        /// <summary>
        /// Angolo dell'indicatore.
        /// </summary>
        [Browsable(true), Description("Angolo dell'indicatore."), Category("Knob")]
        public float Angle
        {
            set 
            {
                float v = value;
                // Moves the indicator directly without touching Value, so the two can differ if
                // Angle is set on its own.
                if (m_Angle != v)
                {
                    m_Angle = v;
                    Refresh();
                }
            }
            get { return m_Angle; }
        }
        #endregion

        #region Radius1 e Radius2
        /// <summary>
        /// Raggio maggiore del controllo.
        /// </summary>
        [Browsable(true), Description("Raggio maggiore del controllo."), Category("Knob")]
        public float Radius1
        {
            set
            {
                if (m_Radius1 != value)
                {
                    m_Radius1 = value;
                    Refresh();
                }
            }
            get { return m_Radius1; }
        }

        /// <summary>
        /// Raggio minore del controllo.
        /// </summary>
        [Browsable(true), Description("Raggio minore del controllo."), Category("Knob")]
        public float Radius2
        {
            set
            {
                if (m_Radius2 != value)
                {
                    m_Radius2 = value;
                    Refresh();
                }
            }
            get { return m_Radius2; }
        }

        /// <summary>
        /// True se è presente anche il cerchio più interno al controllo (Radius2).
        /// </summary>
        [Browsable(true), Category("Knob"), Description("True se è presente anche il cerchio più interno al controllo (Radius2).")]
        public bool InternalCircle
        {
            set
            {
                if (m_internalcircle != value)
                {
                    m_internalcircle = value;
                    Refresh();
                }
            }
            get { return m_internalcircle; }
        }

        #endregion

        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;

            // -- Anti-aliasing --
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            
            // The outer ring is stroked 3 pixels wide first. The gradient fill painted next over
            // the same rectangle covers the inner part of that stroke.
            Pen pen = new Pen(new SolidBrush(m_pencolor), 3);
                       
            Rectangle rect = new Rectangle((int)(m_Center.X - m_Radius1), (int)(m_Center.Y - m_Radius1), (int)(2 * m_Radius1), (int)(2 * m_Radius1));

            g.DrawEllipse(pen, rect);

            // create a gradient so it looks like its 3d.

            GraphicsPath path = new GraphicsPath();

            path.AddEllipse(rect);
            PathGradientBrush brush = new PathGradientBrush(path);

            // The gradient's bright centre sits Radius2 − 5 pixels from Center along the indicator
            // direction, so the highlight turns with the knob. Y is subtracted because screen y
            // grows downward while m_Angle counts counterclockwise.
            Point p = new Point(m_Center.X + (int)((m_Radius2 - 5) * Cos(m_Angle)), m_Center.Y - (int)((m_Radius2 - 5) * Sin(m_Angle)));
            brush.CenterPoint = new PointF(p.X, p.Y);
            brush.CenterColor = Color.WhiteSmoke;
            brush.SurroundColors = new Color[] { m_internalcolor };

            g.FillEllipse(brush, rect);
            
            if (m_internalcircle)
            {
                // A transparent pen leaves no visible outline, so the inner circle shows only as
                // the white-to-gray gradient. That gradient is oriented at −m_Angle, so it turns
                // with the indicator.
                Pen rr = new Pen(new SolidBrush(Color.Transparent));
                Rectangle rect1 = new Rectangle((int)(m_Center.X - m_Radius2), (int)(m_Center.Y - m_Radius2), (int)(2 * m_Radius2), (int)(2 * m_Radius2));
                g.DrawEllipse(rr, rect1);

                // create another gradient brush for this ellipse

                LinearGradientBrush b = new LinearGradientBrush(rect1, Color.White, Color.Gray, -m_Angle, false);

                g.FillEllipse(b, rect1);
            }

            // Indicator

            float d2 = m_Radius1 - 2;
            // The indicator runs inward from 2 pixels inside the outer edge (Radius1 − 2) to half
            // of Radius2. With the defaults that is from 48 to 20 pixels from Center.
            float Radlength = m_Radius2 / 2;

            Point p1 = new Point(m_Center.X + (int)(d2 * Cos(m_Angle)), m_Center.Y - (int)(d2 * Sin(m_Angle)));
            Point p2 = new Point(m_Center.X + (int)(Radlength * Cos(m_Angle)), m_Center.Y - (int)(Radlength * Sin(m_Angle)));

            LinearGradientBrush brush2 = new LinearGradientBrush(rect, m_indicatorfirstcolor,
                                                                        m_indicatorsecondcolor,
                                                                        m_Angle, false);

            Pen pen2 = new Pen(brush2, 1.7f);

            g.DrawLine(pen2, p1, p2);

            // Cornice del knob
            
            GraphicsPath m_graphics = new GraphicsPath();
            // aa and cc bound the scale in degrees, from 0 to the sweep. So cc − aa equals
            // m_BaseArcSweep, and j × m_BaseArcSweep / (cc − aa) in the formulas below reduces to
            // j.
            float aa = 0;
            float cc = m_BaseArcSweep;
            string label = "";
            float j = 0;
            int i = 0;
            string format = "0.0";

            // Each pass draws one major tick. j advances by the major step and the loop ends once
            // j exceeds the sweep, so a sweep that is an exact multiple of the step also gets a
            // tick at its end.
            while (j <= cc - aa)
            {
                label = (aa + j).ToString(format);

                g.ResetTransform();
                SizeF labelsize = g.MeasureString(label, this.Font, -1, StringFormat.GenericTypographic);

                // maggiori
                m_graphics.Reset();
                // Two concentric ellipses in one path, filled in the default alternate mode, form
                // a ring between the outer and inner major radii. Clipping to that ring makes the
                // long line drawn from Center show only as a short tick inside it.
                m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesMajorOuterRadius, this.m_Center.Y - m_ScaleLinesMajorOuterRadius, 2 * m_ScaleLinesMajorOuterRadius, 2 * m_ScaleLinesMajorOuterRadius));

                m_graphics.Reverse();

                m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesMajorInnerRadius, this.m_Center.Y - m_ScaleLinesMajorInnerRadius, 2 * m_ScaleLinesMajorInnerRadius, 2 * m_ScaleLinesMajorInnerRadius));
                m_graphics.Reverse();

                g.SetClip(m_graphics);
                // The line runs from Center out to twice the outer radius so it always crosses the
                // whole ring. The sine is added to Center.Y, so m_BaseArcStart + j is measured
                // clockwise on screen.
                g.DrawLine(new Pen(this.m_ScaleLinesMajorColor, this.m_ScaleLinesMajorWidth), this.Center.X, this.Center.Y, (float)(this.Center.X + 2 * m_ScaleLinesMajorOuterRadius * Math.Cos((this.m_BaseArcStart + j * this.m_BaseArcSweep / (cc - aa)) * Math.PI / 180)), (float)(this.Center.Y + 2 * m_ScaleLinesMajorOuterRadius * Math.Sin((this.m_BaseArcStart + j * this.m_BaseArcSweep / (cc - aa)) * Math.PI / 180)));
               
                // minori
                m_graphics.Reset();
                m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesMinorOuterRadius, this.m_Center.Y - m_ScaleLinesMinorOuterRadius, 2 * m_ScaleLinesMinorOuterRadius, 2 * m_ScaleLinesMinorOuterRadius));

                m_graphics.Reverse();

                m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesMinorInnerRadius, this.m_Center.Y - m_ScaleLinesMinorInnerRadius, 2 * m_ScaleLinesMinorInnerRadius, 2 * m_ScaleLinesMinorInnerRadius));
                m_graphics.Reverse();

                g.SetClip(m_graphics);

                // Minor ticks fill the interval after each major tick, so none are drawn after a
                // major tick that falls exactly at the end of the sweep.
                if (j < cc - aa)
                {
                    // Minor ticks split each major step into m_ScaleLinesMinorNumOf + 1 parts. The
                    // offset k × sweep / ((sweep / step) × (n + 1)) reduces to k × step / (n + 1),
                    // which is 5° apart with the defaults 30 and 5.
                    for (int k = 1; k <= m_ScaleLinesMinorNumOf; k++)
                    {
                        // With an odd count, the middle slot is drawn as a middle tick with its
                        // own radii, width and color instead of a minor one. That slot is k = n /
                        // 2 + 1, so 3 of 5, which is 15° past the major tick. An even count has no
                        // middle tick.
                        if (this.m_ScaleLinesMinorNumOf % 2 == 1 && this.m_ScaleLinesMinorNumOf / 2 + 1 == k)
                        {
                            m_graphics.Reset();
                            m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesInterOuterRadius, this.m_Center.Y - m_ScaleLinesInterOuterRadius, 2 * m_ScaleLinesInterOuterRadius, 2 * m_ScaleLinesInterOuterRadius));

                            m_graphics.Reverse();

                            m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesInterInnerRadius, this.m_Center.Y - m_ScaleLinesInterInnerRadius, 2 * m_ScaleLinesInterInnerRadius, 2 * m_ScaleLinesInterInnerRadius));
                            m_graphics.Reverse();

                            g.SetClip(m_graphics);
                            g.DrawLine(new Pen(this.m_ScaleLinesInterColor, this.m_ScaleLinesInterWidth), this.Center.X, this.Center.Y, (float)(this.Center.X + 2 * m_ScaleLinesInterOuterRadius * Math.Cos((this.m_BaseArcStart + j * this.m_BaseArcSweep / (cc - aa) + k * this.m_BaseArcSweep / (((cc - aa) / this.m_ScaleLinesMajorStepValue) * (this.m_ScaleLinesMinorNumOf + 1))) * Math.PI / 180)), (float)(this.Center.Y + 2 * m_ScaleLinesInterOuterRadius * Math.Sin((this.m_BaseArcStart + j * this.m_BaseArcSweep / (cc - aa) + k * this.m_BaseArcSweep / (((cc - aa) / this.m_ScaleLinesMajorStepValue) * (this.m_ScaleLinesMinorNumOf + 1))) * Math.PI / 180)));
                            // The clip switches back to the minor ring so the remaining values of
                            // k draw as minor ticks.
                            m_graphics.Reset();
                            m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesMinorOuterRadius, this.m_Center.Y - m_ScaleLinesMinorOuterRadius, 2 * m_ScaleLinesMinorOuterRadius, 2 * m_ScaleLinesMinorOuterRadius));

                            m_graphics.Reverse();

                            m_graphics.AddEllipse(new Rectangle(this.m_Center.X - m_ScaleLinesMinorInnerRadius, this.m_Center.Y - m_ScaleLinesMinorInnerRadius, 2 * m_ScaleLinesMinorInnerRadius, 2 * m_ScaleLinesMinorInnerRadius));
                            m_graphics.Reverse();

                            g.SetClip(m_graphics);
                        }
                        else
                        {
                            g.DrawLine(new Pen(this.m_ScaleLinesMinorColor, this.m_ScaleLinesMinorWidth), this.Center.X, this.Center.Y, (float)(this.Center.X + 2 * m_ScaleLinesMinorOuterRadius * Math.Cos((this.m_BaseArcStart + j * this.m_BaseArcSweep / (cc - aa) + k * this.m_BaseArcSweep / (((cc - aa) / this.m_ScaleLinesMajorStepValue) * (this.m_ScaleLinesMinorNumOf + 1))) * Math.PI / 180)), (float)(this.Center.Y + 2 * m_ScaleLinesMinorOuterRadius * Math.Sin((this.m_BaseArcStart + j * this.m_BaseArcSweep / (cc - aa) + k * this.m_BaseArcSweep / (((cc - aa) / this.m_ScaleLinesMajorStepValue) * (this.m_ScaleLinesMinorNumOf + 1))) * Math.PI / 180)));
                        }
                    }
                }
                // Restores clipping to the whole client area, so base.OnPaint is not confined to
                // the last ring.
                g.SetClip(this.ClientRectangle);
                j += this.m_ScaleLinesMajorStepValue;
                i++;
            }
                       
            base.OnPaint(pe);
        }

        /// <summary>
        /// Every angle in this control is kept in degrees and turned into radians only here and in
        /// the inline tick formulas.
        /// </summary>
        private static double Cos(double degree)
        {
            return Math.Cos((Math.PI * degree) / 180);
        }

        private static double Sin(double degree)
        {
            return Math.Sin((Math.PI * degree) / 180);
        }
    }
}
