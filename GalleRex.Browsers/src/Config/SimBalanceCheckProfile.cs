using GalleRex.Localization;

namespace GalleRex.Browsers.Config
{
	/// <summary>
	/// Summary description for SimBalanceCheckProfile.
	/// </summary>
	public class SimBalanceCheckProfile
	{
		/// <summary>
		/// Created on the first read of Empty, then shared by every caller.
		/// </summary>
		private static SimBalanceCheckProfile _empty = null;

		#region private variables

		private string _outNum = string.Empty;
		private string _inNum = string.Empty;
		private string _stringToSend = string.Empty;
		private string _stringToSearch = string.Empty;
		private byte _searchOffset = 0;
		private bool _searchModeAuto = false;
		private byte _dtmfDelay = 0;
		private byte _dtmfValueToSend = 0xff;
		private SimBalanceCheckMode _rxMode;
		private SimBalanceCheckMode _txMode;
		private uint _lowCredit = 0;

		private SimBalanceCheckProfile _substitute;

		private StringItem _item;

		#endregion

		#region Constructor

		public SimBalanceCheckProfile(StringItem item) {
			StringItem = item;
		}

		#endregion

		#region Proprietà

		/// <summary>
		/// Gets an empty profile with no check
		/// </summary>
		public static SimBalanceCheckProfile Empty {
			get {
				if(_empty == null)
					_empty = new SimBalanceCheckProfile(new StringItem(BSLocalization.getInstance().StringManager, "SIM_BALANCE_CHECK_PROFILE_0", (byte)0));
				return _empty;
			}
		}

		/// <summary>
		/// Gets the numeric id
		/// </summary>
		public byte Id {
			// This cast cannot fail, because the StringItem setter only accepts items whose Data
			// is a byte.
			get { return (byte)StringItem.Data; }
		}

		/// <summary>
		/// Get the profile description
		/// </summary>
		public string Description
		{
			get
			{
				// Obsolete profiles (those with a Substitute) show "(*)" after their text, e.g.
				// "Name (*)".
				if(IsObsolete)
					return StringItem.Text + " " + "(*)";
				else
					return StringItem.Text;
			}
		}

		/// <summary>
		/// Get or sets the internal StringItem (use with care)
		/// </summary>
		public StringItem StringItem
		{
			get { return _item; }
			set {
				// Rejects null and any Data that is not a byte, so Id can always cast.
				if(value == null)
					throw new System.ArgumentNullException("Impossibile impostare la chiave di un dispositivo a null");
				if(!typeof(byte).IsInstanceOfType(value.Data))
					throw new System.InvalidCastException("I dati relativi ad un profilo sim devono essere di tipo byte");
				_item = value;
			}
		}

		public string OutNum
		{
			get { return _outNum; }
			set { _outNum = value; }
		}

		public string InNum
		{
			get { return _inNum; }
			set { _inNum = value; }
		}

		public string StringToSend
		{
			get { return _stringToSend; }
			set { _stringToSend = value; }
		}

		/// <summary>
		/// Get or sets the string to be found.
		/// </summary>
		public string StringToSearch
		{
			get { return _stringToSearch; }
			set { _stringToSearch = value; }
		}

		/// <summary>
		/// Gets or sets the first character from where begin the reading of the reply message
		/// </summary>
		public byte SearchOffset
		{
			get { return _searchOffset; }
			set { _searchOffset = value; }
		}

		public bool SearchModeAuto
		{
			get { return _searchModeAuto; }
			set { _searchModeAuto = value; }
		}

		public byte DtmfDelay
		{
			get { return _dtmfDelay; }
			set { _dtmfDelay = value; }
		}

		public byte DtmfValueToSend
		{
			get { return _dtmfValueToSend; }
			set { _dtmfValueToSend = value; }
		}

		public SimBalanceCheckMode RxMode
		{
			get { return _rxMode; }
			set { _rxMode = value; }
		}

		public SimBalanceCheckMode TxMode
		{
			get { return _txMode; }
			set { _txMode = value; }
		}

		public uint LowCredit
		{
			get { return _lowCredit; }
			set { _lowCredit = value; }
		}

		public SimBalanceCheckProfile Substitute
		{
			get { return _substitute; }
			set { _substitute = value; }
		}

		/// <summary>
		/// A profile is obsolete exactly when it names a substitute; Description depends on this.
		/// </summary>
		public bool IsObsolete {
			get { return Substitute != null; }
		}
		#endregion
	}
}
