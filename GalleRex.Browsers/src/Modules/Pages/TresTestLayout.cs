namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Predefined test layouts.
    /// </summary>
    public enum TresTestLayout
    {
        LAYOUT_2x2 = 0,
        LAYOUT_4x2 = 1,
        LAYOUT_4x4 = 2,
        LAYOUT_8x2 = 3,

        /// <summary>
        /// The defaults follow implicitly as 4, 5 and 6; CUSTOM is pinned at 7.
        /// </summary>
        DEFAULT_1,
        DEFAULT_2,
        DEFAULT_3,

        CUSTOM = 7
    } // End Enum 
} // End Namespace
