/*
 * Indexes seven baud rates 0 to 6; each value is a position in the list, not the rate itself.
 */
namespace GalleRex.Browsers.Supervisor.Sections
{
    public enum CeiAbiBaudRate
    {
        Baud_50 = 0,
        Baud_110,
        Baud_300,
        Baud_1200,
        Baud_2400,
        Baud_4800,
        Baud_9600,
    }
}
