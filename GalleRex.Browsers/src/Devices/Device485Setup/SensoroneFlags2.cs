/*
 * Numbers four options 7 down to 4 and leaves 0 to 3 unused. They are plain numbers, not masks
 * that can be combined.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum SensoroneFlags2
	{
		CompensAltaTemperatura       = 7,
		AccecamentoSuAllarme         = 6,
		AccecamentoSuManomissione    = 5,
		ReplicaInserimentoLed        = 4,
	} // End Enum 
} // End Namespace
