/*
 * Fills the supervisor's sections from a Hercola V8 setup. The Initialize methods fix each
 * section's size, and UpdateSupervisorInformation then copies names and enabled states out of the
 * setup for zones, outputs, actuators, custom SMS texts, areas with their sectors, keypads, sirens
 * and users. Sections sized zero have nothing to fill. Sector enabled states are not read from the
 * setup: they are cleared while names are copied and set again from user permissions.
 */
using System;
using System.Text;
using GalleRex.Browsers.Supervisor;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Supervisor.Sections;

using System.Xml.Serialization;

namespace GalleRex.Browsers.GallerexHercola.Supervisor
{
	#region Supervisor

	#region Manager

	public class HercolaSupervisor : SupervisorManager
	{
		public HercolaSupervisor(GalleRex.Browsers.Devices.ByteArrayWithMagic setupdata) : base(setupdata)
		{
		}

		public override void UpdateSupervisorInformation(DeviceSetup setup, string version)
		{
			// A missing setup or missing setup data leaves every section as it was.
			if (setup == null || setup.Setup == null)
			{
				return;
			}

			HercolaSetupDataV8 setupv8 = ((HercolaSetupDataV8)setup.Setup);

			// The area section is rebuilt with the setup's own area and sector counts, replacing
			// the 4 by 4 shape from InitializeArea, before any names are filled.
			this.Area = new AreaSection((uint)setupv8.AreaCount, (uint)setupv8.SectorPerAreaValue);

			this.Unit.Class = ((HercolaSetupV8)setup).Class;
			this.Unit.Version = version;
			this.Unit.WelcomeMessage = setupv8.WelcomeMessage.Value;


			for (int i = 0; i < 32; i++)
			{
				this.Zone[i].Enabled = setupv8.InputFlag.GetFlag(i, InputFlag.Connected);
				this.Zone[i].Name = setupv8.InputName[i].Value;
				this.Zone[i].Sectors = setupv8.InputGroup.GetAreaAsBool(i, 0, 16);
				// Zone info text is looked up by a one-based two-digit key, so zone 0 uses
				// InfoIngresso01 and zone 31 uses InfoIngresso32.
				this.Zone[i].Info = ((GalleRex.Browsers.GallerexHercola.HercolaSetupV8)setup).AdditionalInfo.GetString("InfoIngresso" + (i + 1).ToString("00"));

				// Only input type 0x06 marks a zone as fast; every other type clears the flag.
				if (setupv8.InputType[i] == 0x06)
				{
					this.Zone[i].Fast = true;
				}
				else
				{
					this.Zone[i].Fast = false;
				}
			}

			for (int i = 0; i < 2; i++)
			{
				this.Output[i].Name = setupv8.OutputName[i].Value;

				// An output counts as enabled unless its function id is 0x01.
				if (setupv8.OutputFunction[i].FunctionId == 0x01)
				{
					this.Output[i].Enabled = false;
				}
				else
				{
					this.Output[i].Enabled = true;
				}
			}

			for (int i = 0; i < 15; i++)
			{
				this.Actuator[i].Name = setupv8.RadioActuatorName[i];
				this.Actuator[i].Enabled = setupv8.ActuatorZone.GetConnected(i);
			}

			this.CustomSms.SmsHeader = setupv8.SmsHeader.Value;
			for (byte i = 0; i < 64; i++)
			{
				this.CustomSms[i].Name = setupv8.CustomSmsMessage[i];
			}

			for (int i = 0; i < setupv8.AreaCount; i++)
			{
				this.Area[i].Name = setupv8.AreaName[i].Value;
				for (int a = 0; a < setupv8.SectorPerAreaValue; a++)
				{
					// The sector index is area times SectorPerAreaValue plus sector. For example, with 4
					// areas of 4 sectors, area 1 sector 2 reads slot 6.
					this.Area[i][a].Name = setupv8.SectorName[(i * setupv8.SectorPerAreaValue) + a].Value;
					// Sectors start disabled here, and the user loop below turns a sector on when
					// any user has permission for it, so this loop must run first.
					this.Area[i][a].Enabled = false;
				}
			}

			for (int i = 0; i < 16; i++)
			{
				this.Keypad[i].Name = setupv8.KeypadName[i];
			}

			for (int i = 0; i < 15; i++)
			{
				this.Siren[i].Name = setupv8.RadioSirenName[i];
			}

			for (int i = 0; i < 32; i++)
			{
				this.User[i].Name = setupv8.UserName[i].Value;
				// A user is enabled when the setup holds a code for that user index.
				this.User[i].Enabled = setupv8.UserCode.CodeExists(i);

				for (int a = 0; a < setupv8.AreaCount; a++)
				{
					for (int b = 0; b < setupv8.SectorPerAreaValue; b++)
					{
						// Uses the same area times SectorPerAreaValue indexing as the sector names, so both
						// must change together.
						if (setupv8.UserPermissionGroup[i][(a * setupv8.SectorPerAreaValue) + b])
						{
							this.Area[a][b].Enabled = true;
						}
					}
				}
			}
		}

		#region Initializers

		public override ActuatorSection InitializeActuator()
		{
			return new ActuatorSection(15);
		}

		public override CustomSmsSection InitializeCustomSms()
		{
			return new CustomSmsSection(64);
		}

		public override IdTeckSection InitializeIdTeck()
		{
			// UpdateSupervisorInformation fills none of the sections sized zero here.
			return new IdTeckSection(0);
		}

		public override AreaSection InitializeArea()
		{
			return new AreaSection(4, 4);
		}

		public override KeypadSection InitializeKeypad()
		{
			return new KeypadSection(16);
		}

		public override MftSection InitializeMft()
		{
			return new MftSection(0);
		}

		public override OutputSection InitializeOutput()
		{
			return new OutputSection(2);
		}

		public override SirenSection InitializeSiren()
		{
			return new SirenSection(15);
		}

		public override UserSection InitializeUser()
		{
			return new UserSection(32);
		}

		public override ZoneSection InitializeZone()
		{
			return new ZoneSection(32, 2);
		}

		public override CardSection InitializeCard()
		{
			return new CardSection(0);
		}

		public override VirtualInputTransponderSection InitializeVirtualInputTransponder()
		{
			return new VirtualInputTransponderSection(0);
		}

		public override VirtualNirvaSection InitializeVirtualNirva()
		{
			return new VirtualNirvaSection(0);
		}

		public override VirtualOutputTransponderSection InitializeVirtualOutputTransponder()
		{
			return new VirtualOutputTransponderSection(0);
		}

		#endregion
	}

	#endregion

	#endregion
}
