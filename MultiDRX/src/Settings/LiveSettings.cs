/*
 * Holds the settings for a live modem connection: the serial settings plus a modem init string, a
 * password and a GSM flag, with a default baud rate of 115200. Serialization appends these three
 * fields after the base fields, and SetParameter reads them back by index. CommunicationSession
 * passes RequestPassword when it connects, and reads BaudRate and IsGSM to pick its level-2
 * timeout. A static helper probes a serial port with AT commands and returns the modem's reply
 * text or a localized failure message.
 */
using System;
using GalleRex.Localization;

namespace MultiDRX.Settings
{
    public class LiveSettings : SerialSettings
    {
        private ModemInitialization _modemInitString = new ModemInitialization();

        private string _password = String.Empty;

        private bool _gsm = false;

        public LiveSettings()
            : base(ConnectionType.LiveModemConnection)
        {
            BaudRate = 115200;
        }

        /// <summary>
        /// Unlike the other two constructors, this one does not set BaudRate to 115200 and leaves
        /// it to the base constructor.
        /// </summary>
        public LiveSettings(string settings)
            : base(settings)
        { }

        /// <summary>
        /// Lets derived settings pass their own connection type while keeping the 115200 default.
        /// </summary>
        protected LiveSettings(ConnectionType type)
            : base(type)
        {
            BaudRate = 115200;
        }

        /// <summary>
        /// Gets or sets the ModemInitString.
        /// </summary>
        /// <value>
        /// The ModemInitString.
        /// </value>
        public ModemInitialization ModemInitString
        {
            get { return _modemInitString; }
            set { _modemInitString = value; }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get { return _password; }
            set
            {
                // An empty password is allowed but null is rejected, so _password is never null.
                if (value == null)
                {
                    throw new NullReferenceException("The password can be emty but not null");
                }
                _password = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether modem is using as gsm.
        /// </summary>
        /// <value><c>true</c> if modem is GSM; otherwise, <c>false</c>.</value>
        public bool IsGSM
        {
            get { return _gsm; }
            set { _gsm = value; }
        }

        internal string RequestPassword
        {
            get
            {
                // The request is cut to at most six characters: "abcdefgh" becomes "abcdef", and
                // "abc" is returned unchanged.
                return Password.Length > 6 ? Password.Substring(0, 6) : Password;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Clone object</returns>
        public LiveSettings Clone()
        {
            // The clone calls Clone on ModemInitString instead of copying its reference, so the
            // two settings objects do not share the same init object.
            LiveSettings clone = new LiveSettings()
            {
                Protocol = this.Protocol,
                Type = this.Type,
                BaudRate = this.BaudRate,
                COMPort = this.COMPort,
                DataBits = this.DataBits,
                Parity = this.Parity,
                Retry = this.Retry,
                StopBits = this.StopBits,
                ModemInitString = this.ModemInitString.Clone(),
                Password = this.Password,
                IsGSM = this.IsGSM
            };

            return clone;
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
            this.BaudRate = 115200;
            this.ModemInitString = new ModemInitialization();
            this.IsGSM = false;
        }

        /// <summary>
        /// The three extra fields must stay in the same order in ParametersCount, GetSettings and
        /// SetParameter.
        /// </summary>
        protected override int ParametersCount
        {
            get
            {
                return base.ParametersCount + 3;
            }
        }

        protected override string GetSettings()
        {
            return base.GetSettings() + '|' + SerializeSettings(
                ModemInitString.ToString(),
                Password,
                IsGSM.ToString()
                );
        }

        /// <summary>
        /// With N base parameters, index N is the init string, N+1 the password and N+2 the GSM
        /// flag. Boolean.Parse accepts the "True" or "False" that GetSettings writes, and any
        /// higher index throws.
        /// </summary>
        protected override void SetParameter(int index, string value)
        {
            if (index < base.ParametersCount)
            {
                base.SetParameter(index, value);
            }
            else if (index == base.ParametersCount)
            {
                ModemInitString = new ModemInitialization(value);
            }
            else if (index == base.ParametersCount + 1)
            {
                Password = value;
            }
            else if (index == base.ParametersCount + 2)
            {
                IsGSM = Boolean.Parse(value);
            }
            else
            {
                throw new ArgumentOutOfRangeException("unable to process parameter");
            }
        }

        public static string GetModemDescription(string serialPort)
        {
            string modemDescription = String.Empty;
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort();
            port.PortName = serialPort;
            port.BaudRate = 9600;
            port.Parity = System.IO.Ports.Parity.None;
            port.DataBits = 8;
            port.StopBits = System.IO.Ports.StopBits.One;
            port.Handshake = System.IO.Ports.Handshake.RequestToSend;
            port.DtrEnable = true;
            port.RtsEnable = true;
            // With these 300 ms timeouts, ReadLine throws TimeoutException when the modem is
            // silent, and the catch below turns that into MODEM_NO_REPLY.
            port.ReadTimeout = 300;
            port.WriteTimeout = 300;
            port.NewLine = Environment.NewLine;

            try
            {
                port.Open();
                if (port.IsOpen)
                {
                    // ATE0 turns off command echo so the ATI3 reply does not start with the echoed
                    // command; the reply to ATE0 itself is read and discarded.
                    port.Write("ATE0\r");
                    ReadModemReply(port);

                    port.Write("ATI3\r");
                    modemDescription = ReadModemReply(port);
                }
                else
                {
                    modemDescription = MultiDRXLocalization.getInstance().StringManager.GetString("MODEM_FAILED_OPEN");
                }
            }
            catch (TimeoutException)
            {
                modemDescription = MultiDRXLocalization.getInstance().StringManager.GetString("MODEM_NO_REPLY");
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing or busy port, gives the open-failure text
                // with the port name passed in.
                modemDescription = MultiDRXLocalization.getInstance().StringManager.GetString("MODEM_FAILED_OPEN", serialPort);
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // The port is closed on every path, but only if it was actually opened.
                if (port.IsOpen)
                {
                    port.Close();
                }
            }

            return modemDescription;
        }
        private static string ReadModemReply(System.IO.Ports.SerialPort sp)
        {
            string readString = String.Empty;
            // Joins the reply lines with no separator until a line equal to "OK" arrives. If "OK"
            // never comes, ReadLine times out and the exception reaches GetModemDescription.
            for (string readLine = sp.ReadLine(); readLine != null; readLine = sp.ReadLine())
            {
                if (readLine.Equals("OK"))
                {
                    break;
                }
                else
                {
                    readString = readString + readLine;
                }
            }
            return readString;
        }
    }
}
