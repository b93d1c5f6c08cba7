/*
 * Exposes the fields of a Siren485Setup as named, bindable properties and raises PropertyChanged
 * when the underlying sections change. Whenever a setup object is assigned, the OnSetupChanged
 * override hooks the OnSectionModified event of each section it maps. Each handler then reports
 * the names of the properties that read that section. Every getter and setter goes straight to the
 * setup's sections, so the setup holds all the state and this class stores none. Several
 * properties share the Flags byte as single bits, and the Service*Value and Service*Enable
 * properties are further views of three of those bits.
 */
using System;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	class Siren485SetupProperties : Siren485SetupBindingItem
	{
		public Siren485SetupProperties(Siren485Setup data)
			: base(data)
		{
		}

		/// <summary>
		/// Runs on every assignment of a different setup, including the one made inside the base
		/// constructor. Setup must be non-null here: assigning null after a setup reaches this
		/// method, and the first Setup.Address access throws NullReferenceException.
		/// </summary>
		public override void OnSetupChanged()
		{
			base.OnSetupChanged();
			
			// Address and the Flags byte; the Flags handler fans out to every property built on
			// its bits.
			Setup.Address.OnSectionModified += new SectionModifiedEventHandler(Address_OnSectionModified);
			Setup.Flags.OnSectionModified += new SectionModifiedEventHandler(Flags_OnSectionModified);
			
			// Each LED section notifies the property of the same name. The strings in the handlers
			// must match the property names exactly, because bound controls look properties up by
			// name.
			Setup.LedLifeExist.OnSectionModified += new SectionModifiedEventHandler(LedLifeExist_OnSectionModified);
			Setup.LedArming.OnSectionModified += new SectionModifiedEventHandler(LedArming_OnSectionModified);
			Setup.LedAlarm.OnSectionModified += new SectionModifiedEventHandler(LedAlarm_OnSectionModified);
			Setup.LedFault.OnSectionModified += new SectionModifiedEventHandler(LedFault_OnSectionModified);
			Setup.LedTamper.OnSectionModified += new SectionModifiedEventHandler(LedTamper_OnSectionModified);
			Setup.LedMemory.OnSectionModified += new SectionModifiedEventHandler(LedMemory_OnSectionModified);
			Setup.LedService1.OnSectionModified += new SectionModifiedEventHandler(LedService1_OnSectionModified);
			Setup.LedService2.OnSectionModified += new SectionModifiedEventHandler(LedService2_OnSectionModified);
			Setup.LedService3.OnSectionModified += new SectionModifiedEventHandler(LedService3_OnSectionModified);
			Setup.LedService4.OnSectionModified += new SectionModifiedEventHandler(LedService4_OnSectionModified);
			
			// VolSignal sections: arming, alarm, fault, tamper and the four services, each
			// forwarded under its own property name.
			Setup.VolSignalArming.OnSectionModified += new SectionModifiedEventHandler(VolSignalArming_OnSectionModified);
			Setup.VolSignalAlarm.OnSectionModified += new SectionModifiedEventHandler(VolSignalAlarm_OnSectionModified);
			Setup.VolSignalFault.OnSectionModified += new SectionModifiedEventHandler(VolSignalFault_OnSectionModified);
			Setup.VolSignalTamper.OnSectionModified += new SectionModifiedEventHandler(VolSignalTamper_OnSectionModified);
			Setup.VolSignalService1.OnSectionModified += new SectionModifiedEventHandler(VolSignalService1_OnSectionModified);
			Setup.VolSignalService2.OnSectionModified += new SectionModifiedEventHandler(VolSignalService2_OnSectionModified);
			Setup.VolSignalService3.OnSectionModified += new SectionModifiedEventHandler(VolSignalService3_OnSectionModified);
			Setup.VolSignalService4.OnSectionModified += new SectionModifiedEventHandler(VolSignalService4_OnSectionModified);
			
			// Signal sections; unlike the VolSignal group, this group has no arming entry.
			Setup.SignalAlarm.OnSectionModified += new SectionModifiedEventHandler(SignalAlarm_OnSectionModified);
			Setup.SignalFault.OnSectionModified += new SectionModifiedEventHandler(SignalFault_OnSectionModified);
			Setup.SignalTamper.OnSectionModified += new SectionModifiedEventHandler(SignalTamper_OnSectionModified);
			Setup.SignalService1.OnSectionModified += new SectionModifiedEventHandler(SignalService1_OnSectionModified);
			Setup.SignalService2.OnSectionModified += new SectionModifiedEventHandler(SignalService2_OnSectionModified);
			Setup.SignalService3.OnSectionModified += new SectionModifiedEventHandler(SignalService3_OnSectionModified);
			Setup.SignalService4.OnSectionModified += new SectionModifiedEventHandler(SignalService4_OnSectionModified);
			
			// MaxAlarmTime and the two DailyActivation sections each map to one property of the
			// same name.
			Setup.MaxAlarmTime.OnSectionModified += new SectionModifiedEventHandler(MaxAlarmTime_OnSectionModified);
			
			Setup.DailyActivationAlerts.OnSectionModified += new SectionModifiedEventHandler(DailyActivationAlerts_OnSectionModified);
			Setup.DailyActivationService.OnSectionModified += new SectionModifiedEventHandler(DailyActivationService_OnSectionModified);

            // Flags2 carries the Antifoam and TestFaultBattery bits, so its handler reports both
            // properties that read it.
            Setup.Flags2.OnSectionModified += new SectionModifiedEventHandler(Flags2_OnSectionModified);
		}

		/// <summary>
		/// Handlers ignore section, offset and length; the section each one was hooked to already
		/// decides which names to raise.
		/// </summary>
		private void Address_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("Address");
		}

		/// <summary>
		/// Raises every name that reads Setup.Flags: the four public bits, Disconn60Sec, the three
		/// private service bits, and their Enable and Value views. Any write to the byte therefore
		/// refreshes all fourteen, whichever bit moved.
		/// </summary>
		private void Flags_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("AcusticalSignalArm");
			OnNotifyPropertyChanged("VisualSignalArm");
			OnNotifyPropertyChanged("Fault");
			OnNotifyPropertyChanged("Tamper");
			OnNotifyPropertyChanged("Disconn60Sec");
			OnNotifyPropertyChanged("Service1Tamper");
			OnNotifyPropertyChanged("Service2Alarm");
			OnNotifyPropertyChanged("Service3Fault");
			OnNotifyPropertyChanged("Service1Enable");
			OnNotifyPropertyChanged("Service2Enable");
			OnNotifyPropertyChanged("Service3Enable");
			OnNotifyPropertyChanged("Service1TamperValue");
			OnNotifyPropertyChanged("Service2AlarmValue");
			OnNotifyPropertyChanged("Service3FaultValue");
		}

        /// <summary>
        /// Same pattern as the Flags handler, for the two Flags2 bits.
        /// </summary>
        private void Flags2_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("EnableAntifoam");
            OnNotifyPropertyChanged("EnableTestFaultBattery");
        }

		/// <summary>
		/// From here on, each handler maps one section to the single property of the same name.
		/// </summary>
		private void LedLifeExist_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedLifeExist");
		}

		private void LedArming_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedArming");
		}

		private void LedAlarm_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedAlarm");
		}

		private void LedFault_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedFault");
		}

		private void LedTamper_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedTamper");
		}

		private void LedMemory_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedMemory");
		}

		private void LedService1_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedService1");
		}

		private void LedService2_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedService2");
		}

		private void LedService3_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedService3");
		}

		private void LedService4_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("LedService4");
		}

		/// <summary>
		/// VolSignal handlers, one per section hooked above.
		/// </summary>
		private void VolSignalArming_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalArming");
		}

		private void VolSignalAlarm_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalAlarm");
		}

		private void VolSignalFault_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalFault");
		}

		private void VolSignalTamper_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalTamper");
		}

		private void VolSignalService1_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalService1");
		}

		private void VolSignalService2_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalService2");
		}

		private void VolSignalService3_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalService3");
		}

		private void VolSignalService4_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("VolSignalService4");
		}

		/// <summary>
		/// Signal handlers; there are seven, matching the seven Signal subscriptions.
		/// </summary>
		private void SignalAlarm_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalAlarm");
		}

		private void SignalFault_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalFault");
		}

		private void SignalTamper_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalTamper");
		}

		private void SignalService1_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalService1");
		}

		private void SignalService2_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalService2");
		}

		private void SignalService3_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalService3");
		}

		private void SignalService4_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("SignalService4");
		}

		/// <summary>
		/// MaxAlarmTime and the DailyActivation handlers follow the same one-to-one mapping.
		/// </summary>
		private void MaxAlarmTime_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("MaxAlarmTime");
		}

		private void DailyActivationAlerts_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("DailyActivationAlerts");
		}

		private void DailyActivationService_OnSectionModified(ByteArraySection section, uint offset, uint length)
		{
			OnNotifyPropertyChanged("DailyActivationService");
		}

		/// <summary>
		/// Read-only display text: the localized "LEDA_Address" string, a space, then Address in
		/// decimal. For example, with address 12 the result is the label followed by " 12".
		/// </summary>
		public string StringAddress
		{
			get
			{
                // The byte is appended through string concatenation, so it appears as a decimal
                // number with no padding.
                return BSLocalization.getInstance().StringManager.GetString("LEDA_Address") + " " + Address;
			}
			
		}
 
		/// <summary>
		/// The address section is the storage; the Address handler relays its changes under the
		/// name "Address".
		/// </summary>
		public byte Address
		{
			get
			{
				return Setup.Address.Value;
			}
			set
			{
				Setup.Address.Value = value;
			}
		}

		/// <summary>
		/// Bit 7 of the Flags byte, read through BitmapSection's bit indexer. The cast throws
		/// InvalidCastException if Setup.Flags is not a BitmapSection at run time.
		/// </summary>
		public bool AcusticalSignalArm 
		{
			get
			{
				return ((BitmapSection)Setup.Flags)[7];
			}
			set
			{
				((BitmapSection)Setup.Flags)[7] = value;
			}
		}

		/// <summary>
		/// Bit 6 of Flags, with the same cast as above.
		/// </summary>
		public bool VisualSignalArm
		{
			get
			{
				return ((BitmapSection)Setup.Flags)[6];
			}
			set
			{
				((BitmapSection)Setup.Flags)[6] = value;
			}
		}

		/// <summary>
		/// Bit 5 of Flags.
		/// </summary>
		public bool Fault
		{
			get
			{
				return ((BitmapSection)Setup.Flags)[5];
			}
			set
			{
				((BitmapSection)Setup.Flags)[5] = value;
			}
		}

		/// <summary>
		/// Bit 4 of Flags; bits 3 down to 1 belong to the service settings below.
		/// </summary>
		public bool Tamper
		{
			get
			{
				return ((BitmapSection)Setup.Flags)[4];
			}
			set
			{
				((BitmapSection)Setup.Flags)[4] = value;
			}
		}

        /// <summary>
        /// Uses the named Siren485ConfigFlags indexer on Flags rather than a raw bit number. It
        /// still lives in the Flags section, so the Flags handler raises it.
        /// </summary>
        public bool Disconn60Sec
        {
            get
            {
                return Setup.Flags[Siren485ConfigFlags.Disconn60Sec];
            }
            set
            {
                Setup.Flags[Siren485ConfigFlags.Disconn60Sec] = value;
            }
        }

		/// <summary>
		/// Raw bit 3, kept private; bindings reach it through Service1TamperValue and
		/// Service1Enable.
		/// </summary>
		private bool Service1Tamper
		{
			get
			{
				return ((BitmapSection)Setup.Flags)[3];
			}
			set
			{
				((BitmapSection)Setup.Flags)[3] = value;
			}
		}

		/// <summary>
		/// Byte view of bit 3 for controls that bind numbers: the getter returns 1 when the bit is
		/// set and 0 when it is clear. The setter accepts only 0 or 1: 1 sets the bit, 0 clears it,
		/// and 2 throws before Flags is touched.
		/// </summary>
		public byte Service1TamperValue
		{
			get
			{
				return (byte)(((BitmapSection)Setup.Flags)[3] ? 1 : 0);
			}
			set
			{
				if (value == (byte)1)
				{
					((BitmapSection)Setup.Flags)[3] = true;
				}
				else if (value == (byte)0)
				{
					((BitmapSection)Setup.Flags)[3] = false;
				}
				else
				{
					// Any value other than 0 or 1 ends here and leaves the bit as it was.
					throw new Exception("Value not admitted");
				}
			}
		}

		/// <summary>
		/// Raw bit 2, kept private, exposed as Service2AlarmValue and Service2Enable.
		/// </summary>
		private bool Service2Alarm
		{
			get
			{
				return ((BitmapSection)Setup.Flags)[2];
			}
			set
			{
				((BitmapSection)Setup.Flags)[2] = value;
			}
		}

		/// <summary>
		/// Same 0/1 byte mapping as Service1TamperValue, applied to bit 2.
		/// </summary>
		public byte Service2AlarmValue
		{
			get
			{
				return (byte)(((BitmapSection)Setup.Flags)[2] ? 1 : 0);
			}
			set
			{
				if (value == (byte)1)
				{
					((BitmapSection)Setup.Flags)[2] = true;
				}
				else if (value == (byte)0)
				{
					((BitmapSection)Setup.Flags)[2] = false;
				}
				else
				{
					throw new Exception("Value not admitted");
				}
			}
		}

        /// <summary>
        /// Raw bit 1, kept private, exposed as Service3FaultValue and Service3Enable.
        /// </summary>
        private bool Service3Fault
        {
            get
            {
                return ((BitmapSection)Setup.Flags)[1];
            }
            set
            {
                ((BitmapSection)Setup.Flags)[1] = value;
            }
        }

        /// <summary>
        /// Same 0/1 byte mapping, applied to bit 1; any other byte throws.
        /// </summary>
        public byte Service3FaultValue
        {
            get
            {
                return (byte)(((BitmapSection)Setup.Flags)[1] ? 1 : 0);
            }
            set
            {
                if (value == (byte)1)
                {
                    ((BitmapSection)Setup.Flags)[1] = true;
                }
                else if (value == (byte)0)
                {
                    ((BitmapSection)Setup.Flags)[1] = false;
                }
                else
                {
                    throw new Exception("Value not admitted");
                }
            }
        }

        /// <summary>
        /// Read-only inverse of bit 3: true when the bit is clear. It has no setter, so it changes
        /// only through Service1TamperValue or a direct Flags write, and the Flags handler
        /// announces it.
        /// </summary>
        public bool Service1Enable
        {
            get
            {
                return !Service1Tamper;
            }
        }

        /// <summary>
        /// Inverse of bit 2; setting Service2AlarmValue to 0 makes this true.
        /// </summary>
        public bool Service2Enable
        {
            get
            {
                return !Service2Alarm;
            }
        }

        /// <summary>
        /// Inverse of bit 1; setting Service3FaultValue to 1 makes this false.
        /// </summary>
        public bool Service3Enable
        {
            get
            {
                return !Service3Fault;
            }
        }

		/// <summary>
		/// From here on, each byte property passes straight through to the Value of the section
		/// with the same name. This class applies no range check, so any value from 0 to 255
		/// reaches the section.
		/// </summary>
		public byte LedLifeExist 
		{
			get
			{
				return Setup.LedLifeExist.Value;
			}
			set
			{
				Setup.LedLifeExist.Value = value;
			}
		}

		public byte LedArming
		{
			get
			{
				return Setup.LedArming.Value;
			}
			set
			{
				Setup.LedArming.Value = value;
			}
		}

		public byte LedAlarm
		{
			get
			{
				return Setup.LedAlarm.Value;
			}
			set
			{
				Setup.LedAlarm.Value = value;
			}
		}

		public byte LedFault
		{
			get
			{
				return Setup.LedFault.Value;
			}
			set
			{
				Setup.LedFault.Value = value;
			}
		}

		public byte LedTamper
		{
			get
			{
				return Setup.LedTamper.Value;
			}
			set
			{
				Setup.LedTamper.Value = value;
			}
		}

		public byte LedMemory
		{
			get
			{
				return Setup.LedMemory.Value;
			}
			set
			{
				Setup.LedMemory.Value = value;
			}
		}

		public byte LedService1
		{
			get
			{
				return Setup.LedService1.Value;
			}
			set
			{
				Setup.LedService1.Value = value;
			}
		}

		public byte LedService2
		{
			get
			{
				return Setup.LedService2.Value;
			}
			set
			{
				Setup.LedService2.Value = value;
			}
		}

		public byte LedService3
		{
			get
			{
				return Setup.LedService3.Value;
			}
			set
			{
				Setup.LedService3.Value = value;
			}
		}

		public byte LedService4
		{
			get
			{
				return Setup.LedService4.Value;
			}
			set
			{
				Setup.LedService4.Value = value;
			}
		}

		/// <summary>
		/// VolSignal pass-throughs, announced by the VolSignal handlers above.
		/// </summary>
		public byte VolSignalArming
		{
			get
			{
				return Setup.VolSignalArming.Value;
			}
			set
			{
				Setup.VolSignalArming.Value = value;
			}
		}

		public byte VolSignalAlarm
		{
			get
			{
				return Setup.VolSignalAlarm.Value;
			}
			set
			{
				Setup.VolSignalAlarm.Value = value;
			}
		}

		public byte VolSignalFault
		{
			get
			{
				return Setup.VolSignalFault.Value;
			}
			set
			{
				Setup.VolSignalFault.Value = value;
			}
		}

		public byte VolSignalTamper
		{
			get
			{
				return Setup.VolSignalTamper.Value;
			}
			set
			{
				Setup.VolSignalTamper.Value = value;
			}
		}

		public byte VolSignalService1
		{
			get
			{
				return Setup.VolSignalService1.Value;
			}
			set
			{
				Setup.VolSignalService1.Value = value;
			}
		}

		public byte VolSignalService2 
		{
			get
			{
				return Setup.VolSignalService2.Value;
			}
			set
			{
				Setup.VolSignalService2.Value = value;
			}
		}

		public byte VolSignalService3
		{
			get
			{
				return Setup.VolSignalService3.Value;
			}
			set
			{
				Setup.VolSignalService3.Value = value;
			}
		}

		public byte VolSignalService4
		{
			get
			{
				return Setup.VolSignalService4.Value;
			}
			set
			{
				Setup.VolSignalService4.Value = value;
			}
		}

		/// <summary>
		/// Signal pass-throughs; VolSignalArming has no Signal counterpart.
		/// </summary>
		public byte SignalAlarm
		{
			get
			{
				return Setup.SignalAlarm.Value;
			}
			set
			{
				Setup.SignalAlarm.Value = value;
			}
		}

		public byte SignalFault
		{
			get
			{
				return Setup.SignalFault.Value;
			}
			set
			{
				Setup.SignalFault.Value = value;
			}
		}

		public byte SignalTamper
		{
			get
			{
				return Setup.SignalTamper.Value;
			}
			set
			{
				Setup.SignalTamper.Value = value;
			}
		}

		public byte SignalService1
		{
			get
			{
				return Setup.SignalService1.Value;
			}
			set
			{
				Setup.SignalService1.Value = value;
			}
		}

		public byte SignalService2
		{
			get
			{
				return Setup.SignalService2.Value;
			}
			set
			{
				Setup.SignalService2.Value = value;
			}
		}

		public byte SignalService3
		{
			get
			{
				return Setup.SignalService3.Value;
			}
			set
			{
				Setup.SignalService3.Value = value;
			}
		}

		public byte SignalService4
		{
			get
			{
				return Setup.SignalService4.Value;
			}
			set
			{
				Setup.SignalService4.Value = value;
			}
		}

		/// <summary>
		/// MaxAlarmTime and the two DailyActivation properties are the last plain byte
		/// pass-throughs.
		/// </summary>
		public byte MaxAlarmTime
		{
			get
			{
				return Setup.MaxAlarmTime.Value;
			}
			set
			{
				Setup.MaxAlarmTime.Value = value;
			}
		}

		public byte DailyActivationAlerts 
		{
			get
			{
				return Setup.DailyActivationAlerts.Value;
			}
			set
			{
				Setup.DailyActivationAlerts.Value = value;
			}
		}

		public byte DailyActivationService
		{
			get
			{
				return Setup.DailyActivationService.Value;
			}
			set
			{
				Setup.DailyActivationService.Value = value;
			}
		}

        /// <summary>
        /// Flags2 bit selected by the Siren485ConfigFlags2.Antifoam indexer; the Flags2 handler
        /// raises it together with EnableTestFaultBattery.
        /// </summary>
        public bool EnableAntifoam
        {
            get
            {
                return Setup.Flags2[Siren485ConfigFlags2.Antifoam];
            }
            set
            {
                Setup.Flags2[Siren485ConfigFlags2.Antifoam] = value;
            }
        }

        /// <summary>
        /// Second Flags2 bit, selected by Siren485ConfigFlags2.TestFaultBattery.
        /// </summary>
        public bool EnableTestFaultBattery
        {
            get
            {
                return Setup.Flags2[Siren485ConfigFlags2.TestFaultBattery];
            }
            set
            {
                Setup.Flags2[Siren485ConfigFlags2.TestFaultBattery] = value;
            }
        }
    }
}
