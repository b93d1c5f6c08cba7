/*
 * Splits a fixed status block of STATUS_SIZE bytes into named field objects. The constructor
 * rejects data of any other length before it builds any field. Each field is created against this
 * array in turn, and the final check compares the length with GetNextSectionOffset. That ties the
 * byte layout to the order of the construction lines. A trailing padding section fills the block,
 * so the fields must cover exactly the whole length.
 */
using System;
using GalleRex;
using GalleRex.Browsers;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Status
{
  public class NebulaStatus : ByteArray
  {
    public NebulaStatus(byte[] data) : base(data)
    {
      if (this.Length != STATUS_SIZE)
      {
        throw new Exception("NebulaStatus size is not valid: expected " + STATUS_SIZE + " bytes, found " + this.Length + " bytes.");
      }

      _alarms = new NebulaAlarms(this, "_alarms");
      _heaterPercent = new ByteElement(this, "_heaterPercent");
      _heaterTemperature = new UInt32Element(this, "_heaterTemperature");
      _batteryVoltage = new UInt16Element(this, "_batteryVoltage");
      _switch = new NebulaSwitch(this, "_switch");
      _tankPercent = new ByteElement(this, "_tankPercent");
      // Fields up to here take 2+1+4+2+1+1 = 11 bytes. This section adds 6 and the four input
      // states add 4, for 21 in all. The 20-byte padding brings the total to 41.
      _macAddress = new ByteIndexedSection(this, MAC_ADDRESS_SIZE, "_macAddress");
      _stateIn1  = new ByteElement(this, "_stateIn1");
      _stateIn2  = new ByteElement(this, "_stateIn2");
      _stateIn3  = new ByteElement(this, "_stateIn3");
      _stateIn4  = new ByteElement(this, "_stateIn4");
      //---------------------------------------------------------
      // buffer padding
      new ArrayElement (this, DUMMY_SIZE, "_dummy");
      //---------------------------------------------------------

      if (this.Length != this.GetNextSectionOffset())
      {
        throw new Exception("Internal error: NebulaStatus size is " + this.Length + " bytes, readed " + this.GetNextSectionOffset() + " bytes.");
      }
    }

    public static uint STATUS_SIZE = 41;

    /// <summary>
    /// These accessors return the section objects rather than values, and reads and writes go
    /// through those objects.
    /// </summary>
    public NebulaAlarms        Alarms           { get { return _alarms; } }
    public ByteElement HeaterPercent     { get { return _heaterPercent; } }
    public UInt32Element HeaterTemperature { get { return _heaterTemperature; } }
    public UInt16Element BatteryVoltage    { get { return _batteryVoltage; } }
    public NebulaSwitch        Switch           { get { return _switch; } }
    public ByteElement TankPercent       { get { return _tankPercent; } }
    public ByteIndexedSection MacAddress       { get { return _macAddress; } }
    public ByteElement StateIn1          { get { return _stateIn1; } }
    public ByteElement StateIn2          { get { return _stateIn2; } }
    public ByteElement StateIn3          { get { return _stateIn3; } }
    public ByteElement StateIn4          { get { return _stateIn4; } }	

    //---------------------------------------------------------
    // Data
    //---------------------------------------------------------
    const uint MAC_ADDRESS_SIZE = 6;
    /// <summary>
    /// If any field size changes, this value or STATUS_SIZE must change with it, or the
    /// constructor's second check throws.
    /// </summary>
    const uint DUMMY_SIZE       = 20;

    NebulaAlarms _alarms;
    ByteElement _tankPercent;
    UInt32Element _heaterTemperature;
    UInt16Element _batteryVoltage;
    NebulaSwitch _switch;
    ByteElement _heaterPercent;
    ByteIndexedSection _macAddress;
    ByteElement _stateIn1;
    ByteElement _stateIn2;
    ByteElement _stateIn3;
    ByteElement _stateIn4;		
	}
}
