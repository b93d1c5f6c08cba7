namespace GalleRex.Browsers
{
    /// <summary>
    /// Texts that constant expressions need, such as the file dialog filters, and so can't come
    /// from the string files.
    /// </summary>
    public static class LocalizedStrings
    {
        public const string GALLEREX_HISTORY_FILE = "GalleRex history file";
    }
}
