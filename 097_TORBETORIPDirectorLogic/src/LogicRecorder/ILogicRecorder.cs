using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRecorder
{
    /// <summary>
    /// Public face of a recorder controller (ILogicSource.GetRecorderControler); its actions are
    /// in ILogicRecorderInternal.
    /// </summary>
    internal interface ILogicRecorder : ILogicMngtActionBase
    {
    }

    /// <summary>
    /// State of a recorder as ILogicSource.GetRecorderStatus reports it.
    /// </summary>
    internal enum LogicStateRecorder
    {
        kInvalid,
        kNotAvailable,
        kOffline,
        kDisconnected,
        kSearching,
        kPlay,
        kRecording
    }
}
