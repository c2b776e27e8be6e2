namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Ordered from largest unit to smallest, starting at zero.
    /// </summary>
    internal enum CtrlTimeUnit : int
    {
        Hours = 0,
        Minutes = 1,
        Seconds = 2
    }
}
