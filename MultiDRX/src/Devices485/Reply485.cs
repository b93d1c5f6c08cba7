using System;

namespace MultiDRX.Devices485
{
  /// <summary>
  /// Risposta generica di un dispositivo MODBUS.
  /// </summary>
  /// <remarks>
  /// La classe Reply485 rappresenta una risposta generica di un dispositivo MODBUS.
  /// Ogni classe di dispositivo può definire una risposta custom derivando da Reply485.
  /// In questo caso l'unico controllo effettuabile è quello della lunghezza minima, impostata nel costruttore.
  /// </remarks>
  public class Reply485
  {

    private int _minLength;
    private byte[] _data;

    /// <summary>
    /// Inizializza una nuova istanza della classe Reply485
    /// </summary>
    /// <param name="data">Risposta del dispositivo</param>
    /// <param name="length">Lunghezza minima della risposta</param>
    public Reply485(byte[] data, int length)
    {
      // MinimumLength is assigned first, so the Data setter checks the reply against it.
      MinimumLength = length;
      Data = data;
    }

    /// <summary>
    /// Gets or sets the minimum length of the reply.
    /// </summary>
    /// <value>
    /// Lunghezza minima della risposta.
    /// </value>
    protected int MinimumLength
    {
      get { return _minLength; }
      set { _minLength = value; }
    }

    /// <summary>
    /// Gets or sets the data.
    /// </summary>
    /// <value>
    /// La risposta del dispositivo.
    /// </value>
    protected virtual byte[] Data
    {
      get { return _data; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        // A reply exactly MinimumLength bytes long is accepted; only a shorter one throws.
        if (value.Length < MinimumLength)
          throw new ArgumentOutOfRangeException("I dati devono essere almeno " + MinimumLength + " bytes");
        _data = value;
      }
    }

    #region Overrides

    /// <summary>
    /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
    /// </summary>
    /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
    /// <returns>
    /// true if the specified <see cref="object"/> is equal to the current <see cref="object"/>; otherwise, false.
    /// </returns>
    public override bool Equals(object obj)
    {
      // A null argument throws ArgumentNullException instead of returning false.
      if (obj == null)
        throw new ArgumentNullException();

      // Objects that are not a Reply485 fall back to object.Equals, which compares references.
      if (!typeof(Reply485).IsInstanceOfType(obj))
        return base.Equals(obj);

      // Any two Reply485 instances, including derived reply types, are equal when their Data bytes
      // match. The runtime type is not compared.
      if (!GalleRex.Utilities.ArrayUtilities.CompareByteArrays(Data, ((Reply485)obj).Data))
        return false;

      return true;
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="object"/>.
    /// </returns>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    #endregion
  }
}
