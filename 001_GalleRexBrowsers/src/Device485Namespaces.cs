// The device pages and forms name the setup and status classes of the RS485 devices through
// the last part of their namespaces (Device485Setup.NebulaSetup, Device485Status.NebulaStatus),
// from outside GalleRex.Browsers.Devices.
global using Device485Setup = GalleRex.Browsers.Devices.Device485Setup;
global using Device485Status = GalleRex.Browsers.Devices.Device485Status;
