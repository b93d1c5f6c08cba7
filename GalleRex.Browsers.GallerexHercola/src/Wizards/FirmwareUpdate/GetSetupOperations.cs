/*
 * Runs the setup-reading step of the firmware update wizard as a chain of asynchronous calls on
 * the wizard's session. Each step subscribes its handler and starts a call; the handler
 * unsubscribes itself, reports progress and starts the next call. The chain is connect, login,
 * version check, two extended memory reads for the info block, then a full setup read, after which
 * the setup is stored and the session disconnected. Any failure sets Message and goes through
 * EndWithError. If the serial port is not ready, a port detector is polled first.
 */
using System;
using System.Text;
using GalleRex.Forms.Wizard;
using MultiDRX;
using MultiDRX.Settings;
using GalleRex.Browsers.Devices;
using GalleRex.Utilities;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
	public class GetSetupOperations : ProgressOperation
	{
		private FirmwareUpdateWizardForm _wizard;
		/// <summary>
		/// Holds the class the device reported, which is passed to SetDevice once the setup is
		/// read, while Device.Class itself is set to 0x53.
		/// </summary>
		private uint _readedClass = 0x53;

		public GetSetupOperations(FirmwareUpdateWizardForm wizard)
		{
			_wizard = wizard;
		}

		protected override void Run()
		{
			Message = _wizard.StringManager.GetString("WIZ_MESSAGE_CONNECTING");

			// Without a ready port, connecting waits for the port detector's PortChanged or
			// TimeOut event.
			if (!_wizard.IsComPortReady)
			{
				StartPoller();
				return;
			}
				   			
			StartConnection();
		}



		// SERIAL PORT CONNECTION STATUS

		private void SerialPortsDetector_TimeOut(object sender, EventArgs e)
		{
			StopPoller();

			// A timeout while the port is still not ready ends the operation, but a port that
			// became ready in the meantime still gets connected.
			if (!_wizard.IsComPortReady)
			{
				Message = _wizard.StringManager.GetString("WIZ_ERROR_CONNECTING");
				OnAborted();
				return;
			}

			StartConnection();
		}
		private void SerialPortsDetector_PortChanged(object sender, ComPortArgs args)
		{
			if (!_wizard.IsComPortReady)
			{
				return;
			}

			StopPoller();

			StartConnection();
		}
		private void StartPoller()
		{
			_wizard.SerialPortsDetector.PortChanged += new ComPortEventHandler(SerialPortsDetector_PortChanged);
			_wizard.SerialPortsDetector.TimeOut += new EventHandler(SerialPortsDetector_TimeOut);

			_wizard.SerialPortsDetector.Start();
		}
		private void StopPoller()
		{
			// Both handlers are detached before stopping, so later detector events no longer call
			// back into this operation.
			_wizard.SerialPortsDetector.PortChanged -= new ComPortEventHandler(SerialPortsDetector_PortChanged);
			_wizard.SerialPortsDetector.TimeOut -= new EventHandler(SerialPortsDetector_TimeOut);

			_wizard.SerialPortsDetector.Stop();
		}





		// ERROR ON CONNECTION

		private void EndWithError()
		{
			// When connected, the abort waits for the disconnect event; if Disconnect throws, it
			// aborts at once.
			if (_wizard.Connected)
			{
				_wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect_Error);

				try
				{
					_wizard.Session.Disconnect();
				}
				catch
				{
					_wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Error);

					OnAborted();
				}
			}
			else
			{
				OnAborted();
			}
		}
		private void Session_OnDisconnect_Error(CommunicationEventArgs args)
		{
			_wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Error);

			_wizard.Connected = false;

			OnAborted();
		}




		// SEQ

		private void StartConnection()
		{
			// Detaches a completion handler that may still be attached, so the disconnect below
			// leads back here through Session_OnDisconnect and not to SetCompleted.
			_wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Final);

			if (_wizard.Connected)
			{
				// An existing connection is closed first: Session_OnDisconnect clears Connected
				// and calls this method again, which then takes the connect branch. If Disconnect
				// throws, the connect is tried at once.
				_wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect);

				try
				{
					_wizard.Session.Disconnect();
				}
				catch
				{
					#region Connect

					_wizard.Session.OnConnect += new CommunicationEvent(Session_OnConnect);

					try
					{
						_wizard.Session.Connect((ConnectionSettings)_wizard.ConnectionSettings);
					}
					catch (Exception ex)
					{
						_wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);

						Message = GetErrorString("WIZ_ERROR_CONNECTING", ex);
						EndWithError();
					}

					#endregion
				}
			}
			else
			{
				#region Connect

				_wizard.Session.OnConnect += new CommunicationEvent(Session_OnConnect);

				try
				{
					_wizard.Session.Connect((ConnectionSettings)_wizard.ConnectionSettings);
				}
				catch (Exception ex)
				{
					_wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);

					Message = GetErrorString("WIZ_ERROR_CONNECTING", ex);
					EndWithError();
				}

				#endregion
			}
		}
		private void Session_OnDisconnect(CommunicationEventArgs args)
		{
			_wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect);

			_wizard.Connected = false;

			StartConnection();
		}
		private void Session_OnConnect(CommunicationEventArgs args)
		{
			OnProgress(20);

			_wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);

			// Each handler unsubscribes before checking IsSuccessful, so a failed reply ends the
			// chain with its error code in Message.
			if (!args.IsSuccessful)
			{
				Message = GetErrorString("WIZ_ERROR_CONNECTING", args.ErrorCode);
				EndWithError();
				return;
			}

			_wizard.Connected = true;

			#region Login

			_wizard.Session.System.OnLogin += new CommunicationEvent(System_OnLogin);
			try
			{
				_wizard.Session.System.Login(0, _wizard.InstallerCode);
			}
			catch (Exception ex)
			{
				_wizard.Session.System.OnLogin -= new CommunicationEvent(System_OnLogin);

				Message = GetErrorString("WIZ_ERROR_CONNECTING", ex);
				EndWithError();
			}

			#endregion
		}
		private void System_OnLogin(CommunicationEventArgs args)
		{
			OnProgress(40);

			_wizard.Session.System.OnLogin -= new CommunicationEvent(System_OnLogin);

			if (!args.IsSuccessful)
			{
				Message = GetErrorString("WIZ_ERROR_LOGGING_IN", args.ErrorCode);
				EndWithError();
				return;
			}

			#region GetVersion

			_wizard.Session.System.OnGetVersion += new VersionEvent(System_OnGetVersion);

			try
			{
				_wizard.Session.System.GetVersion();
			}
			catch (Exception ex)
			{
				_wizard.Session.System.OnGetVersion -= new VersionEvent(System_OnGetVersion);

				Message = GetErrorString("WIZ_ERROR_LOGGING_IN", ex);
				EndWithError();
			}

			#endregion
		}
		private void System_OnGetVersion(VersionEventArgs args)
		{
			OnProgress(60);

			Message = _wizard.StringManager.GetString("WIZ_MESSAGE_READING");

			_wizard.Session.System.OnGetVersion -= new VersionEvent(System_OnGetVersion);

			if (!args.IsSuccessful)
			{
				Message = GetErrorString("WIZ_ERROR_READING", args.ErrorCode);
				EndWithError();
				return;
			}

			// The version reply is accepted for the module's supported class or for classes 99 and
			// 0x53; any other class ends with a device mismatch error.
			if (args.Class != (uint)_wizard.Module.Info.SupportedDevice.Class && args.Class != 99 && args.Class != 0x53)
			{
				Message = GetErrorString("WIZ_ERROR_DEVICE_NOT_SUPPORTED", CommunicationErrors.DeviceMissmatch);
				EndWithError();
				return;
			}

			_wizard.Device = new Devices.Device();
			_wizard.Device.Type = DeviceTypes.GallerexIntrusionPanel;
			_wizard.Device.Version = new VersionData((uint)args.Major, (uint)args.Minor, 0, 0);
			// The device record always gets class 0x53, whichever accepted class was reported; the
			// reported class is kept in _readedClass.
			_wizard.Device.Class = 0x53;
			_wizard.Device.Description = args.Description;

			_readedClass = (uint)args.Class;

			#region Mappa in memoria con header 

			// The 20000 timeout applies to the extended memory reads and is set back to 0 before
			// the setup read.
			_wizard.Session.Setup.SetupTransferTimeout = 20000;
			_wizard.Session.Setup.OnReadExtendedMemory += new DataEvent(Setup_OnReadExtendedMemory);

			try
			{
				// The first read fetches a 3-byte header at address 0; both its reply and the info
				// block's reply arrive in Setup_OnReadExtendedMemory.
				_wizard.Session.Setup.ReadExtendedMemory(new MemoryInfo((byte)_wizard.Device.Class, 0x00000000, 0x00000003)); //3 bytes
			}
			catch (Exception ex)
			{
				_wizard.Session.Setup.OnReadExtendedMemory -= new DataEvent(Setup_OnReadExtendedMemory);

				Message = GetErrorString("WIZ_ERROR_READING", ex);
				EndWithError();
			}
			#endregion
		}
		private void Setup_OnReadExtendedMemory(DataEventArgs args)
		{
			if (!args.IsSuccessful)
			{
				_wizard.Session.Setup.OnReadExtendedMemory -= new DataEvent(Setup_OnReadExtendedMemory);

				Message = GetErrorString("WIZ_ERROR_READING", args.ErrorCode);
				EndWithError();
				return;
			}

			byte[] data = args.Data;
			// The reply length tells the two reads apart: 3 bytes means the header, so the handler
			// stays subscribed for the block read it starts.
			if (args.Data.Length == 3)
			{
				// Bytes 1 and 2 form a little-endian value; 65 is subtracted and the result is
				// scaled by 4096. For example, bytes 0x45 and 0x00 give 69, then 4, then address
				// 16384; a value of 65 or less ends with an error.
				int offset = (int)data[1] + ((int)data[2] << 8);
				offset -= 65;

				if (offset > 0)
				{
					offset *= 0x1000; //4096

					#region Mappa in memoria con AudioInfo20

					try
					{
						_wizard.Session.Setup.ReadExtendedMemory(new MemoryInfo((byte)_wizard.Device.Class, (uint)offset, 0x1000));

					}
					catch (Exception ex)
					{
						_wizard.Session.Setup.OnReadExtendedMemory -= new DataEvent(Setup_OnReadExtendedMemory);

						Message = GetErrorString("WIZ_ERROR_READING", ex);
						EndWithError();
					}
					#endregion
				}
				else
				{
					Message = GetErrorString("WIZ_ERROR_READING", new Exception("Offset is zero."));
					EndWithError();
				}
				return;
			}

			OnProgress(70);

			_wizard.Session.Setup.OnReadExtendedMemory -= new DataEvent(Setup_OnReadExtendedMemory);

			// The info block must carry the header text within its first 256 bytes, which are
			// decoded as ASCII and also searched for the Ver= and Lang= fields.
			string audioinfo = System.Text.Encoding.ASCII.GetString(data, 0, 256);
			if (!audioinfo.Contains("===== Villeggio info data ====="))
			{
				_wizard.Session.Setup.OnReadExtendedMemory -= new DataEvent(Setup_OnReadExtendedMemory);

				Message = GetErrorString("WIZ_ERROR_READING", new Exception("No info data"));
				EndWithError();
				return;
			}

			try
			{
				int offsetV = audioinfo.IndexOf("Ver=");
				// Of the ten characters after Ver=, the first two are skipped and the rest are
				// read as four two-digit decimals; for example 0012345678 gives version
				// 12.34.56.78. A non-digit or a text that is too short throws, and the operation
				// ends with an error.
				string AudioV = audioinfo.Substring(offsetV + "Ver=".Length, 10);
				int mJrev = int.Parse(AudioV[2].ToString()) * 10 + int.Parse(AudioV[3].ToString());
				int mMrev = int.Parse(AudioV[4].ToString()) * 10 + int.Parse(AudioV[5].ToString());
				int mArev = int.Parse(AudioV[6].ToString()) * 10 + int.Parse(AudioV[7].ToString());
				int mHrev = int.Parse(AudioV[8].ToString()) * 10 + int.Parse(AudioV[9].ToString());
				_wizard.AudioVersion = new VersionData((uint)mJrev, (uint)mMrev, (uint)mArev, (uint)mHrev);
			}
			catch (Exception ex)
			{
				Message = GetErrorString("WIZ_ERROR_READING", ex);
				EndWithError();
				return;
			}

			int offsetLang = audioinfo.IndexOf("Lang=");
			// The language is the three characters that follow Lang=.
			string AudioLang = audioinfo.Substring(offsetLang + "Lang=".Length, 3);
			_wizard.AudioLang = AudioLang;



			#region ReadSetup

			_wizard.Session.Setup.OnReadSetup += new SetupEvent(Setup_OnReadSetup);
			try
			{
				_wizard.Session.Setup.SetupTransferTimeout = 0;
				_wizard.Session.Setup.ReadDefaultSetup = true;
				_wizard.Session.Setup.ReadSetup();
			}
			catch (Exception ex)
			{
				_wizard.Session.Setup.OnReadSetup -= new SetupEvent(Setup_OnReadSetup);

				Message = GetErrorString("WIZ_ERROR_READING", ex);
				EndWithError();
			}

			#endregion
		}
		private void Setup_OnReadSetup(SetupEventArgs args)
		{
			OnProgress(80);

			_wizard.Session.Setup.OnReadSetup -= new SetupEvent(Setup_OnReadSetup);

			if (!args.IsSuccessful)
			{
				Message = GetErrorString("WIZ_ERROR_READING", args.ErrorCode);
				EndWithError();
				return;
			}

			// The read setup is stored first, then the device record and reported class are
			// attached, and the result is auto-saved.
			_wizard.DeviceSetup.SetSetup(args.Data);

			if (_wizard.Device != null)
			{
				_wizard.DeviceSetup.SetDevice(_wizard.Device, _readedClass);
			}

			_wizard.DeviceSetup.AutoSave();

			// Completion comes from the disconnect event, or straight from the catch when
			// Disconnect throws.
			_wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect_Final);

			try
			{
				_wizard.Session.Disconnect();
			}
			catch
			{
				SetCompleted();
			}
		}
		private void Session_OnDisconnect_Final(CommunicationEventArgs args)
		{
			SetCompleted();
		}
		private void SetCompleted()
		{
			OnProgress(100);
			_wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Final);

			_wizard.Connected = false;

			IsCompleted = true;
		}




		private string GetErrorString(string key, Exception ex)
		{
			string str = _wizard.StringManager.GetString(key);
			str += " (" + ex.Message + ")";
			return str;
		}
		private string GetErrorString(string key, CommunicationErrors error)
		{
			string str = _wizard.StringManager.GetString(key);
			// For example, an error whose numeric value is 5 gives the localized text followed by
			// (Code 5: description).
			str += " (Code " + ((int)error).ToString();
			str += ": " + CommunicationException.GetErrorString(error) + ")";
			return str;
		}
	}
}
