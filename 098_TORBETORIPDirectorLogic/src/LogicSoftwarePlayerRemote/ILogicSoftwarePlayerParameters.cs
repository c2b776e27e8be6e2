/*
 * Connection settings (user, password, port, and a port range with read-only bounds) together with
 * native panel handles and display options, as consumed by the hoster's RegisterRemoteObject.
 */
namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote
{
    internal interface ILogicSoftwarePlayerParameters
    {
        uint NbAudiotracks { get; set; }
        string Password { get; set; }
        int Port { get; set; }
        int[] PortRange { get; set; }
        int PortRangeMax { get; }
        int PortRangeMin { get; }
        string ToString();
        string User { get; set; }
        System.IntPtr PnlSPHandle { get; set; }
        System.IntPtr[] PnlVUMetterHandleArray { get; set; }
        string LogPath { get; set; }
        bool DisplayOverlays { get; set; }

        string InitialSize { get; set; }
    }

}
