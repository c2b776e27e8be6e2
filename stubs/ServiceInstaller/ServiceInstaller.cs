// STAND-IN for the Windows service control manager (RenlaNix.ServiceInstaller), a host this machine lacks.
// Only the members that 124_RemoteInstaller, 128_RemoteProtocol, 099 (StartServicesConfig) and 104 (IPDirectorConfig)
// call. This machine has no Windows services, so no service is installed or running and installing, removing, starting, stopping or changing one does nothing.
namespace RenlaNix
{
    public static class ServiceInstaller
    {
        public static bool IsServiceInstalled(string _ServiceName) { return false; }

        public static bool IsServiceRunning(string _ServiceName) { return false; }

        public static void StartService(string _ServiceName) { }

        public static void StopService(string _ServiceName) { }

        public static bool GetServiceStartMode(string _ServiceName) { return false; }

        public static void UpdateServiceStartMode(string _ServiceName, bool _AutoStart) { }

        public static void InstallService(string _ServiceName, string _ProgramPath) { }

        public static void UnInstallService(string _ServiceName) { }
    }
}
