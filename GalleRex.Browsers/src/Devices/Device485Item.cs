/*
 * Pairs a bus-485 device with the editable ByteArray image of its setup and keeps the two in step.
 * When the device raises EPROMChanged, the EPROM bytes are copied into the image through SetBytes,
 * so the copy becomes an undo step and marks the image modified unless no byte differed.
 * WriteSetup sends a copy of the image to the device. The comparison properties measure the image
 * against the last EPROM read or against the factory default for the product name.
 * Device485ReportItem pairs an item with the communication result of an operation on it.
 */
using System;
using System.Collections.Generic;
using MultiDRX;
using MultiDRX.Devices485;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Config;
using GalleRex.Forms;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.Devices
{
  public class Device485Item
  {
    Device485 _device;
    ByteArray _setup;

    List<IDeviceAddressViewer> _deviceAddressViewerList = new List<IDeviceAddressViewer>();
    bool _isConfigured = true;
    DevicePresence _isPresent = DevicePresence.Unknown;

    public Device485Item(Device485 device, ByteArray setup)
    {
      this.Device = device;
      this.Setup = setup;
    }

    public bool IsConfigured
    {
      get
      {
        return _isConfigured;
      }
      set
      {
        _isConfigured = value;
      }
    }

    public DevicePresence IsPresent
    {
      get
      {
        return _isPresent;
      }
      set
      {
        _isPresent = value;
      }
    }

    public Device485 Device
    {
      get
      {
        return _device;
      }
      protected set
      {
        if (value == null)
        {
          throw new System.ArgumentNullException("Il dispositivo 485 non può essere nullo");
        }

        // Assigning the current device again returns here, so its EPROMChanged handler is not
        // subscribed a second time.
        if (value == _device)
        {
          return;
        }

        _device = value;
        this.Device.EPROMChanged += new EventHandler(Device_EPROMChanged);

        // Viewers are chosen by product name and each gets the device address minus one, e.g.
        // address 3 gives 2; "River" and "RiverFastPlus" get two viewers, and an empty or unlisted
        // name gets none.
        if (!String.IsNullOrEmpty(_device.ProductName))
        {
          switch (_device.ProductName)
          {
            case "RiverRF":
            case "Tres":
              _deviceAddressViewerList.Add(new RiverRfAddressViewer((int)_device.Address - 1));
              break;

            case "River":
            case "RiverFastPlus":
              _deviceAddressViewerList.Add(new River8AddressViewer((int)_device.Address - 1));
              _deviceAddressViewerList.Add(new River2AddressViewer((int)_device.Address - 1));
              break;

            case "RiverMini4":
            case "RiverTH":
              _deviceAddressViewerList.Add(new River4AddressViewer((int)_device.Address - 1));
              break;

            case "RiverMini2":
              _deviceAddressViewerList.Add(new River2AddressViewer((int)_device.Address - 1));
              break;
          }
        }
      }
    }

    public IDeviceAddressViewer DeviceAddressViewer
    {
      get
      {
        // Returns the first viewer added, or null when the product name matched no case.
        if (_deviceAddressViewerList.Count > 0)
        {
          return _deviceAddressViewerList[0];
        }
        else
        {
          return null;
        }
      }
    }

    public List<IDeviceAddressViewer> DeviceAddressViewerList
    {
      get
      {
        return _deviceAddressViewerList;
      }
    }

    public ByteArray Setup
    {
      get
      {
        return _setup;
      }
      protected set
      {
        _setup = value;
      }
    }

    public bool IsSetupChanged
    {
      get
      {
        // No EPROM read yet counts as changed.
        if (Device.EPROM == null)
        {
          return true;
        }
        // Only the first EPROM.Length bytes of the image are compared; an EPROM longer than the
        // image makes ByteArray.Equals return false, so that also counts as changed.
        if (!ByteArray.Equals(Device.EPROM, 0, Setup.Data, 0, (uint)Device.EPROM.Length))
        {
          return true;
        }

        return false;
      }
    }

    public virtual void ReadSetup()
    {
      Device.ReadEprom();
    }

    public virtual void WriteSetup()
    {
      // Setup.Data is a copy, so the device receives a snapshot that later edits do not alter.
      Device.WriteEprom(Setup.Data);
    }

    public bool IsFactoryDefault
    {
      get
      {
        // A null default, or one shorter than the image, compares unequal and gives false.
        return ByteArray.Equals(Setup.Data, 0, GetFactoryDefault(), 0, Setup.Length);
      }
    }

    public bool IsLastReadFromDevice
    {
      get
      {
        if (Device.EPROM == null)
        {
          return false;
        }
        return ByteArray.Equals(Setup.Data, 0, Device.EPROM, 0, Setup.Length);
      }
    }

    protected virtual byte[] GetFactoryDefault()
    {
      // Looked up in the settings by the device's product name; may be null.
      return Settings.Default.Device485Setups.GetDefaultSetupByProductName(Device.ProductName);
    }

    public virtual void ResetSetupToFactoryDefault()
    {
      // A missing default or one whose length differs from the image throws before any byte is
      // written.
      byte[] setup = GetFactoryDefault();
      if (setup == null)
      {
        throw new InvalidOperationException("Non esiste un setup di fabbrica per il dispositivo");
      }
      if (setup.Length != Setup.Length)
      {
        throw new InvalidProgramException("La lunghezza del setup di fabbrica non corrisponde con quella del setup " +
          "del dispositivo");
      }

      // Goes through the undo-recording overload, so the reset can be undone and marks the image
      // modified unless it already held these bytes.
      Setup.SetBytes(0, setup);
    }

    public virtual void ResetSetupToLastReadFromDevice()
    {
      if (this.Device.EPROM == null)
      {
        throw new InvalidOperationException("Impossibile ripristinare il setup letto dal dispositivo in quanto " +
          "non è ancora stato letto");
      }
      if (this.Device.EPROM.Length != Setup.Length)
      {
        throw new InvalidProgramException("La lunghezza del setup remoto non corrisponde con quella del setup " +
          "del dispositivo");
      }

      // Recorded as an undo step like a user edit, so edits it overwrites can still be restored
      // through undo.
      Setup.SetBytes(0, Device.EPROM);
    }

    void Device_EPROMChanged(object sender, EventArgs e)
    {
      // Every EPROMChanged overwrites the image; if the EPROM is null or its length differs, the
      // exception reaches whoever raised the event.
      ResetSetupToLastReadFromDevice();
    }

    public bool CheckDevice(String productName, uint address)
    {
      // Both the product name and the address must match.
      if (!Device.ProductName.Equals(productName))
      {
        return false;
      }
      if (Device.Address != address)
      {
        return false;
      }

      return true;
    }
  }

  public class Device485ReportItem
  {
    Device485Item _device = null;
    CommunicationErrors _error = CommunicationErrors.OK;

    public Device485ReportItem(Device485Item device, CommunicationErrors error)
    {
      this.Device485 = device;
      this.Error = error;
    }

    public Device485Item Device485
    {
      get
      {
        return _device;
      }
      protected set
      {
        _device = value;
      }
    }

    public CommunicationErrors Error
    {
      get
      {
        return _error;
      }
      protected set
      {
        _error = value;
      }
    }

    public bool IsFailed
    {
      get
      {
        // Any error value other than OK counts as failed.
        return !(Error == CommunicationErrors.OK);
      }
    }

    public virtual String DeviceDescription
    {
      get
      {
        // E.g. address 5 gives the localized product name followed by " (5)".
        return Devices485Manager.LocalizeProductName(Device485.Device.ProductName) + " (" +
          Device485.Device.Address + ")";
      }
    }

    public String ErrorDescription
    {
      get
      {
        return CommunicationException.GetErrorString(this.Error);
      }
    }
  }
}
