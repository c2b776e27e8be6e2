namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Requested is 0, the initial state.
    /// </summary>
    internal enum CtrlOperationStatus : byte
    {
        Requested,
        Running,
        Done,
        Failed,
        Abort,
        DoneWithWarning,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        kFailed = 6,
        kFinished = 7,
        kInProgress = 8,
        kStatusUnknown = 9,
        kWaiting = 10,
        kCanceling = 11,
    }
}
