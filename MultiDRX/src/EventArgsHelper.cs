/*
 * Publicly builds a VersionEventArgs through its internal constructor, leaving revision and build
 * zero and brand Undefined.
 */
namespace MultiDRX
{
    public static class EventArgsHelper
    {
        public static VersionEventArgs CreateVersionEventArgs(
            MultiDRX.CommunicationErrors result, string description,
            short deviceClass, short major, short minor)
        {
            return new VersionEventArgs(result, description, deviceClass, major, minor);
        }
    }
}
