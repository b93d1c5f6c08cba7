namespace GalleRex.Localization
{
    /// <summary>
    /// A language offered for download: its culture code, a description shown to the user and the
    /// file that installs it.
    /// </summary>
    public class LanguageItem
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string Filename { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
