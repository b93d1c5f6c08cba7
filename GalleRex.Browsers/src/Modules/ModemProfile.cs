/*
 * Describes a connection profile: target device, name, description, baud rate, modem init string,
 * default flag and GSM flag. Every setter that calls CheckReadOnly throws
 * InvalidOperationException once ReadOnly is true, and this keeps the shared Empty instance
 * unchanged. Display text and equality both rest on FullDescription, which is built from a
 * shortened device family name and the profile name. The subclasses change where the text comes
 * from: EmptyModemProfile returns fixed localized strings, ModuleModemProfile resolves name,
 * description and device through its module while Module is set, and EcontrolModemProfile takes
 * its description from the global localization instead.
 */
using System;
using System.Text;
using GalleRex.Localization;

namespace GalleRex.Browsers.Modules
{
	/// <summary>
	/// Rappresenta un profilo fisico di connessione del progetto.
	/// </summary>
	public class ModemProfile : ICloneable
	{
		private uint _baud;
		private bool _isDefault;
		private bool _readOnly;

		/// <summary>
		/// Un profilo vuoto.
		/// </summary>
		public static ModemProfile Empty
		{
			get { return _empty; }
		}

		private Devices.Device _device = Devices.Device.Empty;
		private string _name = string.Empty;
		private string _description = string.Empty;
		private string _deviceDescription = string.Empty;
		private string _modemInit = string.Empty;
		private bool _allowGSM = true;

		public string DeviceName
		{
			get
			{
				if (Device == null)
				{
					return string.Empty;
				}
				return Device.Name;
			}

		}

