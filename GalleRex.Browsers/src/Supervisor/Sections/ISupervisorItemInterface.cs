/*
 * Requires each supervisor item to have an enabled flag and a settable name.
 */
namespace GalleRex.Browsers.Supervisor.Sections
{
    public interface ISupervisorItemInterface
    {
        bool Enabled { get; set; }
        string Name { get; set; }
    }
}
