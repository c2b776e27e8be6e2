namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Members are numbered implicitly from 0; inserting a member ahead of others changes every
    /// stored value after it.
    /// </summary>
    internal enum LogicStreamOverlap
    {
        Split,
        Merge,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        MANUAL_NO_OVERLAP,
    }

    /// <summary>
    /// Implicitly 0-2 in this order; keep the order if values are stored.
    /// </summary>
    internal enum LogicTimeUnit
    {
        Hours,
        Minutes,
        Seconds,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        HH_MM_SS,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FRAME = 4,
        MILLISECOND = 5,
        SMPTE = 6,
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
        TS_SKIP,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        BrowseLookUp = 16,
        Duration = 17,
        LockWindow = 18,
        Loop = 19,
        MarkIn = 20,
        MarkOut = 21,
        PlayUntil = 22,
        PreRoll = 23,
        StartLookUp = 24,
        StartOnTC = 25,
        StartPlay = 26,
        StartRecord = 27,
        StopLookUp = 28,
        StopOnTC = 29,
        StopPlay = 30,
        StopRecord = 31,
        stChain = 32,
        stJump = 33,
        stLive = 34,
        stLoop = 35,
        stNext = 36,
        stPlay = 37,
        stPreloadClip = 38,
        stPreloadClipByTC = 39,
        stPreloadPlaylist = 40,
        stReSynchronize = 41,
        stSetLimit = 42,
        stSkip = 43,
        stStartRec = 44,
        stStep = 45,
        stStopRec = 46,
        stTake = 47,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Add = 48,
        Cancel = 49,
        Close = 50,
        Div = 51,
        First = 52,
        NextClip = 53,
        OK = 54,
        OpenCloseConnectionWindow = 55,
        PrevClip = 56,
        Range = 57,
        Refresh = 58,
        Scroll = 59,
        Second = 60,
        Sub = 61,
        Third = 62,
        TimeLapse = 63,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        AUTOEDIT = 64,
        BROWSE_IN = 65,
        BROWSE_OUT = 66,
        CHANNELCLIENTIN = 67,
        CHANNELCLIENTOUT = 68,
        CHANNELIN = 69,
        CHANNELLASTIN = 70,
        CHANNELOUT = 71,
        TASKLINELENGTH = 72,
        TASKLINEMARKIN = 73,
        TASKLINEMARKOUT = 74,
        TCBAR = 75,
        VTRCCIN = 76,
        VTRDELEAVEDURATION = 77,
        VTRMARKIN = 78,
        VTRMARKOUT = 79,
    }

    /// <summary>
    /// Implicitly 0-2; Manual is the default value 0.
    /// </summary>
    internal enum LogicTransitionEffectMode
    {
        Manual,
        AutomaticVideo,
        AutomaticAudio,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Clean = 3,
        NotTransition = 4,
        Regular = 5,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ENABLED = 6,
        PARTIAL_WITH_FX_NAME = 7,
        PARTIAL_WITH_TL_TRANSITION_NAME = 8,
    }
}
