/*
 * Specializes the device supervisor section for keypad entries: each element is built as a blank
 * KeypadItem, and the section is written out through the base ini conversion under the InfoKeypad
 * key.
 */
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
  /// <summary>
  /// Defines sets of keypad associations.
  /// </summary>
  public class KeypadSection : DeviceSupervisorSection<KeypadItem>
  {
    #region Constructor

    public KeypadSection(uint elementCount)
      : base(elementCount)
    {
    }

    #endregion


    public override KeypadItem CreateElement(params object[] args)
    {
      // The arguments are ignored, so every keypad element starts with the default values of a new
      // KeypadItem.
      return new KeypadItem();
    }

    public override FileIniSection ToIniSection()
    {
      return base.ToIniSection(IniForSupervisorSection.InfoKeypad);
    }

  }

  public class KeypadItem : DeviceItem
  {
    #region Costruttori
    
    public KeypadItem() : base()
    {
    }

    #endregion
  }
}
