/*
 * Holds a TCP/IP connection's address, port and password. These are added as three positional
 * fields after the base connection settings in the '|'-separated form, and are parsed back by
 * index.
 */
using System;

namespace MultiDRX.Settings
{
    public class TcpIpSettings : ConnectionSettings
    {
        #region private fields
        string _address = string.Empty;
        ushort _port;
        string _password = string.Empty;
		#endregion private fields
        #region constructors
        public TcpIpSettings() : base(ConnectionType.TcpIpConnection)
        {
        }

        public TcpIpSettings(string settings) : base(settings)
        {
        }

		/// <summary>
		/// Lets subclasses reuse these fields under their own connection type.
		/// </summary>
		protected TcpIpSettings(ConnectionType type) : base(type)
		{
		}
		#endregion constructors
		#region public properties
		public string Address {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// Virtual so a subclass can replace how the port is stored and reported.
        /// </summary>
        public virtual ushort Port {
            get { return _port; }
            set { _port = value; }
        }

        public string Password {
            get { return _password; }
            set { _password = value; }
        }
        #endregion public properties
		#region protected methods
		protected override int ParametersCount {
			get {
				return base.ParametersCount + 3;
			}
		}

		/// <summary>
		/// Address, Port and Password must stay in the order SetParameter reads them.
		/// </summary>
		protected override string GetSettings()
		{
			return base.GetSettings() + '|' + SerializeSettings(Address, Port, Password);
		}

		protected override void SetParameter(int index, string value)
		{
			// Indices below the base count are handed to the base class; the three after it map to
			// this class's fields.
			if (index < base.ParametersCount) {
				base.SetParameter(index, value);
			}
			else if (index == base.ParametersCount) {
				Address = value;
			}
			else if (index == base.ParametersCount + 1) {
				// NumberStyles.None accepts only digits, so signs, spaces or separators throw
				// FormatException and values above 65535 throw OverflowException.
				Port = ushort.Parse(value, System.Globalization.NumberStyles.None);
			}
			else if (index == base.ParametersCount + 2) {
				Password = value;
			}
			else {
				throw new ArgumentOutOfRangeException("unable to process parameter");
			}
		}
		#endregion protected methods
        #region public methods
		public TcpIpSettings Clone()
        {
			// Each field is copied through its property setter, so a virtual Port override applies
			// to the copy.
			return new TcpIpSettings() {
				Protocol = base.Protocol,
				Type = base.Type,
				Address = this.Address,
				Password = this.Password,
				Port = this.Port,
			};
        }

        public override string ToString()
        {
			return "TCP/IP " + this.Address + " " + this.Port.ToString();
        }
        #endregion public methods
    }
}
