namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Ordered from largest unit to smallest, starting at zero.
    /// </summary>
    internal enum CtrlTimeUnit : int
    {
        Hours = 0,
        Minutes = 1,
        Seconds = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        SMPTE = 3,
        MILLISECOND = 4,
        FRAME = 5,
    }
}