		/// <summary>
		/// Restituisce un codice "Device" se disponibile utilizzabile nei nomi delle registrazioni.
		/// </summary>
		public string DeviceDescription
		{
			get
			{
				// The result is cached on the first read that yields a non-empty string. Setting
				// Device clears it.
				if (string.IsNullOrEmpty(_deviceDescription) && Device != null)
				{
					string device = Device.Description;

					// Each Replace works on the result of the one before, collapsing model
					// variants into a family name taken from the localization strings, so the
					// order of these lines is part of the rule.
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioDomoNGTRX"), BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"));
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioBasic"), BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"));
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioDomo"), BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"));
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioCompact"), BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"));

					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_NET832"), BSLocalization.getInstance().StringManager.GetString("GEN_NET"));						
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_NET9"), BSLocalization.getInstance().StringManager.GetString("GEN_NET"));						

					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Pregio1000"), BSLocalization.getInstance().StringManager.GetString("GEN_Pregio"));
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Pregio2000"), BSLocalization.getInstance().StringManager.GetString("GEN_Pregio"));

					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_TitaniaPlus2"), BSLocalization.getInstance().StringManager.GetString("GEN_Titania"));
					device = device.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_TitaniaPlus"), BSLocalization.getInstance().StringManager.GetString("GEN_Titania"));

					// Longer model names are replaced before their prefixes: if "ETR100" came
					// first, "ETR100 G2" would become "ETR G2" instead of "ETR".
					device = device.Replace("ETR100 G2", "ETR");
					device = device.Replace("ETR128 G2", "ETR");
					device = device.Replace("ETR256 G2", "ETR");
					device = device.Replace("ETR512 G2", "ETR");
					device = device.Replace("ETR100", "ETR");
					device = device.Replace("ETR128", "ETR");
					device = device.Replace("ETR256", "ETR");
					device = device.Replace("ETR512", "ETR");
					device = device.Replace("ETR48", "ETR");


					// Device is read through the virtual property, so a ModuleModemProfile caches
					// the family name of its module's device.
					_deviceDescription = device;
				}
				return _deviceDescription;
			}
		}

		/// <summary>
		/// Il dispositivo supportato
		/// </summary>
		public virtual Devices.Device Device
		{
			get { return _device; }
			set
			{
				CheckReadOnly();
				_device = value;
				_deviceDescription = string.Empty;
			}
		}


		/// <summary>
		/// Nome del profilo.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				CheckReadOnly();
				_name = value;
			}
		}

		/// <summary>
		/// Descrizione del profilo.
		/// </summary>
		public virtual string Description
		{
			get { return _description; }
			set
			{
				CheckReadOnly();
				_description = value;
			}
		}

		public uint BaudRate
		{
			get { return _baud; }
			set
			{
				CheckReadOnly();
				_baud = value;
			}
		}

		public string ModemInit
		{
			get { return _modemInit; }
			set
			{
				CheckReadOnly();
				_modemInit = value;
			}
		}

		public bool IsDefault
		{
			get { return _isDefault; }
			set
			{
				CheckReadOnly();
				_isDefault = value;
			}
		}

		public bool AllowGSM
		{
			get { return _allowGSM; }
			set { _allowGSM = value; }
		}

		public bool IsEmpty
		{
			// A zero baud rate marks the profile as empty; the shared Empty profile never sets
			// one, so it reports true.
			get { return BaudRate == 0; }
		}

		/// <summary>
		/// Se <see cref="ReadOnly"/> è true il profilo non può essere modificatao in alcun modo.
		/// </summary>
		public bool ReadOnly
		{
			get { return _readOnly; }
			// Only subclasses can turn this on; EmptyModemProfile does so in its constructor.
			protected set { _readOnly = value; }
		}

		/// <summary>
		/// Restituisce una stringa che descrive in modo esaustivo il profilo.
		/// </summary>
		public string FullDescription
		{
			get
			{
				// Example: with DeviceDescription "ETR", Name "Fast" and IsDefault true, the
				// result is "ETR - Fast (" followed by the localized default word and ")"; with no
				// device description it starts with Name alone.
				string desc = Name;

				if (!string.IsNullOrEmpty(DeviceDescription))
				{
					desc = DeviceDescription + " - " + Name;
				}

				if (IsDefault)
				{
					desc += " (" + BSLocalization.getInstance().StringManager.GetString("GNR_DEFAULT") + ")";
				}

				return desc;
			}
		}

		public override string ToString()
		{
			return FullDescription;	
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true; // Stessa istanza, è gioco fatto non ha senso continuare il controllo.		
			}

			// Both sides are lower-cased before comparing, so "etr - fast" equals a profile whose
			// FullDescription is "ETR - Fast".
			if (obj is string)
			{
				// Confronto la stringa al full description
				// Restituisce true se le due stringhe sono uguali ignorando maiuscole/minuscole.
				return FullDescription.ToLower().Equals((obj as string).ToLower());
			}
			else if (obj is ModemProfile)
			{		
				// Two profiles are equal when their FullDescriptions match ignoring case, even if
				// their baud rate, init string or description differ.
				ModemProfile profile = obj as ModemProfile;

				if (!FullDescription.ToLower().Equals(profile.FullDescription.ToLower()))
				{
					return false;
				}

				return true;			
			}
			return base.Equals (obj);
		}

		public override int GetHashCode()
		{
			// Hashes the same lower-cased text that this class's Equals compares, so profiles
			// equal under that rule also hash alike.
			return FullDescription.ToLower().GetHashCode ();
		}

		protected void CheckReadOnly()
		{
			if (ReadOnly)
			{
				throw new InvalidOperationException("Impossibile modificare il profilo perchè è readonly");
			}
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// Builds a plain ModemProfile even when called on EmptyModemProfile,
			// ModuleModemProfile or EcontrolModemProfile, copying the values their getters return
			// right now. ReadOnly and AllowGSM are not copied, so the copy is writable and has
			// AllowGSM true.
			return new ModemProfile() { Device = this.Device, Name = this.Name, Description = Description, BaudRate = this.BaudRate, ModemInit = this.ModemInit, IsDefault = IsDefault };
		}

		#endregion

		public ModemProfile()
		{
		}

		/// <summary>
		/// The single shared instance returned by Empty; because it is read-only, any guarded
		/// setter called on it throws.
		/// </summary>
		private static ModemProfile _empty = new EmptyModemProfile();
	}

	/// <summary>
	/// Read-only profile whose name and description are looked up in localization on every read.
	/// </summary>
	internal class EmptyModemProfile : ModemProfile
	{
		public EmptyModemProfile()
		{
			// From here on, every setter that calls CheckReadOnly throws on this instance.
			ReadOnly = true;
		}

		public override string Name
		{
			get
			{
				return BSLocalization.getInstance().StringManager.GetString("MP_NoCustomProfile");
			}
			set
			{
				// Passes through to the base setter, which throws because this profile is
				// read-only.
				base.Name = value;
			}
		}

		public override string Description
		{
			get
			{
				return BSLocalization.getInstance().StringManager.GetString("MP_NoCustomProfileHelp");
			}
			set
			{
				base.Description = value;
			}
		}
	}

	/// <summary>
	/// Un'estensione di ModemProfile per profili pre-determinati di default di una centrale.
	/// </summary>
	public class ModuleModemProfile : ModemProfile
	{
		private ModuleInfo _moduleInfo;
		private string _nameKey = string.Empty;
		private string _descriptionKey = string.Empty;

		/// <summary>
		/// Assigns through the public setters; these pass CheckReadOnly because ReadOnly is still
		/// false during construction.
		/// </summary>
		public ModuleModemProfile(string nameKey, string descriptionKey, ModuleInfo module, uint baudrate, string modemInit, bool allowGSM)
		{
			NameKey = nameKey;
			DescriptionKey = descriptionKey;
			Module = module;
			BaudRate = baudrate;
			ModemInit = modemInit;
			AllowGSM = allowGSM;
		}

		public ModuleInfo Module
		{
			get { return _moduleInfo; }
			protected set { _moduleInfo = value; }
		}

		public string NameKey
		{
			get { return _nameKey; }
			protected set { _nameKey = value; }
		}

		public string DescriptionKey
		{
			get { return _descriptionKey; }
			protected set { _descriptionKey = value; }
		}

		public override string Name
		{
			get
			{
				// Without a module, the name stored by the base setter is used; with one, NameKey
				// is looked up in the module's strings on each read.
				if (Module == null)
				{
					return base.Name;
				}
				return Module.StringManager.GetString(NameKey);
			}
			set { base.Name = value; }
		}

		public override string Description
		{
			get
			{
				if (Module == null)
				{
					return base.Description;
				}
				// An empty DescriptionKey yields an empty description, with no lookup.
				if (string.IsNullOrEmpty(DescriptionKey))
				{
					return string.Empty;
				}
				return Module.StringManager.GetString(DescriptionKey);
			}
			set { base.Description = value; }
		}

		public override Devices.Device Device
		{
			get
			{
				if (Module == null)
				{
					return base.Device;
				}
				// While Module is set, the base field is ignored, although setting Device still
				// stores a value and clears the cached short description.
				return Module.SupportedDevice;
			}
			set { base.Device = value; }
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true; // Stessa istanza, è gioco fatto non ha senso continuare il controllo.		
			}

			
			// Two module profiles match on DeviceDescription and NameKey, both ignoring case; baud
			// rate, init string and localized text are not compared. Any other object goes to the
			// base class's FullDescription comparison.
			if (obj is ModuleModemProfile)
			{
				ModuleModemProfile profile = obj as ModuleModemProfile;
				if (!DeviceDescription.ToLower().Equals(profile.DeviceDescription.ToLower()))
				{
					return false;
				}
				if (!NameKey.ToLower().Equals(profile.NameKey.ToLower()))
				{
					return false;
				}

				return true;
			}
			return base.Equals(obj);
		}
	}

	/// <summary>
	/// Un'estensione di ModemProfile per profili pre-determinati di default di una centrale Econtrol.
	/// </summary>
	public class EcontrolModemProfile : ModuleModemProfile
	{
		public EcontrolModemProfile(string nameKey, string descriptionKey, ModuleInfo module, uint baudrate, string modemInit, bool allowGSM) :base(nameKey, descriptionKey, module, baudrate, modemInit, allowGSM)
		{
		}

		public override string Description
		{
			get
			{
				// Looks the description up in the application-wide strings rather than the
				// module's. With no key it falls back to ModuleModemProfile, which returns the
				// stored description when there is no module and an empty string when there is
				// one.
				if (!string.IsNullOrEmpty(DescriptionKey))
				{
					return BSLocalization.getInstance().StringManager.GetString(DescriptionKey);
				}
				return base.Description;
			}
			set { base.Description = value; }
		}

	}
	
	
}
