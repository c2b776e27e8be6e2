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
        EXITOUT = 13,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        COMMAND = 14,
        ADD_MARKER = 15,
        REMOVE_MARKER = 16,
        UNKNOWN = 17,
        BROWS_FORWARD = 18,
        BROWS_BACK = 19,
        ADD_SUBCLIP = 20,
        ADD_CLIP = 21,
        START_TIMELINE_RECORDING = 22,
        STOP_TIMELINE_RECORDING = 23,
        SWITCH_TIMELINE_MODE = 24,
    }
}
