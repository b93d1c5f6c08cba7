namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// What the users page lists: the server's users or their groups.
    /// </summary>
    public enum UserViewMode
    {
        Users,
        Groups
    }
}
