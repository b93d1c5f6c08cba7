namespace GalleRex.Browsers
{
	/// <summary>
	/// Represents the methods supported by a device
	/// </summary>
	public enum SupportedMethods
	{
        /// <summary>Supports getUserType</summary>
        GetUserType = 0x000,
	}
}
