/*
 * Numeric up-down that can show text in place of certain values. Setting Text to "-1" displays
 * "-". When the text equals TaggedValue and TagToShow is not empty, it displays the localized
 * string for that key. On a language change that string is looked up again, but only when Value is
 * zero. Out-of-range values given to Value are ignored.
 */
using System;
using System.Windows.Forms;

using GalleRex.Localization.Controls;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Properties;


namespace GalleRex.Browsers.Forms
{
	public class CustomNumericUpDown : ExtendedNumericUpDown
	{
		#region PRIVATE FIELDS

		private decimal _tagValue = 0;
		private string _tag = string.Empty;

		#endregion

		#region CTOR

		public CustomNumericUpDown() : base()
		{
			// Subscribes to the shared string manager; Dispose removes the subscription so the
			// manager stops referencing this control.
			BSLocalization.getInstance().StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
		}

		#endregion

		#region PRIVATE METHODS

		private void StringManager_LanguadeIDChanged(object sender, EventArgs e)
		{
			// Tests Value against zero, not TaggedValue, so a tag bound to another value is not
			// refreshed here.
			if (this.Value == 0 && _tag != string.Empty)
			{
				base.Text = BSLocalization.getInstance().StringManager.GetString(_tag);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				BSLocalization.getInstance().StringManager.LanguadeIDChanged -= new EventHandler(StringManager_LanguadeIDChanged);
			}
			base.Dispose(disposing);
		}
		#endregion

		#region PUBLIC PROPERTIES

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

		public decimal TaggedValue
		{
			get
			{
				return _tagValue;
			}
			set
			{
				_tagValue = value;
			}
		}

		public new decimal Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// The base setter throws on out-of-range values; this one leaves the current value
				// unchanged instead.
				if (value >= base.Minimum && value <= base.Maximum)
					base.Value = value;
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				if (value.Equals("-1"))
				{
					base.Text = "-";
				}
				else if (value.Equals(this.TaggedValue.ToString()) && _tag != string.Empty)
				{
					base.Text = BSLocalization.getInstance().StringManager.GetString(_tag);
				}
				else
					base.Text = value;
			}
		}
		#endregion
	}

}
