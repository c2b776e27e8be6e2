namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    // The Multicam message families whose classes answer only through DataReceived; callers
    // hold them (IpdpStatic, the CommandEvent hubs) by these interfaces.
    internal interface ILogicMulticamTimelineRespond { }
    internal interface ILogicMulticamTimelineNotify { }
    internal interface ILogicMulticamSystemNotify { }
    internal interface ILogicMulticamRecNotify { }
    internal interface ILogicMulticamPlaylistRespond { }
    internal interface ILogicMulticamPlayNotify { }
    internal interface ILogicMulticamGPIRespond { }
    internal interface ILogicMulticamDBClipRespond { }
    internal interface ILogicMulticamConfigRespond { }
    internal interface ILogicMulticamConfigNotify { }

    /// <summary>
    /// The applications seen on the IPDP network, read-only for callers (IpdpStatic.InfoApplicationList).
    /// </summary>
    internal interface ILogicInfoApplicationList : System.Collections.Generic.IReadOnlyList<ILogicInfoApplication> { }
}
