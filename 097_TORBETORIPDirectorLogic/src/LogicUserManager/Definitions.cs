using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Values 1 and 2 are the action codes passed to CanI for AB roll.
    /// </summary>
    internal enum LogicABROLL:int
    {
        CONFIG_CH = 1,
        CONTROL_CH = 2,
    }

    internal enum LogicAsset:int
    {
        VIEW = 1,
        DELETE = 2,
        MODIFY = 3,
        PUBLISH = 4,
        SEND_TO = 5,
        SEND_TO_SHORT = 6,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 7,
        CLONE = 8,
        EXPORT = 9,
        READ = 10,
        WRITE = 11,
    }


    /// <summary>
    /// Powers of two, so actions can be combined as bit flags, e.g. CREATE | DELETE is 5.
    /// </summary>
    internal enum LogicAssetItem:int
    {
        CREATE = 1,
        MODIFY = 2,
        DELETE = 4,
        MOVE = 8,
        COPY = 16,
        PUBLISH = 32,
        VIEW = 64,
        SEND_TO = 128,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADDINTOLOGSHEET = 0x100,
        CLONE = 0x200,
        IMPORT = 0x400,
        LISTING = 0x800,
        READ = 0x1000,
        REMOVEFROMASSET = 0x2000,
        SENDTOUNIQUEINANDOUT = 0x4000,
        WRITE = 0x8000,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CIP_RECORD = 32769,
    }


    internal enum LogicAuxAudioTrackOP : int
    {
        OnPRVAudioOutput = 0,
        OnPRVand781516,
        OnPGMAudioOutput
    }

    internal enum LogicBINAction:int
    {
        CREATE_BIN = 1,
        DELETE_BIN = 2,
        DELETE_BINTREE = 3,
        MODIFY_BIN = 4,
        MODIFY_BINTREE = 5,
        PUBLISH_BIN = 6,
        PUBLISH_BINTREE = 7,
        VIEW_BIN = 8,
        VIEW_BINTREE = 9,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ASSET_NEW = 10,
        ASSET_UPDATE = 11,
        ASSET_UPDATE_REA = 12,
        BIN_DELETE = 13,
        FOLDER_DELETE = 14,
        FOLDER_DELETE_REA = 15,
        FOLDER_NEW = 16,
        FOLDER_NEW_REA = 17,
        FOLDER_UPDATE_REA = 18,
        MODIFY = 19,
        OBJECT_UPDATE = 20,
    }
    /// <summary>
    /// Single actions are bit flags up to 32; the bin tree values 33 to 35 are plain codes, not
    /// flags, so they must not be combined with the others.
    /// </summary>
    internal enum LogicBinRights:Byte
    {
        CREATE_BIN = 1,
        MODIFY_BIN = 2,
        DELETE_BIN = 4,
        PUBLISH_BIN = 8,
        VIEW_BIN = 16,
        VIEW_BINTREE = 32,

        /// <summary>
        /// 33 overlaps CREATE_BIN | VIEW_BINTREE as bits; compare these with equality, not with a
        /// flag test.
        /// </summary>
        DELETE_BINTREE = 33,
        MODIFY_BINTREE = 34,
        PUBLISH_BINTREE = 35,
    }

    internal enum LogicCapacityType : int
    {
        Live = 0,
        Scheduled,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        RECORDING,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        EXPRESSED_IN_TIME = 3,
        USED_PERCENT = 4,
    }

    internal enum LogicCapacityUnit : int
    {
        MB = 0,
        TC,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        GBYTES,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MEGABIT = 3,
        MEGABYTE = 4,
    }

    internal enum LogicClipDisplay : int
    {
        ClipName = 0,
        TimelineTCIn,
        TimelineTCOut,
        ElementDuration,
        ElementName,
        ElementTCIn,
        ElementTCOut,
        LsmId,
        UmId,
        VarId,
        ExpectedLTCIn,
        ExpectedLTCOut,
        None,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        MARKS_VIDEOPREVIEW_TITLE,
        PERCENTAGE_GROWING,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ALL_FIELDS = 15,
        ALL_THUMBNAIL = 16,
        ALL_THUMBNAIL_FIELDS = 17,
        ALL_THUMBNAIL_TRIM = 18,
        ALL_THUMBNAIL_TRIM_FIELDS = 19,
        REC_TRIM = 20,
        RELATED_FIELDS = 21,
        THUMBNAIL = 22,
        THUMBNAIL_FIELDS = 23,
        THUMBNAIL_TRIM = 24,
        THUMBNAIL_TRIM_FIELDS = 25,
        TRIM_FIELDS = 26,
        TRIM_ONLY = 27,
    };

    internal enum LogicClipToSeeChoice : int
    {
        OnlyClipsICreated = 0,
        AllClipsIMaySee,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LAST_CLIP_CREATED,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ALL_CLIPS = 3,
        PLAYLIST_CLIPS_ONLY = 4,
    }

    /// <summary>
    /// MAX closes the list; keep it last so it stays one above the highest real output.
    /// </summary>
    internal enum LogicConfigAuxClipOutput : int
    {
        PRV = 0,
        PRV_7_8_15_16,
        PGM,
        MAX,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        AsDubOut = 4,
        AsMasterOut = 5,
        Master = 6,
        eInvalid = 7,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ENCODE_TIMELINE = 8,
        TIMELINE = 9,
        UNKNOWN = 10,
        VODEVICES = 11,
    }


    internal enum LogicConsoleRights:Byte
    {
        CONSOLE_VERSION = 1,
        CONSOLE_CONFIG = 2,
        CONSOLE_DATABASE = 4,
        CONSOLE_USERMANAGER = 8,
    }

    internal enum LogicDictionaryRights:Byte
    {
        CREATE_DICTIONARY = 1,
        MODIFY_DICTIONARY = 2,
        DELETE_DICTIONARY = 4,
        PUBLISH_DICTIONARY = 8,
        VIEW_DICTIONARY = 16,
        IMPORT_DICTIONARY = 32,
        EXPORT_DICTIONARY = 64,
    }

    internal enum LogicDirectoryOpRights:Byte
    {
        READ = 1,
        WRITE = 2,
    }


    /// <summary>
    /// Flag values up to 128; the underlying int leaves room for more.
    /// </summary>
    internal enum LogicEdit:int
    {
        CREATE_EDIT = 1,
        MODIFY_EDIT = 2,
        DELETE_EDIT = 4,
        PUBLISH_EDIT = 8,
        VIEW_EDIT = 16,
        SEND_TO = 32,
        EXPORT_EDIT = 64,
        IMPORT_EDIT = 128,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 0x100,
        CLONE = 0x200,
        CLONEBISALL = 0x400,
        DELETE = 0x800,
        EXPORT = 0x1000,
        IMPORT = 0x2000,
        READ = 0x4000,
        WRITE = 0x8000,
    }

    /// <summary>
    /// Numbers identify element types and must stay fixed; retired slots 14 and 15 keep their
    /// numbers so later values do not shift.
    /// </summary>
    internal enum LogicElements:int
    {
        Undefined = 0,
        Asset_Item = 1,
        Playlist = 2,
        Bin = 3,
        BinTree = 4,
        Event = 5,
        Log = 6,
        Console = 7,
        Keyword = 8,
        KeywordGrid = 9,
        Dictionary = 10,
        Target = 11,
        Target_Braveren = 12,
        Target_CE = 13,
        NotMoreUsed = 14,    
        NotMoreUsed2 = 15,
        Layout = 16,
        ToolBar = 17,
        Metadata = 18,
        Asset = 19,
        TimeLine = 20,
        SavedFilter = 21,
        XtOperation = 22,
        MediaMgmt = 23,
        ABRoll = 24,
        Edit = 25,
        Production = 26,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ASSET = Asset,
        BIN = Bin,
        CLIP = 27,
        EDL = 28,
        ELEMENT_TYPE_CLIP = 29,
        P_EDITLIST = 30,
        deNONE = 31,
        eArchives = 32,
        eBrowser = 33,
        eNoElement = 34,
        ePlayer = 35,
        ePlayer_Clip_info = 36,
        ePlayer_Search_range = 37,
        ePlayer_blinder = 38,
        ePlaylist = Playlist,
        ePreview = 39,
        eQuickAccess = 40,
        eRecordMode = 41,
        eRecorder = 42,
        eSeeOutput = 43,
        eSettings = 44,
        eSettings_Archive_Utility_options = 45,
        eSettings_Archive_database_config_admin_ = 46,
        eSettings_Import_and_Export_default_directories = 47,
        eSettings_On_air_play_lists_settings = 48,
        eSettings_Remote_utility_accesses = 49,
        eSettings_Server_configuration = 50,
        eSettings_TSM_Codec_Settings = 51,
        eSettings_Temp_directories = 52,
        eShortcuts_Import_export = 53,
        eShortcuts_Tools = 54,
        eTransport = 55,
        eUsers = 56,
        eUtility = 57,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        BUNDLE_MCC_FLOW = 58,
        CAMERAS = 59,
        CATALOGUES = 60,
        CHECK_PROXIES = 61,
        CLIPS = 62,
        CLIPS_TO_CATALOGUE = 63,
        CLIPS_TO_TIMELINE = 64,
        CLIPS_TO_TIMELINEEDIT = 65,
        DNA_PREVIEW = 66,
        ENCODE_TIMELINE = 67,
        IPD_IMPORT = 68,
        MULTICAM = 69,
        OFFLINES = 70,
        RECORDER_KEYS = 71,
        RESOURCE_MANAGER = 72,
        SUBCLIP_BROWSER = 73,
        TASKS = 74,
        TEMPLATE_XML = 75,
        TIMELINE = 76,
        TIMELINE_CUT = 77,
        TIMELINE_DISSOLVE = 78,
        TIMELINE_MIX = 79,
        UNKNOWN = 80,
        VIDEO_UNDER_CLIPS = 81,
        VIDEO_UNDER_TIMELINE = 82,
        VODEVICES = 83,
    }

    /// <summary>
    /// Values are positions in the file name pattern; new parts go at the end to keep existing
    /// numbers.
    /// </summary>
    internal enum LogicEnumFileNameFormat:int
    {
        dateCreation = 0,
        timeCreation,       // 1
        XTName,             // 2
        XTUserNumber,       // 3
        cam,                // 4
        camLabel,           // 5
        TCIN,               // 6
        TCOUT,              // 7
        IDMaterial,         // 8
        backupDate,
        backupYear,
        backupMonth
    }

    internal enum LogicEvent:int
    {
        CREATE_EVENT = 1,
        MODIFY_EVENT = 2,
        DELETE_EVENT = 4,
        IMPORT_EVENT = 8,
        EXPORT_EVENT = 16,
        VIEW_EVENT = 32,
        PUBLISH_EVENT = 64,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 0x80,
        CLONELOGSHEET = 0x100,
        DELETE = 0x200,
        EXPORT = 0x400,
        IMPORT = 0x800,
        READ = 0x1000,
        WRITE = 0x2000,
    }

    /// <summary>
    /// Each value is the speed in percent, e.g. 50 is half speed and 3500 is thirty-five times.
    /// </summary>
    internal enum LogicFFSpeedValues : int
    {
        TwentyFivePerCent = 25,
        ThirtyThreePerCent = 33,
        FiftyPerCent = 50,
        SixtySixPerCent = 66,
        SeventyFivePerCent = 75,
        OneHundredPerCent = 100,
        OneHundredThirtyThreePerCent = 133,
        OneHundredSixtySixPerCent = 166,
        TwoHundredPerCent = 200,
        TwoHundredThirtyThreePerCent = 233,
        TwoHundredSixtySixPerCent = 266,
        ThreeTimes = 300,
        ThreeHundredThirtyThreePerCent = 333,
        ThreeHundredSixtySixPerCent = 366,
        FiveTimes = 500,
        TenTimes = 1000,
        ThirtyFiveTimes = 3500,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        FFx100 = 3501,
        FFx1000 = 3502,
        FFx133 = 3503,
        FFx166 = 3504,
        FFx200 = 3505,
        FFx233 = 3506,
        FFx25 = 3507,
        FFx266 = 3508,
        FFx300 = 3509,
        FFx33 = 3510,
        FFx333 = 3511,
        FFx3500 = 3512,
        FFx366 = 3513,
        FFx50 = 3514,
        FFx500 = 3515,
        FFx66 = 3516,
        FFx75 = 3517,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Speed_100 = 3518,
        Speed_1000 = 3519,
        Speed_133 = 3520,
        Speed_166 = 3521,
        Speed_200 = 3522,
        Speed_233 = 3523,
        Speed_25 = 3524,
        Speed_266 = 3525,
        Speed_300 = 3526,
        Speed_33 = 3527,
        Speed_333 = 3528,
        Speed_3500 = 3529,
        Speed_366 = 3530,
        Speed_50 = 3531,
        Speed_500 = 3532,
        Speed_66 = 3533,
        Speed_75 = 3534,
    };

    /// <summary>
    /// Values 8 to 11 are unused; EXITASAP and EXITOUT are fixed at 12 and 13, so new actions must
    /// not reuse those numbers.
    /// </summary>
    internal enum LogicGPIAction:int
    {
        None = 0,
        PLAY,
        PAUSE,
        RECUE,
        PREVIOUS,
        NEXT,
        SKIP,
        TALLY,
        EXITASAP = 12,
        EXITOUT = 13,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ADD_CLIP = 14,
        ADD_MARKER = 15,
        ADD_SUBCLIP = 16,
        BROWS_BACK = 17,
        BROWS_FORWARD = 18,
        REMOVE_MARKER = 19,
        START_TIMELINE_RECORDING = 20,
        STOP_TIMELINE_RECORDING = 21,
        SWITCH_TIMELINE_MODE = 22,
        UNKNOWN = 23,
    }
    internal enum LogicGPINbrOnMark:int
    {
        None = 0,
        GPI1 = 1,
        GPI2 = 2,
        GPI3 = 3,
        GPI4 = 4,
        GPI5 = 5,
        GPI6 = 6,
        GPI7 = 7,
        GPI8 = 8,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        TRACK_NUMBER,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        GPIInput1 = 10,
        GPIInput2 = 11,
        GPIInput3 = 12,
        GPIInput4 = 13,
        GPIInput5 = 14,
        GPIInput6 = 15,
        GPIInput7 = 16,
        GPIInput8 = 17,
        GPINone = 18,
    }
    /// <summary>
    /// Same four outputs as LogicGPITrigger but in a different order and starting at 0, so do not
    /// cast between them.
    /// </summary>
    internal enum LogicGPIOutputDefaultType:int
    {

        LevelLow = 0,
        LevelHigh = 1,
        PulseLow = 2,
        PulseHigh = 3,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        GPI_NONE,
    }

    internal enum LogicGPITrigger:int
    {
        None = 0,
        PULSE_HIGH,
        PULSE_LOW,
        LEVEL_HIGH,
        LEVEL_LOW,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PushRewind = 5,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CLOSE = 6,
        CONTINUOUS = 7,
        Input1 = 8,
        Input2 = 9,
        OPEN = 10,
        Output1 = 11,
        Output2 = 12,
        Output3 = 13,
        UNCHANGED = 14,
        UNKNOWN = 15,
    }
    internal enum LogicGPITypeOnMark:int
    {
        None = 0,
        PULSE_HIGH,
        PULSE_LOW,
        LEVEL_HIGH,
        LEVEL_LOW,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Input1 = 5,
        Input2 = 6,
        Output1 = 7,
        Output2 = 8,
        Output3 = 9,
    }


    internal enum LogicGeneralDateFormat:int
    {
        mmddyyyy = 0,
        ddmmyyyy = 1,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicDateMode = 2,
        LogicTimeMode = 3,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        English = 4,
        French = 5,
    }
    internal enum LogicGeneralFreetextSearchBehaviour:int
    {
        ClassicFulltext = 0,
        WithThesaurus = 1,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        BEGINS_WITH,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FreetextSearchAndFilter = 3,
        FreetextSearchOrFilter = 4,
    }
    internal enum LogicGlobalOSDMode:int
    {
        Detailed = 0,
        Basic,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Absolute = 2,
        Relative = 3,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        LongTCPause = 4,
        TCSourceAndPause = 5,
    }
    internal enum LogicGpiTTL:int
    {
        AsInput = 0,
        AsOutput,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ALWAYS_CLOSE = 2,
        ALWAYS_OPEN = 3,
        GPITTL_ON = 4,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Relay = 5,
        TTL = 6,
    }

    internal enum LogicInfoField:int
    {
        AssetName = 0,
        Duration,
        Error,
        TCIn,
        TCout,
        Category,
        Owner,
        LsmId,
        None,
        VarID,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        XTID,
        SUBJECT,
        PROGRAM,
        COMMENT,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        DURATION = 14,
        EVENT = 15,
        IN = 16,
        MARK_IN = 17,
        MARK_OUT = 18,
        NETWORK = 19,
        POSITIONAL = 20,
        PRODUCER = 21,
        SRC_MARK_IN = 22,
        SRC_MARK_OUT = 23,
    }

    internal enum LogicKeyOutput:int
    {
        Black = 0,
        White,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PRESENTATION,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        KeyOutput_GPIO = 3,
        KeyOutput_System = 4,
    }


    internal enum LogicKeywordGridRights:Byte
    {
        CREATE_KEYWORDGRID = 1,
        MODIFY_KEYWORDGRID = 2,
        DELETE_KEYWORDGRID = 4,
        PUBLISH_KEYWORDGRID = 8,
        VIEW_KEYWORDGRID = 16,
        IMPORT_KEYWORDGRID = 32,
        EXPORT_KEYWORDGRID = 64,
    }

    internal enum LogicKeywordRights:Byte
    {
        CREATE_KEYWORD = 1,
        MODIFY_KEYWORD = 2,
        DELETE_KEYWORD = 4,
        EXPORT_KEYWORD = 8,
    }

    internal enum LogicLOG:int
    {
        CREATE_LOG = 1,
        MODIFY_LOG = 2,
        DELETE_LOG = 4,
        VIEW_LOG = 8,
    }

    internal enum LogicLanguage : int
    {
        Chinese = 0,
        English,
        French,
        Japanese,
        Korean,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        German = 5,
        Italian = 6,
        Spanish = 7,
    }

    internal enum LogicLayoutRights:Byte
    {
        CREATE_LAYOUT = 1,
        MODIFY_LAYOUT = 2,
        DELETE_LAYOUT = 4,
        COPY_LAYOUT = 8,
        PUBLISH_LAYOUT = 16,
        VIEW_LAYOUT = 32,
    }

    internal enum LogicLinkAudioVideoEffect:int
    {
        Yes = 0,
        No
    }

    internal enum LogicMediaMgmtRights:Byte
    {
        CAN_DELETE_FILE = 1,
        CAN_VIEW_MEDIA_MGMT_VIEWS = 2,
        CAN_CREATE_LIGHT_ASSETS = 4,
    }

    /// <summary>
    /// Plain codes 1 to 3, not flags: MANAGE_PROFILE is 3, which equals CHANGE_SESSION |
    /// CHANGE_PROFILE as bits.
    /// </summary>
    internal enum LogicMetadataRights:Byte
    {
        CHANGE_SESSION = 1,
        CHANGE_PROFILE = 2,
        MANAGE_PROFILE = 3,
    }

    internal enum LogicModeId:int
    {
        Name = 0,
        VarId,
        UmId,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PERFORMMODE,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Administrator = 4,
        Editing = 5,
        Playback = 6,
    }

    internal enum LogicPLOSDClipInfo:int
    {
        DisplayClipNameOrVarID = 0,
        DisplayLsmID,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Duration = 2,
        TotalDuration = 3,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NameAndSection = 4,
        SectionAndDescription = 5,
    }

    internal enum LogicPLOSDDisplayRemainingTime:int
    {
        UntilNextBreak = 0,
        UntilNextTransition,
        UntilNextUnavailableElement,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Frames = 3,
        None = 4,
        Seconds = 5,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ClipAndPL = 6,
        ClipAndPLWithTitle = 7,
        PL = 8,
    }

    internal enum LogicPLOSDMode:int
    {
        DisplayTransitionInformation = 0,
        DisplayPlaylistElements,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Absolute = 2,
        Relative = 3,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        LongTCPause = 4,
        TCSourceAndPause = 5,
    }

    internal enum LogicPlayListActionTakenOnStop:int
    {
        NoAction = 0,
        OutputResetToBlack,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListActionTakenOnStop_BackToStartOut = 2,
        PlayListActionTakenOnStop_None = 3,
    }

    internal enum LogicPlayListCopyMove:int
    {
        Windows = 0,
        Google,
        DialogBox,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        MOVE,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListCopyMove_CancellCopyMove = 4,
        PlayListCopyMove_Copy = 5,
        PlayListCopyMove_Move = 6,
    }

    internal enum LogicPlayListDefTransport:int
    {
        None                                = 0,
        StopOnFirstFrameCurrentClip,
        StopOnLastFramePreviousClip,
        StopOnLastFrameWaitAndJumpFirstFrame,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        StillModeDefault = 4,
        StillModeFromAsset = 5,
        StillModeFromFile = 6,
        StillModeShot = 7,
        DEFAULT,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListDefTransport_BothInAndOut = 9,
        PlayListDefTransport_InputOnly = 10,
        PlayListDefTransport_ManualIn = 11,
        PlayListDefTransport_None = 12,
    }

    internal enum LogicPlayListFontSizeType:int
    {
        SmallFont = 0,
        BigFont,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        EXTENDED = 2,
        NORMAL = 3,
    }

    internal enum LogicPlayListInsertMode:int
    {
        Before = 0,
        After,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        CLIP_AFTER_ON_AIR,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListInsertMode_Append = 3,
        PlayListInsertMode_Insert = 4,
    }

    internal enum LogicPlayListRemainingTime:int
    {
        UntilNextBreak = 0,
        UntilNextUnavailable,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DEFAULT,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListRemainingTime_Duration = 3,
        PlayListRemainingTime_End = 4,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CLIP = 5,
        PLAYLIST = 6,
    }

    internal enum LogicPlayListSplitMode:int
    {
        AutomaticTransition = 0,
        StopOnLastFrameTransition,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        NONE,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        SEQUENTIELLY = 3,
        SILENCE_DETECTION = 4,
    }

    internal enum LogicPlayListStartMode:int
    {
        Automatic = 0,
        Manual,
        OnTime,
        OnGPI,
        JumpOnTime,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        StartModeAbsolute = 5,
        StartModeMultiCams = 6,
        StartModeNext = 7,
        StartModeOffset = 8,
        StartModeSequential = 9,
        ON_TRANS,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListStartMode_Circle = 11,
        PlayListStartMode_LYON = 12,
        PlayListStartMode_Loop = 13,
        PlayListStartMode_Off = 14,
        PlayListStartMode_SYON = 15,
    }

    internal enum LogicPlaylist:int
    {
        CREATE_PLAYLIST = 1,
        MODIFY_PLAYLIST = 2,
        DELETE_PLAYLIST = 4,
        MOVE_PLAYLIST = 8,
        PUBLISH_PLAYLIST = 16,
        VIEW_PLAYLIST = 32,
        SEND_TO = 64,
        EXPORT_PLAYLIST = 128,
        /// <summary>
        /// 129 is not a power of two and shares bit 128 with EXPORT_PLAYLIST, so a flag test for
        /// export also matches import.
        /// </summary>
        IMPORT_PLAYLIST = 129,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 130,
        ADDPITEM = 131,
        DELETE = 132,
        EXPORT = 133,
        IMPORT = 134,
        READ = 135,
        REMOVEPITEM = 136,
        USAGE = 137,
        WRITE = 138,
    }

    internal enum LOGICPRODUCTION : int
    {
        CREATE_PRODUCTION   = 0x0001,
        MODIFY_PRODUCTION   = 0x0002,
        DELETE_PRODUCTION   = 0x0004,
        PUBLISH_PRODUCTION  = 0x0008,
        VIEW_PRODUCTION     = 0x0010,
        MODIFY_SETTINGS_PRODUCTION     = 0x0020,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        EXPORT = 0x40,
        IMPORT = 0x80,
        MEDIASAFE = 0x100,
        NONLINEAR = 0x200,
        PURGE = 0x400,
        READ = 0x800,
    }

    /// <summary>
    /// Ordered from widest to narrowest scope; None means the right is not granted at any level.
    /// </summary>
    internal enum LogicRightLevel:int
    {
        All = 0,
        Group,
        User,
        None,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eEnabled = 4,
        eForbidden = 5,
        eHidden = 6,
        eProtected = 7,
    }
}
