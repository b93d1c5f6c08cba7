/*
 * Plain data holder for a sync profile row, with every value, the date included, kept as a string.
 */
namespace GalleRex.BrowserOne.DatabaseSync
{
    public class ProfileItem
    {
        public ProfileItem()
        {
        }

        public string profile_id { get; set; }
        public string description { get; set; }
        public string settings { get; set; }
        public string sync_date_added { get; set; }
    }
}
