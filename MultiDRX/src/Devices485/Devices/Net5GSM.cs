namespace MultiDRX.Devices485.Devices
{
  /// <summary>
  /// Gateway GSM trasparente
  /// </summary>
  /// <remarks>
  /// La classe Net5Gsm rappresenta il dispositivo NET5GSM.
  /// </remarks>
  public class Net5Gsm : Device485
  {
    #region Constructor

    /// <summary>
    /// Inizializza una nuova istanza della classe <see cref="Net5Gsm"/>.
    /// </summary>
    public Net5Gsm(uint address)
      : base(DEVICE_CLASS, address)
    {
      // The setup area uses extended EPROM addressing and is SETUP_SIZE bytes long. Reads and
      // writes use the same BUFFER_SIZE.
      this.EpromIsExtended = true;
      this.EpromLength = SETUP_SIZE;
      this.ReadEpromBufferSize = BUFFER_SIZE;
      this.WriteEpromBufferSize = BUFFER_SIZE;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the common name for the device.
    /// </summary>
    /// <value>Product Name.</value>
    /// <remarks>
    /// Access to this property is guest of all the default checks
    /// </remarks>
    public override string ProductName
    {
      get
      {
        // This is the same constant passed to AddDevice in Register, so the displayed name matches
        // the registration key.
        return PRODUCT_NAME;
      }
    }

    #endregion

    /// <summary>
    /// Registra la classe di dispositivo.
    /// </summary>
    public static void Register()
    {
      // Maps PRODUCT_NAME to this type. Changing PRODUCT_NAME changes the key under which the type
      // is registered.
      AddDevice(PRODUCT_NAME, typeof(Net5Gsm));
    }

    #region Constants

    /// <summary>
    /// Identificativo della classe di dispositivo
    /// </summary>
    public const uint DEVICE_CLASS = 38;

    /// <summary>
    /// Indirizzo di default del dispositivo
    /// </summary>
    public const uint DEFAULT_INDIRIZZO = 1;

    public const uint SETUP_SIZE = 330U;

    public const byte BUFFER_SIZE = 48;

    public const string PRODUCT_NAME = "NET5GSM";

    #endregion
  }
}
