/*
 * Holds the unit settings of a supervisor configuration and turns them into one INI section. The
 * four values are plain properties. ToIniSection writes them as the CLASSE, VERSIONE,
 * IDX_PROTOCOL_GALLEREX and DISPLAY items, in that order.
 */
using System;

namespace GalleRex.Browsers.Supervisor.Sections {

	public class UnitSection: ISupervisorSectionInterface {
		private byte _class;
		private string _version = string.Empty;
		private uint _idxProtocolGallerex;
		private string _welcomeMessage = string.Empty;

		public UnitSection() { }

		public byte Class {
			get { return _class; }
			set { _class = value; }
		}

		public string Version {
			get { return _version; }
			set { _version = value; }
		}

		public uint IdxProtocolGallerex {
			get { return _idxProtocolGallerex; }
			set { _idxProtocolGallerex = value; }
		}

		public string WelcomeMessage {
			get { return _welcomeMessage; }
			set { _welcomeMessage = value; }
		}

		/// <summary>
		/// The unit section is always reported as enabled, and assignments to this property are
		/// ignored.
		/// </summary>
		public bool Enabled {
			get { return true; }
			set { return; }
		}

		public GalleRex.Browsers.Devices.FileIniSection ToIniSection() {
			GalleRex.Browsers.Supervisor.IniForSupervisorSection ss = GalleRex.Browsers.Supervisor.IniForSupervisorSection.Unit;

			GalleRex.Browsers.Devices.FileIniSection section = new GalleRex.Browsers.Devices.FileIniSection(GalleRex.Browsers.Supervisor.IniForSupervisorManager.GetIniForSupervisorSectionName(ss));
			// The class is written as uppercase hex padded to two digits, so 10 becomes "0A" and
			// 255 becomes "FF".
			section.Add(new GalleRex.Browsers.Devices.FileIniItem("CLASSE", this.Class.ToString("X").PadLeft(2, '0')));
			section.Add(new GalleRex.Browsers.Devices.FileIniItem("VERSIONE", this.Version));
			section.Add(new GalleRex.Browsers.Devices.FileIniItem("IDX_PROTOCOL_GALLEREX", this.IdxProtocolGallerex.ToString()));
			section.Add(new GalleRex.Browsers.Devices.FileIniItem("DISPLAY", this.WelcomeMessage));
			return section;
		}

	}

}
