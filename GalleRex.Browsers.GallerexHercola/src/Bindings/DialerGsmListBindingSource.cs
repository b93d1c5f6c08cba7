/*
 * Builds a fixed list of GSM dialer slot rows over a HercolaSetupV8 and keeps it current. The
 * binding source creates the list, and the list listens to setup sections so it can refresh its
 * rows and raise DialerGsmListChanged.
 */
using System;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
	class DialerGsmListBindingSource : HercolaBindingSource
	{
		public DialerGsmListBindingSource(BrowserModule module)
			: base(module)
		{
		}

		protected override IHercolaSetupItem CreateDataSource()
		{
			// Both casts assume the module's setup is a HercolaSetupV8 and the module is a
			// BrowserGallerexHercola; any other type throws InvalidCastException here.
			return new DialerGsmList((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).HercolaVersion);
		}
	}

	class DialerGsmList : HercolaBinding<HercolaDialerGsm>
	{
		private HercolaVersion _hercolaVersion= HercolaVersion.Hercola;

		#region Events

		/// <summary>
		/// Raised when the CallFlag section or a GsmDialerEvent2 element changes; GsmDialerEvent
		/// changes only refresh the rows and do not raise it.
		/// </summary>
		public event EventHandler DialerGsmListChanged;

		#endregion

		public DialerGsmList(HercolaSetupV8 data,HercolaVersion hercolaVersion)
			: base(data)
		{
			_hercolaVersion= hercolaVersion;

			// The filters keep slots 0-31, 64-95, 128-212 and 220, then drop 154, 199, 200, 201,
			// 203 and 204, which leaves 144 rows in slot order.
			for (int i = 0; i < 221; i++)
			{
				if ((i < 32) || (i >= 64))
				{
					if (((i - 64) < 32) || ((i - 64) >= 64))
					{
                        if (!((i >= 213) && (i <= 219)))
                        {
						    //slot fax non visibili
						    if ((i != 199) && (i != 200) && (i != 201) && (i != 203) && (i != 204) && (i != 154))
						    {
							    base.Add(new HercolaDialerGsm(data, i));
						    }
                        }
					}
				}
			}

			// The constructor fixes the slot set, so the binding cannot add or remove rows.
			this.AllowNew = false;
			this.AllowRemove = false;
		}

		protected override void OnSetupChanged()
		{
			base.OnSetupChanged();

			SetupData.GsmDialerEvent.OnElementModified += new IndexedElementModifiedEventHandler(GsmDialerEvent_OnElementModified);
			SetupData.GsmDialerEvent2.OnElementModified += new IndexedElementModifiedEventHandler(GsmDialerEvent2_OnElementModified);
			SetupData.CallFlag.OnSectionModified += new SectionModifiedEventHandler(CallFlag_OnSectionModified);
		}

		private void CallFlag_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			if (DialerGsmListChanged != null)
			{
				DialerGsmListChanged(this, EventArgs.Empty);
			}
		}

		private void GsmDialerEvent2_OnElementModified(ByteArraySection section, int index)
		{
			// A GsmDialerEvent2 index plus 210 gives the slot; the row of that slot is notified.
			// Slots 213 to 219 and those past 220 have no row. Example: index 0 gives slot 210 and
			// position 140.
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Index == index + 210)
				{
					this[i].OnNotifyPropertyChanged("PhoneNumberBitmap");
					this[i].OnNotifyPropertyChanged("Message");
				}
			}

			if (DialerGsmListChanged != null)
			{
				DialerGsmListChanged(this, EventArgs.Empty);
			}
		}

		void GsmDialerEvent_OnElementModified(ByteArraySection section, int index)
		{
			// The changed index is ignored here: every row is told that both properties changed.
			for (int i = 0; i < Count; i++)
			{
				this[i].OnNotifyPropertyChanged("PhoneNumberBitmap");
				this[i].OnNotifyPropertyChanged("Message");
			}
		}
	}
}
