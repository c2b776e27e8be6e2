namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    using System;

    /// <summary>
    /// Stored and serialized by numeric value, so never renumber an existing member; add new
    /// settings with unused numbers. Values are grouped by hundreds per area (1-9 general, 0x65
    /// transport, 0xc9 clip, 0x12d take, 0x191 playlist and ingest, 0x1f5 logger, 0x259 timeline,
    /// 0x3e9 and up later additions of any area).
    /// </summary>
    [Serializable]
    internal enum LogicSettings
    {
        /// <summary>
        /// Marks "no setting"; being negative it cannot collide with any real key, which all start
        /// at 1.
        /// </summary>
        VOID = -1,
        GENERAL_LANGUAGE = 1,
        GENERAL_VIEW_XT_STRUCT = 2,
        GENERAL_KEY_DEF_OUTPUT = 3,
        GENERAL_COPY_MOVE = 4,
        GENERAL_GRAB_TO_FILE = 5,
        GENERAL_GRAB_ON_GANGED = 6,
        GENERAL_VIEW_FILE_STRUCT = 7,
        GENERAL_GRID_FONT_SIZE = 8,
        GENERAL_GRID_AUTO_TEXTWRAPPING = 9,
        TRANSPORT_PLAY_VAR_SPEED = 0x65,
        TRANSPORT_FF_SPEED = 0x66,
        TRANSPORT_FR_SPEED = 0x67,
        TRANSPORT_AUTO_PLAY_LOAD = 0x68,
        CLIP_GUARDBANDS = 0xc9,
        CLIP_DEF_DUR = 0xca,
        CLIP_SAVE_CLIP_WDN = 0xcb,
        CLIP_CREATE_ON_ALL_GANGED = 0xcc,
        CLIP_LASTCREATEDLIST = 0xcd,
        CLIP_DEFXT_REST = 0xce,
        CLIP_PREMARK = 0xcf,
        CLIP_POSTMARK = 0xd0,
        CLIP_MODEID = 0xd1,
        CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED = 210,
        CLIP_TRIM_ON_ALL_GANGED = 0xd3,
        TAKE_DEF_FX_TYPE = 0x12d,
        TAKE_DEF_FX_DUR = 0x12e,
        TAKE_DEF_AUDIO_TYPE = 0x12f,
        TAKE_DEF_AUDIO_DUR = 0x130,
        PL_INSERT_MODE = 0x191,
        /// <summary>
        /// Sits inside the playlist block despite its GENERAL prefix, so the prefix does not tell
        /// which hundred a key lives in.
        /// </summary>
        GENERAL_ACTION_CHANNEL_IDLE = 0x192,
        PL_DSP_TIME_TILL_END = 0x193,
        PL_ONAIR_ELT_FGND_COL = 0x195,
        PL_ONAIR_ELT_BGND_COL = 0x196,
        PL_CUED_FGND_COL = 0x197,
        PL_CUED_BGND_COL = 0x198,
        PL_COM_FGND_COL = 0x199,
        PL_COM_BGND_COL = 410,
        PL_DEF_ELT_SPEED = 0x19b,
        PL_DEF_VIDEO_FX_TYPE = 0x19c,
        PL_DEF_VIDEO_FX_DUR = 0x19d,
        PL_DEF_AUDIO_FX_TYPE = 0x19e,
        PL_DEF_AUDIO_FX_DUR = 0x19f,
        PL_DEF_STILL_MODE = 0x1a0,
        PL_DEF_LAST_FIRST_TIMER = 0x1a1,
        PL_DEF_START_MODE = 0x1a2,
        PL_ONTIME = 0x1a3,
        PL_PDEF_FX_SLOW = 420,
        PL_PDEF_FX_MED = 0x1a5,
        PL_PDEF_FX_FAST = 0x1a6,
        PL_PREROLL = 0x1a7,
        PL_GROUP_FGND_COL = 0x1a8,
        PL_GROUP_BGND_COL = 0x1a9,
        PL_DSP_WARN_MSG = 0x1aa,
        PL_DSP_TC_SELEC = 0x1ab,
        PL_DEF_LINKAUDIOVIDEO_FX = 0x1ac,
        /// <summary>
        /// The ingest keys continue the playlist numbering (0x1ad-0x1bc) instead of taking a block
        /// of their own, so the next free number here is not simply the last playlist key plus one.
        /// </summary>
        INGEST_TOP_LEFT = 0x1ad,
        INGEST_TOP_RIGHT = 0x1ae,
        INGEST_CENTER = 0x1af,
        INGEST_BOTTOM_LEFT = 0x1b0,
        INGEST_BOTTOM_RIGHT = 0x1b1,
        INGEST_CAPA_WARNING_VALUE = 0x1b2,
        INGEST_CAPA_WARNING_UNIT = 0x1b3,
        INGEST_CAPA_UNIT = 0x1b4,
        INGEST_OVERLAP_MGT = 0x1b5,
        INGEST_SHOW_WINDOWS = 0x1b6,
        INGEST_MIN_CLIP_DURATION = 440,
        INGEST_MIN_MOUSE_MOVE = 0x1b9,
        INGEST_TRACK_HEIGHT = 0x1ba,
        INGEST_SUBTRACK_HEIGHT = 0x1bb,
        INGEST_CAPA_TYPE = 0x1bc,
        /// <summary>
        /// 0x1bd and 0x194 are left unused in this sequence; reusing them would give one number two
        /// meanings in stored settings.
        /// </summary>
        PL_PLAYONAIR_ELT_FGND_COL = 0x1be,
        PL_PLAYONAIR_ELT_BGND_COL = 0x1bf,
        PL_ONLINE_FGND_COL = 0x1c0,
        PL_ONLINE_BGND_COL = 0x1c1,
        PL_MISSING_FGND_COL = 450,
        PL_MISSING_BGND_COL = 0x1c3,
        LOGGER_DELAY = 0x1f5,
        LOGGER_PM_PREFIX = 0x1f6,
        LOGGER_NOWARNING_DEACTIVATION = 0x1f7,
        LOGGER_NOWARNING_ADDPM = 0x1f8,
        /// <summary>
        /// Ingest keys also appear inside the logger block (0x1f9-0x1fd), and 0x1fa is unused.
        /// </summary>
        INGEST_AUTOSTART_RECORDER = 0x1f9,
        INGEST_AUTONAME_ASSET = 0x1fb,
        INGEST_STRING_ASSET_FORMAT = 0x1fc,
        INGEST_STREAMFILE_STRINGFORMAT = 0x1fd,
        LOGGER_INVERT_CTL_ENTER = 510,
        TIMELINE_TOP_LEFT = 0x259,
        TIMELINE_TOP_RIGHT = 0x25a,
        TIMELINE_BOTTOM_LEFT = 0x25b,
        TIMELINE_BOTTOM_RIGHT = 0x25c,
        TIMELINE_TE_MANUAL_TYPE = 0x25d,
        TIMELINE_TE_MANUAL_DURATION = 0x25e,
        TIMELINE_TE_MANUAL_POSITION = 0x25f,
        TIMELINE_TE_VIDEO_TYPE = 0x260,
        TIMELINE_TE_VIDEO_DURATION = 0x261,
        TIMELINE_TE_VIDEO_POSITION = 610,
        TIMELINE_TE_AUDIO_DURATION = 0x263,
        TIMELINE_TE_AUDIO_POSITION = 0x264,
        TIMELINE_PTP_PRE_DURATION = 0x265,
        TIMELINE_PTP_POST_DURATION = 0x266,
        TIMELINE_VAR_MAX_DISPLAY = 0x267,
        TIMELINE_VAR_MIN_DISPLAY = 0x268,
        TIMELINE_GPI1_TYPE = 0x269,
        TIMELINE_GPI2_TYPE = 0x26a,
        TIMELINE_GPI3_TYPE = 0x26b,
        TIMELINE_GPI4_TYPE = 620,
        TIMELINE_GPI5_TYPE = 0x26d,
        TIMELINE_GPI6_TYPE = 0x26e,
        TIMELINE_GPI7_TYPE = 0x26f,
        TIMELINE_GPI8_TYPE = 0x270,
        TIMELINE_GPI_ADVANCE_OF = 0x271,
        TIMELINE_GPI_PULSE = 0x272,
        TIMELINE_R_PREROLL_DURATION = 0x273,
        TIMELINE_R_POSTROLL_DURATION = 0x274,
        TIMELINE_R_DISPLAY_3_POINT_DLG = 0x275,
        /// <summary>
        /// Keys from 0x3e9 upward mix general, autoname, playlist and timeline settings in one run,
        /// so search by name rather than by number range when adding one.
        /// </summary>
        GENERAL_DATEFORMAT = 0x3e9,
        GENERAL_FREETEXTSEARCH = 0x3ea,
        AUTONAME_CLIPNAMEPREFIX = 0x3ef,
        AUTONAME_COUNTER = 0x3f0,
        AUTONAME_COUNTERLENGHT = 0x3f1,
        AUTONAME_FILE_CLIPNAME = 0x3f2,
        AUTONAME_FILE_IMAGENAME = 0x3f3,
        AUTONAME_FILE_PLAYLISTNAME = 0x3f4,
        PL_SOTSECURITY = 0x3f5,
        IPEDIT_INITTIMECODE = 0x3f6,
        TIMELINE_GPIONMARKIN = 0x3f7,
        TIMELINE_GPITYPEONMARKIN = 0x3f8,
        TIMELINE_GPIOFFSETONMARKIN = 0x3f9,
        TIMELINE_GPIONMARKOUT = 0x3fa,
        TIMELINE_GPITYPEONMARKOUT = 0x3fb,
        TIMELINE_GPIOFFSETONMARKOUT = 0x3fc,
        TIMELINE_VIDEODELAY = 0x3fd,
        TIMELINE_AUDIODELAY = 0x3fe,
        TIMELINE_FOLLOWTRACKSELECTION = 0x3ff,
        TIMELINE_FOLLOWG1 = 0x400,
        TIMELINE_FOLLOWG2 = 0x401,
        TIMELINE_FOLLOWG3 = 0x402,
        TIMELINE_FOLLOWG4 = 0x403,
        TIMELINE_SWAPG1 = 0x404,
        TIMELINE_SWAPG2 = 0x405,
        TIMELINE_SWAPG3 = 0x406,
        TIMELINE_SWAPG4 = 0x407,
        TIMELINE_PULSEDURATION_IN = 0x408,
        TIMELINE_PULSEDURATION_OUT = 0x409,
        PL_POSTROLL = 0x40a,
        PL_REMAINING_TIME = 0x40b,
        PL_NEW_PL_DEF_PL = 0x40c,
        PL_DISABLE_DBLCLK = 0x40d,
        PL_DEF_TC_TRACK = 0x40e,
        PL_BACKUP_VALIDATE_TC_TRACK = 0x40f,
        /// <summary>
        /// Holds a LogicTimelineGrowingClipDisplayType value.
        /// </summary>
        TIMELINE_GROWING_CLIP_DISPLAY_OPTION = 0x410,
        TIMELINE_COMMIT_THRESHOLD_WARNING = 0x411,
        /// <summary>
        /// Holds a LogicTimelineVideoPreviewDisplayType value.
        /// </summary>
        TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION = 0x412,
        PL_FONT_SIZE = 0x413,
        PL_SPLIT_MODE = 0x414,
        PL_INSERT_SLO_MO = 0x415,
        PL_DISPLAY_TOT_DUR = 0x416,
        PL_DISPLAY_END_CUE = 0x417,
        PL_DISPLAY_AS_RUN_LOG = 0x418,
        PL_DISPLAY_PST_ROLL = 0x419
    }
}
