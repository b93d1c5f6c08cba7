// Stand-in for the NPlot charting library (not served by a package registry): the members that
// the Sensorone page calls, drawing line plots, a grid and linear axes with GDI+ on a WinForms
// control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NPlot
{
    /// <summary>
    /// Something a plot surface draws inside its plot area, given the axes that map world
    /// coordinates to pixels.
    /// </summary>
    public interface IDrawable
    {
        void Draw(Graphics g, PhysicalAxis xAxis, PhysicalAxis yAxis);
    }

    /// <summary>
    /// Axis of world values from WorldMin to WorldMax.
    /// </summary>
    public class Axis
    {
        public Axis() { }
        public Axis(double worldMin, double worldMax) { WorldMin = worldMin; WorldMax = worldMax; }
        public double WorldMin { get; set; }
        public double WorldMax { get; set; }
        public double LargeTickStep { get; set; }
    }

    public class LinearAxis : Axis
    {
        public LinearAxis() { }
        public LinearAxis(double worldMin, double worldMax) : base(worldMin, worldMax) { }
    }

    /// <summary>
    /// An axis laid along a pixel segment: maps world values to pixel positions.
    /// </summary>
    public class PhysicalAxis
    {
        private readonly Axis _axis;
        private readonly float _start;
        private readonly float _end;

        public PhysicalAxis(Axis axis, float pixelStart, float pixelEnd)
        {
            _axis = axis; _start = pixelStart; _end = pixelEnd;
        }

        public Axis Axis { get { return _axis; } }

        public float WorldToPhysical(double value)
        {
            double span = _axis.WorldMax - _axis.WorldMin;
            if (span == 0) return _start;
            return (float)(_start + (value - _axis.WorldMin) / span * (_end - _start));
        }
    }

    /// <summary>
    /// Line through the points (AbscissaData[i], OrdinateData[i]); with no abscissa the index is
    /// used. The data are lists or arrays of numbers.
    /// </summary>
    public class LinePlot : IDrawable
    {
        public LinePlot() { Pen = new Pen(Color.Black); }

        public object AbscissaData { get; set; }
        public object OrdinateData { get; set; }
        public Pen Pen { get; set; }
        public Color Color { get { return Pen.Color; } set { Pen.Color = value; } }

        private static List<double> Values(object data)
        {
            List<double> list = new List<double>();
            IEnumerable e = data as IEnumerable;
            if (e != null)
                foreach (object o in e)
                    list.Add(Convert.ToDouble(o));
            return list;
        }

        public void Draw(Graphics g, PhysicalAxis xAxis, PhysicalAxis yAxis)
        {
            List<double> ys = Values(OrdinateData);
            List<double> xs = AbscissaData == null ? null : Values(AbscissaData);
            int n = xs == null ? ys.Count : Math.Min(xs.Count, ys.Count);
            if (n < 2) return;
            PointF[] points = new PointF[n];
            for (int i = 0; i < n; i++)
                points[i] = new PointF(xAxis.WorldToPhysical(xs == null ? i : xs[i]), yAxis.WorldToPhysical(ys[i]));
            g.DrawLines(Pen, points);
        }
    }

    /// <summary>
    /// Grid lines at the large tick steps of the axes (ten divisions when an axis sets none).
    /// </summary>
    public class Grid : IDrawable
    {
        public enum GridType { None = 0, Coarse = 1, Fine = 2 }

        public Grid()
        {
            HorizontalGridType = GridType.Coarse;
            VerticalGridType = GridType.Coarse;
            MajorGridPen = new Pen(Color.LightGray);
            MajorGridPen.DashStyle = DashStyle.Dot;
        }

        public GridType HorizontalGridType { get; set; }
        public GridType VerticalGridType { get; set; }
        public Pen MajorGridPen { get; set; }

        private static IEnumerable<double> Steps(Axis axis)
        {
            double step = axis.LargeTickStep > 0 ? axis.LargeTickStep : (axis.WorldMax - axis.WorldMin) / 10.0;
            if (step <= 0) yield break;
            for (double v = axis.WorldMin; v <= axis.WorldMax + step / 1000; v += step)
                yield return v;
        }

        public void Draw(Graphics g, PhysicalAxis xAxis, PhysicalAxis yAxis)
        {
            float top = yAxis.WorldToPhysical(yAxis.Axis.WorldMax), bottom = yAxis.WorldToPhysical(yAxis.Axis.WorldMin);
            float left = xAxis.WorldToPhysical(xAxis.Axis.WorldMin), right = xAxis.WorldToPhysical(xAxis.Axis.WorldMax);
            // Fine draws the same lines as Coarse in this stub. NPlot's Fine grid also draws lines
            // at the small ticks.
            if (VerticalGridType != GridType.None)
                foreach (double v in Steps(xAxis.Axis))
                    g.DrawLine(MajorGridPen, xAxis.WorldToPhysical(v), top, xAxis.WorldToPhysical(v), bottom);
            if (HorizontalGridType != GridType.None)
                foreach (double v in Steps(yAxis.Axis))
                    g.DrawLine(MajorGridPen, left, yAxis.WorldToPhysical(v), right, yAxis.WorldToPhysical(v));
        }
    }

    public class Legend
    {
    }
}

