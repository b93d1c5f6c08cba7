/*
 * Lists 21 section kinds with implicit values 0 to 20 in declaration order. Reordering or
 * inserting members changes the numbers of every member after the change.
 */
using System;

namespace GalleRex.Browsers.Supervisor
{
	public enum IniForSupervisorSection
	{
		Cei79_5_6,
        Unit,
        ZoneName,
        FastZoneName,
        ZoneAreaAssociation,
        InfoZone,
        InfoKeypad,
        OutName,
        UserName,
        Card,
        MftName,
        SectorName,
        SirenName,
        ActuatorName,
        CustomSms,
        SmsHeader,
        AccessControl,
        AreaName,
        VirtualNirva,
        VirtualInputTransponder,
        VirtualOutputTransponder,
    } // End Enum 
} // End Namespace
