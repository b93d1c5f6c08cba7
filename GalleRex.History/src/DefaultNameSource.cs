namespace GalleRex.History
{
    /// <summary>
    /// Name source of a decoder that has been given none: every name is empty.
    /// </summary>
    public class DefaultNameSource : INameSource
    {
        public static readonly DefaultNameSource Empty = new DefaultNameSource();

        public string GetName(char elclass, int elindex)
        {
            return string.Empty;
        }
    }
}
