namespace GalleRex.Localization
{
    /// <summary>
    /// An object whose texts come from a StringManager.
    /// </summary>
    public interface IStringManaged
    {
        StringManager StringManager { get; }
    }
}
