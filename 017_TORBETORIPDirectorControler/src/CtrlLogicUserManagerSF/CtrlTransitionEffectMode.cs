namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Manual is 0, so a default value means manual.
    /// </summary>
    internal enum CtrlTransitionEffectMode : int
    {
        Manual = 0,
        AutomaticVideo = 1,
        AutomaticAudio = 2
    }
}