namespace NPlot.Windows
{
    /// <summary>
    /// Control that draws its drawables in z order over the plot area framed by XAxis1 and
    /// YAxis1, with the title above.
    /// </summary>
    public class PlotSurface2D : System.Windows.Forms.Control
    {
        private const int MARGIN = 30;
        private readonly List<KeyValuePair<int, IDrawable>> _drawables = new List<KeyValuePair<int, IDrawable>>();

        public PlotSurface2D()
        {
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.UserPaint |
                     System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            Title = String.Empty;
            TitleFont = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        public Axis XAxis1 { get; set; }
        public Axis XAxis2 { get; set; }
        public Axis YAxis1 { get; set; }
        public Axis YAxis2 { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public bool AutoScaleAutoGeneratedAxes { get; set; }
        public bool AutoScaleTitle { get; set; }
        /// <summary>
        /// These members, like XAxis2, YAxis2, Legend and LegendZOrder, are only stored in this
        /// stub and change nothing it draws. NPlot acts on them, for example by adding a
        /// right-click menu or a legend.
        /// </summary>
        public bool DateTimeToolTip { get; set; }
        public Legend Legend { get; set; }
        public int LegendZOrder { get; set; }
        public object RightMenu { get; set; }
        public bool ShowCoordinates { get; set; }
        public SmoothingMode SmoothingMode { get; set; }

        public void Add(IDrawable drawable)
        {
            Add(drawable, 0);
        }

        /// <summary>
        /// Only stores the drawable, unlike NPlot, which widens XAxis1 and YAxis1 to the drawable's
        /// data. Here the axes stay as the caller sets them, and nothing is drawn until both are
        /// set.
        /// </summary>
        public void Add(IDrawable drawable, int zOrder)
        {
            _drawables.Add(new KeyValuePair<int, IDrawable>(zOrder, drawable));
        }

        /// <summary>
        /// updateAxes is ignored in this stub. In NPlot, passing true recomputes the axes from the
        /// remaining drawables.
        /// </summary>
        public void Remove(IDrawable drawable, bool updateAxes)
        {
            _drawables.RemoveAll(p => p.Value == drawable);
        }

        public void Clear()
        {
            _drawables.Clear();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode;
            float titleHeight = String.IsNullOrEmpty(Title) ? 0 : TitleFont.GetHeight(g);
            if (titleHeight > 0)
                g.DrawString(Title, TitleFont, Brushes.Black, (Width - g.MeasureString(Title, TitleFont).Width) / 2f, 2);
            if (XAxis1 == null || YAxis1 == null)
                return;
            RectangleF area = new RectangleF(MARGIN, MARGIN / 2 + titleHeight, Width - MARGIN * 3 / 2, Height - MARGIN * 3 / 2 - titleHeight);
            if (area.Width <= 0 || area.Height <= 0)
                return;
            PhysicalAxis x = new PhysicalAxis(XAxis1, area.Left, area.Right);
            PhysicalAxis y = new PhysicalAxis(YAxis1, area.Bottom, area.Top);
            g.SetClip(area);
            List<KeyValuePair<int, IDrawable>> ordered = new List<KeyValuePair<int, IDrawable>>(_drawables);
            ordered.Sort((a, b) => a.Key.CompareTo(b.Key));
            foreach (KeyValuePair<int, IDrawable> d in ordered)
                d.Value.Draw(g, x, y);
            g.ResetClip();
            g.DrawRectangle(Pens.Black, area.X, area.Y, area.Width, area.Height);
            // Only the end values of XAxis1 and YAxis1 are written here. NPlot draws tick marks
            // and labels along each axis.
            g.DrawString(XAxis1.WorldMin.ToString(), Font, Brushes.Black, area.Left, area.Bottom + 2);
            g.DrawString(XAxis1.WorldMax.ToString(), Font, Brushes.Black, area.Right - g.MeasureString(XAxis1.WorldMax.ToString(), Font).Width, area.Bottom + 2);
            g.DrawString(YAxis1.WorldMax.ToString(), Font, Brushes.Black, 0, area.Top);
            g.DrawString(YAxis1.WorldMin.ToString(), Font, Brushes.Black, 0, area.Bottom - Font.GetHeight(g));
        }
    }
}
