using System;
using System.Runtime.InteropServices;

namespace MultiDRX
{
  /// <summary>
  /// Enumera i tipi di comando da inviare al dispositivo remoto.
  /// </summary>
  public class RemoteCommand
  {
    /// <summary>
    /// Slot 0 holds the command type, slot 1 the element class and slot 2 the element number.
    /// </summary>
    internal const int ARRAY_SIZE = 3;

    /// <summary>
    /// Risultato dell'esecuzione del comando
    /// </summary>
    private RemoteCommandResult _result;

    /// <summary>
    /// Dati del comando come array di interi.
    /// </summary>
    private int[] _data = new int[ARRAY_SIZE];

    /// <summary>
    /// Empty command.
    /// </summary>
    public static RemoteCommand Empty = new RemoteCommand(RemoteCommandType.Invalid, ElementClasses.NotDefined, 0);

    /// <summary>
    /// Initializes a new instance of the <see cref="RemoteCommand"/> class.
    /// </summary>
    /// <param name="type">Tipo di comando.</param>
    /// <param name="el_class">The el_class.</param>
    /// <param name="el_element">The el_element.</param>
    public RemoteCommand(byte type, int el_class, int el_element)
    {
      // The byte type is widened into an int slot. CreateVariantWrapper passes all three slots as
      // ints.
      _data[0] = type;
      _data[1] = el_class;
      _data[2] = el_element;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RemoteCommand"/> class.
    /// </summary>
    /// <param name="type">Tipo di comando.</param>
    /// <param name="el_class">The el_class.</param>
    /// <param name="el_element">The el_element.</param>
    public RemoteCommand(RemoteCommandType type, ElementClasses el_class, int el_element)
      : this((byte)type, (int)el_class, el_element)
    { }

    /// <summary>
    /// data must have at least ARRAY_SIZE entries, or the copy throws IndexOutOfRangeException.
    /// </summary>
    internal RemoteCommand(int[] data)
    {
      for (int i = 0; i < _data.Length; i++)
        _data[i] = data[i];

      // Only an array of exactly four entries carries a result. With three or five or more
      // entries, Result keeps its default.
      if (data.Length == 4)
        _result = (RemoteCommandResult)data[3];
    }

    #region Properties

    /// <summary>
    /// Tipo di comando.
    /// </summary>
    public RemoteCommandType Type { get { return (RemoteCommandType)_data[0]; } }

    /// <summary>
    /// Gets the element CLass.
    /// </summary>
    /// <value>The element CLass.</value>
    public ElementClasses ElementCLass { get { return (ElementClasses)_data[1]; } }


    /// <summary>
    /// Gets the element anagraphic number.
    /// </summary>
    /// <value>The element number.</value>
    public uint ElementNumber { get { return (uint)_data[2]; } }

    /// <summary>
    /// Risultato dell'esecuzione del comando.
    /// </summary>
    public RemoteCommandResult Result { get { return _result; } internal set { _result = value; } }

    /// <summary>
    /// Check if the command make has failed.
    /// </summary>
    /// <value><c>true</c> if this instance is failed; otherwise, <c>false</c>.</value>
    public bool IsFailed { get { return !(Result == RemoteCommandResult.Acknowledge); } }

    /// <summary>
    /// Check if this is an empty command.
    /// </summary>
    /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
    public bool IsEmpty { get { return this.Equals(Empty); } }

    #endregion

    #region Overrides

 

    /// <summary>
    /// Only the three data slots are compared, not Result. A command that carries a result still
    /// equals the same command without one, and IsEmpty relies on this.
    /// </summary>
    public override bool Equals(object obj)
    {
      // object.Equals returns false for null, so a null argument is simply unequal.
      if (obj == null)
        return base.Equals(obj);

      if (!typeof(RemoteCommand).IsInstanceOfType(obj))
        return base.Equals(obj);

      RemoteCommand to_compare = (RemoteCommand)obj;
      if (to_compare._data.Length != this._data.Length)
        return false;
      for (int i = 0; i < _data.Length; i++)
      {
        if (!to_compare._data[i].Equals(this._data[i]))
          return false; 
      }
      
      return true;
    }

    public override int GetHashCode()
    {
      int hash = 17;
      for (int i = 0; i < _data.Length; i++)
        hash = unchecked(hash * 31 + _data[i]);
      return hash;
    }
    #endregion

    /// <summary>
    /// This returns the internal array itself, so writes through it change this command.
    /// </summary>
    internal int[] Data
    {
      get { return _data; }
    }

    /// <summary>
    /// VariantWrapper makes COM interop pass the int array as a VARIANT by reference.
    /// </summary>
    internal object CreateVariantWrapper()
    {
      return new VariantWrapper(_data);
    }
  }
}
