namespace TORBETOR.IPDirector.Logic.LogicRecorder
{
    /// <summary>
    /// Lock state of a recorder's timeline, mapped by name to the control layer's CtrlLockState
    /// (RecorderEnumConversionInternalStatic, 016).
    /// </summary>
    internal enum LogicLockState
    {
        kInitTLI,
        kLockBack,
        kLockForward,
    }
}
