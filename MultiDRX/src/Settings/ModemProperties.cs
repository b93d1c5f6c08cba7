using System.IO.Ports;
using System.ComponentModel;

namespace MultiDRX.Settings
{
    #region DialingModeType
	/// <summary>
	/// Modem dialing mode enumerator.
	/// </summary>
	[TypeConverter(typeof(DialingModeTypeToString))]
	public enum DialingModeType
    {
		/// <summary>
		/// Tone dialing mode.
		/// </summary>
		Tone = (int)'T',

		/// <summary>
		/// Pulse dialing mode.
		/// </summary>
		Pulse = (int)'P'
    }
    #endregion

    #region ResultCodes
	/// <summary>
	/// Modem result codes mode enumerator.
	/// </summary>
	public enum ResultCodes
    {
		/// <summary>
		/// Modem numeric result codes mode.
		/// </summary>
		Numeric = 0,

		/// <summary>
		/// Modem English result codes mode.
		/// </summary>
		English = 1
    }
    #endregion




    #region SpeakerMode
	/// <summary>
	/// Modem speaker mode enumerator.
	/// </summary>
	public enum SpeakerMode
    {
		/// <summary>
		/// Modem speaker is always off mode.
		/// </summary>
		AlwaysOff = 0,

		/// <summary>
		/// Modem speakers is on only during modem connection mode.
		/// </summary>
		OnDuringConnection = 1,

		/// <summary>
		/// Modem speaker is always on mode.
		/// </summary>
		AlwaysOn = 2
    }
    #endregion

    #region SpeakerVolume
	/// <summary>
	/// Modem speaker volume enumerator.
	/// </summary>
	public enum SpeakerVolume
    {
        /// <summary>
        /// Values 0 to 2 in increasing loudness.
        /// </summary>
        Lowest = 0,
        Medium = 1,
        Maximum = 2
    }
    #endregion

    #region ResponseMode
	/// <summary>
	/// Modem response mode enumerator.
	/// </summary>
	public enum ResponseMode
    {
		/// <summary>
		/// Response Mode 0.
		/// </summary>
		X0 = 0,

		/// <summary>
		/// Response Mode 1.
		/// </summary>
		X1 = 1,

		/// <summary>
		/// Response Mode 2.
		/// </summary>
		X2 = 2,

		/// <summary>
		/// Response Mode 3.
		/// </summary>
		X3 = 3,

		/// <summary>
		/// Response Mode 4.
		/// </summary>
		X4 = 4
    }
    #endregion

    #region Serial port related settings

    #region DataBitsEnum
    /// <summary>
    /// Only Five is explicit; the rest follow, so Eight is 8 and each value equals its bit count.
    /// </summary>
    public enum DataBitsEnum
    {
        Five = 5,
        Six,
        Seven,
        Eight
    }
    #endregion

    #region ParitiesEnum
    public enum ParitiesEnum
    {
        /// <summary>
        /// Values are the character codes of the parity letters, so Even is 69.
        /// </summary>
        Even = 'E',

        Odd = 'O',

        None = 'N',
        
        Space = 'S',
        
        Mark = 'M'
    }
    #endregion

    #region StopBitsEnum
    public enum StopBitsEnum
    {
        /// <summary>
        /// OneDotFive is 2 and Two is 3, so values are not the number of stop bits past One.
        /// </summary>
        One = 1,
        OneDotFive,
        Two
    }
    #endregion


    #region RetriesEnum
    public enum RetriesEnum
    {
        /// <summary>
        /// Values are character codes, so Busy is 66 and NotUsed is 88.
        /// </summary>
        Busy = 'B',
        Error = 'E',
        None = 'N',
        Printer = 'P',
        Ready = 'R',
        NotUsed = 'X'
    }
    #endregion

    #endregion
}
