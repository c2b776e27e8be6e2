// STAND-IN for the Windows firewall (TORBETOR.IPDirector.Infrastructure.InfraLibrary.Firewall), a host this machine
// lacks. Only the member that 099 FirewallConfig calls. There is no Windows firewall here to let an application through,
// so AllowMe does nothing.
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class Firewall
    {
        public static void AllowMe(string _AppName) { }
    }
}
