namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Cut is 0 and is what a default value gives.
    /// </summary>
    internal enum CtrlTransitionEffectType : int
    {
        Cut = 0,
        Mix = 1,
        WipeLR = 2,
        WipeRL = 3,
        WipeUD = 4,
        WipeDU = 5,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CUT = Cut,
        DISSOLVE = 6,
        WIPE = 7,
        SLIDE = 8,
        PUSH = 9,
        MIX = Mix,
    }
}
