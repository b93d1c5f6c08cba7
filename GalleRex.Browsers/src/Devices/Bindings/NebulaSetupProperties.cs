/*
 * Exposes the sections of a NebulaSetup as flat, bindable properties and turns section
 * modifications into property-change notifications. Getters and setters work directly on the
 * section objects reached through the inherited Setup. They convert between raw section values and
 * display forms such as dotted IP strings, and three sequence setters reject values outside fixed
 * ranges. OnSetupChanged attaches one handler per section. Each handler raises a notification
 * under the public property name tied to that section, so a bound view is told of every
 * modification a section reports.
 */
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// Every property reads or writes through the inherited Setup at call time and keeps no copy of
    /// its own; the only members besides properties and handlers are constants, so values always
    /// reflect whatever setup the base currently holds.
    /// </summary>
    internal class NebulaSetupProperties : NebulaSetupBindingItem
    {
        public NebulaSetupProperties(NebulaSetup data)
            : base(data)
        {
        }
        #region Setup Section Accessors
        //Produce a notification each time the corresponding setup section change
        public override void OnSetupChanged()
        {
            // The base call runs before any subscription. Each call adds another handler to every
            // section listed, so invoking this twice on the same setup makes each section change
            // raise its notification twice. Setup and every section must be non-null here, or the
            // first missing one throws NullReferenceException and the later sections stay
            // unsubscribed.
            base.OnSetupChanged();
            // Each subscription pairs a section with a handler whose notification name is the
            // bound property, not the section: Subnet raises NetMask and Options raises
            // EnableDHCP, so adding a section means adding both a line here and a handler below.
            Setup.Address.OnSectionModified += new SectionModifiedEventHandler(Address_OnSectionModified);
            Setup.SerialNumber.OnSectionModified += new SectionModifiedEventHandler(SerialNumber_OnSectionModified);
            Setup.ProductID.OnSectionModified += new SectionModifiedEventHandler(ProductID_OnSectionModified);
            Setup.Options.OnSectionModified += new SectionModifiedEventHandler(Options_OnSectionModified);
            Setup.Ip.OnSectionModified += new SectionModifiedEventHandler(Ip_OnSectionModified);
            Setup.Port.OnSectionModified += new SectionModifiedEventHandler(Port_OnSectionModified);
            Setup.Gateway.OnSectionModified += new SectionModifiedEventHandler(Gateway_OnSectionModified);
            Setup.Subnet.OnSectionModified += new SectionModifiedEventHandler(Subnet_OnSectionModified);
            Setup.Dns1.OnSectionModified += new SectionModifiedEventHandler(Dns1_OnSectionModified);
            Setup.Dns2.OnSectionModified += new SectionModifiedEventHandler(Dns2_OnSectionModified);
            Setup.FunctionIn1.OnSectionModified += new SectionModifiedEventHandler(FunctionIn1_OnSectionModified);
            Setup.FunctionIn2.OnSectionModified += new SectionModifiedEventHandler(FunctionIn2_OnSectionModified);
            Setup.FunctionIn3.OnSectionModified += new SectionModifiedEventHandler(FunctionIn3_OnSectionModified);
            Setup.FunctionIn4.OnSectionModified += new SectionModifiedEventHandler(FunctionIn4_OnSectionModified);
            Setup.Tamper.OnSectionModified += new SectionModifiedEventHandler(Tamper_OnSectionModified);
            Setup.TypeIn1.OnSectionModified += new SectionModifiedEventHandler(TypeIn1_OnSectionModified);
            Setup.TypeIn2.OnSectionModified += new SectionModifiedEventHandler(TypeIn2_OnSectionModified);
            Setup.TypeIn3.OnSectionModified += new SectionModifiedEventHandler(TypeIn3_OnSectionModified);
            Setup.TypeIn4.OnSectionModified += new SectionModifiedEventHandler(TypeIn4_OnSectionModified);
            Setup.FunctionOut1.OnSectionModified += new SectionModifiedEventHandler(FunctionOut1_OnSectionModified);
            Setup.FunctionOut2.OnSectionModified += new SectionModifiedEventHandler(FunctionOut2_OnSectionModified);
            Setup.FunctionOut3.OnSectionModified += new SectionModifiedEventHandler(FunctionOut3_OnSectionModified);
            Setup.FunctionOut4.OnSectionModified += new SectionModifiedEventHandler(FunctionOut4_OnSectionModified);
            Setup.TypeOut1.OnSectionModified += new SectionModifiedEventHandler(TypeOut1_OnSectionModified);
            Setup.TypeOut2.OnSectionModified += new SectionModifiedEventHandler(TypeOut2_OnSectionModified);
            Setup.TypeOut3.OnSectionModified += new SectionModifiedEventHandler(TypeOut3_OnSectionModified);
            Setup.TypeOut4.OnSectionModified += new SectionModifiedEventHandler(TypeOut4_OnSectionModified);
            Setup.IntervalSequence.OnSectionModified += new SectionModifiedEventHandler(IntervalSequence_OnSectionModified);
            Setup.TimeSequence1.OnSectionModified += new SectionModifiedEventHandler(TimeSequence1_OnSectionModified);
            Setup.TimeSequence2.OnSectionModified += new SectionModifiedEventHandler(TimeSequence2_OnSectionModified);
            Setup.IterationSequence2.OnSectionModified += new SectionModifiedEventHandler(IterationSequence2_OnSectionModified);
            Setup.LoginGuest.OnSectionModified += new SectionModifiedEventHandler(LoginGuest_OnSectionModified);
            Setup.LoginTech.OnSectionModified += new SectionModifiedEventHandler(LoginTech_OnSectionModified);
        }

        /// <summary>
        /// Every handler ignores the section, offset and length it receives, so a change anywhere
        /// in the section, of any length, produces the same single notification. The string must
        /// match a public property name exactly, here LoginInstaller for the LoginTech section; a
        /// misspelt or outdated name still compiles but leaves bound controls stale.
        /// </summary>
        private void LoginTech_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("LoginInstaller");
        }

        private void LoginGuest_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("LoginUser");
        }

        private void IterationSequence2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("Sequence2Cycle");
        }

        private void TimeSequence2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("Sequence2");
        }

        private void TimeSequence1_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("Sequence1");
        }

        private void IntervalSequence_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("SequenceInterval");
        }

        private void TypeOut1_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeOutput1");
        }

        private void TypeOut2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeOutput2");
        }

        private void TypeOut3_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeOutput3");
        }

        private void TypeOut4_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeOutput4");
        }

        private void FunctionOut1_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionOutput1");
        }

        private void FunctionOut2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionOutput2");
        }

        private void FunctionOut3_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionOutput3");
        }

        private void FunctionOut4_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionOutput4");
        }

        private void Tamper_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("Tamper");
        }

        private void TypeIn1_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeInput1");
        }

        private void TypeIn2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeInput2");
        }

        private void TypeIn3_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeInput3");
        }

        private void TypeIn4_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TypeInput4");
        }

        private void FunctionIn1_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionInput1");
        }

        private void FunctionIn2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionInput2");
        }

        private void FunctionIn3_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionInput3");
        }

        private void FunctionIn4_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("FunctionInput4");
        }

        private void Dns2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("SecondaryDNS");
        }

        private void Dns1_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("PrimaryDNS");
        }

        private void Subnet_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("NetMask");
        }

        private void Gateway_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("IpGateway");
        }

        private void Port_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TcpPort");
        }

        private void Ip_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("IpAddress");
        }

        private void Options_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            // Any modification of the Options section raises EnableDHCP, whichever option entry
            // actually changed, since offset and length are not examined.
            OnNotifyPropertyChanged("EnableDHCP");
        }

        private void Address_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("Address");
        }

        private void ProductID_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            // ProductID changes surface as ModelNumber, the read-only property that exposes that
            // section.
            OnNotifyPropertyChanged("ModelNumber");
        }

        private void SerialNumber_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("SerialNumber");
        }

        /// <summary>
        /// The getter passes the stored string through unchanged; only the setter alters the text.
        /// </summary>
        public string LoginUser
        {
            get
            {
                return Setup.LoginGuest.Value;
            }
            set
            {
                // Leading and trailing white space is removed before storing, so " ab " is stored
                // as "ab"; a null value throws NullReferenceException from Trim before the section
                // is touched.
                Setup.LoginGuest.Value = value.Trim();
            }
        }

        public string LoginInstaller
        {
            get
            {
                return Setup.LoginTech.Value;
            }
            set
            {
                // Same trimming rule as LoginUser, applied to the LoginTech section.
                Setup.LoginTech.Value = value.Trim();
            }
        }

        /// <summary>
        /// Inclusive bounds for the setters below: Sequence1 accepts 1 to 60, Sequence2 accepts 5
        /// to 20 and Sequence2Cycle accepts 0 to 5.
        /// </summary>
        private const uint MAX_TIME_SEQ1 = 60;
        private const uint MIN_TIME_SEQ1 = 1;
        private const uint MAX_TIME_SEQ2 = 20;
        private const uint MIN_TIME_SEQ2 = 5;
        private const uint MAX_ITERATION_SEQ2 = 5;
        private const uint MIN_ITERATION_SEQ2 = 0;

        public byte Sequence2Cycle
        {
            get
            {
                return Setup.IterationSequence2.Value;
            }
            set
            {
                // The check runs before the assignment, so a rejected value leaves
                // IterationSequence2 unchanged: 5 is stored, 6 throws. The thrown type is plain
                // System.Exception with no message, so callers must catch System.Exception itself
                // to handle the rejection.
                if (value > MAX_ITERATION_SEQ2 ||
                    value < MIN_ITERATION_SEQ2) throw new System.Exception();

                Setup.IterationSequence2.Value = value;
            }
        }
        public byte Sequence1
        {
            get
            {
                return Setup.TimeSequence1.Value;
            }
            set
            {
                // Inclusive range 1 to 60: 0 and 61 throw, while 1 and 60 are stored; the section
                // is written only after the check passes.
                if (value > MAX_TIME_SEQ1 ||
                    value < MIN_TIME_SEQ1) throw new System.Exception();

                Setup.TimeSequence1.Value = value;
            }
        }
        public byte Sequence2
        {
            get
            {
                return Setup.TimeSequence2.Value;
            }
            set
            {
                // Inclusive range 5 to 20: 4 throws, every value from 5 through 20 is stored, and
                // 21 throws.
                if (value > MAX_TIME_SEQ2 ||
                    value < MIN_TIME_SEQ2) throw new System.Exception();

                Setup.TimeSequence2.Value = value;
            }
        }
        /// <summary>
        /// Unlike the three sequence setters above, this one has no range check, so any byte from 0
        /// to 255 is written through.
        /// </summary>
        public byte SequenceInterval
        {
            get
            {
                return Setup.IntervalSequence.Value;
            }
            set
            {
                Setup.IntervalSequence.Value = value;
            }
        }
        /// <summary>
        /// The eight output type and function properties, the eight input ones below and Tamper all
        /// pass straight through: the byte is written to the matching section without validation
        /// and read back as is.
        /// </summary>
        public byte TypeOutput1
        {
            get
            {
                return Setup.TypeOut1.Value;
            }
            set
            {
                Setup.TypeOut1.Value = value;
            }
        }
        public byte TypeOutput2
        {
            get
            {
                return Setup.TypeOut2.Value;
            }
            set
            {
                Setup.TypeOut2.Value = value;
            }
        }
        public byte TypeOutput3
        {
            get
            {
                return Setup.TypeOut3.Value;
            }
            set
            {
                Setup.TypeOut3.Value = value;
            }
        }
        public byte TypeOutput4
        {
            get
            {
                return Setup.TypeOut4.Value;
            }
            set
            {
                Setup.TypeOut4.Value = value;
            }
        }
        public byte FunctionOutput1
        {
            get
            {
                return Setup.FunctionOut1.Value;
            }
            set
            {
                Setup.FunctionOut1.Value = value;
            }
        }
        public byte FunctionOutput2
        {
            get
            {
                return Setup.FunctionOut2.Value;
            }
            set
            {
                Setup.FunctionOut2.Value = value;
            }
        }
        public byte FunctionOutput3
        {
            get
            {
                return Setup.FunctionOut3.Value;
            }
            set
            {
                Setup.FunctionOut3.Value = value;
            }
        }
        public byte FunctionOutput4
        {
            get
            {
                return Setup.FunctionOut4.Value;
            }
            set
            {
                Setup.FunctionOut4.Value = value;
            }
        }
        public byte TypeInput1
        {
            get
            {
                return Setup.TypeIn1.Value;
            }
            set
            {
                Setup.TypeIn1.Value = value;
            }
        }
        public byte TypeInput2
        {
            get
            {
                return Setup.TypeIn2.Value;
            }
            set
            {
                Setup.TypeIn2.Value = value;
            }
        }
        public byte TypeInput3
        {
            get
            {
                return Setup.TypeIn3.Value;
            }
            set
            {
                Setup.TypeIn3.Value = value;
            }
        }
        public byte TypeInput4
        {
            get
            {
                return Setup.TypeIn4.Value;
            }
            set
            {
                Setup.TypeIn4.Value = value;
            }
        }
        public byte Tamper
        {
            get
            {
                return Setup.Tamper.Value;
            }
            set
            {
                Setup.Tamper.Value = value;
            }
        }
        public byte FunctionInput1
        {
            get
            {
                return Setup.FunctionIn1.Value;
            }
            set
            {
                Setup.FunctionIn1.Value = value;
            }
        }
        public byte FunctionInput2
        {
            get
            {
                return Setup.FunctionIn2.Value;
            }
            set
            {
                Setup.FunctionIn2.Value = value;
            }
        }
        public byte FunctionInput3
        {
            get
            {
                return Setup.FunctionIn3.Value;
            }
            set
            {
                Setup.FunctionIn3.Value = value;
            }
        }
        public byte FunctionInput4
        {
            get
            {
                return Setup.FunctionIn4.Value;
            }
            set
            {
                Setup.FunctionIn4.Value = value;
            }
        }

        /// <summary>
        /// This and the next three address properties, plus IpAddress below, share one pattern. The
        /// getter reads IP_ADDRESS_SIZE bytes from offset 0 and formats them with IP2String. The
        /// setter parses with String2IP and writes the result at offset 0.
        /// </summary>
        public string IpGateway
        {
            get
            {
                return IP2String(Setup.Gateway.GetBytes(0, NebulaSetup.IP_ADDRESS_SIZE));
            }
            set
            {
                // String2IP runs before SetBytes, so a malformed string throws and the Gateway
                // section keeps its previous bytes.
                Setup.Gateway.SetBytes(0, String2IP(value));
            }
        }
        
        public string NetMask
        {
            get
            {
                return IP2String(Setup.Subnet.GetBytes(0, NebulaSetup.IP_ADDRESS_SIZE));
            }
            set
            {
                Setup.Subnet.SetBytes(0, String2IP(value));
            }
        }
        
        public string PrimaryDNS
        {
            get
            {
                return IP2String(Setup.Dns1.GetBytes(0, NebulaSetup.IP_ADDRESS_SIZE));
            }
            set
            {
                Setup.Dns1.SetBytes(0, String2IP(value));
            }
        }
        
        public string SecondaryDNS
        {
            get
            {
                return IP2String(Setup.Dns2.GetBytes(0, NebulaSetup.IP_ADDRESS_SIZE));
            }
            set
            {
                Setup.Dns2.SetBytes(0, String2IP(value));
            }
        }

        /// <summary>
        /// The ushort type itself bounds the port to 0 through 65535; no further check is made
        /// before writing.
        /// </summary>
        public ushort TcpPort
        {
            get
            {
                return Setup.Port.Value;
            }
            set
            {
                Setup.Port.Value = value;
            }
        }

        public string IpAddress
        {
            get 
            { 
                return IP2String(Setup.Ip.GetBytes(0, NebulaSetup.IP_ADDRESS_SIZE));
            }
            set
            {
                Setup.Ip.SetBytes(0, String2IP(value));
            }
        }

        /// <summary>
        /// Only the EnableDHCP entry of the Options indexer is used here; the Options handler above
        /// raises EnableDHCP for any modification of that section.
        /// </summary>
        public bool EnableDHCP
        {
            get
            {
                return Setup.Options[NebulaOptionsEnum.EnableDHCP];
            }
            set
            {
                Setup.Options[NebulaOptionsEnum.EnableDHCP] = value;
            }
        }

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
        /// SerialNumber and ModelNumber have getters only, so bindings to them are one-way. Their
        /// sections can change only through code outside this class, and each such change still
        /// raises a notification through the handlers above.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return Setup.SerialNumber.Value;
            }
        }

        public string ModelNumber
        {
            get
            {
                return Setup.ProductID.Value;
            }
        }
        #endregion

        private string IP2String(byte[] ip)
        {
            // An array whose length differs from IP_ADDRESS_SIZE is rejected with
            // ArgumentException before any text is built.
            if (ip.Length != NebulaSetup.IP_ADDRESS_SIZE) throw new System.ArgumentException(
                string.Format("Invalid argument length: {0}. Length Required: {1}", ip.Length, NebulaSetup.IP_ADDRESS_SIZE));

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < ip.Length; i++)
            {
                sb.Append(ip[i].ToString());

                if (i != ip.Length - 1)
                    sb.Append('.');
            }

            return sb.ToString();
        }

        /// <summary>
        /// Inverse of IP2String. Split keeps empty pieces, so "1..3.4" yields an empty part and
        /// byte.Parse throws FormatException. A piece above 255 such as "256" throws
        /// OverflowException, and a null string throws NullReferenceException at Split.
        /// </summary>
        private byte[] String2IP(string ipString)
        {
            string[] parts = ipString.Split('.');

            // The part count must equal IP_ADDRESS_SIZE. A trailing dot or a missing segment
            // changes the count and throws ArgumentException before any parsing.
            if (parts.Length != NebulaSetup.IP_ADDRESS_SIZE) throw new System.ArgumentException("Invalid string");

            byte[] temp = new byte[parts.Length];

            for (int i = 0; i < parts.Length; i++)
            {
                temp[i] = byte.Parse(parts[i]);
            }
            return temp;
        }
    }
}
