/*
 * Holds one connection profile: its id, a description and settings parsed from a string, built
 * from explicit values or from a database row.
 */
using MultiDRX.Settings;

namespace GalleRex.Browsers.PlantManagement
{
    public class ConnectionItem
    {
        private int _profileID;
        private ConnectionSettings _settings;
        private string _description = string.Empty;

        public ConnectionItem(string description, string settings)
        {
            Description = description;
            // ProfileID stays 0 on this path; only Fill sets it.
            Settings = ConnectionSettings.CreateConnetionSettings(settings);
        }

        internal ConnectionItem(System.Data.DataRow row)
        {
            Fill(row);
        }

        public void Fill(System.Data.DataRow row)
        {
            // Reads the columns profile_id, description and settings; the direct casts throw if a
            // cell is DBNull or of another type.
            ProfileID = (int)row["profile_id"];
            Description = (string)row["description"];
            Settings = ConnectionSettings.CreateConnetionSettings((string)row["settings"]);
        }

        public int ProfileID
        {
            get
            {
                return _profileID;
            }
            set
            {
                _profileID = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public ConnectionSettings Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
    }
}
