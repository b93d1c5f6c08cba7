using System;

namespace MultiDRX.Settings
{
  /// <summary>
  /// The modem live connection.
  /// Specific modem live connection details.
  /// </summary>
  public class ModemSettings : LiveSettings
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="ModemSettings"/> class.
    /// </summary>
    public ModemSettings()
      : base(ConnectionType.ModemConnection)
    {
      
    }

  /// <summary>
  /// Initializes a new instance of the <see cref="ModemSettings"/> class.
  /// </summary>
  /// <param name="settings">A string containing the connection settings.</param>
  public ModemSettings(string settings) : base(settings)
  {
  }

    /// <summary>
    /// Initializes a new instance of the <see cref="ModemSettings"/> class.
    /// </summary>
    /// <param name="type">Tipo di connessione.</param>
    protected ModemSettings(ConnectionType type)
      : base(type)
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the modem phone number.
    /// </summary>
    /// <remarks>The method will add the proper dialing mode based on the
    /// <see cref="DialingMode"/> property.</remarks>
    /// <value>The phone number.</value>
    public string PhoneNumber
    {
      get
      {
        string result;
        // PhoneNumberWithDialMode must not be null here. An empty string gives an empty number.
        if (PhoneNumberWithDialMode.Length > 0)
        {
          string mode_str = PhoneNumberWithDialMode[0].ToString();
          // A valid dial-mode character at the start is stripped; otherwise the whole string is
          // the number.
          if (DialingModeTypeToString.IsValidString(mode_str))
            result = PhoneNumberWithDialMode.Substring(1);
          else
            result = PhoneNumberWithDialMode;
        }
        else
          result = PhoneNumberWithDialMode;

        return result;
      }

      set
      {
        // The current DialingMode is read before this assignment, so setting the number keeps the
        // mode already stored.
        PhoneNumberWithDialMode = DialingModeTypeToString.DialingModeToString(DialingMode) + value;
      }
    }

    /// <summary>
    /// Gets or sets the dialing mode.
    /// </summary>
    /// <value>The dialing mode.</value>
    public DialingModeType DialingMode
    {
      get
      {
        DialingModeType result;
     
        // When the string is empty or has no valid dial-mode prefix, the mode reads as Tone.
        if (PhoneNumberWithDialMode.Length > 0)
        {
          string mode_str = PhoneNumberWithDialMode[0].ToString();
          if (DialingModeTypeToString.IsValidString(mode_str))
            result = DialingModeTypeToString.StringToDialingMode(mode_str);
          else
            result = DialingModeType.Tone;
        }
        else
          result = DialingModeType.Tone;

        return result;
      }
      set
      {
        // PhoneNumber returns the number without its old prefix, so the new mode replaces the
        // prefix instead of stacking on it.
        PhoneNumberWithDialMode = DialingModeTypeToString.DialingModeToString(value) + PhoneNumber;
      }
    }
    
    /// <summary>
    /// Gets or sets the modem phone number,
    /// including dial mode as defined for AT commands.
    /// It is used to be compliant with the B5 communication protocol.
    /// </summary>
    /// <value>The phone number with dial mode.</value>
    public string PhoneNumberWithDialMode
    {
      get
      {
        return _phoneNumber;
      }
      set
      {
        _phoneNumber = value;
      }
    }

    /// <summary>
    /// Gets or sets the callback number.
    /// </summary>
    /// <value>The valid range is from 0 to 255.</value>
    public short Callback
    {
      get
      {
        return _callback;
      }
      set
      {
        // Values above 255 throw; 255 itself is accepted.
        if (value > byte.MaxValue)
          throw new ArgumentOutOfRangeException("Callback number must be between 0 and 255");
        _callback = value;
      }
    }

    #endregion

    #region Overrides
    /// <summary>
    /// Returns a <see cref="string"/> that represents the current <see cref="object"/>.
    /// </summary>
    /// <returns>
    /// A <see cref="string"/> that represents the current <see cref="object"/>.
    /// </returns>
    public override string ToString()
    {
      // Callback is shown one-based: a stored 0 prints as ":1", so "123:1 (COM1)" means Callback
      // 0.
      return this.PhoneNumber + ":" + (Callback + 1) + " (" + COMPort + ")";
    }
    #endregion

    /// <summary>
    /// Clones this instance.
    /// </summary>
    /// <returns></returns>
    public ModemSettings Clone()
    {
      ModemSettings clone = new ModemSettings();
      clone.Protocol = this.Protocol;
      clone.Type = this.Type;
      clone.BaudRate = this.BaudRate;
      clone.COMPort = this.COMPort;
      clone.DataBits = this.DataBits;
      clone.Parity = this.Parity;
      clone.Retry = this.Retry;
      clone.StopBits = this.StopBits;
      // The init string object is cloned, so changes to the clone's init settings do not reach
      // this instance.
      clone.ModemInitString = this.ModemInitString.Clone();
      clone.Password = this.Password;
      // This assignment passes through the Callback range check again.
      clone.Callback = this.Callback;
      // The raw prefixed string is copied, so the dial mode and the number come across together.
      clone.PhoneNumberWithDialMode = this.PhoneNumberWithDialMode;
      clone.IsGSM = this.IsGSM;
      return clone;
    }

    #region Private 
      
    private short _callback;

    protected string _phoneNumber = string.Empty;

    /// <summary>
    /// Gets the count of the specific parameters to store.
    /// </summary>
    /// <value>The parameters count.</value>
    protected override int ParametersCount
    {
      get
      {
        // There are two extra parameters after the base ones: the prefixed phone number and the
        // callback. This count, GetSettings and SetParameter must stay in the same order.
        return base.ParametersCount + 2;
      }
    }

    /// <summary>
    /// Ritorna tutti i parametri di connessione serializzati come stringa.
    /// </summary>
    /// <returns></returns>
    protected override string GetSettings()
    {
      // The phone number goes first and the callback second. These match indices
      // base.ParametersCount and base.ParametersCount + 1 in SetParameter.
      return base.GetSettings() + '|' +
      ConnectionSettings.SerializeSettings(new object[] { this.PhoneNumberWithDialMode, this.Callback });
    }

    /// <summary>
    /// Sets the parameter at specified index.
    /// </summary>
    /// <param name="index">Indice del parametro.</param>
    /// <param name="value">Valore del parametro.</param>
    protected override void SetParameter(int index, string value)
    {
      // With a base count of N, index N is the phone number, N+1 is the callback, and any higher
      // index throws.
      if (index < base.ParametersCount)
        base.SetParameter(index, value);
      else if (index == base.ParametersCount)
        this.PhoneNumberWithDialMode = value;
      else if (index == base.ParametersCount + 1)
        this.Callback = short.Parse(value, System.Globalization.NumberStyles.None);
      else
        throw new ArgumentOutOfRangeException("unable to process parameter");

    }
    #endregion

  }
}
