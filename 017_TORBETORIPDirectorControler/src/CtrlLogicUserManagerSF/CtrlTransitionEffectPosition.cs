namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Before is 0 and is what a default value gives.
    /// </summary>
    internal enum CtrlTransitionEffectPosition : int
    {
        Before = 0,
        Center = 1,
        After = 2
    }
}
