/*
 * A NumericUpDown whose Value counts steps of Step seconds and whose text shows that time as
 * hours, minutes and seconds. Holding the mouse triples the increment every second until release
 * or leave, and typed characters are suppressed. Value changes and language changes re-render the
 * text through TimerToText, and the static pair converts between step counts and text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms
{
  public class CustomTimerUpDown : NumericUpDown
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Seconds per unit of Value; e.g. Step 60 makes Value 2 mean 120 seconds.
    /// </summary>
    uint _step = 1;
    string _tag = String.Empty;

    object _lock = new object();

    Timer _timer = new Timer();
    /// <summary>
    /// Holds the Increment at construction; it is restored whenever the mouse is released or
    /// leaves.
    /// </summary>
    private decimal _defaultIncrement = 1;

    public CustomTimerUpDown()
    {
      try
      {
        // A failure to reach the localization instance is swallowed; the control then works but
        // does not refresh on language changes.
        BSLocalization.getInstance().StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
      }
      catch
      {
      }
      _defaultIncrement = Increment;

      _timer.Interval = 1000;
      _timer.Tick += new EventHandler(_timer_Tick);
    }

    public uint Step
    {
      get
      {
        return _step;
      }
      set
      {
        _step = value;
      }
    }

    public string TagToShow
    {
      get
      {
        return _tag;
      }
      set
      {
        _tag = value;
      }
    }

    #region [ Getters & Setters]

    /// <summary>
    /// change text so we force label update
    /// </summary>
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        try
        {
          // The string passed in is only a signal: "-1" shows "-", "0" with a TagToShow shows that
          // localized string, and anything else is discarded and the text rebuilt from Value.
          if (value.Equals("-1"))
          {
            base.Text = "-";
          }
          else
          {
            if (value.Equals("0") && _tag != String.Empty)
            {
              try
              {
                base.Text = BSLocalization.getInstance().StringManager.GetString(_tag);
              }
              catch
              {
              }
            }
            else
            {
              base.Text = TimerToText(Value, Maximum, Step);
            }
          }
        }
        catch
        {
        }
      }
    }

    public decimal Value
    {
      get
      {
        return base.Value;
      }
      set
      {
        // Out-of-range values are silently ignored when set through this type, where the base
        // setter would throw.
        if (value >= Minimum && value <= Maximum)
        {
          base.Value = value;
        }
      }
    }

    #endregion

    protected override void OnKeyDown(KeyEventArgs e)
    {
      // Suppressing every key press keeps typed characters out of the edit box.
      e.SuppressKeyPress = true;
      base.OnKeyDown(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      // Starts the one-second timer that speeds up the increment while the button is held.
      _timer.Start();
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
      base.OnMouseUp(mevent);

      _timer.Stop();

      // Restores the starting step so the next press begins slow again.
      Increment = _defaultIncrement;
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      
      _timer.Stop();
      
      Increment = _defaultIncrement;
    }

    protected override void OnValueChanged(EventArgs e)
    {
      // Shares _lock with _timer_Tick.
      lock (_lock)
      {
        base.OnValueChanged(e);

        try
        {
          Text = TimerToText(Value, Maximum, Step);
        }
        catch
        {
        }
      }
    }

    void _timer_Tick(object sender, EventArgs e)
    {
      try
      {
        lock (_lock)
        {
          // With an Increment of 1, holding gives 3 after one second, 9 after two and 27 after
          // three.
          Increment *= 3;
        }
      }
      catch
      {
      }
    }

    void StringManager_LanguadeIDChanged(object sender, EventArgs e)
    {
      try
      {
        Text = TimerToText(Value, Maximum, Step);
      }
      catch
      {
      }
    }

    #region [S] Metodi statici convertitore timer <-> testo

    public static String TimerToText(decimal timer, decimal maximum, uint step)
    {
      // Total seconds are timer * step; e.g. timer 75 with step 60 gives 4500 s, so 1 hour, 15
      // minutes and 0 seconds.
      int hour = (int)(timer * step / 3600);
      int minute = (int)(timer * step % 3600 / 60);
      int second = (int)(timer * step % 3600 % 60);

      String innerText = String.Empty;
      
      // Hours appear only when maximum * step exceeds 3600 and minutes only when it exceeds 60;
      // with maximum 100 and step 60 the example gives "01h 15m 00s".
      if (maximum * step > 3600)
      {
        if (hour < 10)
          innerText += '0';
        innerText += hour.ToString() + "h ";
      }
      
      if (maximum * step > 60)
      {
        if (minute < 10)
          innerText += '0';
        innerText += minute.ToString() + "m ";
      }

      if (second < 10)
        innerText += '0';
      innerText += second.ToString() + "s";

      return innerText;
    }

    public static decimal TextToTimer(String strValue, uint step)
    {
      // Expects colon-separated parts, each folded in base 60: "1:30" gives 90 and "1:02:03" gives
      // 3723; int.Parse throws on non-numeric parts.
      String[] splitted = strValue.Split(':');
      decimal i = Convert.ToDecimal(int.Parse(splitted[0]));

      if (splitted.Length > 1)
      {
        i *= 60;
        i += Convert.ToDecimal(int.Parse(splitted[1]));

        if (splitted.Length > 2)
        {
          i *= 60;
          i += Convert.ToDecimal(int.Parse(splitted[2]));
        }
      }

      // Converts seconds to steps and truncates: 90 seconds with step 60 gives 1.5, then 1.
      i /= step;
      i = (int)i;

      return i;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // A new delegate for the same method and instance equals the one added in the
          // constructor, so this detaches the control from the localization event.
          BSLocalization.getInstance().StringManager.LanguadeIDChanged -= new EventHandler(StringManager_LanguadeIDChanged);
        }
        catch
        {
        }
        _timer.Stop();
        _timer.Dispose();
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      // 
      // CustomTimerUpDown
      // 
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
  }
}
