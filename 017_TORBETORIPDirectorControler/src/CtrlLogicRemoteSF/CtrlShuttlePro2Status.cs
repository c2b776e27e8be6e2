/*
 * Two connection states for the shuttle device; NotConnected is zero, the default.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal enum CtrlShuttlePro2Status
    {
        NotConnected,
        Connected,
    }
}
