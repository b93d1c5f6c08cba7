/*
 * Level's setter clamps the value, tracks a held peak and invalidates the control; OnPaint then
 * turns Level and that peak into lit LEDs out of Led1Count + Led2Count + Led3Count, each coloured
 * by its band. The peak is recorded on every Level set whatever PeakHold says; PeakHold or
 * ShowLedPeak only decide whether its LED is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VU_MeterLibrary
{
    /// <summary>
    /// LED bar level meter: Led1Count + Led2Count + Led3Count LEDs in three colour bands, lit from
    /// the bottom (or left, when VerticalBar is false) in proportion to Level / LevelMax. With
    /// PeakHold the highest level of the last Peakms milliseconds stays lit.
    /// </summary>
    public class VuMeter : Control
    {
        private int _level;
        private int _levelMax = 65535;
        private int _peakLevel;
        /// <summary>
        /// Only the Level setter writes _peakLevel and _peakTime, so a held peak can expire only
        /// when a new Level arrives after Peakms.
        /// </summary>
        private DateTime _peakTime;

        public VuMeter()
        {
            // ResizeRedraw is needed because vertical LEDs are placed from Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Led1Count = 6; Led2Count = 6; Led3Count = 4;
            Led1ColorOn = Color.LimeGreen; Led1ColorOff = Color.DarkGreen;
            Led2ColorOn = Color.Yellow; Led2ColorOff = Color.Olive;
            Led3ColorOn = Color.Red; Led3ColorOff = Color.Maroon;
            LedSize = new Size(6, 14); LedSpace = 3;
            VerticalBar = true; Peakms = 1000;
        }

        public int Level
        {
            get { return _level; }
            set
            {
                // The value is clamped into 0..LevelMax; the peak rises at once when reached or
                // beaten, and drops to the current level once it is older than Peakms.
                _level = Math.Max(0, Math.Min(value, _levelMax));
                if (_level >= _peakLevel || (DateTime.Now - _peakTime).TotalMilliseconds > Peakms)
                {
                    _peakLevel = _level;
                    _peakTime = DateTime.Now;
                }
                Invalidate();
            }
        }

        public int LevelMax
        {
            get { return _levelMax; }
            // At least 1, so OnPaint never divides by zero.
            set { _levelMax = Math.Max(1, value); Invalidate(); }
        }

        public int Led1Count { get; set; }
        public int Led2Count { get; set; }
        public int Led3Count { get; set; }
        public Color Led1ColorOn { get; set; }
        public Color Led1ColorOff { get; set; }
        public Color Led2ColorOn { get; set; }
        public Color Led2ColorOff { get; set; }
        public Color Led3ColorOn { get; set; }
        public Color Led3ColorOff { get; set; }
        public Size LedSize { get; set; }
        public int LedSpace { get; set; }
        public bool VerticalBar { get; set; }
        public bool PeakHold { get; set; }
        public int Peakms { get; set; }
        public bool ShowLedPeak { get; set; }
        public bool UseLedLight { get; set; }

        // Settings of the analog dial; the meter here always draws the LED bar.
        public bool AnalogMeter { get; set; }
        public MeterScale MeterScale { get; set; }
        public Color DialBackground { get; set; }
        public Color DialTextNegative { get; set; }
        public Color DialTextPositive { get; set; }
        public Color DialTextZero { get; set; }
        public Color NeedleColor { get; set; }
        public Color PeakNeedleColor { get; set; }
        public bool ShowDialOnly { get; set; }
        public bool ShowTextInDial { get; set; }
        public string[] TextInDial { get; set; }
        public string VuText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int count = Led1Count + Led2Count + Led3Count;
            if (count <= 0)
                return;
            // With the defaults, 16 LEDs and LevelMax 65535, a Level of 32768 gives round(8.0001)
            // = 8 lit LEDs.
            int lit = (int)Math.Round((double)_level * count / _levelMax);
            int peak = (PeakHold || ShowLedPeak) ? (int)Math.Round((double)_peakLevel * count / _levelMax) : 0;
            for (int i = 0; i < count; i++)
            {
                // Besides the lit run, only the LED at index peak - 1 shows the peak; a peak that
                // rounds to 0 draws nothing.
                bool on = i < lit || (peak > 0 && i == peak - 1);
                // Bands follow index order: with 6, 6 and 4 LEDs, indexes 0-5 take the first
                // colours, 6-11 the second and 12-15 the third.
                Color color = i < Led1Count ? (on ? Led1ColorOn : Led1ColorOff)
                            : i < Led1Count + Led2Count ? (on ? Led2ColorOn : Led2ColorOff)
                            : (on ? Led3ColorOn : Led3ColorOff);
                // Index 0 sits at the bottom of a vertical bar: with LedSize 6x14, LedSpace 3 and
                // Height 272, LED 0 is at y 255 and LED 15 at y 0.
                Rectangle r = VerticalBar
                    ? new Rectangle(0, Height - (i + 1) * (LedSize.Height + LedSpace), LedSize.Width, LedSize.Height)
                    : new Rectangle(i * (LedSize.Width + LedSpace), 0, LedSize.Width, LedSize.Height);
                using (SolidBrush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, r);
            }
            base.OnPaint(e);
        }
    }
}
