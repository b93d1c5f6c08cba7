/*
 * Handles the plotting and status side of a sensor page: live samples, recorded traces, device
 * status bytes and optional text logs. AddData queues live samples for the three channels into the
 * _dataCh1.._dataCh3 buffers, and the size of that backlog adjusts the interval of _timer.
 * ShowHistoryData stops live plotting and loads a full recorded trace straight into the plot axes.
 * SetStatus decodes a status byte array into LEDs and labels, then passes the same bytes to
 * LogStatus, which writes only state changes to logs that the test-mode checkboxes open.
 * UpdateZoom derives _offset from the thresholds and re-shifts the buffered and plotted values so
 * they match the new offset.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NPlot;
using NPlot.Windows;
using System.Drawing;
using System;
using System.Data;
using System.Timers;
using System.Media;
using GalleRex.Browsers.Devices.Device485Setup;
using MultiDRX.Devices485.Devices;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Devices.Bindings;
using MultiDRX.Devices485.Commands;
using GalleRex.Browsers.Devices;
using GalleRex.Localization;

namespace GalleRex.Browsers.Modules.Pages
{
	public partial class SensoronePage : ModulePage, ISensoroneSetupItem
	{
		/// <summary>
		/// Accepts a live batch only while the timer is running; a batch that arrives while stopped
		/// is dropped. The three arrays must have the same length or an ArgumentException is
		/// thrown. The caller's arrays are changed in place by the offset shift below.
		/// </summary>
		public void AddData( double[] ch1, double[] ch2, double[] ch3 )
		{
			if( !_timer.Enabled ) return;
			if( ch1.Length != ch2.Length || ch1.Length != ch3.Length ) throw new System.ArgumentException();

			// Tunes the timer from the backlog measured before this batch is added. Fewer than 2
			// pending samples raise the interval by 1, up to 50. More than 15 lower it to a floor
			// of 35, and more than 10 to a floor of 40. For example, with 12 pending and interval
			// 45 the interval becomes 44; with 12 pending and interval 40 it stays at 40; with 20
			// pending and interval 40 it becomes 39.
			if( _dataCh1.Count < 2 && _timer.Interval < 50 ) _timer.Interval++;
			else if( _dataCh1.Count > 15 && _timer.Interval > 35 ) 	_timer.Interval--;
			else if( _dataCh1.Count > 10 && _timer.Interval > 40 ) 	_timer.Interval--;

			// Applies the same shift ShowHistoryData uses for its axes: every channel loses
			// _offset and channel 3 gains a further 7 (127 - 120). UpdateZoom relies on pending
			// samples already carrying the current offset.
			for( int i = 0; i < ch1.Length; i++ )
			{
				ch1[i] -= _offset;
				ch2[i] -= _offset;
				ch3[i] -= _offset;
				ch3[i] += ( 127 - 120 );
			}

			_dataCh1.AddRange( ch1 );
			_dataCh2.AddRange( ch2 );
			_dataCh3.AddRange( ch3 );

			// Below 1000 pending samples the warning is cleared. It is shown only when the test
			// grid is checked and the count is above 1000, so a count of exactly 1000 leaves the
			// label as it was.
			if( _dataCh1.Count < 1000 ) lblGridWarning.Text = string.Empty;
			else if( cbTestGrid.Checked && _dataCh1.Count > 1000 )
				lblGridWarning.Text = "Attenzione! Si sta accumulando molto ritardo dalla visualizzazione real-time delle forme d'onda. Si consiglia l'utilizzo di una griglia a maglie strette solo per brevi periodi di tempo.";
		}

		/// <summary>
		/// A timestamp other than DateTime.MinValue marks a new history load: live plotting stops,
		/// the history thresholds are stored, the buttons switch to the history layout, zoom is
		/// cleared and the surface is reinitialised. UpdateZoom calls this with DateTime.MinValue
		/// to redraw the same trace under a new offset without touching that UI state.
		/// </summary>
		public void ShowHistoryData( double[] ch1, double[] ch2, double[] ch3
			, DateTime timestamp, byte temperature, byte irThreshold, byte mwThreshold )
		{
			if( !timestamp.Equals( DateTime.MinValue ) )
			{
				StopPlotting();

				_irThresholdHistory = irThreshold;
				_mwThresholdHistory = mwThreshold;

				// The temperature byte is passed to the format string minus 50, together with the
				// timestamp in general date/time form.
				btnPlotReturn.Text = StringManager.GetString( "PlotHistory", timestamp.ToString( "G" ), temperature - 50 );
				btnPlotShowOptions.Text = StringManager.GetString( "btnPlotShowOptions" );
				SetPlotSurfaceSize( PlotSurfaceSize.Extended );
				btnPlotReturn.Visible = true;
				btnPlotShowOptions.Visible = true;
				btnPlotReadSetup.Visible = false;
				btnPlotWriteSetup.Visible = false;
				btnPlotReadHistory.Visible = false;
				chkPlotShowThreshold.Checked = false;
				chkPlotZoom.Checked = false;
				// Resetting the offset here, before the axes are filled below, makes a new history
				// trace start unzoomed.
				_offset = 0;

				InitPlotSurface();
				PlayingSampleCounter = 0;
			}

			// The X range equals the sample count, because each sample is plotted at its own
			// index.
			plotSurface.XAxis1.WorldMax = ch1.Length;

			UpdateThresholds();

			_xAxis.Clear();
			_yAxisCh1.Clear();
			_yAxisCh2.Clear();
			_yAxisCh3.Clear();

			// The _dataCh buffers keep the unshifted recorded values, while the Y axes get the
			// shifted ones. UpdateZoom later passes these raw buffers back in to redraw under
			// another offset.
			_dataCh1.Clear();
			_dataCh2.Clear();
			_dataCh3.Clear();

			_dataCh1.AddRange( ch1 );
			_dataCh2.AddRange( ch2 );
			_dataCh3.AddRange( ch3 );

			for( int i = 0; i < ch1.Length; i++ )
			{
				_xAxis.Add( i );
				_yAxisCh1.Add( ch1[i] - _offset );
				_yAxisCh2.Add( ch2[i] - _offset );
				_yAxisCh3.Add( ch3[i] - _offset + ( 127 - 120 ) );
			}

			// Threshold levels are drawn only when both thresholds are non-zero. Four levels are
			// sent to AddStepItems at 127 - offset plus or minus each threshold; for example, with
			// offset 0 and irThreshold 20 the IR levels are 147 and 107.
			if( irThreshold != 0 && mwThreshold != 0 )
			{
				AddStepItems( ch1.Length, (uint)( 127 - _offset + irThreshold ), Color.PeachPuff );
				AddStepItems( ch1.Length, (uint)( 127 - _offset - irThreshold ), Color.PeachPuff );

				AddStepItems( ch1.Length, (uint)( 127 - _offset + mwThreshold ), Color.PaleTurquoise );
				AddStepItems( ch1.Length, (uint)( 127 - _offset - mwThreshold ), Color.PaleTurquoise );
			}

			plotSurface.Refresh();
		}

		public SensoroneSetup Setup
		{
			get
			{
				return _setup;
			}
			set
			{
				if( _setup == value )
					return;
				// When a setup is replaced, the old setup's product family and type are copied
				// onto the new one before the swap. On the first assignment the new setup keeps
				// its own. This must happen before UpdateSimpleConfiguration, which looks up the
				// sensor type from ProductVersion.
				if( _setup != null ) value.SetFamilyAndType( _setup.ProductVersion.ProductFamily, _setup.ProductVersion.ProductType );
				_setup = value;
				_setup.OnChanged += new ByteArrayChangedEventHandler( _setup_OnChanged );
				LoadData();
				UpdateSimpleConfiguration();
				if( SetupChanged != null ) SetupChanged( this, new EventArgs() );
			}
		}

		/// <summary>
		/// Needs at least two status bytes. The prealarm counter increases only on a rising edge of
		/// bit 0x40 of byte 0, and that edge is tracked only while the prealarm log is open.
		/// </summary>
		public void LogStatus( byte[] data )
		{
			if( _log != null )
			{
				bool flag = ( data[0] & 0x40 ) == 0x40;
				if( !_prealarmIR && flag )
				{
					_counterPreAlarmIR++;
					_log.WriteLog( "Total Prealarm IR = " + _counterPreAlarmIR.ToString() );
				}
				_prealarmIR = flag;
			}

			// Every fault check below writes a line only when the decoded state differs from the
			// last state logged, so repeated identical status bytes produce no output.
			if( _logFaults != null )
			{
				//check power supply
				bool flag = ( data[1] & 0x02 ) == 0x02;
				if( _deviceLogLowPower != flag )
				{
					_logFaults.WriteLog( "Alimentazione bassa: " + flag );
					_deviceLogLowPower = flag;
				}

				//check MW
				bool fStealth = ( data[0] & 0x10 ) == 0x10;
				// MW precedence matches SetStatus: failure (bit 0x80 of byte 1) wins over stealth
				// (bit 0x10 of byte 0). The normal line is written only when the stored state is
				// not the enum's zero value.
				bool fFailure = ( data[1] & 0x80 ) == 0x80;
				if( fFailure && _mwLogFaults != TresFaultsEnum.Failure )
				{
					_logFaults.WriteLog( "MW: guasto" );
					_mwLogFaults = TresFaultsEnum.Failure;
				}
				else if( fStealth && _mwLogFaults != TresFaultsEnum.Stealth )
				{
					_logFaults.WriteLog( "MW: sneak" );
					_mwLogFaults = TresFaultsEnum.Stealth;
				}
				else if( !fStealth && !fFailure && ( _mwLogFaults != 0 ) )
				{
					_logFaults.WriteLog( "MW: normale" );
					_mwLogFaults = TresFaultsEnum.Normal;
				}

				//check PIR1
				byte bTemp1 = (byte)( ( data[1] & 0x18 ) >> 3 );
				// Bits 3–4 of byte 1 form a two-bit PIR1 code: 0 normal, 1 blindness, 2 mask, and
				// the last branch can only match 3. For example, data[1] = 0x10 gives (0x10 &
				// 0x18) >> 3 = 2, which is mask.
				if( bTemp1 == 0 && _pir1LogFaults != 0 )
				{
					_logFaults.WriteLog( "PIR1: normale" );
					_pir1LogFaults = TresFaultsEnum.Normal;
				}
				else if( bTemp1 == 1 && _pir1LogFaults != TresFaultsEnum.Blindness )
				{
					_logFaults.WriteLog( "PIR1: accecamento" );
					_pir1LogFaults = TresFaultsEnum.Blindness;
				}
				else if( bTemp1 == 2 && _pir1LogFaults != TresFaultsEnum.Mask )
				{
					_logFaults.WriteLog( "PIR1: mascheramento" );
					_pir1LogFaults = TresFaultsEnum.Mask;
				}
				else if( bTemp1 != 0 && bTemp1 != 1 && bTemp1 != 2 && _pir1LogFaults != TresFaultsEnum.Failure )
				{
					_logFaults.WriteLog( "PIR1: guasto" );
					_pir1LogFaults = TresFaultsEnum.Failure;
				}

				//check PIR2
				byte bTemp2 = (byte)( ( data[1] & 0x60 ) >> 5 );
				// PIR2 uses bits 5–6 of byte 1 with the same coding; for example, data[1] = 0x20
				// gives 1, which is blindness.
				if( bTemp2 == 0 && _pir2LogFaults != TresFaultsEnum.Normal )
				{
					_logFaults.WriteLog( "PIR2: normale" );
					_pir2LogFaults = TresFaultsEnum.Normal;
				}
				else if( bTemp2 == 1 && _pir2LogFaults != TresFaultsEnum.Blindness )
				{
					_logFaults.WriteLog( "PIR2: accecamento" );
					_pir2LogFaults = TresFaultsEnum.Blindness;
				}
				else if( bTemp2 == 2 && _pir2LogFaults != TresFaultsEnum.Mask )
				{
					_logFaults.WriteLog( "PIR2: mascheramento" );
					_pir2LogFaults = TresFaultsEnum.Mask;
				}
				else if( bTemp2 != 0 && bTemp2 != 1 && bTemp2 != 2 && _pir2LogFaults != TresFaultsEnum.Failure )
				{
					_logFaults.WriteLog( "PIR2: guasto" );
					_pir2LogFaults = TresFaultsEnum.Failure;
				}
			}
		}

		/// <summary>
		/// Needs at least three bytes. Each set bit turns its LED red and each clear bit turns it
		/// gray: byte 0 drives LEDs 1–4 and 6–8, and byte 1 bits 0–2 drive LEDs 9–11. Bit 0x10 of
		/// byte 0 feeds the MW text instead of an LED.
		/// </summary>
		public void SetStatus( byte[] data )
		{
			ledPlotStatus1.Color = ( ( data[0] & 0x01 ) == 0x01 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus2.Color = ( ( data[0] & 0x02 ) == 0x02 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus3.Color = ( ( data[0] & 0x04 ) == 0x04 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus4.Color = ( ( data[0] & 0x08 ) == 0x08 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus6.Color = ( ( data[0] & 0x20 ) == 0x20 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus7.Color = ( ( data[0] & 0x40 ) == 0x40 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus8.Color = ( ( data[0] & 0x80 ) == 0x80 ) ? LedColor.RED : LedColor.GRAY;

			ledPlotStatus9.Color = ( ( data[1] & 0x01 ) == 0x01 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus10.Color = ( ( data[1] & 0x02 ) == 0x02 ) ? LedColor.RED : LedColor.GRAY;
			ledPlotStatus11.Color = ( ( data[1] & 0x04 ) == 0x04 ) ? LedColor.RED : LedColor.GRAY;

			byte bTemp1 = (byte)( ( data[1] & 0x18 ) >> 3 );
			byte bTemp2 = (byte)( ( data[1] & 0x60 ) >> 5 );
			bool fStealth = ( data[0] & 0x10 ) == 0x10;
			bool fFailure = ( data[1] & 0x80 ) == 0x80;
			// Failure and normal states are shown in regular black text, while stealth, blindness
			// and mask are shown in bold red. A new Font is built from the control's current font
			// on every status update.
			if( fFailure )
			{
				txtPlotStatusMW.Text = StringManager.GetString( "PlotStatusFailure" );
				txtPlotStatusMW.Font =
					new Font( txtPlotStatusMW.Font, FontStyle.Regular );
				txtPlotStatusMW.ForeColor = Color.Black;
			}
			else if( fStealth )
			{
				txtPlotStatusMW.Text = StringManager.GetString( "PlotStatusStealth" );
				txtPlotStatusMW.Font =
					new Font( txtPlotStatusMW.Font, FontStyle.Bold );
				txtPlotStatusMW.ForeColor = Color.Red;
			}
			else
			{
				txtPlotStatusMW.Text = StringManager.GetString( "PlotStatusNormal" );
				txtPlotStatusMW.Font =
					new Font( txtPlotStatusMW.Font, FontStyle.Regular );
				txtPlotStatusMW.ForeColor = Color.Black;
			}
			if( bTemp1 == 0 )
			{
				txtPlotStatusPIR1.Text = StringManager.GetString( "PlotStatusNormal" );
				txtPlotStatusPIR1.Font =
					new Font( txtPlotStatusPIR1.Font, FontStyle.Regular );
				txtPlotStatusPIR1.ForeColor = Color.Black;
			}
			else if( bTemp1 == 1 )
			{
				txtPlotStatusPIR1.Text = StringManager.GetString( "PlotStatusBlindness" );
				txtPlotStatusPIR1.Font =
					new Font( txtPlotStatusPIR1.Font, FontStyle.Bold );
				txtPlotStatusPIR1.ForeColor = Color.Red;
			}
			else if( bTemp1 == 2 )
			{
				txtPlotStatusPIR1.Text = StringManager.GetString( "PlotStatusMask" );
				txtPlotStatusPIR1.Font =
					new Font( txtPlotStatusPIR1.Font, FontStyle.Bold );
				txtPlotStatusPIR1.ForeColor = Color.Red;
			}
			else
			{
				txtPlotStatusPIR1.Text = StringManager.GetString( "PlotStatusFailure" );
				txtPlotStatusPIR1.Font =
					new Font( txtPlotStatusPIR1.Font, FontStyle.Regular );
				txtPlotStatusPIR1.ForeColor = Color.Black;
			}
			if( bTemp2 == 0 )
			{
				txtPlotStatusPIR2.Text = StringManager.GetString( "PlotStatusNormal" );
				txtPlotStatusPIR2.Font =
					new Font( txtPlotStatusPIR2.Font, FontStyle.Regular );
				txtPlotStatusPIR2.ForeColor = Color.Black;
			}
			else if( bTemp2 == 1 )
			{
				txtPlotStatusPIR2.Text = StringManager.GetString( "PlotStatusBlindness" );
				txtPlotStatusPIR2.Font =
					new Font( txtPlotStatusPIR2.Font, FontStyle.Bold );
				txtPlotStatusPIR2.ForeColor = Color.Red;
			}
			else if( bTemp2 == 2 )
			{
				txtPlotStatusPIR2.Text = StringManager.GetString( "PlotStatusMask" );
				txtPlotStatusPIR2.Font =
					new Font( txtPlotStatusPIR2.Font, FontStyle.Bold );
				txtPlotStatusPIR2.ForeColor = Color.Red;
			}
			else
			{
				txtPlotStatusPIR2.Text = StringManager.GetString( "PlotStatusFailure" );
				txtPlotStatusPIR2.Font =
					new Font( txtPlotStatusPIR2.Font, FontStyle.Regular );
				txtPlotStatusPIR2.ForeColor = Color.Black;
			}

			// Byte 2 is shown minus 50, the same adjustment ShowHistoryData applies to its
			// temperature byte.
			lblPlotStatusTemp.Text = StringManager.GetString( "lblPlotStatusTemp", data[2] - 50 );

			// Logging runs last, so the logs record exactly the bytes just displayed.
			LogStatus( data );
		}

		public void Init( Tres device )
		{
			// Family and type are set before SetLayoutFromDeviceType, whose call to
			// SetControlVisibility reads them from Setup.ProductVersion.
			Setup.SetFamilyAndType( device.ProductFamily, device.ProductType );
			btnPlotDefault.Text = StringManager.GetString( "btnPlotDefault" ) + " " + Devices485Manager.LocalizeProductName(
				device.ProductName, device.ProductFamily, device.ProductType );
			_device = device;
			SetLayoutFromDeviceType( SensoroneSetup.GetSensoroneType( device.ProductFamily, device.ProductType ) );
		}

		/// <summary>
		/// The cast throws InvalidCastException if the item's device is not a Tres.
		/// </summary>
		public void Init( Device485Item item )
		{
			Tres device = (Tres)item.Device;
			btnPlotDefault.Text = StringManager.GetString( "btnPlotDefault" ) +
				" " + Devices485Manager.LocalizeProductName( device.ProductName,
				device.ProductFamily, device.ProductType );
			_device = device;
			// Copies every byte of the item's setup into the page's own Setup. Family and type are
			// applied after the copy, so the layout call below sees them.
			Setup.SetBytes( 0, item.Setup.GetBytes( 0, item.Setup.Length ) );
			Setup.SetFamilyAndType( device.ProductFamily, device.ProductType );
			SetLayoutFromDeviceType( SensoroneSetup.GetSensoroneType( device.ProductFamily, device.ProductType ) );
		}

		public bool TestMode
		{
			get
			{
				return _testMode;
			}
			set
			{
				// Leaving test mode hides the logging and grid checkboxes, unchecks the grid and
				// closes the prealarm log.
				if( _testMode == value ) return;
				_testMode = value;
				cbLogPrealarmIR.Visible = value;
				cbLogFault.Visible = value;
				cbTestGrid.Visible = value;
				if( !value ) cbTestGrid.Checked = false;
				if( !value && _log != null )
				{
					_log.Close();
					_log = null;
				}
			}
		}


		/// <summary>
		/// TestMode is turned off first, so the test controls are hidden before the plot ends.
		/// </summary>
		public void SetOfflineMode()
		{
			TestMode = false;
			groupPlotStatus.Visible = false;
			gbTresType.Visible = true;
			pnlPlot.Visible = false;
			groupPlotSendCommand.Enabled = false;
			PlotReturn();
			PlotEnd( false );

			// With Major 99, every version check in SetControlVisibility passes when it next runs.
			Version = new SensoroneVersion( 99, 99, 99, 99, Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType );
		}

		/// <summary>
		/// The log file is keyed on _device.Address, so Init must have run before this checkbox can
		/// be checked.
		/// </summary>
		private void cbLogPrealarmIR_CheckedChanged( object sender, EventArgs e )
		{
			if( cbLogPrealarmIR.Checked && _log == null )
				_log = new LogTres( _device.Address, "PreAll_IR", "CONTEGGIO PREALLARMI IR" );
			else if( !cbLogPrealarmIR.Checked && _log != null )
			{
				_log.Close();
				_log = null;
			}
		}

		private void cbLogFault_CheckedChanged( object sender, EventArgs e )
		{
			if( cbLogFault.Checked && _logFaults == null )
				_logFaults = new LogTres( _device.Address, "Faults", "CONTEGGIO GUASTI" );
			else if( !cbLogFault.Checked && _logFaults != null )
			{
				_logFaults.Close();
				_logFaults = null;
			}
		}

		/// <summary>
		/// The handler is attached only when the timer is stopped, so repeated starts do not attach
		/// it twice. StopPlotting always detaches it; in C#, removing a handler that is not
		/// attached has no effect.
		/// </summary>
		public void StartPlotting()
		{
			if( !_timer.Enabled )
			{
				_timer.Tick += _timer_Tick;
				_timer.Start();
			}
		}

		public void StopPlotting()
		{
			_timer.Tick -= _timer_Tick;
			_timer.Stop();
		}

		/// <summary>
		/// Reflects LED 11, which SetStatus sets from bit 0x04 of byte 1.
		/// </summary>
		public bool IsArmed()
		{
			return ledPlotStatus11.Color == LedColor.RED;
		}
		public bool IsMwDisabled()
		{
			return chkPlotDisabilitaMw.Checked;
		}

		/// <summary>
		/// Picks the range preset: the first MW-threshold entry whose byte equals the setup's MW
		/// threshold. The pick falls back to custom if the IR threshold for that preset differs,
		/// or, for Strixo and Grifox, if the MW mask threshold differs.
		/// </summary>
		private void UpdateSimpleConfiguration()
		{
			StringItem x = SensoronePageCustom;

			SensoroneType type = SensoroneSetup.GetSensoroneType( Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType );

			foreach( KeyValuePair<StringItem, byte> item in _mwThresholds[type] )
				if( Setup.MwThreshold.Value == item.Value )
				{
					x = item.Key;
					break;
				}
			// If no MW entry matched, x is already custom and ContainsKey fails, so it stays
			// custom.
			if( _irThresholds[type].ContainsKey( x ) && Setup.IrThreshold.Value != _irThresholds[type][x] )
				x = SensoronePageCustom;

			if( type == SensoroneType.Strixo || type == SensoroneType.Grifox )
			{
				if( _mwMaskThresholds[type].ContainsKey( x ) && Setup.MaskOptions.ThresholdMW != _mwMaskThresholds[type][x] )
					x = SensoronePageCustom;
			}

			// The custom entry is in the combo only while it is the selection, so a custom item
			// never lingers next to a matching preset.
			if( x.Equals( SensoronePageCustom ) )
			{
				if( !cmbPlotRange.Items.Contains( SensoronePageCustom ) )
					cmbPlotRange.Items.Add( SensoronePageCustom );
			}
			else
			{
				if( cmbPlotRange.Items.Contains( SensoronePageCustom ) )
					cmbPlotRange.Items.Remove( SensoronePageCustom );
			}
			cmbPlotRange.SelectedItem = x;


			{
				// Picks the sensitivity preset from the integration bytes: index 0 is matched
				// against the MW table and index 1 is checked against the IR table. Any difference
				// from the product's default setup in counter resets, wait seconds or the listed
				// flags turns the choice into custom.
				StringItem t = SensoronePageCustom;
				foreach( KeyValuePair<StringItem, byte> item in _mwIntegration[type] )
					if( Setup.Integration[0] == item.Value )
					{
						t = item.Key;
						break;
					}
				if( _irIntegration[type].ContainsKey( t ) && Setup.Integration[1] != _irIntegration[type][t] )
					t = SensoronePageCustom;

				// The defaults are rebuilt on every call, so the comparison always uses the
				// current product family and type.
				_defaultSetup.SetDefaultSetup( Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType );
				{
					if( Setup.CounterReset[0] != _defaultSetup.CounterReset[0] )
						t = SensoronePageCustom;
					else
						if( Setup.CounterReset[1] != _defaultSetup.CounterReset[1] )
							t = SensoronePageCustom;
						else
							if( Setup.WaitSeconds.Value != _defaultSetup.WaitSeconds.Value )
								t = SensoronePageCustom;
							else
								if( Setup.Flags[SensoroneFlags.SingoloIr] != _defaultSetup.Flags[SensoroneFlags.SingoloIr] )
									t = SensoronePageCustom;
								else
									if( Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] != 
										_defaultSetup.Flags2[SensoroneFlags2.CompensAltaTemperatura] )
										t = SensoronePageCustom;
									else if( Setup.Flags2[SensoroneFlags2.AccecamentoSuAllarme] != 
										_defaultSetup.Flags2[SensoroneFlags2.AccecamentoSuAllarme] )
										t = SensoronePageCustom;
									else if( Setup.Flags2[SensoroneFlags2.AccecamentoSuManomissione] != 
										_defaultSetup.Flags2[SensoroneFlags2.AccecamentoSuManomissione] )
										t = SensoronePageCustom;
									else
									{
										var TresType = SensoroneSetup.GetSensoroneType( Setup.ProductVersion.ProductFamily, 
											Setup.ProductVersion.ProductType );
										// Trial and Trial_V also compare TrialCustom with the
										// default.
										if( TresType == SensoroneType.Trial ||
											TresType == SensoroneType.Trial_V )
										{
											if( Setup.TrialCustom.Value != _defaultSetup.TrialCustom.Value )
												t = SensoronePageCustom;
										}
									}

					if( t.Equals( SensoronePageCustom ) )
					{
						if( !cmbPlotSensibility.Items.Contains( SensoronePageCustom ) )
							cmbPlotSensibility.Items.Add( SensoronePageCustom );
					}
					else if( cmbPlotSensibility.Items.Contains( SensoronePageCustom ) )
						cmbPlotSensibility.Items.Remove( SensoronePageCustom );
					cmbPlotSensibility.SelectedItem = t;
				}
			}
		}

		/// <summary>
		/// Family 0 with a version of at least 2.4 shows mask counting and MW status. For example,
		/// version 2.3 hides them and version 3.0 shows them; hiding them also hides the internal
		/// parameters panel. Family 1 hides the MW threshold and impulse-number controls for mask
		/// counting.
		/// </summary>
		private void SetControlVisibility(uint productFamily)
		{
			if( productFamily == 0 && ( Version.Major > 2 || ( Version.Major == 2 && Version.Minor >= 4 ) ) )
			{
				chkPlotMaskCounting.Visible = true;
				txtPlotStatusMW.Visible = true;
				lblPlotStatusMW.Visible = true;
			}
			else
			{
				chkPlotMaskCounting.Visible = false;
				txtPlotStatusMW.Visible = false;
				lblPlotStatusMW.Visible = false;
				panelInternalParameters.Visible = false;
			}

			if( productFamily == 1 )
			{
				lblMaskCountingMWTh.Visible = false;
				nudMaskCountingMWTh.Visible = false;
				nudMaskCoutingImpulseNumber.Visible = false;
				lblMaskCountingImpulseNumber.Visible = false;
			}
			else
			{
				lblMaskCountingMWTh.Visible = true;
				nudMaskCountingMWTh.Visible = true;
				nudMaskCoutingImpulseNumber.Visible = true;
				lblMaskCountingImpulseNumber.Visible = true;
			}

			//necessary to avoid problems with old firmware program that interpret arming feedback as scenari mode and lock WW firmware
			if( Version.Major > 2 || ( Version.Major == 2 && Version.Minor > 5 ) || ( Version.Major == 2 && Version.Minor == 5 && Version.Revision >= 2 ) )
				chkArmingFeedback.Visible = true;
			else
				chkArmingFeedback.Visible = false;
		}

		/// <summary>
		/// Trial_V, Strixo and Grifox get the single-PIR layout: the walk test, confirm-seconds and
		/// PIR2 status controls are hidden, and channel 2 is unchecked and hidden. The channel 3
		/// checkbox moves up to y = 64, compared with 95 in the other layout.
		/// </summary>
		private void SetLayoutFromDeviceType( SensoroneType type )
		{
			//set strixo or grifox layout
			if( type == SensoroneType.Trial_V || type == SensoroneType.Strixo || type == SensoroneType.Grifox )
			{
				chkPlotWalkTest.Visible = false;

				lblPlotConfirmWaitSeconds.Visible = false;
				numPlotConfirmWaitSeconds.Visible = false;
				btnPlotConfirmWaitSeconds.Visible = false;

				lblPlotStatusPIR2.Visible = false;
				txtPlotStatusPIR2.Visible = false;

				lblPlotStatusPIR1.Text = StringManager.GetString( "lblPlotStatusPIR1V" );

				chkPlotCh1.Text = StringManager.GetString( "chkPlotCh1V" );
				chkPlotCh3.Text = StringManager.GetString( "chkPlotCh3V" );
				chkPlotCh2.Checked = false;
				chkPlotCh2.Visible = false;
				chkPlotCh3.Location = new Point( 28, 64 );
			}
			//set tres layout
			else
			{
				chkPlotWalkTest.Visible = true;

				lblPlotConfirmWaitSeconds.Visible = true;
				numPlotConfirmWaitSeconds.Visible = true;
				btnPlotConfirmWaitSeconds.Visible = true;

				lblPlotStatusPIR2.Visible = true;
				txtPlotStatusPIR2.Visible = true;

				lblPlotStatusPIR1.Text = StringManager.GetString( "lblPlotStatusPIR1" );

				chkPlotCh1.Text = StringManager.GetString( "chkPlotCh1" );
				chkPlotCh3.Text = StringManager.GetString( "chkPlotCh3" );
				chkPlotCh2.Checked = true;
				chkPlotCh2.Visible = true;
				chkPlotCh3.Location = new Point( 28, 95 );
			}
			// Visibility is set after the layout, so the version rules override the layout's
			// choices for the controls both touch.
			SetControlVisibility(Setup.ProductVersion.ProductFamily);	
		}

		/// <summary>
		/// With zoom on, the larger threshold is placed at 125; for Grifox, a larger MW threshold
		/// is placed at 120. For example, irT 30 and mwT 20 give an offset of 95, and on a Grifox
		/// mwT 40 and irT 30 give 80.
		/// </summary>
		private void UpdateZoom()
		{
			byte bOff = _offset;
			bool fZoomActive = true;
			if( chkPlotZoom.Checked )
			{
				int irT;
				int mwT;
				fZoomActive = true;
				// History thresholds are used when both are non-zero, raised to the numeric
				// controls' values if threshold display is on. Otherwise only the controls are
				// used.
				if( _irThresholdHistory != 0 && _mwThresholdHistory != 0 )
				{
					if( chkPlotShowThreshold.Checked )
					{
						irT = (int)Math.Max( numPlotIrThreshold.Value, _irThresholdHistory );
						mwT = (int)Math.Max( numPlotMwThreshold.Value, _mwThresholdHistory );
					}
					else
					{
						irT = _irThresholdHistory;
						mwT = _mwThresholdHistory;
					}
				}
				else
				{
					irT = (int)numPlotIrThreshold.Value;
					mwT = (int)numPlotMwThreshold.Value;
				}

				SensoroneType type = SensoroneSetup.GetSensoroneType( Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType );
				if( type == SensoroneType.Strixo )
				{
					if( mwT > irT )
						_offset = (byte)( 125 - mwT );
					else
						_offset = (byte)( 125 - irT );
				}
				else if( type == SensoroneType.Grifox )
				{
					if( mwT > irT )
						_offset = (byte)( 120 - mwT );
					else
						_offset = (byte)( 125 - irT );
				}
				else if( mwT > irT )
					_offset = (byte)( 125 - mwT );
				else
					_offset = (byte)( 125 - irT );
			}
			else
			{
				_offset = 0;
				fZoomActive = false;
			}

			// Nothing is rebuilt unless the offset changed. The live path handles a running timer,
			// or a Status of Stopped or Recoding; any other status is treated as history playback.
			if( bOff != _offset )
			{
				if( _timer.Enabled || Status == SampleRecorderStatus.Stopped || Status == SampleRecorderStatus.Recoding )
				{
					// Recovers unshifted Y values by adding the old offset back and removing
					// channel 3's extra 7. This is done before InitPlotSurface runs.
					List<double> newPhyCh1Axis = new List<double>();
					List<double> newPhyCh2Axis = new List<double>();
					List<double> newPhyCh3Axis = new List<double>();
					for( int i = 0; i < _xAxis.Count; i++ )
					{
						newPhyCh1Axis.Add( _yAxisCh1[i] + bOff );
						newPhyCh2Axis.Add( _yAxisCh2[i] + bOff );
						newPhyCh3Axis.Add( _yAxisCh3[i] + bOff - ( 127 - 120 ) );
					}
					List<double> tempRealCh1 = new List<double>();
					List<double> tempRealCh2 = new List<double>();
					List<double> tempRealCh3 = new List<double>();
					for( int i = 0; i < _dataCh1.Count; i++ )
					{
						tempRealCh1.Add( _dataCh1[i] );
						tempRealCh2.Add( _dataCh2[i] );
						tempRealCh3.Add( _dataCh3[i] );
					}
					InitPlotSurface();
					// Pending samples already carry the old offset from AddData, so zooming shifts
					// them by the difference, and unzooming adds the old offset back. For example,
					// with old offset 0 and new offset 95, a pending 130 becomes 35.
					for( int i = 0; i < tempRealCh1.Count; i++ )
					{
						if(fZoomActive) 
						{
							_dataCh1.Add(tempRealCh1[i] - (_offset - bOff));
							_dataCh2.Add(tempRealCh2[i] - (_offset - bOff));
							_dataCh3.Add(tempRealCh3[i] - (_offset - bOff));
						}
						else
						{
							_dataCh1.Add(tempRealCh1[i] + bOff);
							_dataCh2.Add(tempRealCh2[i] + bOff);
							_dataCh3.Add(tempRealCh3[i] + bOff);
						}
					}
					// For each index, one entry is removed from the front of each axis and its
					// re-shifted value is appended, so order and length stay the same.
					for( int i = 0; i < newPhyCh1Axis.Count; i++ )
					{
						_yAxisCh1.RemoveAt( 0 );
						_yAxisCh2.RemoveAt( 0 );
						_yAxisCh3.RemoveAt( 0 );

						_yAxisCh1.Add( newPhyCh1Axis[i] - _offset );
						_yAxisCh2.Add( newPhyCh2Axis[i] - _offset );
						_yAxisCh3.Add( newPhyCh3Axis[i] - _offset + ( 127 - 120 ) );
					}
					plotSurface.Refresh();
				}
				else
				{
					// In history playback the buffers hold raw values. ShowHistoryData redraws
					// them with the new offset; DateTime.MinValue keeps the history UI and the
					// reused thresholds keep the threshold levels.
					double[] ch1 = _dataCh1.ToArray();
					double[] ch2 = _dataCh2.ToArray();
					double[] ch3 = _dataCh3.ToArray();
					InitPlotSurface();
					TotalRecordedSample = 0;
					PlayingSampleCounter = 0;
					ShowHistoryData( ch1, ch2, ch3, DateTime.MinValue, 0, _irThresholdHistory, _mwThresholdHistory );
				}
			}
		}

		/// <summary>
		/// Infers the mode from exact width matches against groupPlotOption's position. Extended
		/// reaches the group's right edge, Normal stops 22 pixels before the group and
		/// Autocalibration stops 167 pixels before it; any other width gives Unknown.
		/// </summary>
		private PlotSurfaceSize GetPlotSurfaceSize()
		{
			if( plotSurface.Width == ( groupPlotOption.Location.X - plotSurface.Location.X + groupPlotOption.Width ) )
				return PlotSurfaceSize.Extended;
			if( plotSurface.Width == ( groupPlotOption.Location.X - plotSurface.Location.X - 22 ) )
				return PlotSurfaceSize.Normal;
			if( plotSurface.Width == ( groupPlotOption.Location.X - plotSurface.Location.X - 167 ) )
				return PlotSurfaceSize.Autocalibration;
			return PlotSurfaceSize.Unknown;

		}
	}
}
