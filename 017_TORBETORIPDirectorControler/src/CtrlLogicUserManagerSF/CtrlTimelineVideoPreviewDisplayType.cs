namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Starts at 1; an unset value of 0 matches no member.
    /// </summary>
    internal enum CtrlTimelineVideoPreviewDisplayType : int
    {
        Black = 1,
        FirstFrame,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        POSTERFRAME = 3,
        TIMELINE = 4,
    }
}
