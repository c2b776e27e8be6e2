/*
 * Remote player events carry an int-backed LogicSoftwarePlayerEventType and come in two shapes: an
 * element change with three GUID strings, and a snapshot completion with a ulong RetVal. A reader
 * can check EventType before casting to the matching sub-interface.
 */
namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote
{
    internal enum LogicSoftwarePlayerEventType : int
    {
        PlaylistElementChanged = 0,
        SnapShotDone = 1
    }

    internal interface ILogicSoftwarePlayerRemoteEvents
    {
        LogicSoftwarePlayerEventType EventType { get; }        
    }

    internal interface ILogicSoftwarePlayerPlaylistElementChangedRemoteEvent : ILogicSoftwarePlayerRemoteEvents
    {
        string NextElemGuid { get; }
        string CurrElemGuid { get; }
        string CurrMediaGuid { get; }
    }

    internal interface ILogicSoftwarePlayerSnapShotDoneRemoteEvent : ILogicSoftwarePlayerRemoteEvents
    {
        ulong RetVal { get; }
    }
}
