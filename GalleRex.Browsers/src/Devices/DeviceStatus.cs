/*
 * Holds a device and its status bytes as given to the constructor; neither can be changed
 * afterwards.
 */
namespace GalleRex.Browsers.Devices {
	public class DeviceStatus {
		private ByteArray _status;
		private Device _device;

		public DeviceStatus(Device device, ByteArray status) {
			_device = device;
			_status = status;
			
		}

		public GalleRex.Browsers.Devices.Device Device {
			get { return _device; }
		}

		public GalleRex.Browsers.Devices.ByteArray Status {
			get { return _status; }
		}
	}
}
