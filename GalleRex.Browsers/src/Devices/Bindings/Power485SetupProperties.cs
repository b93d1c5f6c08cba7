/*
 * Exposes the byte sections of a Power485Setup as bindable properties, converting raw stored bytes
 * to display units and back. OnSetupChanged hooks a handler onto each section's modification
 * event, and each handler raises change notifications for the properties derived from that
 * section. The setters only write section values and raise no notification themselves.
 */
using System;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers;
namespace GalleRex.Browsers.Devices.Bindings
{
	internal class Power485SetupProperties : Power485SetupBindingItem
    {
      public Power485SetupProperties(GalleRex.Browsers.Devices.Device485Setup.Power485Setup data)
         :base(data)
      {
      }

      public override void OnSetupChanged()
		{
			base.OnSetupChanged();

			// Each section has its own handler, so a change raises notifications only for the
			// properties read from that section.
			Setup.Address.OnSectionModified += new SectionModifiedEventHandler(Address_OnSectionModified);
			Setup.BatteryCurrent.OnSectionModified += new SectionModifiedEventHandler(BatteryCurrent_OnSectionModified);
			Setup.TamperInterval.OnSectionModified += new SectionModifiedEventHandler(TamperInterval_OnSectionModified);
			Setup.PowerAlarmDelay.OnSectionModified += new SectionModifiedEventHandler(PowerAlarmDelay_OnSectionModified);
			Setup.PowerResetDelay.OnSectionModified += new SectionModifiedEventHandler(PowerResetDelay_OnSectionModified);
			Setup.Flags.OnSectionModified += new SectionModifiedEventHandler(Flags_OnSectionModified);
		}
//------------------------------------------------------------
		#region ByteArraySection event handlers.

		private void Address_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			// StringAddress is built from Address, so both names are notified.
			OnNotifyPropertyChanged("Address");
			OnNotifyPropertyChanged("StringAddress");
		}
		
		private void Flags_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			// TamperType is read from bits 1–2 of Flags, so any Flags change notifies it.
			OnNotifyPropertyChanged("TamperType");
		}
		
		private void PowerAlarmDelay_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("PowerAlarmDelay");
		}
		
		private void PowerResetDelay_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("PowerResetDelay");
		}
		
		private void TamperInterval_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("TamperInterval");
		}
		
		private void BatteryCurrent_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("BatteryCurrent");
		}
		#endregion

      #region Pubblic Properties.
      //-------------------------------------------------------------------
      public string StringAddress { get { return BSLocalization.getInstance().StringManager.GetString("LEDA_Address") + " " + Address; } }
      public byte Address
		{
			get { return Setup.Address.Value; }
			set { Setup.Address.Value = value; }
		}
      
		public decimal BatteryCurrent
		{
			// The value is stored in hundredths: a raw 250 reads as 2.5. The setter multiplies by
			// 100 and casts, so 2.555 stores 255 and the rest is dropped.
			get { return (decimal)((double)Setup.BatteryCurrent.Value / 100); }
            set { Setup.BatteryCurrent.Value = (ushort)(value * 100); }
		}

		public int PowerAlarmDelay
		{
			get { return Setup.PowerAlarmDelay.Value * 10; }
			set
			{
            // The value is stored in tens, and values that are not a multiple of 10 throw: 35
            // throws, while 30 stores 3. Reads range from 0 to 2550.
            if (value % 10 != 0)
               throw new Exception();
				Setup.PowerAlarmDelay.Value = (byte)(value / 10);
			}
		}
		
		public int PowerResetDelay
		{
			get { return Setup.PowerResetDelay.Value * 10; }
			set
			{
            if (value % 10 != 0)
               throw new Exception();
				Setup.PowerResetDelay.Value = (byte)(value / 10);
			}
		}

		public int TamperInterval
		{
			get { return Setup.TamperInterval.Value * 10; }
			// Unlike the delay setters, there is no multiple-of-10 check here, so 35 stores 3 and
			// reads back as 30.
			set { Setup.TamperInterval.Value = (byte)(value / 10); }
		}

		public Device485Setup.Power485TamperType TamperType
		{
			get
			{
				byte flags = Setup.Flags.Value;
				// Mask 0x06 keeps bits 1 and 2, shifted down to give 0–3. For example, flags 0x05
				// gives 0x04 >> 1 = 2.
				return (Device485Setup.Power485TamperType)((flags & 0x06) >> 1);
			}

			set
			{
				// An equal value returns early and leaves Flags unwritten.
				if (value == TamperType)
					return;

				// 0xf9 clears bits 1 and 2 but keeps the other flag bits, then the new type is
				// shifted into them. For example, flags 0xFF with type 1 becomes 0xF9 | 0x02 =
				// 0xFB.
				byte flags = (byte)(Setup.Flags.Value & 0xf9);
				Setup.Flags.Value = (byte)(flags | ((byte)value << 1));
			}
		}
      #endregion
	}
}
