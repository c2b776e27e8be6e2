namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Before is 0 and is what a default value gives.
    /// </summary>
    internal enum CtrlTransitionEffectPosition : int
    {
        Before = 0,
        Center = 1,
        After = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NORMAL = 3,
        TOP = 4,
        BOTTOM = 5,
    }
}
