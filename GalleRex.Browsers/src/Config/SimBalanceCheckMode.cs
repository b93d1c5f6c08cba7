namespace GalleRex.Browsers.Config
{
	/// <summary>
	/// Specify the SimConfiguration mode for sim balance check
	/// </summary>
	public enum SimBalanceCheckMode
	{
        /// <summary>
        /// Text Messages
        /// </summary>
		Text,
        /// <summary>
        /// Call
        /// </summary>
		Voice,
        /// <summary>
        /// Flash SMS
        /// </summary>
		Flash
	}
}
