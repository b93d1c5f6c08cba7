/*
 * Numbers status items in two groups. The first uses every value from 7 down to 0, and the second
 * uses only 8, 9, 11 and 15, so 10, 12, 13 and 14 have no member.
 */
using System;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Power485StatusFlagsEnum
	{
		MancataInterrogazione485	= 7,
		GuastoUsciteAlimentazione	= 6,
		GuastoIngressiAlimentazione	= 5,
		GaustoReteRitardato			= 4,
		GuastoBatteria				= 3,
		AnomaliaTemperatura			= 2,
		TestBatteriaInCorso			= 1,
		RipristinoUscita			= 0,
		
		FaultUscita14Sir			= 15,
		EsclusioneIngressoNoRete	= 11,
		Installazione				= 9,
		BloccoImpianto				= 8,
	} // End Enum 
} // End Namespace
