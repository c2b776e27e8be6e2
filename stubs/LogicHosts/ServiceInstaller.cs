// STAND-IN for the Windows service control manager (TORBETOR.IPDirector.Infrastructure.InfraLibrary.ServiceInstaller),
// a host this machine lacks. Only the members that 099 StartServicesConfig and 104 IPDirectorConfig call. This machine
// has no Windows services, so no service is installed or running, and starting one or changing its start mode does nothing.
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class ServiceInstaller
    {
        public static bool IsServiceInstalled(string _ServiceName) { return false; }

        public static bool IsServiceRunning(string _ServiceName) { return false; }

        public static void StartService(string _ServiceName) { }

        public static void UpdateServiceStartMode(string _ServiceName, bool _AutoStart) { }
    }
}
