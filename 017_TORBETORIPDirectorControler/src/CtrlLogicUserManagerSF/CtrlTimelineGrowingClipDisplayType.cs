namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Starts at 1, so 0 is not a named member and a default value matches neither.
    /// </summary>
    internal enum CtrlTimelineGrowingClipDisplayType : int
    {
        Train = 1,
        Black
    }
}
