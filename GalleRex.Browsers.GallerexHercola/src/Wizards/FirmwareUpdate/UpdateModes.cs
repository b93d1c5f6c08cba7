namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    /// <summary>
    /// How the panel firmware is sent: through the running firmware, or through the bootloader.
    /// </summary>
    public enum DeviceUpdateMode
    {
        Standard,
        Emergency
    }

    /// <summary>
    /// Whether the voice messages are sent only when their version differs, or always.
    /// </summary>
    public enum AudioUpdateMode
    {
        UpdateIfNewer,
        UpdateAlways
    }
}
