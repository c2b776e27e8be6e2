namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Values run from 0 to 15 with no gaps; keep them stable if they are stored or sent.
    /// </summary>
    internal enum CtrlTimeStampCommandSettingsType : int
    {
        TS_CHAIN = 0,
        TS_JUMP = 1,
        TS_LIVE = 2,
        TS_LOOP = 3,
        TS_PLAY = 4,
        TS_PRELOAD_CLIP = 5,
        TS_PRELOAD_CLIP_BY_TC = 6,
        TS_RESYNC = 7,
        TS_SET_LIMIT = 8,
        TS_START_REC = 9,
        TS_STEP = 10,
        TS_STOP_REC = 11,
        TS_PRELOAD_PLAYLIST = 12,
        TS_TAKE = 13,
        TS_NEXT = 14,
        TS_SKIP = 15
    }
}
