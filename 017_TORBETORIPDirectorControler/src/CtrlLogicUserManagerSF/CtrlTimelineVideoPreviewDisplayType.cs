namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Starts at 1; an unset value of 0 matches no member.
    /// </summary>
    internal enum CtrlTimelineVideoPreviewDisplayType : int
    {
        Black = 1,
        FirstFrame
    }
}
