/*
 * Lays out a siren's 52-byte bus-485 setup image as named sections over a ByteArray. The
 * constructor creates each field on this image in a fixed order; each new section starts at the
 * sum of the lengths of those created before it, so the creation order is the byte layout. One
 * length check runs before any section is built and another after, so the image must be exactly
 * SETUP_SIZE bytes and the sections must cover it with no gap. Properties hand out the section
 * objects, and the two wrappers index their one-byte bitmaps by flag enums.
 */
using System;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
  public class Siren485Setup : ByteArray
  {
    /// <summary>
    /// The constructor throws unless the data is exactly this many bytes, and the final layout
    /// check ties the sum of the section lengths to it as well.
    /// </summary>
    public static uint SETUP_SIZE = 52;

    readonly ByteElement _address;
    readonly Siren485ConfigFlagsWrapper _flags;
    readonly ByteElement _ledLifeExist;
    readonly ByteElement _ledArming;
    readonly ByteElement _ledAlarm;
    readonly ByteElement _ledFault;
    readonly ByteElement _ledTamper;
    readonly ByteElement _ledMemory;
    readonly ByteElement _ledService1;
    readonly ByteElement _ledService2;
    readonly ByteElement _ledService3;
    readonly ByteElement _ledService4;
    readonly ByteElement _volSignalArming;
    readonly ByteElement _volSignalAlarm;
    readonly ByteElement _volSignalFault;
    readonly ByteElement _volSignalTamper;
    readonly ByteElement _volSignalService1;
    readonly ByteElement _volSignalService2;
    readonly ByteElement _volSignalService3;
    readonly ByteElement _volSignalService4;

    readonly ByteElement _signalAlarm;
    readonly ByteElement _signalFault;
    readonly ByteElement _signalTamper;
    readonly ByteElement _signalService1;
    readonly ByteElement _signalService2;
    readonly ByteElement _signalService3;
    readonly ByteElement _signalService4;
    readonly ByteElement _maxAlarmTime;
    readonly ByteElement _dailyActivationAlerts;
    readonly ByteElement _dailyActivationService;

    readonly Siren485ConfigFlags2Wrapper _flags2;

    public Siren485Setup(byte[] data)
      : base(data)
    {
      // Checked before building sections, so a wrong-sized array fails with both sizes in the
      // message rather than partway through the layout.
      if (Length != SETUP_SIZE)
      {
        throw new Exception("Siren485Setup size is not valid: expected " + SETUP_SIZE + " bytes, " +
                            "found " + Length + " bytes.");
      }

      // _address is created first and so starts at offset 0, with the one-byte _flags bitmap right
      // after it; each line here claims the next offset, so moving or inserting a line shifts
      // every later field.
      _address = new ByteElement(this, "_address");
      _flags = new Siren485ConfigFlagsWrapper(this, 1, "_flags");
      _ledLifeExist = new ByteElement(this, "_ledLifeExist");
      _ledArming = new ByteElement(this, "_ledArming");
      _ledAlarm = new ByteElement(this, "_ledAlarm");
      _ledFault = new ByteElement(this, "_ledFault");
      _ledTamper = new ByteElement(this, "_ledTamper");
      _ledMemory = new ByteElement(this, "_ledMemory");
      _ledService1 = new ByteElement(this, "_ledService1");
      _ledService2 = new ByteElement(this, "_ledService2");
      _ledService3 = new ByteElement(this, "_ledService3");
      _ledService4 = new ByteElement(this, "_ledService4");

      // The eight volume fields follow the ten LED fields.
      _volSignalArming = new ByteElement(this, "_volSignalArming");
      _volSignalAlarm = new ByteElement(this, "_volSignalAlarm");
      _volSignalFault = new ByteElement(this, "_volSignalFault");
      _volSignalTamper = new ByteElement(this, "_volSignalTamper");
      _volSignalService1 = new ByteElement(this, "_volSignalService1");
      _volSignalService2 = new ByteElement(this, "_volSignalService2");
      _volSignalService3 = new ByteElement(this, "_volSignalService3");
      _volSignalService4 = new ByteElement(this, "_volSignalService4");

      // The seven signal fields come next, then the timing and daily activation fields.
      _signalAlarm = new ByteElement(this, "_signalAlarm");
      _signalFault = new ByteElement(this, "_signalFault");
      _signalTamper = new ByteElement(this, "_signalTamper");
      _signalService1 = new ByteElement(this, "_signalService1");
      _signalService2 = new ByteElement(this, "_signalService2");
      _signalService3 = new ByteElement(this, "_signalService3");
      _signalService4 = new ByteElement(this, "_signalService4");
      _maxAlarmTime = new ByteElement(this, "_maxAlarmTime");
      _dailyActivationAlerts = new ByteElement(this, "_dailyActivationAlerts");
      _dailyActivationService = new ByteElement(this, "_dailyActivationService");

      // The second one-byte flags bitmap follows the last daily activation field.
      _flags2 = new Siren485ConfigFlags2Wrapper(this, 1, "_flags2");

      // Nothing here reads this block, but creating it adds 21 bytes to the layout; if each
      // ByteElement takes one byte, the 31 bytes before it end at offset 31, and 31 + 21 = 52.
      ByteIndexedSection reserved = new ByteIndexedSection(this, 21);

      // Catches a layout that does not add up to Length; e.g. a one-byte field added without
      // shrinking the reserved block makes the next offset 53 and the constructor throws.
      if (Length != GetNextSectionOffset())
      {
        throw new Exception("Internal error: Siren485Setup size is " + Length + " bytes, " +
                            "readed " + GetNextSectionOffset() + " bytes.");
      }
    }

    /// <summary>
    /// Each property returns the section object created once in the constructor, so every caller
    /// shares the same element over this image's bytes.
    /// </summary>
    public ByteElement Address
    {
      get
      {
        return _address;
      }
    }

    /// <summary>
    /// First flag bitmap, indexed by Siren485ConfigFlags.
    /// </summary>
    public Siren485ConfigFlagsWrapper Flags
    {
      get
      {
        return _flags;
      }
    }

    /// <summary>
    /// Second flag bitmap, indexed by Siren485ConfigFlags2; it sits after the daily activation
    /// fields, not next to Flags.
    /// </summary>
    public Siren485ConfigFlags2Wrapper Flags2
    {
      get
      {
        return _flags2;
      }
    }

    /// <summary>
    /// LED fields, listed in the order they occupy the image.
    /// </summary>
    public ByteElement LedLifeExist
    {
      get
      {
        return _ledLifeExist;
      }
    }

    public ByteElement LedArming
    {
      get
      {
        return _ledArming;
      }
    }

    public ByteElement LedAlarm
    {
      get
      {
        return _ledAlarm;
      }
    }

    public ByteElement LedFault
    {
      get
      {
        return _ledFault;
      }
    }

    public ByteElement LedTamper
    {
      get
      {
        return _ledTamper;
      }
    }

    public ByteElement LedMemory
    {
      get
      {
        return _ledMemory;
      }
    }

    public ByteElement LedService1
    {
      get
      {
        return _ledService1;
      }
    }

    public ByteElement LedService2
    {
      get
      {
        return _ledService2;
      }
    }

    public ByteElement LedService3
    {
      get
      {
        return _ledService3;
      }
    }

    public ByteElement LedService4
    {
      get
      {
        return _ledService4;
      }
    }

    /// <summary>
    /// Volume fields, in layout order.
    /// </summary>
    public ByteElement VolSignalArming
    {
      get
      {
        return _volSignalArming;
      }
    }

    public ByteElement VolSignalAlarm
    {
      get
      {
        return _volSignalAlarm;
      }
    }

    public ByteElement VolSignalFault
    {
      get
      {
        return _volSignalFault;
      }
    }

    public ByteElement VolSignalTamper
    {
      get
      {
        return _volSignalTamper;
      }
    }

    public ByteElement VolSignalService1
    {
      get
      {
        return _volSignalService1;
      }
    }

    public ByteElement VolSignalService2
    {
      get
      {
        return _volSignalService2;
      }
    }

    public ByteElement VolSignalService3
    {
      get
      {
        return _volSignalService3;
      }
    }

    public ByteElement VolSignalService4
    {
      get
      {
        return _volSignalService4;
      }
    }

    /// <summary>
    /// Signal fields, in layout order.
    /// </summary>
    public ByteElement SignalAlarm
    { 
      get
      {
        return _signalAlarm;
      }
    }

    public ByteElement SignalFault
    {
      get
      {
        return _signalFault;
      }
    }

    public ByteElement SignalTamper
    {
      get
      {
        return _signalTamper;
      }
    }

    public ByteElement SignalService1
    {
      get
      {
        return _signalService1;
      }
    }

    public ByteElement SignalService2
    {
      get
      {
        return _signalService2;
      }
    }

    public ByteElement SignalService3
    {
      get
      {
        return _signalService3;
      }
    }

    public ByteElement SignalService4
    {
      get
      {
        return _signalService4;
      }
    }

    /// <summary>
    /// Timing and daily activation fields, last before the second flags byte.
    /// </summary>
    public ByteElement MaxAlarmTime
    {
      get
      {
        return _maxAlarmTime;
      }
    }

    public ByteElement DailyActivationAlerts
    {
      get
      {
        return _dailyActivationAlerts;
      }
    }

    public ByteElement DailyActivationService
    {
      get
      {
        return _dailyActivationService;
      }
    }
  }

  /// <summary>
  /// The indexer casts the flag to byte and passes it to BitmapSection's byte indexer, so the
  /// enum's numeric value picks the bit.
  /// </summary>
  public class Siren485ConfigFlagsWrapper : BitmapSection
  {
    public Siren485ConfigFlagsWrapper(ISectionContainer array, uint length, String name)
      : base(array, length, name)
    {
    }

    public bool this[Siren485ConfigFlags flag]
    {
      get
      {
        return this[(byte)flag];
      }
      set
      {
        this[(byte)flag] = value;
      }
    }
  }

  /// <summary>
  /// Same cast as Siren485ConfigFlagsWrapper, but keyed by the second flag enum over the second
  /// flags byte.
  /// </summary>
  public class Siren485ConfigFlags2Wrapper : BitmapSection
  {
    public Siren485ConfigFlags2Wrapper(ISectionContainer array, uint length, String name)
      : base(array, length, name)
    {
    }

    public bool this[Siren485ConfigFlags2 flag]
    {
      get
      {
        return this[(byte)flag];
      }
      set
      {
        this[(byte)flag] = value;
      }
    }
  }
}
