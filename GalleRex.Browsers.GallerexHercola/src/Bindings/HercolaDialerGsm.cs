/*
 * Presents one GSM dialer event slot from the setup data as a bindable item with a display name, a
 * phone number selection bitmap and a message byte. Index picks the backing record: below 210 it
 * comes from GsmDialerEvent, and from 210 up from GsmDialerEvent2 at Index minus 210. For slots
 * 210 and above, message values 0 and 255 are swapped in both directions. After setup data
 * changes, input name edits re-announce the event name.
 */
using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    class HercolaDialerGsm : HercolaBindingItem
    {
        #region Constructors

        public HercolaDialerGsm(HercolaSetupV8 data, int index)
            : base(data, index)
        {
        }

        #endregion Constructors

        #region Properties

        public string EventName
        {
            get
            {
                GalleRex.Localization.StringItem item = null;

                // Slots 0 to 63 are named after the matching input. For example, Index 5 gives the
                // "dialerEvent0" text, then 6, then InputName[5].
                if (this.Index < 64)
                {
                    item = new GalleRex.Localization.StringItem(HercolaLocalization.getInstance().StringManager, "dialerEvent0");
                    return item + " " + (this.Index + 1) + " (" + this.SetupData.InputName[(int)this.Index].Value + ")";
                }

                // Slots 64 to 127 count the inputs from zero again, so Index 70 shows 7 and
                // InputName[6].
                if (this.Index < 128)
                {
                    item = new GalleRex.Localization.StringItem(HercolaLocalization.getInstance().StringManager, "dialerEvent64");
                    return item + " " + (this.Index - 64 + 1) + " (" + this.SetupData.InputName[(int)this.Index-64].Value + ")";
                }

                // Every other slot takes its whole name from a resource key built from the index,
                // such as "dialerEvent130".
                item = new GalleRex.Localization.StringItem(HercolaLocalization.getInstance().StringManager, "dialerEvent" + this.Index);
                return item.ToString();
            }
        }

        public bool[] PhoneNumberBitmap
        {
            get
            {
                return this.CurrentDialerEvent.PhoneNumberBooleanValue;
            }
            set
            {
                this.CurrentDialerEvent.PhoneNumberBooleanValue = value;
            }
        }

        public byte Message
        {
            get 
            {
                byte message = this.CurrentDialerEvent.Message;
                // Second-table slots store 0 and 255 swapped, so a stored 0 reads as 255 and a
                // stored 255 reads as 0. Other values pass through unchanged.
                if (this.Index >= 210)
                {
                	if (message == 0)
                	{
                    	return 255;
                	}
                	if (message == 255)
                	{
                    	return 0;
                	}
                }                
             
				return message;
            }
            set
            {
            // This mirrors the getter's swap, so a value written here reads back unchanged.
            if (this.Index >= 210)
                {
                	if (value == 0)
                	{
                    	this.CurrentDialerEvent.Message =255;
                    	return;
                	}
                	if (value == 255)
                	{
                    	this.CurrentDialerEvent.Message = 0;
                    	return;
                	}
                }
                this.CurrentDialerEvent.Message = value; 
            }
        }

        public DialerEvent CurrentDialerEvent
        {
            get
            {
                if (Index < 210)
                {
                    return this.SetupData.GsmDialerEvent[this.Index];
                }
                return this.SetupData.GsmDialerEvent2[(int)(Index - 210)];
            }
        }

        #endregion Properties

        #region publics

        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Any input rename raises EventName, because slots below 128 embed an input name in
            // their text.
            this.SetupData.InputName.OnElementModified += new IndexedElementModifiedEventHandler(InputName_OnElementModified);
        }

        void InputName_OnElementModified(ByteArraySection section, int index)
        {
            this.OnNotifyPropertyChanged("EventName");
        }
        #endregion publics
    }
}
