/*
 * Gives sixteen status items the numbers 15 down to 0, so each value from 0 to 15 is used exactly
 * once.
 */
namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum NebulaStatusAlarmsEnum
	{
		Erogazione=15,
		Armato=14,
		EnergySaving=13,
		AllarmePrimario=12,
		AllarmeSecondario=11,
		AllarmeFumo=10,
		AllarmeSabotaggio=9,
		Setpoint1caldaia = 8,
		Setpoint2caldaia=7,
		LivelloMinimoCaldaia=6,
		AllarmeCaldaia = 5,
		Alimentazione =4,
		Caricabatterie=3,
		StatoBatteria=2,
		Errorepompa=1,
		AbilitazioneErogazione=0,
	}
} // End Namespace
