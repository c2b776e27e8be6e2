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
        DoneWithWarning
    }
}
