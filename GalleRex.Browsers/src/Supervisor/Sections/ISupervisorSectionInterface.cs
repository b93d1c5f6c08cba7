/*
 * Requires an enabled flag and a way to convert the section to a FileIniSection.
 */
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    public interface ISupervisorSectionInterface
    {
        bool Enabled { get; set; }

        FileIniSection ToIniSection();
    }
}
