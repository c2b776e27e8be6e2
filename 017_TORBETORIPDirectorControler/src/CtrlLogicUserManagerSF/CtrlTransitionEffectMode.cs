namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Manual is 0, so a default value means manual.
    /// </summary>
    internal enum CtrlTransitionEffectMode : int
    {
        Manual = 0,
        AutomaticVideo = 1,
        AutomaticAudio = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ENABLED = 3,
        PARTIAL_WITH_TL_TRANSITION_NAME = 4,
        PARTIAL_WITH_FX_NAME = 5,
        NOT_TRANSITION = 6,
        CLEAN = 7,
        REGULAR = 8,
    }
}
