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
    }

    internal enum LogicCapacityUnit : int
    {
        MB = 0,
        TC,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        GBYTES,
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
    };

    internal enum LogicClipToSeeChoice : int
    {
        OnlyClipsICreated = 0,
        AllClipsIMaySee,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LAST_CLIP_CREATED,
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
        EXITOUT = 13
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
    }
    internal enum LogicGPITypeOnMark:int
    {
        None = 0,
        PULSE_HIGH,
        PULSE_LOW,
        LEVEL_HIGH,
        LEVEL_LOW
    }


    internal enum LogicGeneralDateFormat:int
    {
        mmddyyyy = 0,
        ddmmyyyy = 1,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicDateMode = 2,
        LogicTimeMode = 3,

    }
    internal enum LogicGeneralFreetextSearchBehaviour:int
    {
        ClassicFulltext = 0,
        WithThesaurus = 1,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        BEGINS_WITH,
    }
    internal enum LogicGlobalOSDMode:int
    {
        Detailed = 0,
        Basic,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Absolute = 2,
        Relative = 3,
    }
    internal enum LogicGpiTTL:int
    {
        AsInput = 0,
        AsOutput,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ALWAYS_CLOSE = 2,
        ALWAYS_OPEN = 3,
        GPITTL_ON = 4,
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
    }

    internal enum LogicKeyOutput:int
    {
        Black = 0,
        White,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PRESENTATION,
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
        Korean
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
    }

    internal enum LogicPLOSDClipInfo:int
    {
        DisplayClipNameOrVarID = 0,
        DisplayLsmID,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Duration = 2,
        TotalDuration = 3,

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
    }

    internal enum LogicPLOSDMode:int
    {
        DisplayTransitionInformation = 0,
        DisplayPlaylistElements,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Absolute = 2,
        Relative = 3,
    }

    internal enum LogicPlayListActionTakenOnStop:int
    {
        NoAction = 0,
        OutputResetToBlack,
    }

    internal enum LogicPlayListCopyMove:int
    {
        Windows = 0,
        Google,
        DialogBox,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        MOVE,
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
    }

    internal enum LogicPlayListFontSizeType:int
    {
        SmallFont = 0,
        BigFont
    }

    internal enum LogicPlayListInsertMode:int
    {
        Before = 0,
        After,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        CLIP_AFTER_ON_AIR,
    }

    internal enum LogicPlayListRemainingTime:int
    {
        UntilNextBreak = 0,
        UntilNextUnavailable,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DEFAULT,
    }

    internal enum LogicPlayListSplitMode:int
    {
        AutomaticTransition = 0,
        StopOnLastFrameTransition,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        NONE,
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
