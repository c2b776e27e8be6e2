/*
 * Byte-sized static socket kinds numbered 0 to 10, plus aliases that reuse those values. For
 * example, IPDirector and ClientIP are both 3 and compare equal.
 */
namespace CIpRemoteCom
{
    public enum SocketStaticType : byte
    {
        Undefined  = 0,
        Unknwown   = Undefined, // the name RoutingProtocol (130) uses
        Multicam   = 1,
        Routage    = 2,
        ClientIP   = 3,
        SynchroDB  = 4,
        Scheduler  = 5,
        RemoteCtrl = 6,
        VtrEngine  = 7,
        IPWSService = 8,
        IPDTest    = 9,
        IPDriveDetection = 10, Unknown = Undefined, IPDirector = ClientIP, VTREngine = VtrEngine, IpdScheduler = Scheduler, RoutingManager = Routage, IPDirectorAPI = IPWSService, // 112's monitoring console
    }
}
