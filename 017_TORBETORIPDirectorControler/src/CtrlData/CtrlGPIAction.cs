namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// EXITASAP and EXITOUT are pinned to 12 and 13, which leaves 8 to 11 unassigned. New implicit
    /// members added after TALLY would take 8 onward.
    /// </summary>
    internal enum CtrlGPIAction
    {
        None,
        PLAY,
        PAUSE,
        RECUE,
        PREVIOUS,
        NEXT,
        SKIP,
        TALLY,
        EXITASAP = 12,
        EXITOUT = 13
    }
}
