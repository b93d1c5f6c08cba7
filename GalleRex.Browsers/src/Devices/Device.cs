using System;

using GalleRex.Browsers.Classes;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Devices
{
	///<summary>
	///Descrive le caratteristiche di un dispositivo
	///</summary>
		public class Device
		{
			/// <summary>
			/// Type list for the current application, built on the first DeviceTypesList read. The
			/// localized names are looked up once, at that first read, and the same array is
			/// returned after that.
			/// </summary>
			private static StringItem[]	_deviceTypes;

			/// <summary>
			/// Single instance handed out by Empty. Every caller gets the same object, so a change
			/// made through one caller is seen by all the others.
			/// </summary>
			private static Device _empty;

			private string _name = string.Empty;
			private uint _setupSize = 0;
			private uint _class = 0;
			private uint _address = 0;
			private DeviceTypes _type = DeviceTypes.Unknown;
			private string _description = string.Empty;
			private string _extendedDescription = string.Empty;
			private VersionData _version = new VersionData(0, 0, 0, 0);
			private VersionData _extendedVersion = new VersionData(0, 0, 0, 0);
			private DeviceDataSource _dataSource = DeviceDataSource.Unknwon;

			#region Constructors

			///<summary>
		    ///Costruisce un dispositivo con tutti gli attributi di default
		    ///</summary>
		    public Device()
			{
			}

			///<summary>
		    ///Costruisce un dispositivo leggendo le informazioni da file
		    ///</summary>
		    ///<param name="tfr">file da cui leggere le informazioni</param>
		    public Device(TextFileReader tfr)
		    {
		    	_dataSource = DeviceDataSource.File;
            }
			#endregion

			#region Properties accessors

			///<summary>
			///Restituisce un dispositivo vuoto (stringa vuota per il nome)
			///</summary>
			public static Device Empty
			{
				get
				{
					if (_empty == null)
					{
						_empty = new Device();
					}
					return _empty;
				}
			}

			///<summary>
			///Restituisce o imposta il nome del dispositivo
			///</summary>
			public string Name
			{
				// Rejects null and the empty string, but accepts a name made only of spaces. The
				// field itself starts as the empty string, so a new device, including Empty,
				// reports "" even though this setter can never store it.
				set 
				{
					if ( value == null )
						throw new ArgumentNullException("Il nome del dispositivo non può essere null");
					if ( value == string.Empty )
						throw new ArgumentException("Il nome del dispositivo non può essere vuoto");

					_name = value;
				}
				get 
				{
					return _name;
				}
			}

			///<summary>
			///Restituisce o imposta la grandezza in bytes del setup
			///</summary>
			public uint SetupSize
			{
				set 
				{
					_setupSize = value;
				}
				get 
				{
					return _setupSize;
				}
			}

			///<summary>
			///Restituisce o imposta la classe del dispositivo
			///</summary>
			public uint Class
			{
				set 
				{
					_class = value;
				}
				get 
				{
					return _class;
				}
			}

			///<summary>
			///Restituisce o imposta l'indirizzo del dispositivo
			///</summary>
			public uint Address
			{
				set 
				{
					_address = value;
				}
				get 
				{
					return _address;
				}
			}

			///<summary>
			///Restituisce o imposta la descrizione del dispositivo
			///</summary>
			public string Description
			{
				set 
				{
					_description = value;
				}
				get 
				{
					return _description;
				}
			}

		    ///<summary>
		    ///Restituisce o imposta la descrizione estesa del dispositivo
		    ///</summary>
		    public string ExtendedDescription
		    {
                set
                {
                    _extendedDescription = value;
                }
                get
                {
                    return _extendedDescription;
                }
            }

		    /// <summary>
		    /// Falls back to the plain Description, with no version, when ExtendedDescription is
		    /// null or empty. Otherwise the result looks like "Name v1.A.3" for a Supervisor-family
		    /// class with extended version 1.10.3.0.
		    /// </summary>
		    public string ExtendedDescriptionWithVersion
		    {
		        get
		        {
		            if (string.IsNullOrEmpty(ExtendedDescription))
		            {
		                return Description;
		            }
		            else
		            {
		                return string.Format("{0} v{1}", ExtendedDescription, ExtendedVersionToString(Class, ExtendedVersion));
		            }
		        }
		    }

            ///<summary>
            ///Restituisce o imposta il tipo di dispositivo
            ///</summary>
            public DeviceTypes Type
			{
				set 
				{
					_type = value;
				}
				get 
				{
					return _type;
				}
			}

			///<summary>
			///Restituisce o imposta la versione dell'FW dispositivo
			///</summary>
			public VersionData Version
			{
				set 
				{
					_version = value;
				}
				get 
				{
					return _version;
				}
			}

		    ///<summary>
		    ///Restituisce o imposta la versione estesa dell'FW dispositivo
		    ///</summary>
		    public VersionData ExtendedVersion
		    {
                set
                {
                    _extendedVersion = value;
                }
                get
                {
                    return _extendedVersion;
                }
            }

            ///<summary>
		    ///Converte la versione estesa in stringa tenendo conto del particolare caso di Supervisor
		    ///</summary>
		    ///<param name="deviceClass">Classe dispositivo</param>
		    ///<param name="extendedVersion">Versione estesa dispositivo</param>
		    ///<returns>Versione estesa in formato stringa</returns>
		    public static string ExtendedVersionToString(uint deviceClass, VersionData extendedVersion)
		    {
		        // For the Supervisor-family classes, a minor version of 0 to 15 is shown as one
		        // hex digit: 10 becomes "A" and 15 becomes "F". From 16 up the number stays
		        // decimal, so 16 shows as "16". Every other class always shows the minor version
		        // in decimal.
		        string minorVersion = extendedVersion.MinorVersion.ToString();
		        if (deviceClass == (uint)StandardDeviceClasses.Supervisor
                    || deviceClass == (uint)StandardDeviceClasses.IpSupervisorPro
                    || deviceClass == (uint)StandardDeviceClasses.RiverSupervisor
                    || deviceClass == (uint)StandardDeviceClasses.SupervisorWeb
                    || deviceClass == (uint)StandardDeviceClasses.GSMSupervisor
                    || deviceClass == (uint)StandardDeviceClasses.GsmEmergencyCCU
                    || deviceClass == (uint)StandardDeviceClasses.SuperviserStarter
                    || deviceClass == (uint)StandardDeviceClasses.SuperviserStarter2
                   )
                {
                    if (extendedVersion.MinorVersion <= 15)
                    {
                        minorVersion = extendedVersion.MinorVersion.ToString("X");
                    }
                }

		        string texType;
		        if (extendedVersion.Build > 0)
		        {
		            texType = "{0}.{1}.{2}.{3}";
		        }
		        else
		        {
		            texType = "{0}.{1}.{2}";
		        }
		        return string.Format(texType, extendedVersion.MajorVersion, minorVersion, extendedVersion.Revision, extendedVersion.Build);
		    }

			///<summary>
		    ///Restituisce o imposta la fonte dalla quale sono stati letti i dati del device
		    ///</summary>
		    public DeviceDataSource DataSource
		    {
                set
                {
                    _dataSource = value;
                }
                get
                {
                    return _dataSource;
                }
            }
			#endregion

			///<summary>
			///Restituisce la lista dei tipi di dispositivo validi per l'applicazione corrente
			///</summary>
			public static StringItem[] DeviceTypesList
			{
				get
				{
					if (_deviceTypes == null)
					{
						_deviceTypes = new StringItem[] 
						{
							new StringItem(BSLocalization.getInstance().StringManager, "MSF_IntrusionPanel", DeviceTypes.GallerexIntrusionPanel),
							new StringItem(BSLocalization.getInstance().StringManager, "MSF_FirePanel", DeviceTypes.GallerexFirePanel),
							new StringItem(BSLocalization.getInstance().StringManager, "MSF_485Device", DeviceTypes.Gallerex485Device)
						};
					}
					return _deviceTypes;
				}
			}

			///<summary>
			///Verifica che un dispsoitivo sia compatibile con un altro. La verifica viene effettuata su:
			///<list type="number">
			///<item>Tipologia</item>
			///<item>Classe di dispositivo</item>
			///<item>Versione firmware (versione Major)</item>
			///</list>
			///</summary>
			///<param name="device">dispositivo da verificare</param>
			///<returns>compatibilitità tra i due dispositivi</returns>
			public bool IsCompatible(Device device)
			{
				// Only Type, Class and the major version are compared; name, address, setup size
				// and the minor version are ignored. A null device throws NullReferenceException.
				return (this.Type == device.Type && this.Class == device.Class && this.Version.MajorVersion == device.Version.MajorVersion);
			}
        
			///<summary>
			///Verifica l'uguaglianza tra due device
			///</summary>
			///<param name="obj">dispositivo da confrontare con quello corrente</param>
			///<returns>true se sono compatibili, false altrimenti</returns>
			public override bool  Equals(object obj)
			{
				// Equality here means compatibility, not identity. Two devices that differ only in
				// minor version or address are Equal, and subclasses of Device are compared the
				// same way.
				if (typeof(Device).IsInstanceOfType(obj))
				{
					return IsCompatible((Device)obj);
				}
				else
				{
					return base.Equals(obj);
				}
			}
        
			///<summary>
			///Utilizzata per compatibilità tra versioni. Viene utilizzato l'hashcode di default
			///</summary>
			///<returns>hashcode computato in base agli attributi</returns>
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			///<summary>
			///Restituisce la descrizione del dispositivo e la sua versione
			///</summary>
			///<returns>stringa con i dati del dispositivo</returns>
			public override string ToString()
			{
				// Uses VersionData's own ToString, so the Supervisor hex minor rule of
				// ExtendedVersionToString does not apply here.
				return Description + " " + Version.ToString();
			}
		}
}
