namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// MC_NONE is 0. Values follow declaration order.
    /// </summary>
    internal enum CtrlPlaylistMacroType : byte
    {
        MC_NONE,
        MC_GPIOUT,
        MC_MUTEON,
        MC_MUTEOFF,
        MC_HIDEON,
        MC_HIDEOFF,
        MC_AUDIOSWAP,
        MC_EFFECT,
        MC_STILLSTART,
        MC_DEFAULT_TRANSITION,
        MC_REPLACE,
        MC_FREEZE,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayerType = 12,
        PlayerIndex = 13,
        SetVideoFormat = 14,
        LoadSequenceType = 15,
        MUTE = 16,
    }
}
