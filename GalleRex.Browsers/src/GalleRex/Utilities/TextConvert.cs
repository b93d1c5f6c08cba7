namespace GalleRex.Utilities
{
    /// <summary>
    /// Characters that the panels' keypad displays can show.
    /// </summary>
    public static class TextConvert
    {
        /// <summary>
        /// True for the printable ASCII characters, space to '~'.
        /// </summary>
        public static bool IsValidDisplayChar(char c)
        {
            return c >= ' ' && c <= '~';
        }
    }
}
