namespace GalleRex.Localization
{
    /// <summary>
    /// Texts that a StringManager takes before those of its own files.
    /// </summary>
    public interface IStringManagerExtension
    {
        /// <summary>
        /// Gives the text of key in the language languageID, if the extension holds it.
        /// </summary>
        bool TryGetString(string languageID, string key, out string text);
    }
}
