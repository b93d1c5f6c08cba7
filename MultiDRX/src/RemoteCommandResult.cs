namespace MultiDRX
{
	/// <summary>
	/// Results of remote commands
	/// </summary>
	public enum RemoteCommandResult
	{
		/// <summary>
		/// Nonzero values are single control-character byte values carried as the reply, and
		/// NotAvailable is zero.
		/// </summary>
		NotAvailable =			0x00,
		Enquire =				0x05,
		Acknowledge =			0x06,
		Bell =					0x07,
		Error =					0x15,
	}
}
