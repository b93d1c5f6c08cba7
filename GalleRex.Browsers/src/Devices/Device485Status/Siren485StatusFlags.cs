/*
 * Gives 32 status items the numbers 0 to 31, each exactly once. They are listed in groups of
 * eight, and each group runs from high to low: 7 to 0, 15 to 8, 23 to 16 and 31 to 24.
 */
namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Siren485StatusFlags
	{
		INSTALLAZIONE					= 7,
		ANTIAPERTURA					= 6,
		ANTIAVVICINAMENTO				= 5,
		ANTISCHIUMA						= 4,
		MANUTENZIONE					= 3,
		INSERIMENTO						= 2,
		AUTODIAGNOSI					= 1,
		MEMORIA							= 0,
		SEGNAL_ALLARME					= 15,
		LED_ALLARME						= 14,
		SEGNAL_GUASTO					= 13,
		LED_GUASTO						= 12,
		SEGNAL_MANOMISSIONE				= 11,
		LED_MANOMISSIONE				= 10,
		LED_INSERIMENTO					= 9,
		LED_ESISTENZA_VITA				= 8,
		/// <summary>
		/// SEGNAL and LUCE members alternate. The SERVIZIO pair for 0 takes 23 and 22, and each
		/// later pair is two lower, down to SERVIZIO_3 at 17 and 16.
		/// </summary>
		SEGNAL_SERVIZIO_0				= 23,
		LUCE_SERVIZIO_0					= 22,
		SEGNAL_SERVIZIO_1				= 21,
		LUCE_SERVIZIO_1					= 20,
		SEGNAL_SERVIZIO_2				= 19,
		LUCE_SERVIZIO_2					= 18,
		SEGNAL_SERVIZIO_3				= 17,
		LUCE_SERVIZIO_3					= 16,
		NO_ALIMENTAZIONE				= 31,
		BATTERIA_SCARICA				= 30,
		NO_BATTERIA						= 29,
		GUASTO_BATTERIA					= 28,
		DUMMY4							= 27,
		DUMMY3							= 26,
		DUMMY2							= 25,
		LED_MEMORIA						= 24,
	}
} // End Namespace
