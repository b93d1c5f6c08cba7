/*
 * Assembles the INI sections that describe a supervisor configuration and names the sections and
 * item keys they use. GetIniSections asks the SupervisorManager given at construction, and its
 * sub-objects, for one section each, plus a time section from a static call, and returns them in a
 * fixed order. Two static dictionaries, built on first access and then shared by all instances,
 * map each IniForSupervisorSection value to a section header and to an item key prefix. The static
 * lookup methods return an empty string for any section missing from the relevant table, and
 * append a 1-based or 0-based index to item prefixes.
 */
using System.Collections.Generic;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor
{
    public class IniForSupervisorManager
    {
        #region Internal properties

        /// <summary>
        /// Maps a section value to its header text; stays null until the
        /// IniForSupervisorSectionName getter fills it, and being static every instance sees the
        /// same table.
        /// </summary>
        private static Dictionary<IniForSupervisorSection, string> _iniForSupervisorSectionName;
        /// <summary>
        /// Maps a section value to its item key prefix. It has no entry for Cei79_5_6 or Unit, so
        /// item names requested for those sections come back empty.
        /// </summary>
        private static Dictionary<IniForSupervisorSection, string> _iniForSupervisorItemName;
        /// <summary>
        /// Source of every section in GetIniSections except the time section; assigned once by the
        /// constructor.
        /// </summary>
        private SupervisorManager _manager;
        
        private static Dictionary<IniForSupervisorSection, string> IniForSupervisorSectionName
        {
            get
            {
                // Built only on the first read; later reads return the same dictionary. Add throws
                // on a repeated key, so each section value may appear only once in this list.
                if( _iniForSupervisorSectionName == null )
                {
                    _iniForSupervisorSectionName = new Dictionary<IniForSupervisorSection, string>();

                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.Cei79_5_6, "CEI79_5_6" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.Unit, "CENTRALE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.ZoneName, "NOMI INGRESSI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.FastZoneName, "INGRESSI VELOCI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.ZoneAreaAssociation, "INGRESSI ZONE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.InfoZone, "INFO INGRESSI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.InfoKeypad, "INFO TASTIERE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.OutName, "NOMI USCITE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.UserName, "NOMI UTENTI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.Card, "TESSERE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.MftName, "NOMI MFT" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.SectorName, "NOMI ZONE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.SirenName, "NOMI SIRENE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.ActuatorName, "NOMI ATTUATORI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.CustomSms, "SMS PERSONALIZZATI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.SmsHeader, "INTESTAZIONE SMS" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.AccessControl, "CONTROLLO ACCESSI" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.AreaName, "NOMI AREE" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.VirtualNirva, "VIRTUAL NIRVA" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.VirtualInputTransponder, "VIRTUAL INPUT TRANSPONDER" );
                    _iniForSupervisorSectionName.Add( IniForSupervisorSection.VirtualOutputTransponder, "VIRTUAL OUTPUT TRANSPONDER" );
                }

                return _iniForSupervisorSectionName;
            }
        }
        private static Dictionary<IniForSupervisorSection, string> IniForSupervisorItemName
        {
            get
            {
                // Same lazy pattern as the header table. The OUT_VTR1 prefix already ends in a
                // digit, so the 1-based item for index 0 is OUT_VTR11.
                if( _iniForSupervisorItemName == null )
                {
                    _iniForSupervisorItemName = new Dictionary<IniForSupervisorSection, string>();

                    _iniForSupervisorItemName.Add( IniForSupervisorSection.ZoneName, "INGRESSO" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.FastZoneName, "INGRESSO" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.ZoneAreaAssociation, "INGRESSO" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.InfoZone, "INFOINGRESSO" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.InfoKeypad, "INFOTASTIERA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.OutName, "USCITA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.UserName, "UTENTE" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.Card, "TESSERA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.MftName, "MFT" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.SectorName, "ZONA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.SirenName, "SIRENA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.ActuatorName, "ATTUATORE" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.CustomSms, "SMS" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.SmsHeader, "INTESTAZIONE" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.AccessControl, "CONTROLLER" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.AreaName, "AREA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.VirtualNirva, "VNIRVA" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.VirtualInputTransponder, "IN_VTR" );
                    _iniForSupervisorItemName.Add( IniForSupervisorSection.VirtualOutputTransponder, "OUT_VTR1" );
                }

                return _iniForSupervisorItemName;
            }
        }
        
        #endregion

        #region constructor

        /// <summary>
        /// The manager is stored as given and is first dereferenced in GetIniSections.
        /// </summary>
        public IniForSupervisorManager( SupervisorManager manager )
        {
            Manager = manager;
        }

		#endregion

		#region Public methods
        
        /// <summary>
        /// List order is the order the sections are returned in: the time section first, then the
        /// CEI ABI and unit sections, then four zone sections (names, fast, area association,
        /// info), and so on. Area contributes twice, its sector section early and its own section
        /// near the end, and the custom SMS header precedes the SMS messages. Every call runs each
        /// time this method runs, so the result reflects the manager's current state.
        /// </summary>
        public virtual FileIniSection[] GetIniSections()
        {
            List<FileIniSection> files = new List<FileIniSection>()
            {
                SupervisorManager.GetTimeSection(),                             //data e ora.
                Manager.CeiAbi.ToIniSection(),
                Manager.Unit.ToIniSection(),
                Manager.Zone.ToIniSection(),                                    //Nome degli ingressi
                Manager.Zone.ToIniSectionFast(),                                //Ingressi veloci
                Manager.Zone.ToIniSectionAreaAssociation(),                     //Associazione ingressi/zone
                Manager.Zone.ToIniSectionInfo(),                                //Caratteristiche specifiche di un ingresso

                Manager.Keypad.ToIniSection(),                                  //Caratteristiche specifiche delle tastiere

                Manager.Output.ToIniSection(),                                  //Nomi uscite

                Manager.User.ToIniSection(),                                    //Nomi utenti

                Manager.Card.ToIniSection(),                                    //Tessere
                
                Manager.Mft.ToIniSection(),                                     //Mft

                Manager.Area.ToIniSectionSector(),                              //Zone Sector

                Manager.Siren.ToIniSection(),                                   //Sirene

                Manager.Actuator.ToIniSection(),                                //Attuatori
                
                Manager.CustomSms.ToIniSectionHeader(),                         //intestazione sms CUSTOM
                Manager.CustomSms.ToIniSection(),                               //sms CUSTOM

                Manager.IdTeck.ToIniSection(),
                Manager.Area.ToIniSection(),                                    //Aree
                
                Manager.VirtualNirva.ToIniSection(),                            //Virtual NIRVA
                Manager.VirtualInputTransponder.ToIniSection(),                 //Virtual Input Transponder
                Manager.VirtualOutputTransponder.ToIniSection()                 //Virtual Output Transponder
            };

            return files.ToArray();
        }

        #endregion

		#region Public properties

		private SupervisorManager Manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

        #endregion

        #region Public static methods

        /// <summary>
        /// Returns the header text for a section, such as NOMI AREE for AreaName, or an empty
        /// string when the section has no header entry, so callers test for empty rather than catch
        /// a KeyNotFoundException.
        /// </summary>
        public static string GetIniForSupervisorSectionName( IniForSupervisorSection section )
        {
            if( IniForSupervisorSectionName.ContainsKey( section ) )
                return IniForSupervisorSectionName[ section ];

            return string.Empty;
        }
        
        /// <summary>
        /// Item keys here are 1-based: ZoneName with index 0 gives INGRESSO1 and index 4 gives
        /// INGRESSO5. Adding the int literal promotes the uint to long, so uint.MaxValue yields
        /// 4294967296 instead of wrapping to 0. Sections without a prefix give an empty string.
        /// </summary>
        public static string GetIniForSupervisorItemName( IniForSupervisorSection section, uint index )
        {
            if( IniForSupervisorItemName.ContainsKey( section ) )
                return IniForSupervisorItemName[ section ] + (index + 1);

            return string.Empty;
        }
        
        /// <summary>
        /// Same lookup without the offset, for keys numbered from zero: ZoneName with index 0 gives
        /// INGRESSO0. Index 0 here and index 0 in the 1-based method therefore name different keys.
        /// </summary>
        public static string GetIniForSupervisorItemName0Based( IniForSupervisorSection section, uint index )
        {
            if( IniForSupervisorItemName.ContainsKey( section ) )
                return IniForSupervisorItemName[ section ] + ( index );

            return string.Empty;
        }
        
        #endregion
    }
}
