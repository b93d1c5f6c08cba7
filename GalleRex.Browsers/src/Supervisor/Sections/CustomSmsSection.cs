/*
 * Holds the custom SMS items, sized by the element count given to the base section, and writes
 * them to the CustomSms ini section. The alarm SMS header is kept separately and written to its
 * own SmsHeader section as a single INTESTAZIONE entry.
 */
#region Using directives

using GalleRex.Browsers.Devices;

#endregion

namespace GalleRex.Browsers.Supervisor.Sections
{
	#region CustomSmsSection
	/// <summary>
	/// Rappresenta la sezione degli sms personalizzati
	/// </summary>
	public class CustomSmsSection : DeviceSupervisorSection<CustomSmsItem>
	{
		#region Vars

		/// <summary>
		/// Defaults to empty, so an unset header is written as an empty value.
		/// </summary>
		private string _smsHeader = string.Empty;

		#endregion
		#region Constructor

		public CustomSmsSection(uint elementCount) : base(elementCount)
		{
		}

		#endregion
		#region Static

		/// <summary>
		/// Any arguments are ignored; every element starts as a blank item.
		/// </summary>
		public override CustomSmsItem CreateElement(params object[] args)
		{
			CustomSmsItem item = new CustomSmsItem();

			return item;
		}

		#endregion
		#region Methods
		
		public override FileIniSection ToIniSection()
		{
			return base.ToIniSection(IniForSupervisorSection.CustomSms);
		}

		public FileIniSection ToIniSectionHeader()
		{
			IniForSupervisorSection iniSection = IniForSupervisorSection.SmsHeader;
			FileIniSection iniData = new FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(iniSection));

			iniData.Add(new FileIniItem("INTESTAZIONE", this.SmsHeader));

			return iniData;
		}
						
		#endregion		
		#region Properties

		/// <summary>
		/// Rappresenta l'intestazione del messaggio di allarme sms
		/// </summary>
		public string SmsHeader
		{
			get { return _smsHeader; }
			// Any value is stored unchanged, null included.
			set { _smsHeader = value; }
		}
	
		#endregion
	}
	#endregion
	#region CustomSmsItem
	/// <summary>
	/// Rappresenta il singolo item della sezione degli sms personalizzati
	/// </summary>
	public class CustomSmsItem : DeviceItem
	{
		public CustomSmsItem() : base()
		{
		}
	}
	#endregion
}
