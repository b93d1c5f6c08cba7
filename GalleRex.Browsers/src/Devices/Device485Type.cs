namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// The device kind held in the high nibble of a panel's bus-device presence entry, as the panel
	/// writes it.
	/// </summary>
	public enum Device485Type
	{
	}
}
