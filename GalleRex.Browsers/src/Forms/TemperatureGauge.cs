using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
	/// <summary>
	/// Controllo grafico che realizza una barra indicante la temperatura.
	/// </summary>
	public class TemperatureGauge : Control
	{
		private IContainer components;
		private Single _temperature;

		private Int32 _X = 30;
		private Int32 _Y = 40;
		private Int32 _marginTop = 25;
		private Int32 _marginBottom = 15;

		private Int32 _minTemp = -20;
		private Int32 _maxTemp = 60;
		private Int32 _minTempBandColor = -10;
		private Int32 _maxTempBandColor = 50;
		private Int32 _tempStep = 10;

		private Boolean _isValid = true;
		private Boolean _isEnabledBandColor = true;

		private Color _bandColor = Color.LightGreen;
		private Color _indicatorColor1 =Color.DarkRed;
		private Color _indicatorColor2 =Color.LightCoral;
		private TickStyle _tickStyle = TickStyle.Both;
		private Color _tempForeColor = Color.DimGray;

		/// <summary>
		/// Inizializza una nuova istanza del controllo
		/// </summary>
		public TemperatureGauge()
		{
			InitializeComponent();
			// Every property setter calls Refresh, which repaints at once; double buffering keeps
			// those repeated repaints from flickering.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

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
			SuspendLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante se la temperatura visualizzata è valida (i.e. presente).
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Indica se la temperatura letta è valida"),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Boolean Valid
		{
			get { return _isValid; }
			set
			{
				_isValid = value;

				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante se la banda di evidenziazione deve essere visualizzata o no.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Indica se è presente la banda colorata"),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Boolean EnableBandColor
		{
			get { return _isEnabledBandColor; }
			set
			{
				_isEnabledBandColor = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante la temperatura indicata nel grafico.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Temperatura in gradi Celsius."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Single Temperature
		{
			get { return _temperature; }
			set
			{
				_temperature = value;
				Refresh();
			}
		}

		/// <summary>
		/// Bar height in pixels from the inner frame bottom, margin included. It is computed on
		/// every paint, so it follows the current temperature, size and range.
		/// </summary>
		private Int32 TemperaturePx
		{
			get;
			set;
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante la temperatura minima rappresentata dal controllo.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Minima temperatura in gradi Celsius."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Int32 MinTemp
		{
			get { return _minTemp; }
			set
			{
				_minTemp = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante la temperatura massima rappresentata dal controllo.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Massima temperatura in gradi Celsius."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Int32 MaxTemp
		{
			get { return _maxTemp; }
			set
			{
				_maxTemp = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante la temperatura minima per la banda di evidenziazione.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Minima temperatura (banda colorata) in gradi Celsius."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Int32 MinTempBandColor
		{
			get { return _minTempBandColor; }
			set
			{
				_minTempBandColor = value;
				MinTempBandColorPx = _marginBottom + ZeroTempPx + (Int32)(TotalHeight * _minTempBandColor * 1.0 / (MaxTemp - MinTemp));
				Refresh();
			}
		}

		private Int32 MinTempBandColorPx
		{
			get;
			set;
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante la temperatura massima per la banda di evidenziazione.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Massima temperatura (banda colorata) in gradi Celsius."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Int32 MaxTempBandColor
		{
			get { return _maxTempBandColor; }
			set
			{
				_maxTempBandColor = value;
				MaxTempBandColorPx = _marginBottom + ZeroTempPx + (Int32)(TotalHeight * _maxTempBandColor * 1.0 / (MaxTemp - MinTemp));
				Refresh();
			}
		}

		private Int32 MaxTempBandColorPx
		{
			get;
			set;
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante la distanza fra le tacche principali.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Distanza in gradi Celsius tra una tacca e l'altra."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Int32 TempStep
		{
			get { return _tempStep; }
			set
			{
				_tempStep = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante il colore della banda di evidenziazione
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Colore della banda di evidenziazione."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Color BandColor
		{
			get { return _bandColor; }
			set
			{
				_bandColor = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante il primo colore di gradazione dell'indicatore di temperatura puntuale.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Colore 1 dell'indicatore di temperatura."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Color IndicatorColor1
		{
			get { return _indicatorColor1; }
			set
			{
				_indicatorColor1 = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante il secondo colore di gradazione dell'indicatore di temperatura puntuale.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Colore 2 dell'indicatore di temperatura."),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Color IndicatorColor2
		{
			get { return _indicatorColor2; }
			set
			{
				_indicatorColor2 = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante l'insieme di tick da visualizzare.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Tipologia di Tick"),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public TickStyle TickStyle
		{
			get { return _tickStyle; }
			set
			{
				_tickStyle = value;
				Refresh();
			}
		}

		/// <summary>
		/// Ottiene o imposta un valore indicante il colore utilizzato per descrivere la temperatura puntuale.
		/// </summary>
		[
		Bindable(true),
		Category("TGauge"),
		Description("Colore del testo indicante la temperatura puntuale"),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Color TemperatureForeColor
		{
			get { return _tempForeColor; }
			set
			{
				_tempForeColor = value;
				Refresh();
			}
		}

		/// <summary>
		/// Pixels available for the scale: Height minus both frame offsets and the two margins.
		/// Height 300 gives 300 - 80 - 25 - 15 = 180.
		/// </summary>
		private Int32 TotalHeight
		{
			get
			{
				return (Height - 2 * _Y - _marginTop - _marginBottom);
			}
		}

		/// <summary>
		/// Pixel offset of 0 °C above the scale bottom. Every mapping here divides by MaxTemp -
		/// MinTemp, so MaxTemp must be greater than MinTemp. With the defaults and TotalHeight 180:
		/// 180 * 20 / 80 = 45.
		/// </summary>
		private Int32 ZeroTempPx
		{
			get
			{
				return (Int32)(TotalHeight * MinTemp * -1.0 / (MaxTemp - MinTemp));
			}
		}
		#region Eventi
		/// <summary>
		/// Gestisce l'evento di disegno del controllo
		/// </summary>
		/// <param name="pe">Informazioni sull'evento.</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics graphics = pe.Graphics;

			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			Int32 rx = 7;
			Int32 ry = 7;
			Int32 tw = Width - 2 * _X;
			Int32 th = Height - 2 * _Y;

			GraphicsPath g = GetRoundedRectanglePath(_X, _Y, tw, th, rx, ry);
			Pen pen = new Pen(new SolidBrush(Color.Black));
			graphics.DrawPath(pen, g);
			LinearGradientBrush brush = new LinearGradientBrush(new Rectangle((Int32)(-5 * _X), (Int32)(5 * _Y), 2 * tw, 3 * th), Color.White, Color.Gray, 200f, false);
			graphics.FillPath(brush, g);

			Int32 x = _X + 6;
			Int32 y = _Y + 6;
			Int32 w = tw - 12;
			Int32 h = th - 12;

			g = GetRoundedRectanglePath(x, y, w, h, rx, ry);
			pen = new Pen(new SolidBrush(Color.Transparent));
			graphics.DrawPath(pen, g);
			brush = new LinearGradientBrush(new Rectangle((Int32)(-5 * x), (Int32)(5 * y), 2 * w, 3 * h), Color.White, Color.Gray, 20f, false);
			graphics.FillPath(brush, g);

			// Banda colorata
			if (EnableBandColor)
			{
				// Recomputed on every paint so the band follows the current size and range. The
				// int cast truncates toward zero: with the defaults, -10 maps to 15 + 45 - 22 = 38
				// and 50 maps to 15 + 45 + 112 = 172.
				MinTempBandColorPx = _marginBottom + ZeroTempPx + (Int32)(TotalHeight * _minTempBandColor * 1.0 / (MaxTemp - MinTemp));
				MaxTempBandColorPx = _marginBottom + ZeroTempPx + (Int32)(TotalHeight * _maxTempBandColor * 1.0 / (MaxTemp - MinTemp));

				Int32 bandX = x + 1;
				Int32 bandY = y + h - MaxTempBandColorPx;
				Int32 bandW = w - 1;
				// Positive only when MaxTempBandColor is above MinTempBandColor; with the defaults
				// it is 172 - 38 = 134 px.
				Int32 bandH = MaxTempBandColorPx - MinTempBandColorPx;

				g = GetRoundedRectanglePath(bandX, bandY, bandW, bandH, 2, 2);
				brush = new LinearGradientBrush(new Rectangle((Int32)(-5 * x), (Int32)(5 * y), 2 * w, 3 * h), BandColor, Color.Transparent, 20f, false);
				pen = new Pen(new SolidBrush(Color.Transparent));
				graphics.DrawPath(pen, g);
				graphics.FillPath(brush, g);
			}

			// Indicatore puntuale di temperatura
			if (Valid)
			{
				// The bar is 40 px narrower than the inner frame and centred 20 px from each side;
				// its bottom stays at y + h and it grows upward.
				// Readings outside MinTemp..MaxTemp are clamped to the end of the scale for the
				// bar only. _temperature keeps the real value, so the text still shows it. At
				// Height 300 with the default range, 20 °C gives 15 + 45 + 45 = 105 px.
				Single clampedTemp = Math.Max(MinTemp, Math.Min(MaxTemp, _temperature));
				TemperaturePx = _marginBottom + ZeroTempPx + (Int32)(TotalHeight * clampedTemp * 1.0 / (MaxTemp - MinTemp));
				Int32 indW = w - 40;
				Int32 indX = x + (w - indW) / 2;
				Int32 indY = y + h - TemperaturePx - 2;
				Int32 indH = TemperaturePx + 2;

				rx = 7;
				ry = 7;
				Int32 rbx = 3;
				Int32 rby = 3;

				// A gradient brush over a rectangle with no width or height throws. The catch
				// leaves the bar undrawn while the scale and text still paint. indW is positive
				// only when Width exceeds 112.
				try
				{
					g = GetBaseRoundedRectanglePath(indX, indY, indW, indH, rx, ry, rbx, rby);
					brush = new LinearGradientBrush(new Rectangle(indX, indY, indW, indH), IndicatorColor1, IndicatorColor2, 0f, false);

					pen = new Pen(new SolidBrush(Color.Transparent));
					graphics.DrawPath(pen, g);
					graphics.FillPath(brush, g);
				}
				catch
				{
				}
			}

			graphics.DrawString("°C", new Font(Font.FontFamily, 14, FontStyle.Regular), new SolidBrush(Color.DimGray), x + w + 3, y - 25);

			// Indicazioni
			Int32 tickSize = 18;
			// TempStep must be positive, because with zero the condition never fails. The defaults
			// give i = 0..8 and labels -20 to 60. A range not divisible by the step stops before
			// MaxTemp.
			for (Int32 i = 0; i * TempStep <= (MaxTemp - MinTemp); i++)
			{
				Int32 curTemp = MinTemp + i * TempStep;
				// Same mapping as TemperaturePx, measured down from the inner frame bottom, so the
				// ticks line up with the bar top.
				Int32 curTempTickY = y + h - _marginBottom - (ZeroTempPx + (Int32)(TotalHeight * curTemp * 1.0 / (MaxTemp - MinTemp)));

				Point a = Point.Empty;
				Point b = Point.Empty;

				// Any style except None draws the right tick, and only Both adds the left one;
				// labels are drawn for every style.
				if (TickStyle != TickStyle.None)
				{
					a = new Point(x + w - tickSize, curTempTickY);
					b = new Point(x + w - 1, curTempTickY);

					graphics.DrawLine(new Pen(new SolidBrush(Color.DimGray)), a, b);
				}

				if (TickStyle == TickStyle.Both)
				{
					a = new Point(x + 1, curTempTickY);
					b = new Point(x + 1 + tickSize, curTempTickY);
					graphics.DrawLine(new Pen(new SolidBrush(Color.DimGray)), a, b);
				}

				graphics.DrawString(curTemp.ToString(), new Font(Font.FontFamily, 8.25f, FontStyle.Italic), new SolidBrush(Color.DimGray), _X + tw + 3, curTempTickY - 8);
			}

			String str = null;
			if (Valid)
			{
				// The third section applies to zero: 21.5 shows "+21.5°C", -3 shows "-3.0°C", and
				// 0 shows "0°C".
				str = _temperature.ToString("+0.0°C;-0.0°C;0°C");
			}
			else
			{
				str = "-- ?";
			}

			Font fontTemp = new Font(Font.FontFamily, 11, FontStyle.Bold);
			SizeF tempForeColorSize = graphics.MeasureString(str, fontTemp, -1, StringFormat.GenericTypographic);
			graphics.DrawString(str, fontTemp, new SolidBrush(TemperatureForeColor), (Width - tempForeColorSize.Width) / 2, _Y + th + 8);

			base.OnPaint(pe);
		}
		#endregion

		#region Metodi di supporto
		/// <summary>
		/// Each corner arc spans a 2rx by 2ry box, so w and h should be at least 2rx and 2ry.
		/// </summary>
		private static GraphicsPath GetRoundedRectanglePath(Int32 x, Int32 y, Int32 w, Int32 h, Int32 rx, Int32 ry)
		{
			GraphicsPath g = new GraphicsPath();

			g.AddArc(x, y, rx + rx, ry + ry, 180, 90);
			g.AddLine(x + rx, y, x + w - rx, y);

			g.AddArc(x + w - 2 * rx, y, 2 * rx, 2 * ry, 270, 90);
			g.AddLine(x + w, y + ry, x + w, y + h - ry);

			g.AddArc(x + w - 2 * rx, y + h - 2 * ry, rx + rx, ry + ry, 0, 91);
			g.AddLine(x + rx, y + h, x + w - rx, y + h);

			g.AddArc(x, y + h - 2 * ry, 2 * rx, 2 * ry, 90, 91);
			g.CloseFigure();

			return g;
		}

		/// <summary>
		/// The lower corners use rbx and rby. The bar passes 3 against 7 above, so its base is less
		/// rounded than its top.
		/// </summary>
		private static GraphicsPath GetBaseRoundedRectanglePath(Int32 x, Int32 y, Int32 w, Int32 h, Int32 rx, Int32 ry, Int32 rbx, Int32 rby)
		{
			GraphicsPath g = new GraphicsPath();

			g.AddArc(x, y, rx + rx, ry + ry, 180, 90);
			g.AddLine(x + rx, y, x + w - rx, y);

			g.AddArc(x + w - 2 * rx, y, 2 * rx, 2 * ry, 270, 90);
			g.AddLine(x + w, y + ry, x + w, y + h - ry);

			g.AddArc(x + w - 2 * rbx, y + h - 2 * rby, rbx + rbx, rby + rby, 0, 91);
			g.AddLine(x + rx, y + h, x + w - rx, y + h);

			g.AddArc(x, y + h - 2 * rby, 2 * rbx, 2 * rby, 90, 91);
			g.CloseFigure();

			return g;
		}
		#endregion
	}
}
