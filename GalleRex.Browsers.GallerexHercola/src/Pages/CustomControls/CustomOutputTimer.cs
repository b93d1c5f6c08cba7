/*
 * Shows a NumericUpDown value as an hh:mm:ss string and blocks keyboard edits, so the up-down
 * buttons change it. Values below 60 count one second per unit, and from 60 upward each unit is
 * ten seconds; the two static methods convert between that scale and the text. OnValueChanged
 * reformats the text after each change, and the Text setter ignores the assigned string and
 * formats the current Value.
 */
using System;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
	/// <summary>
	/// Numeric up-down that shows its value as a timer (hh:mm:ss).
	/// </summary>
	public class CustomOutputTimer : NumericUpDown
	{
	    private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #region Public Methods
        public CustomOutputTimer()
		{
		}

		/// <summary>
		/// Hides the base property: a value outside Minimum to Maximum that is assigned through
		/// this type is ignored instead of throwing as the base class does.
		/// </summary>
		public new decimal Value
		{
			get
			{
				return base.Value;			
			}
			set
			{
				if ((value >= this.Minimum) && (value <= this.Maximum))
				{
					base.Value = value;
				}
			}
		}
			
		public override string Text
		{
			get { return base.Text; }
			set {
				try
				{
					base.Text = TimerToText(Value);
				}
				catch{}
			}
		}
		#endregion 	
		#region Gestione eventi
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Marks every key down as suppressed, so no KeyPress follows it and typed characters
			// do not edit the text.
			e.SuppressKeyPress = true;
			base.OnKeyDown(e);
		}
		
		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			try{      			  
				Text = TimerToText(Value);
			}
			catch{}  
		}
		#endregion

		public static string TimerToText(decimal timer)
		{
		    int hours = 0;
		    int minutes = 0;
		    int seconds = 0;
		    if (timer >= (decimal) 60)
            {
                // Example: 66 gives (6 * 10 + 60) = 120 seconds, so hours 0, minutes 2 and seconds
                // 0, formatted as 00:02:00; the int casts truncate any fraction.
                hours = (int) (((timer - 60) * 10 + 60) / 3600);
                minutes = (int) (((timer - 60) * 10 + 60) % 3600 / 60);
                seconds = (int) ((timer - 60) * 10 % 3600 % 60);
            }
            else
            {
                seconds = (int) timer;
            }

		    string strValue = string.Empty;

			if(hours < 10) { strValue += '0'; }
			strValue += hours.ToString() + ':';

			if(minutes < 10) { strValue += '0'; }
			strValue += minutes.ToString() + ':';

			if(seconds < 10) { strValue += '0'; }
			strValue += seconds.ToString();

			return strValue;
		}

		public static decimal TextToTimer(string strValue)
		{
		    string[] strTemp = strValue.Split(':');
		    decimal tempValue = (decimal) int.Parse(strTemp[0]);

		    if(strTemp.Length > 1)
		    {
		        tempValue *= 60;
		        tempValue += (decimal) int.Parse(strTemp[1]);
		        if(strTemp.Length > 2)
                {
                    tempValue *= 60;
                    tempValue += (decimal) int.Parse(strTemp[2]);
                }
		    }
		    
            if (tempValue >= 60)
            {
                // Reverses the scale of TimerToText: 00:02:00 gives 120 seconds, then (120 - 60) /
                // 10 + 60 = 66. int.Parse throws on non-numeric parts, and parts after the third
                // are ignored.
                tempValue = (tempValue - 60) / 10 + 60;
            }

            return tempValue;
		}
	}
}
