namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Handler for a change inside a section, given as an offset and a length.
	/// </summary>
	public delegate void SectionModifiedEventHandler(ByteArraySection section, uint offset, uint length);

	public delegate void IndexedElementModifiedEventHandler(ByteArraySection section, int index);
}
