namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Starts at 1, so 0 is not a named member and a default value matches neither.
    /// </summary>
    internal enum CtrlTimelineGrowingClipDisplayType : int
    {
        Train = 1,
        Black,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        GROWING = 3,
        STILL = 4,
    }
}
