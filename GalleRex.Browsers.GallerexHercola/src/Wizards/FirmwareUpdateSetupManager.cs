using System;
using GalleRex.Browsers.Filesystem;
using System.Windows.Forms;
using System.IO;
using GalleRex.Utilities;

namespace GalleRex.Browsers.GallerexHercola.Wizards
{
    public class FirmwareUpdateSetupManager : FileDeviceSetup
    {
        private const String AUTO_SAVED_SETUP_NAME = "AutoSavedSetup";
        private String _lastFileName = String.Empty;

        public FirmwareUpdateSetupManager(String filename) : base(filename)
        {
        }

        public void AutoSave()
        {
            // Gets the filename
            _lastFileName = "AutoSavedSetup_" + DateTime.Now.ToString("dd.MM.yyyy_HH.mm");
            _lastFileName = Path.Combine(Directories.DefaultSaveDirectory, _lastFileName);

            // Find if does exist other saved setups with the same name
            Int32 count = 0;
            // Start at suffix 0 and take the first free number, so two saves in the same minute
            // get .0.stp then .1.stp and never overwrite each other.
            while (File.Exists(_lastFileName + "." + count.ToString() + ".stp"))
            {
                count++;
            }

            // Sets the filename with the correct count
            _lastFileName += "." + count.ToString() + ".stp";

            // Saves it
            base.Save(_lastFileName);

            // Look for setups older than 30 days. If found, remove it
            try
            {
                // The pattern matches every auto save, including the file just written; its fresh
                // write time keeps it under the 30-day limit.
                String[] filenames = Directory.GetFiles(Directories.DefaultSaveDirectory, AUTO_SAVED_SETUP_NAME + "*.stp");
                for (Int32 i = 0; i < filenames.Length; i++)
                {
                    // If the file is out of date for more than 30 days, remove it
                    TimeSpan days = new TimeSpan(DateTime.Now.Ticks - new FileInfo(filenames[i]).LastWriteTime.Ticks);
                    // Age comes from the file's last write time, not the date in its name, so a
                    // file changed later is kept longer.
                    if (days.TotalDays > 30)
                    {
                        File.Delete(filenames[i]);
                    }
                }
            }
            catch
            {
            }
        }

        public void SetSetup(Byte[] data)
        {
            base.Setup = this.CreateSetup(data);
        }

        public void SetDevice(Devices.Device newDevice, UInt32 deviceClass)
        {
            device.Name = newDevice.Description;
            device.Type = newDevice.Type;
            device.Version = newDevice.Version;
            device.Class = deviceClass;
            // Assumes Setup holds a ByteArray; the cast throws otherwise, so call SetSetup first.
            device.SetupSize = ((Devices.ByteArray)Setup).Length;
        }

        public String LastFileName
        {
            get
            {
                return _lastFileName;
            }
        }

        public static Boolean IsToUpdateAudioFile(VersionData packageAudioFileVersion, VersionData hercolaAudioFileVersion)
        {
            // Versions 0.0 to 0.2 need an exact match on the four-part version string; any
            // difference asks for an update.
            if (hercolaAudioFileVersion.MajorVersion == 0 && hercolaAudioFileVersion.MinorVersion < 3)
            {
                // Older Hercola audio files, version must be the same
                if(packageAudioFileVersion.AsString(4).CompareTo(hercolaAudioFileVersion.AsString(4)) == 0)
                {
                    return false;
                }
                return true;
            }

            // Newer Hercola audio files, major version must be the same
            if (packageAudioFileVersion.MajorVersion != hercolaAudioFileVersion.MajorVersion)
            {
                // From 0.3 on, only a major version change asks for an update; minor differences
                // are accepted.
                return true;
            }
            return false;
        }
	}
}
