namespace GalleRex.Browsers
{
	/// <summary>
	/// Enumerate the COM port event
	/// </summary>
	public enum PortEventEnum
	{
		/// <summary>
		/// Values are 0, 1 and 2 in declaration order, so inserting a value shifts the ones after
		/// it.
		/// </summary>
		Added,
		Removed,
		Modified
	}

	/// <summary>
	/// Define a COM port event callbak hanlder
	/// </summary>
	public delegate void ComPortEventHandler(object sender, ComPortArgs args);
	/// <summary>
	/// Define the calling method for a COM port event callbak handler
	/// </summary>
	public delegate void ComPortEventInvoker(ComPortArgs args);

}
