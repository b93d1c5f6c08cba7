// Stand-in for the Windows firewall and service control that the server management page drives
// (GalleRex.BrowserOne.WindowsManagement). This machine has neither: no firewall rule blocks the
// sync server's port, and no Windows service can be looked up, started or stopped; the server runs
// as the system starts it (see .ci/run).
using System;

namespace GalleRex.BrowserOne.WindowsManagement
{
    public static class FirewallManager
    {
        /// <summary>False: there is no Windows firewall to turn on.</summary>
        public static bool CheckFirewall() { return false; }

        /// <summary>True: with no firewall, the port is open as a rule would leave it.</summary>
        public static bool CheckRule(string name) { return true; }

        public static void AddRule(string name, string port) { }

        public static void RemoveRule(string name) { }

        public static void EnableFirewall() { throw new NotSupportedException("There is no Windows firewall on this machine."); }
    }

    public static class ServiceManager
    {
        public static bool CheckServiceExists(string name) { return false; }

        public static void StartService(string name, int timeout) { throw new NotSupportedException("There are no Windows services on this machine."); }

        public static void StopService(string name, int timeout) { throw new NotSupportedException("There are no Windows services on this machine."); }
    }
}
