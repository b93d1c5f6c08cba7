/*
 * Extends the TCP/IP connection settings with a default server, a switch to use the inherited
 * Address instead, and a domain and account credentials, while pinning the port. The five extra
 * values are serialized after the inherited ones and read back by index in the same order.
 * GetServerAddress turns whichever server is in force into an IP string.
 */
using System;
using System.Net;
using MultiDRX.Controls;

namespace MultiDRX.Settings
{
    public class GallerexConnectSettings : TcpIpSettings
    {
		#region private fields
		bool _customServerEnabled;
		string _defaultServer = string.Empty;
		string _domainName = DEFAULT_DOMAIN;
		string _accountName = string.Empty;
		string _accountPassword = string.Empty;
		#endregion private fields
		#region public constants
		public const string DEFAULT_DOMAIN = "default";
		#endregion public constants
		#region constructors
		public GallerexConnectSettings() : base(ConnectionType.GallerexConnect)
        {
        }

        public GallerexConnectSettings(string settings) : base(settings)
        {
        }
        #endregion constructors
        #region public methods
        public string GetServerAddress()
		{
			// For example, with CustomServerEnabled false the DefaultServer value is used even if
			// Address is set.
			string address = DefaultServer;
			if (CustomServerEnabled) {
				address = Address;
			}

			// if the address is an IP, return it
			try {
				// Parse serves only as a test; any exception means the string is not an IP
				// literal, and control falls through to name resolution.
				IPAddress.Parse(address);
				return address;
			} catch {
			}

			// if the address is a domain name, try to resolve the IP
			IPResolver resolver = new IPResolver();
			if (resolver.ResolveAddress(address)) {
				return resolver.IP;
			}

			// if the address is invalid, throw an exception
			throw new Exception(MultiDRXLocalization.getInstance().StringManager.GetString("RESOLVER_ERROR_NOTVALID", address));
		}

		public string GetAccountFullName()
		{
			// Joins with a single backslash, e.g. DomainName "default" and AccountName "op" give
			// default\op.
			return DomainName + "\\" + AccountName;
		}
		#endregion public methods
        #region public properties
        public string DefaultServer {
            get { return _defaultServer; }
            set { _defaultServer = value; }
        }

        public bool CustomServerEnabled {
            get { return _customServerEnabled; }
            set { _customServerEnabled = value; }
        }

        public string DomainName {
            get { return _domainName; }
            set { _domainName = value; }
        }

        public string AccountName {
            get { return _accountName; }
            set { _accountName = value; }
        }

        public string AccountPassword {
            get { return _accountPassword; }
            set { _accountPassword = value; }
        }

		public override ushort Port {
			get {
				// The getter ignores the stored value and always reports 15001, and the setter
				// writes 15001 to the base whatever is assigned.
				return 15001;
			}
			set {
				base.Port = 15001;
			}
		}
        #endregion public properties

		#region protected methods
		protected override int ParametersCount {
			get {
				// Five more fields follow the inherited ones in the serialized string.
				return base.ParametersCount + 5 ;
			}
		}

		protected override string GetSettings()
		{
			// The order here must match the indices in SetParameter: DefaultServer,
			// CustomServerEnabled, DomainName, AccountName, AccountPassword.
			return base.GetSettings() + '|' + SerializeSettings(DefaultServer, CustomServerEnabled, DomainName, AccountName, AccountPassword);
		}

		protected override void SetParameter(int index, string value)
		{
			// Lower indices belong to the inherited TCP/IP and base fields, so they are passed
			// down unchanged.
			if (index < base.ParametersCount) {
				base.SetParameter(index, value);
			}
			else if (index == base.ParametersCount) {
				DefaultServer = value;
			}
			else if (index == base.ParametersCount + 1) {
				// Boolean.Parse accepts True or False in any letter case and throws
				// FormatException otherwise.
				CustomServerEnabled = Boolean.Parse(value);
			}
			else if (index == base.ParametersCount + 2) {
				DomainName = value;
			}
			else if (index == base.ParametersCount + 3) {
				AccountName = value;
			}
			else if (index == base.ParametersCount + 4) {
				AccountPassword = value;
			}
			else {
				// Indices beyond the five added fields are rejected here.
				throw new ArgumentOutOfRangeException("unable to process parameter");
			}
		}
		#endregion protected methods
		#region public methods
		public GallerexConnectSettings Clone()
        {
			// Assigning Port here has no effect beyond the fixed port value.
			return new GallerexConnectSettings() {
				Protocol = base.Protocol,
				Type = base.Type,
				Address = this.Address,
				Password = this.Password,
				Port = this.Port,
				DefaultServer = this.DefaultServer,
				CustomServerEnabled = this.CustomServerEnabled,
				DomainName = this.DomainName,
				AccountName = this.AccountName,
				AccountPassword = this.AccountPassword,
			};
        }

        public override string ToString()
        {
			// Shows a localized label followed by domain and account, e.g. "(default/op)".
			return MultiDRXLocalization.getInstance().StringManager.GetString("GNR_GallerexConnect") + " (" + DomainName + "/" + AccountName + ")";
        }
        #endregion public methods
    }
}
