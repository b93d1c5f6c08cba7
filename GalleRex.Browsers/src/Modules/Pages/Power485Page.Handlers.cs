/*
 * Event handlers and data properties for the 485 power supply page. When a new Status is assigned,
 * the page refreshes its bound status controls and updates each output's moving average of PTC
 * voltage readings. It then derives percent-of-maximum current indicators, voltage and battery
 * estimates from those averages and raises StatusChanged. Assigning Setup reloads the setup
 * controls and raises SetupChanged. Button clicks mostly just raise events for the owner to act
 * on, and binding errors are rolled back and reported through OnDataError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Browsers.Database;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Forms;
using Device485Setup = GalleRex.Browsers.Devices.Device485Setup;
using Device485Status = GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Modules.Pages
{
	public partial class Power485Page : ModulePage, IPower485SetupItem
	{
		/// <summary>
		/// Converts a raw PTC reading into a current percentage snapped to steps of 10 on the 0–110
		/// scale, with the step boundaries at 5, 15, …, 105; for example, 0.65 A gives 50% and
		/// returns 50, while anything at or above 105% returns 110.
		/// </summary>
		float GetCurrentPercent(byte Vptc)
		{
			double Is = GetCorrenteDiodo(Vptc); //in ampere

			double Imax = 1.3;

			double PercCurrent = Is / Imax * 100;
			float ret;
			ret = (float)PercCurrent;

			if (ret < 5)
				return 0;
			if (ret < 15)
				return 10;
			if (ret < 25)
				return 20;
			if (ret < 35)
				return 30;
			if (ret < 45)
				return 40;
			if (ret < 55)
				return 50;
			if (ret < 65)
				return 60;
			if (ret < 75)
				return 70;
			if (ret < 85)
				return 80;
			if (ret < 95)
				return 90;
			if (ret < 105)
				return 100;

			return 110;
		}

		double GetCorrenteDiodo(byte Vptc)
		{
			// The NTC temperature read from Status feeds the correction factor below, so Status
			// must already be set.
			double Ttarget = Status.NTCtemperatura.Value;//°C

			// Scales the 0–1023 count to volts; for example, a count of 32 gives 32 × 18.81 / 1024
			// ≈ 0.588 V.
			double Vs = Vptc * 18.81 / 1024;//ptc

			// At 0.588 V the polynomial gives about 1.30 A, and at 22 °C the factor is 1 / 0.9988
			// ≈ 1.001, so the result is about 1.30 A, or 100%.
			double Is = F_Iptc(Vs) * k_Iptc(Ttarget);

			return Is;
		}

		/// <summary>
		/// Piecewise curve from volts to amperes. Counts of 0–2 fall below 0.05 V and give 0,
		/// counts of 3–5 give a flat 0.06 A, and only higher counts use the quadratic.
		/// </summary>
		static double F_Iptc(double Vptc)
		{

			if (Vptc < 0.05)
				return 0;
			if (Vptc < 0.1)
				return 0.06;
			return -2.7814 * Vptc * Vptc + 4.3043 * Vptc - 0.2681;
		}

		/// <summary>
		/// The factor grows as the temperature rises, since the denominator shrinks by 0.0072 per
		/// degree.
		/// </summary>
		static double k_Iptc(double T)
		{
			return 1 / (-0.0072 * T + 1.1572);
		}

		void EstimateCurrentOutputs(byte ptcOut1, byte ptcOut2, byte ptcOut3, byte ptcOut4, byte ptcOut5)
		{
			percentIndicator1.Percent = GetCurrentPercent(ptcOut1);
			percentIndicator2.Percent = GetCurrentPercent(ptcOut2);
			percentIndicator3.Percent = GetCurrentPercent(ptcOut3);
			percentIndicator4.Percent = GetCurrentPercent(ptcOut4);
			percentIndicator5.Percent = GetCurrentPercent(ptcOut5);
		}


		byte GetAvaragePtcOut1()
		{
			return GetAvaragePtcOut(Status.TensionePtcOut1.Value, _qTensionePtcOut1);
		}

		byte GetAvaragePtcOut2()
		{
			return GetAvaragePtcOut(Status.TensionePtcOut2.Value, _qTensionePtcOut2);
		}

		byte GetAvaragePtcOut3()
		{
			return GetAvaragePtcOut(Status.TensionePtcOut3.Value, _qTensionePtcOut3);
		}

		byte GetAvaragePtcOut4()
		{
			return GetAvaragePtcOut(Status.TensionePtcOut4.Value, _qTensionePtcOut4);
		}

		byte GetAvaragePtcOut5()
		{
			return GetAvaragePtcOut(Status.TensionePtcOut5.Value, _qTensionePtcOut5);
		}

		/// <summary>
		/// Keeps a sliding window of at most MOVING_AVERAGE_SIZE + 1 valid samples and returns
		/// their rounded mean. Each call changes the queue, so it should run once per status
		/// update.
		/// </summary>
		byte GetAvaragePtcOut(byte statusPtcValue, Queue queue)
		{
			int avg = 0;

			//GLI OUTPUT NON PRESENTI TORNANO A 65

			if (statusPtcValue <= 64)
				queue.Enqueue(statusPtcValue);

			// Only one sample is dropped per call, which is enough because at most one sample is
			// added per call.
			if (queue.Count > MOVING_AVERAGE_SIZE)
				queue.Dequeue();
			
			for (int i = 0; i < queue.Count; i++)
				avg += (byte)queue.ToArray()[i];
			// Math.Round rounds halves to even by default, so samples 10 and 11 average to 10.5
			// and give 10.
			avg = (int)Math.Round( avg * 1.0 / queue.Count);
			
			return (byte)avg;
		}

		#region Data

		public Device485Setup.Power485Setup Setup
		{
			get
			{
				return _setup;
			}
			set
			{
				// Assigning the same setup again does nothing, so the controls are not reloaded
				// and no event is raised.
				if (_setup == value)
					return;

				// set the new data
				_setup = value;
				
				// load the interface
				LoadData();

				// notify
				if (SetupChanged != null)
					SetupChanged(this, new EventArgs());
			}
		}

		public Device485Status.Power485Status Status
		{
			get
			{
				return _status;
			}
			set
			{
				if (_status == value)
					return;

				// set the new data
				_status = value;

				// load the interface
				LoadStatusData();

				//stime percent
				byte ptc1 = GetAvaragePtcOut1();
				// Each average is computed once and shared by both estimators, so a reading is
				// never enqueued twice in the same update.
				byte ptc2 = GetAvaragePtcOut2();
				byte ptc3 = GetAvaragePtcOut3();
				byte ptc4 = GetAvaragePtcOut4();
				byte ptc5 = GetAvaragePtcOut5();

				EstimateCurrentOutputs(ptc1, ptc2, ptc3, ptc4, ptc5);
				
				EstimateVoltageOuputs(ptc1, ptc2, ptc3, ptc4, ptc5);

				EstimateBatteryCurrent();
				
				//status page must be binded before show address
				if (!lblAddress.Visible)
					lblAddress.Visible = true;

				// notify
				if (StatusChanged != null)
					StatusChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Only a true value changes the layout, and setting false later does not bring back the
		/// removed status tabs or the disabled buttons.
		/// </summary>
		public bool OfflineMode
		{
			get
			{
				return _offline;
			}
			set
			{
				_offline = value;

				// a few cosmetic changes
				if (value == true)
				{
					ledStatusOperationMode.Visible = false;
					ledBloccoImpianto.Visible = false;
					lblAddress.Visible = true;

					tabControl.TabPages.Remove(tbStatus);
					tabControl.TabPages.Remove(tbStatusAlimExt);
					tabControl.TabPages.Remove(tbStatusOutputs);
					tabControl.TabPages.Remove(tbStatusBattery);
					tabControl.TabPages.Remove(tbStatusHistory);
					tabControl.TabPages.Remove(tbStatusSiren);

					btnPlotReadSetup.Enabled = false;
					btnPlotWriteSetup.Enabled = false;
				}
			}
		}

		#endregion

		private void btnPlotReadSetup_Click(object sender, EventArgs e)
		{
			// notify
			if (ReadSetupRequest != null)
				ReadSetupRequest(this, EventArgs.Empty);
		}

		private void btnPlotWriteSetup_Click(object sender, EventArgs e)
		{
			// notify
			if (WriteSetupRequest != null)
				WriteSetupRequest(this, EventArgs.Empty);
		}

		private void btnCopyConfig_Click(object sender, EventArgs e)
		{
			// notify
			if (CopySetup != null)
				CopySetup(this, EventArgs.Empty);
		}

		private void btnPasteConfig_Click(object sender, EventArgs e)
		{
			// notify
			if (PasteSetup != null)
				PasteSetup(this, EventArgs.Empty);
		}

		private void btnDefaultConfig_Click(object sender, EventArgs e)
		{
			//load default device 485 settigns
			Power485Setup setup = new Power485Setup(Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("PowerSupply485"));
			// The default setup takes the device's current address, so restoring defaults does not
			// move the device to a different address.
			setup.Address.Value = Setup.Address.Value;
			 
			// Assigned through the property rather than the field, so the setter's reload and
			// SetupChanged notification run.
			Setup = setup;
		}

		private void btnPower485TestBattery_Click(object sender, EventArgs e)
		{
			// notify
			if (TestBatteryRequest != null)
				TestBatteryRequest(this, EventArgs.Empty);
		}

		private void btnPower485DeleteHistory_Click(object sender, EventArgs e)
		{
			// notify
			if (DeleteHistoryRequest != null)
				DeleteHistoryRequest(this, EventArgs.Empty);
		}

		/// <summary>
		/// Each reset button raises the shared ResetOutEvent with its output number, from 1 to 5.
		/// </summary>
		private void btnPower485ResetOut1_Click(object sender, EventArgs e)
		{
			// notify
			if (ResetOutEvent != null)
				ResetOutEvent(this, new Power485ResetOutEventArgs(1));
		}

		private void btnPower485ResetOut2_Click(object sender, EventArgs e)
		{
			// notify
			if (ResetOutEvent != null)
				ResetOutEvent(this, new Power485ResetOutEventArgs(2));
		}

		private void btnPower485ResetOut3_Click(object sender, EventArgs e)
		{
			// notify
			if (ResetOutEvent != null)
				ResetOutEvent(this, new Power485ResetOutEventArgs(3));
		}

		private void btnPower485ResetOut4_Click(object sender, EventArgs e)
		{
			// notify
			if (ResetOutEvent != null)
				ResetOutEvent(this, new Power485ResetOutEventArgs(4));
		}
		
		private void btnPower485ResetOut5_Click(object sender, EventArgs e)
		{
			// notify
			if (ResetOutEvent != null)
				ResetOutEvent(this, new Power485ResetOutEventArgs(5));
		}
		
		private void _propertiesBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
		  if (e.BindingCompleteState == BindingCompleteState.Exception)
		  {
			// cancel the binding
			e.Binding.ReadValue();

			// ReadValue above puts the control back to the data source value before the faulty
			// binding is cancelled.
			e.Cancel = true;
				// For these two delay controls the error is rolled back silently, without calling
				// OnDataError.
				if (e.Binding.Control.Name == "nudPowerAlarmDelay" || e.Binding.Control.Name == "nudPowerResetDelay")
					return;

			OnDataError(e.Exception);
		  }
		}

		private void _propertiesStatusBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			if (e.BindingCompleteState == BindingCompleteState.Exception)
			{
				// cancel the binding
				e.Binding.ReadValue();

				e.Cancel = true;

				OnDataError(e.Exception);
			}
		}		
	}
}
