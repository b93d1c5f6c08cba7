/*
 * Stores connection parameters and converts them to and from a single text string whose fields are
 * joined by '|'. The base class owns two fields, the connection type (field 0) and the protocol
 * (field 1). Subclasses append their own fields by overriding ParametersCount, GetSettings and
 * SetParameter. CreateConnetionSettings reads field 0 to choose the subclass, and that subclass
 * then parses the whole string again through the Settings setter. SerialSettings adds six
 * serial-port fields and builds a comma-separated init line from them. Its static helpers list the
 * system's COM ports and their descriptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Management;

namespace MultiDRX.Settings
{
    public class ConnectionSettings
    {
        /// <summary>
        /// This character separates fields when writing and when reading, so any value that
        /// contains it splits into extra fields and then fails the field-count check on reading.
        /// </summary>
        public const char DELIMITER = '|';

        /// <summary>
        /// Raised only by the Settings setter after a whole string has been applied; assigning
        /// Type, Protocol or a serial property directly does not raise it.
        /// </summary>
        public event EventHandler SettingsChanged;

        private CommunicationProtocol _protocol;
        private ConnectionType _type = ConnectionType.Unkwnown;

        protected ConnectionSettings(ConnectionType type)
        {
            Type = type;
        }

        protected ConnectionSettings(ConnectionType type, CommunicationProtocol protocol)
            : this(type)
        {
            Protocol = protocol;
        }

        /// <summary>
        /// Type and Protocol come from fields 0 and 1. The virtual SetSettings runs here, before
        /// the derived constructor body, using the derived ParametersCount and SetParameter;
        /// derived field initializers have already run, so their defaults are set first and then
        /// overwritten.
        /// </summary>
        protected ConnectionSettings(string settings)
        {
            Settings = settings;
        }

        public ConnectionType Type
        {
            get { return _type; }
            protected set { _type = value; }
        }

        public CommunicationProtocol Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        /// <summary>
        /// Only the text before the first '|' is parsed, as a number, to pick the subclass. That
        /// subclass receives the full string and checks it against its own field count. An empty
        /// string throws FormatException, and an unlisted type throws ArgumentException.
        /// </summary>
        public static ConnectionSettings CreateConnetionSettings(string settings)
        {
            if (settings == null) throw new ArgumentNullException("La stringa delle impostazioni di comunicazione non può essere null");
            string[] _obj = settings.Split(new char[] { DELIMITER });
            // _obj[0] holds no delimiter, so it always splits into exactly one field and the count
            // check passes.
            string[] paramArray = DeserializeSettings(_obj[0], 1);

            // NumberStyles.None accepts digits only, so "+3", " 3" or "-1" throw FormatException;
            // the same holds for every numeric field parsed below.
            ConnectionType tempType = (ConnectionType)UInt32.Parse(paramArray[0], NumberStyles.None);

            switch (tempType)
            {
                case ConnectionType.SerialConnection:
                    return new SerialSettings(settings);
                case ConnectionType.TcpIpConnection:
                    return new TcpIpSettings(settings);
                case ConnectionType.ModemConnection:
                    return new ModemSettings(settings);
                case ConnectionType.LiveModemConnection:
                    return new LiveSettings(settings);
                case ConnectionType.GallerexConnect:
                    return new GallerexConnectSettings(settings);
                default:
                    throw new ArgumentException("Impostazioni di comunicazione non supportate");
            }
        }

        /// <summary>
        /// Always builds a plain ConnectionSettings holding only Type and Protocol, so a
        /// SerialSettings cloned through a base reference loses its serial fields.
        /// </summary>
        public ConnectionSettings Clone()
        {
            return new ConnectionSettings(Type, Protocol);
        }

        /// <summary>
        /// The exact number of fields the string must contain. Each override adds its own fields to
        /// the base's two, and SetParameter must handle every index from 0 up to this count minus
        /// one.
        /// </summary>
        protected virtual int ParametersCount
        {
            get
            {
                return 2;
            }
        }

        public virtual string Settings
        {
            get
            {
                return GetSettings();
            }
            set
            {
                SetSettings(value);
                OnSettingsChanged();
            }
        }

        /// <summary>
        /// Calls ToString on each argument, so every argument must be non-null; for example (3, 1)
        /// gives "3|1".
        /// </summary>
        protected static string SerializeSettings(params object[] args)
        {
            StringBuilder _sb = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0)
                    _sb.Append(DELIMITER);
                _sb.Append(args[i].ToString());
            }
            return _sb.ToString();
        }

        /// <summary>
        /// The field count must match exactly: "a|b|c" with count 2 throws
        /// WrongParametersCountException(3, 2), while an empty string yields one empty field.
        /// </summary>
        protected static string[] DeserializeSettings(string settings, int count)
        {
            if (settings == null)
                throw new ArgumentNullException();

            string[] _ret = settings.Split(new char[] { DELIMITER });
            if (_ret.Length != count) throw new WrongParametersCountException(_ret.Length, count);

            return _ret;
        }

        protected virtual string GetSettings()
        {
            return SerializeSettings((UInt32)Type, (UInt32)Protocol);
        }

        /// <summary>
        /// Fields are applied in index order. If one fails to parse, the earlier ones are already
        /// assigned, and the Settings setter does not raise SettingsChanged.
        /// </summary>
        protected virtual void SetSettings(string settings)
        {
            string[] _set = DeserializeSettings(settings, ParametersCount);

            for (int i = 0; i < _set.Length; i++)
                SetParameter(i, _set[i]);
        }

        /// <summary>
        /// Indexes beyond 1 throw here, so overrides handle their own higher indexes and pass only
        /// the lower ones down.
        /// </summary>
        protected virtual void SetParameter(int index, string value)
        {
            if (index == 0)
                Type = (ConnectionType)UInt32.Parse(value, NumberStyles.None);
            else if (index == 1)
                Protocol = (CommunicationProtocol)UInt32.Parse(value, NumberStyles.None);
            else
                throw new ArgumentOutOfRangeException("unable to process parameter");
        }

        protected virtual void OnSettingsChanged()
        {
            if (SettingsChanged != null)
                SettingsChanged(this, EventArgs.Empty);
        }
    }

    public class SerialSettings : ConnectionSettings
    {
        //Impostazioni seriale
        private string _comPort = "COM1";
        private UInt32 _baudRate = 9600;
        private ParitiesEnum _parity = ParitiesEnum.None;
        private DataBitsEnum _dataBits = DataBitsEnum.Eight;
        private StopBitsEnum _stopBits = StopBitsEnum.One;
        private RetriesEnum _retry = RetriesEnum.Printer;

        public SerialSettings()
            : base(ConnectionType.SerialConnection)
        { }

        /// <summary>
        /// Type is taken from field 0 of the string, so the value stored there ends up in Type
        /// whatever it is.
        /// </summary>
        public SerialSettings(string settings) : base(settings) { }

        public SerialSettings(CommunicationProtocol protocol,
            uint baud, ParitiesEnum parity, DataBitsEnum dataBits, StopBitsEnum stopBits)
            : base(ConnectionType.SerialConnection, protocol)
        {
            BaudRate = baud;
            Parity = parity;
            DataBits = dataBits;
            StopBits = stopBits;
        }

        public SerialSettings(CommunicationProtocol protocol, uint baud, ParitiesEnum parity,
            DataBitsEnum dataBits, StopBitsEnum stopBits, RetriesEnum retry)
            : base(ConnectionType.SerialConnection, protocol)
        {
            BaudRate = baud;
            Parity = parity;
            DataBits = dataBits;
            StopBits = stopBits;
            Retry = retry;
        }

        /// <summary>
        /// Lets derived settings reuse the serial fields under their own ConnectionType.
        /// </summary>
        protected SerialSettings(ConnectionType type) : base(type) { }

        public string COMPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        public UInt32 BaudRate
        {
            get { return _baudRate; }
            set
            {
                _baudRate = value;
            }
        }

        public ParitiesEnum Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        public DataBitsEnum DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        public StopBitsEnum StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }

        public RetriesEnum Retry
        {
            get { return _retry; }
            set { _retry = value; }
        }

        /// <summary>
        /// True exactly when Retry is NotUsed. Setting false always assigns Printer, replacing any
        /// other retry value.
        /// </summary>
        public Boolean DisableFlowControl
        {
            get { return Retry == RetriesEnum.NotUsed; }
            set { if (value) Retry = RetriesEnum.NotUsed; else Retry = RetriesEnum.Printer; }
        }


        /// <summary>
        /// With StopBits One and flow control disabled this gives "9600,&lt;parity&gt;,&lt;data
        /// bits&gt;,1". Otherwise a fifth field carries the retry character.
        /// </summary>
        public string InitString
        {
            get
            {
                if (DisableFlowControl)
                    return string.Format("{0},{1},{2},{3}", BaudRate,
                        ParityToString(Parity), DataBitToString(DataBits),
                        StopBitToString(StopBits)); //b,p,d,tipo
                else
                    return string.Format("{0},{1},{2},{3},{4}", BaudRate,
                            ParityToString(Parity), DataBitToString(DataBits),
                            StopBitToString(StopBits), RetryToString(Retry)); //b,p,d,tipo,retry
            }
        }

        public override string ToString()
        {
            return COMPort;
        }

        /// <summary>
        /// 2 base fields plus port, baud, parity, data bits, stop bits and retry gives 8.
        /// </summary>
        protected override int ParametersCount
        {
            get
            {
                return base.ParametersCount + 6;
            }
        }

        protected override string GetSettings()
        {
            // Produces "<type>|<protocol>|COM1|9600|<parity>|<data bits>|<stop bits>|<retry>", in
            // the same index order that SetParameter reads back.
            return base.GetSettings() + DELIMITER + SerializeSettings(COMPort, BaudRate, (UInt32)Parity, (UInt32)DataBits, (UInt32)StopBits, (UInt32)Retry);
        }

        protected override void SetParameter(int index, string value)
        {
            // Indexes 2 to 7 map in turn to port, baud rate, parity, data bits, stop bits and
            // retry. The port is stored as raw text and the other values are parsed as unsigned
            // numbers.
            if (index < base.ParametersCount)
                base.SetParameter(index, value);
            else if (index == base.ParametersCount)
                COMPort = value;
            else if (index == base.ParametersCount + 1)
                BaudRate = UInt32.Parse(value, NumberStyles.None);
            else if (index == base.ParametersCount + 2)
                Parity = (ParitiesEnum)UInt32.Parse(value, NumberStyles.None);
            else if (index == base.ParametersCount + 3)
                DataBits = (DataBitsEnum)UInt32.Parse(value, NumberStyles.None);
            else if (index == base.ParametersCount + 4)
                StopBits = (StopBitsEnum)UInt32.Parse(value, NumberStyles.None);
            else if (index == base.ParametersCount + 5)
                Retry = (RetriesEnum)UInt32.Parse(value, NumberStyles.None);
            else
                throw new ArgumentOutOfRangeException("unable to process parameter");
        }

        /// <summary>
        /// Hides the base Clone and copies all eight properties; called through a
        /// ConnectionSettings reference, the base version runs instead.
        /// </summary>
        public SerialSettings Clone()
        {
            return new SerialSettings()
            {
                Protocol = this.Protocol,
                Type = this.Type,
                BaudRate = this.BaudRate,
                COMPort = this.COMPort,
                DataBits = this.DataBits,
                Parity = this.Parity,
                Retry = this.Retry,
                StopBits = this.StopBits
            };
        }

        /// <summary>
        /// Restores the field defaults except COMPort and Protocol, which keep their current
        /// values.
        /// </summary>
        public virtual void ResetToDefault()
        {
            BaudRate = 9600;
            DataBits = DataBitsEnum.Eight;
            Parity = ParitiesEnum.None;
            Retry = RetriesEnum.Printer;
            StopBits = StopBitsEnum.One;
        }

        #region Funzioni utility per settaggio porte serial

        public static List<string> GetSystemSerialPorts()
        {
            List<string> comportsList = new List<string>();

            comportsList.AddRange(SerialPort.GetPortNames());

            try
            {
                // Replaces a name that contains "COMn" plus other characters with just its first
                // "COMn" and leaves other names unchanged; an exception stops the cleanup where it
                // was reached.
                Regex r = new Regex("(COM[0-9]+)");
                for (int k = 0; k < comportsList.Count; k++)
                {
                    if (r.IsMatch(comportsList[k]))
                        comportsList[k] = r.Matches(comportsList[k])[0].Groups[1].Value;
                }
            }
            catch { }

            // CompareCOMs sorts by port number, so COM2 comes before COM10, unlike ordinal string
            // order.
            comportsList.Sort(CompareCOMs);

            return comportsList;
        }

        /// <summary>
        /// Ottiene un elenco delle porte seriali disponibili nel sistema in uso
        /// </summary>
        /// <returns>Dizionario con il nome della porta e la relativa descrizione</returns>
        public static Dictionary<string, string> GetSystemSerialPortsDescriptions()
        {
            Dictionary<string, string> coms = new Dictionary<string, string>();

            // Matches device captions ending in "(COMn)"; group 1, without the parentheses,
            // becomes the dictionary key.
            Regex r = new Regex(@"\((COM[0-9]+)\)");

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption,Description FROM Win32_PnPEntity");

                foreach (ManagementObject mo in searcher.Get())
                {
                    string name = (string)mo["Caption"];
                    if (!string.IsNullOrEmpty(name) && r.IsMatch(name))
                    {
                        // A port name seen twice makes Add throw; the catch below ends the scan
                        // and returns the entries gathered so far.
                        coms.Add(r.Match(name).Groups[1].Value, (string)mo["Description"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the WMI query itself, is only printed, and the method
                // returns a dictionary that may be partial or empty.
                Console.WriteLine(ex.Message);
            }

            return coms;
        }

        /// <summary>
        /// Returns 0, treating the names as equal, when either is shorter than four characters,
        /// lacks the "COM" prefix or has a non-numeric suffix.
        /// </summary>
        private static int CompareCOMs(string com1, string com2)
        {
            if (com1.Length < 4) return 0;
            if (com2.Length < 4) return 0;

            if (!(com1.Substring(0, 3).Equals("COM")))
                return 0;
            if (!(com2.Substring(0, 3).Equals("COM")))
                return 0;

            int ret = 0;
            try
            {
                ret = UInt32.Parse(com1.Substring(3)).CompareTo(UInt32.Parse(com2.Substring(3)));
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Writes the enum's numeric value as decimal text.
        /// </summary>
        public static string DataBitToString(DataBitsEnum bits)
        {
            return ((int)bits).ToString();
        }

        /// <summary>
        /// Any value other than the three listed gives "", which leaves an empty field in
        /// InitString.
        /// </summary>
        public static string StopBitToString(StopBitsEnum stop)
        {
            switch (stop)
            {
                case StopBitsEnum.One:
                    return "1";
                case StopBitsEnum.OneDotFive:
                    return "1.5";
                case StopBitsEnum.Two:
                    return "2";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Takes the enum's numeric value as a character code and returns that single character;
        /// RetryToString below does the same.
        /// </summary>
        public static string ParityToString(ParitiesEnum parity)
        {
            return ((char)parity).ToString();
        }

        public static string RetryToString(RetriesEnum retry)
        {
            return ((char)retry).ToString();
        }
        #endregion
    }
}
