namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Members are numbered implicitly from 0; inserting a member ahead of others changes every
    /// stored value after it.
    /// </summary>
    internal enum LogicStreamOverlap
    {
        Split,
        Merge
    }

    /// <summary>
    /// Implicitly 0-2 in this order; keep the order if values are stored.
    /// </summary>
    internal enum LogicTimeUnit
    {
        Hours,
        Minutes,
        Seconds
    }

    /// <summary>
    /// Numbered implicitly from 0 in declaration order, so add new kinds only at the end.
    /// </summary>
    internal enum LogicTimeStampCommandSettingsType
    {
        TS_CHAIN,
        TS_JUMP,
        TS_LIVE,
        TS_LOOP,
        TS_PLAY,
        TS_PRELOAD_CLIP,
        TS_PRELOAD_CLIP_BY_TC,
        TS_RESYNC,
        TS_SET_LIMIT,
        TS_START_REC,
        TS_STEP,
        TS_STOP_REC,
        TS_PRELOAD_PLAYLIST,
        TS_TAKE,
        TS_NEXT,
        TS_SKIP
    }

    /// <summary>
    /// Implicitly 0-2; Manual is the default value 0.
    /// </summary>
    internal enum LogicTransitionEffectMode
    {
        Manual,
        AutomaticVideo,
        AutomaticAudio
    }
}
