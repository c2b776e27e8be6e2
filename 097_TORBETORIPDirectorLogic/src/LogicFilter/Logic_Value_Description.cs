using System;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal enum LogicColumnOrigin
    {
        None,
        Predefined,
        UserField,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicEvent = 3,
        LogicLocator = 4,
        LogicMedia = 5,
        eColumnUF = 6,
    }

    /// <summary>
    /// Negative values mark special columns. Unnumbered members count up from the previous one, so
    /// Asset_Category is 0 and Logsheet_Keyword is 64. That leaves 65 to 68 free before
    /// MediaItem_FullPath.
    /// </summary>
    internal enum LogicColumnName
    {
        /// <summary>
        /// Both values are below 0, so they never clash with the numbered columns that start at 0.
        /// </summary>
        UserField = -2,
        UnDefined = -1,

        //Asset
        Asset_Category,
        Asset_Name,
        Asset_Ganged,
        Asset_FillAndKeyType,
        Asset_InterestLevel,
        Asset_TCIn,
        Asset_TCInDate,
        Asset_TCOut,
        Asset_TCOutDate,
        Asset_TCDuration,
        Asset_CreationDate,
        Asset_LimitIn,
        Asset_LimitInDate,
        Asset_LimitOut,
        Asset_LimitOutDate,
        Asset_LimitDuration,
        Asset_LTCIn,
        Asset_LTCINDate,
        Asset_LTCOut,
        Asset_LTCOutDate,
        Asset_LTCLimitIN,
        Asset_LTCLimitINDate,
        Asset_LTCLimitOut,
        Asset_LTCLimitOutDate,
        Asset_Keyword,
        Asset_Participant,
        Asset_TapeID,
        Asset_Thumbnail,
        //AssetItem
        AssetItem_AudioType,
        AssetItem_Type,
        AssetItem_Name,
        AssetItem_Camera,
        AssetItem_ClipLouthID,
        AssetItem_ClipMaterialID,
        AssetItem_CameraPref,
        AssetItem_KeyThumbnail,
        AssetItem_MaterialCreationDate,
        AssetItem_FillAndKeyLouthID,
        AssetItem_AspectRatio,
        AssetItem_VideoFormat,
        AssetItem_VideoFrequency,
        AssetItem_VideoCompressionType,
        AssetItem_VideoCompressionRate,
        AssetItem_VBI,
        AssetItem_DisplayLsmKey,
        AssetItem_Owner,
        AssetItem_Diffstatus,
        AssetItem_ProtectedStatus,
        AssetItem_OperationPending,
        AssetItem_XFileStatus,
        AssetItem_AudioCompression,
        AssetItem_AudioFrequency,
        //Bin
        Bin_Type,
        Bin_Count,
        
        KeyThumbnail,
        
        //Log        
        Log_Thumbnail,
        Log_Description,
        Log_TimeCode,
        Log_Date,
        Log_InterestLevel,
        Log_Keyword,
        

        //Logsheet

        Logsheet_Name,
        Logsheet_Description,
        Logsheet_Date,
        Logsheet_Keyword,

        /// <summary>
        /// Pinned to 69. If members added above push the implicit count past 68, C# gives two names
        /// the same value without any warning.
        /// </summary>
        MediaItem_FullPath = 69,
        MediaItem_FileName,

        //play list
        Playlist_Name,
        Playlist_Description,
        Playlist_LsmSerialNum,
        Playlist_LsmPlaylistNum,
        Playlist_DisplayLsmPlaylistNum,
        Playlist_ClipCount,
        Playlist_AuxTrackID,
        Playlist_CreationDate,
        Playlist_Duration,
        Playlist_Owner,
        Thumbnail,

        //TimeLine
        TimeLine_LsmSerialNum,
        TimeLine_LsmTimeLineNum,
        TimeLine_Name,
        TimeLine_CreationDate,
        TimeLine_Description,
        TimeLine_InitialTC,
        TimeLine_NbElem,

        CreationDate,
        Owner,

        //TargetJobHistory
        TargetJobHistory_ElementType,
        TargetJobHistory_ElementName,
        TargetJobHistory_TransfertType,
        TargetJobHistory_ErrorMsg,

        TargetJobHistory_SourceType,
        TargetJobHistory_SourceDescription,
        TargetJobHistory_SourceSerialNum,
        TargetJobHistory_SourceNumUser,
        TargetJobHistory_SourceCamera,
        TargetJobHistory_SourceLsmID,
        TargetJobHistory_SourceLouthID,
        TargetJobHistory_SourceMaterialID,

        TargetJobHistory_TargetType,
        TargetJobHistory_TargetName,

        TargetJobHistory_Destination,
        TargetJobHistory_DestinationSerialNum,
        TargetJobHistory_DestinationNumUser,
        TargetJobHistory_DestinationCamera,
        TargetJobHistory_DestinationLsmID,

        TargetJobHistory_CreationDate,
        TargetJobHistory_LastUpdate,
        TargetJobHistory_StartTime,
        TargetJobHistory_EndTime,
        TargetJobHistory_ProgressPCT,
        TargetJobHistory_ProgressTC,
        TargetJobHistory_ProgressTCFormat,
        TargetJobHistory_ProgressDTC,

        TargetJobHistory_Status,
        TargetJobHistory_TransfertDuration,
        AssetItem_Mode,
        TargetJobHistory_XMLFileSent,
        TargetJobHistory_XMLFileReceived,

        Log_Participant,
        Log_ProfileAK,
        
        Log_AssociatedClips,
        
        Logsheet_Owner,
        Logsheet_Published,
        Logsheet_ProfileUF,

        Playlist_Keyword,
        Playlist_Participant,
        Playlist_FillAndKeyType,

        PlaylistItem_Mode,
        PlaylistItem_Role,
        

        AssetItem_LTCIn,
        AssetItem_LTCInDate,

        AssetItem_LTCOut,
        AssetItem_LTCOutDate,

        AssetItem_LTCLimitIN,
        AssetItem_LTCLimitINDate,

        AssetItem_LTCLimitOut,
        AssetItem_LTCLimitOutDate,

        AssetItem_USERIn,
        AssetItem_USERInDate,
        
        AssetItem_USEROut,
        AssetItem_USEROutDate,

        AssetItem_USERLimitIN,
        AssetItem_USERLimitINDate,
        AssetItem_USERLimitOut,
        AssetItem_USERLimitOutDate,

        Asset_Status,
        AssetItem_Status,

        AssetItem_Thumbnail,
        BinElem_UserOrder,
        AssetItem_VarID,

        Log_Timecode_User,
        Log_Date_User,
        Log_Timecode_Tod,
        Log_Date_Tod,
        AssetItem_Role,

        Asset_Published,

        Asset_InBins,
             
         AssetItem_SourceName,
        AssetItem_Published,
        AssetItem_InBins,
        AssetItem_NbChannelAV,

        AssetItem_PurgeDate,
        AssetItem_FileName,
        AssetItem_FilePath,

       

        MediaItem_FileSize,
        MediaItem_LTCLimitIn,
        MediaItem_LTCLimitOut,
        MediaItem_CreationDate,
        MediaItem_Mode,
        

        /// <summary>
        /// Pinned to 175. Members between MediaItem_FullPath and here count up from 70 and must
        /// stay below 175 to avoid a duplicate value.
        /// </summary>
        MediaItem_AspectRatio = 175,
        MediaItem_VideoFormat,
        MediaItem_VideoCompressionType,
        MediaItem_VideoCompressionRatio,
        MediaItem_AudioType,
        Asset_AssetItemResume,

        Log_TapeID,
        PlaylistItem_VarID,
        PlaylistItem_UmID,
        Playlist_Ganged,
        Playlist_TapeID,
        PlaylistItem_Published,

        Playlist_InBins,
        TimeLine_InBins,
        TimeLine_Owner,
        TimeLine_Published,
        TimeLine_Keyword,
        TimeLine_Duration,
        Asset_SourceName,
        AssetItem_CreateInIPEdit,
        Asset_CreateInIPEdit,
        TimeLine_AudioConfiguration,
        Logsheet_Participant,
        TargetJobHistory_XMLUnit,
        TimeLine_Participant,
        AssetItem_IsMaster,
        Playlist_FillKeyPos,
        Asset_DisplayLsmKey,
        AssetItem_Storage,
        Asset_UmID,
        Asset_VarID,
        Asset_ProtectedStatus,
        Asset_Storage,
        Asset_Profile,
        Logsheet_Profile,
        Playlist_Profile,
        Timeline_Profile,

        MediaItem_FileWrapper,
        MediaItem_MetadataSource,
        MediaItem_ImportStatus,
        MediaItem_ErrorMessage,
        TargetJobHistory_User,
        TargetJobHistory_ProcessingDevice,
        TargetJobHistory_ErrorMsgDesc,
        Log_Color,
        Asset_Multiline_Duration,
        AssetItem_3D,
	/// <summary>
	/// Adding new members only at the end keeps the values of every existing member unchanged.
	/// </summary>
	Asset_3D,
        TestLog_Level,
        TestLog_Type,
        TestLog_Date,
        TestLog_TaskName,
        TestLog_Path,
        TestLog_Text,
        TestLog_Code,
        TestLog_Application,
        TestLog_Machine,
        TestTask_Name,
        TestTask_RealStartTime,
        TestTask_RealStopTime,
        TestTask_Machine,
        TestTask_TestSet,
        TestTask_Workflow,
        MediaItem_UpdateStatus,
        MediaItem_UpdateRetryLeft,
        AssetItem_LsmSerialNumber,
        TimeLine_VarID,
        TargetJobHistory_VarID,
        Asset_Owner,
        Asset_PrimaryType,
        AssetItem_AssetID,
        Asset_GangGuid,
        Asset_ExcludeAssociationLog,
        Asset_ExcludeBinRules,
        Asset_ExcludeAssociationVarID,
        AssetItem_IsLight,
        Asset_ContentType,
        Edit_ID,
        Edit_Guid,
        Edit_Name,
        Edit_Description,
        Edit_VarID,
        Edit_TapeID,
        Edit_InterestLevel,
        Edit_NumberOfTracks,
        Edit_AudioOutputType,
        Edit_InitialTC,
        Edit_Duration,
        Edit_VideoStandard,
        Edit_AspectRatio,
        Edit_ConversionType,
        Edit_CreationDate,
        Edit_Profile,
        Edit_CEDBID,
        Edit_InBins,
        Edit_Owner,
        Edit_PublishedGroupList,
        Edit_Keyword,
        Edit_Participants,

        Asset_TransfertProgress,
        Edit_Status,
        Asset_NbChannelAV,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        AudioLevels = 277,
        File_Identifier = 278,
        LogicAUDIO = 279,
        LogicAUDIOFORMAT = 280,
        LogicAUDIO_CHANNELS = 281,
        LogicAUDIO_L1 = 282,
        LogicAUDIO_L2 = 283,
        LogicAUDIO_L3 = 284,
        LogicAUDIO_L4 = 285,
        LogicAUDIO_L5 = 286,
        LogicAUDIO_L6 = 287,
        LogicAUDIO_LANGUAGE = 288,
        LogicAUDIO_RMS1 = 289,
        LogicAUDIO_RMS2 = 290,
        LogicAUDIO_RMS3 = 291,
        LogicAUDIO_RMS4 = 292,
        LogicAUDIO_RMS5 = 293,
        LogicAUDIO_RMS6 = 294,
        LogicAudioChannelsPort = 295,
        LogicBROADCAST_SOURCE = 296,
        LogicBackUp = 297,
        LogicBckgrndHighRes = 298,
        LogicBckgrndLowRes = 299,
        LogicCATEGORY = 300,
        LogicCOLOR_TEXTURE = 301,
        LogicCONFORMED = 302,
        LogicCONFORM_SOURCE = 303,
        LogicCONTRIBUTOR = 304,
        LogicCREATED_DATE = 305,
        LogicCREATED_TIME = 306,
        LogicCUE_SHEET = 307,
        LogicCUE_SHEET_INFO = 308,
        LogicCd_rom = 309,
        LogicCdate = 310,
        LogicClipType = 311,
        LogicDISK_SIZE = 312,
        LogicDRAFT = 313,
        LogicDTA_UMID = 314,
        LogicDV_BIT_RATE = 315,
        LogicDescription = 316,
        LogicDuration = 317,
        LogicEVENT = 318,
        LogicEVENT_ID = 319,
        LogicEntityState = 320,
        LogicEntityStateDate = 321,
        LogicExternalType = 322,
        LogicFilm = 323,
        LogicGUID = 324,
        LogicITEM = 325,
        LogicIconType = 326,
        LogicIdentifier = 327,
        LogicKeyword = 328,
        LogicLToCPath = 329,
        LogicMEDIA_CREATION = 330,
        LogicMEDIA_CREATION_HOUR = 331,
        LogicMediaFileName = 332,
        LogicModifiedDate = 333,
        LogicModifiedTime = 334,
        LogicNETWORK_ID = 335,
        LogicNOTES_ASSOCIATED_FILMS = 336,
        LogicNOTES_BTS = 337,
        LogicNTSC = 338,
        LogicNone = 339,
        LogicNotes = 340,
        LogicOBJECT_ID = 341,
        LogicOBJECT_PATH = 342,
        LogicOBJID = 343,
        LogicOFFLINEURL = 344,
        LogicOFFLINE_SOURCE = 345,
        LogicONLINE_SOURCE = 346,
        LogicOWNER = Owner,
        LogicPARENT = 347,
        LogicPARENT_CLIP_UMID = 348,
        LogicPIX_ASPECT_RATIO = 349,
        LogicPROXY_SOURCE = 350,
        LogicPlayBraverenCommand = 351,
        LogicPlayExcCommand = 352,
        LogicPlayFileCommand = 353,
        LogicPlayFolderCommand = 354,
        LogicPlayMovCommand = 355,
        LogicPlayMp3Command = 356,
        LogicPlayMpgCommand = 357,
        LogicPlayMxfCommand = 358,
        LogicPlayPixelCommand = 359,
        LogicPlayQuickTimeCommand = 360,
        LogicPlayReCommand = 361,
        LogicPlayWavCommand = 362,
        LogicPlayXdcamCommand = 363,
        LogicPlayXmlCommand = 364,
        LogicProxy = 365,
        LogicRUN_TIME = 366,
        LogicSCRIPT = 367,
        LogicSIGN_PATH = 368,
        LogicSIGN_TYPE = 369,
        LogicSIZE = 370,
        LogicSTATUS = 371,
        LogicSYNCHRO_LOSS_COUNT = 372,
        LogicSYNCHRO_LOSS_DURATION = 373,
        LogicSelectAll = 374,
        LogicTC_TYPE = 375,
        LogicTEXTURE = 376,
        LogicTcIn = 377,
        LogicTimeCreated = 378,
        LogicUserCreated = 379,
        LogicUserModified = 380,
        LogicVERSION = 381,
        LogicVIDEO_CH1 = 382,
        LogicVIDEO_CH2 = 383,
        LogicVIDEO_CHANNELS = 384,
        LogicVIDEO_FORMAT = 385,
        LogicVOICEOVER_TEXT = 386,
        LogicVTI = 387,
        LogicVTI_UMID = 388,
        LogicdwFileNumber = 389,
        MyLogicBILL = 390,
        MyLogicBROADCAST = 391,
        MyLogicCORRECTED = 392,
        MyLogicCORRECTED_SOURCE = 393,
        MyLogicCREDIT = 394,
        MyLogicLOCATION_BROADCAST = 395,
        MyLogicLOCATION_BROADCAST_SOURCE = 396,
        MyLogicLOCATION_CORRECTED = 397,
        MyLogicLOCATION_CORRECTED_SOURCE = 398,
        MyLogicTAKEN_BTS_CLIP = 399,
        Product = 400,
        Product_Name = 401,
        Start_Code = 402,
        Tape_Barcode = 403,
        Thumbnail_File = 404,
        Userfield = UserField,
    }

    internal enum LogicColumnType
    {
        Text,
        Date,
        Combobox,
        Number,
        Timecode,
        TimecodeDate,
        Duration,
        /// <summary>
        /// The spelling Keywork is the member name as it stands. Rename it in every use or not at
        /// all.
        /// </summary>
        Keywork,
        LsmID,
        PlaylistID,
        None,
        Participant,
        Status,
        AssetItem,
        TimeLineID,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ComboBoxPhysicalMedium = 15,
        DateRange = 16,
        FilterMinMaxValues = 17,
        FilterRecallNumber = 18,
        FilterText = 19,
        FilterYesOrNo = 20,
        LogicAudioChannel = 21,
        LogicAudioLevel = 22,
        LogicBoolean = 23,
        LogicCategory = 24,
        LogicDate = Date,
        LogicDateOnly = 25,
        LogicEnum = 26,
        LogicNumeric = 27,
        LogicString = 28,
        LogicTime = 29,
        LogicTimeCode = Timecode,
        LogicTimeCreated = 30,
        LogicTimeOnly = 31,
    }

    internal enum LogicElementType
    {
        None,
        Asset,
        AssetItem,
        Log,
        Bin,
        PlayList,
        Logsheet,
        Timeline,
        Media,
        TransfertMonitoringElement,
        Edit,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ASSET = Asset,
        ASSETITEM = AssetItem,
        BIN_RULE_ASSET = 11,
        BIN_RULE_PLAYLIST = 12,
        BIN_RULE_TIMELINE = 13,
        LogicClip = 14,
        LogicContainer = 15,
        LogicGroup = 16,
        LogicMOB = 17,
        LogicMOBU = 18,
        LogicProgramme = 19,
        LogicStill = 20,
        LogicTape = 21,
        LogicTransfert = 22,
        LogicWeb = 23,
    }

    /// <summary>
    /// Every value is explicit, from 0 to 9, so reordering members does not change their numbers.
    /// None is 9, not 0, so a default-initialised field of this type is Bins.
    /// </summary>
    internal enum LogicFilterType
    {
        Bins = 0,
        Logs = 1,
        PlayLists = 2,
        Asset = 3,
        AssetItem = 4,
        TimeLine = 5,
        Media = 6,
        TransfertMonitoring = 7,
        Edit = 8,
        None = 9,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicEventFilter = 10,
        LogicMediaFilter = 11,
        LogicMediaSearchInEventFilter = 12,
        LogicNoFilter = 13,
        LogicOnAirLibraryEventFilter = 14,
        LogicOnAirLibraryMediaFilter = 15,
        LogicOnAirLibraryMediaSearchInEventFilter = 16,
        LogicOnAirMediaSearchInEventFilter = 17,
        LogicUnknownFilter = 18,
    }

    internal enum LogicPlayMode
    {
        Browse,
        Play,
        Autochain,
        None
    }

    internal enum LogicInsertMode
    {
        First,
        Last,
        FirstDisplay,
        Sorted,
        None
    }

    /// <summary>
    /// The values run implicitly from None = 0 to Last7Days = 13.
    /// </summary>
    internal enum LogicDateConstant : uint
    {
        None                ,
        LastHour            ,
        Last2Hours		    ,
	    Last6Hours		    ,
	    Last12Hours		    ,
	    Last24Hours		    ,
	    Today			    ,
	    Yesterday		    ,
	    Last2Days		    ,
	    Last3Days		    ,
	    Last4Days		    ,
	    Last5Days		    ,
	    Last6Days		    ,
	    Last7Days,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicDate = 14,
        LogicDateToDate = 15,
        LogicTime = 16,
        LogicTimeCinema = 17,
        LogicTimeOnly = 18,
        LogicTimecode = 19,
        Logicbtwn = 20,
        LogicbtwnDateToPlusTimeAll = 21,
        LogicbtwnDateToPlusTimeFrom = 22,
        LogicbtwnDateToPlusTimeTo = 23,
        LogicdateTime = 24,
        LogicextBtwn = 25,
        LogicextBtwnDateToPlusTimeAll = 26,
        LogicextBtwnDateToPlusTimeFrom = 27,
        LogicextBtwnDateToPlusTimeTo = 28,
        LogicintBtwn = 29,
        LogicintBtwnDateToPlusTimeAll = 30,
        LogicintBtwnDateToPlusTimeFrom = 31,
        LogicintBtwnDateToPlusTimeTo = 32,
        LogicopenEnd = 33,
        LogicopenStart = 34,
    }
    /// <summary>
    /// Bit flags, so several detected formats can be combined. None = 0 means no bit is set.
    /// </summary>
    [Flags]
    internal enum LogicDetectFormatType : uint
    {
        None = 0,
        Operator = (1 << 0),
        ClipLsmID = (1 << 1),
        PlaylistLsmID = (1 << 2),
        Timecode = (1 << 3),
        Date = (1 << 4),
        KeyworkID = (1 << 5),
        Combo = (1 << 6),
        DictionaryNodeID = (1 << 7),
        SendToStatus = (1 << 8),
        Number = (1 << 9),
        AssetItemResume = (1 << 10),
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DateRange = 0x800,
        FIELD = 0x1000,
        LogicDateCreating = 0x2000,
        LogicDateStart = 0x4000,
        LogicDrop = 0x8000,
        LogicFrameRate = 0x10000,
        LogicPAL = 0x20000,
        LogicTCIN = 0x40000,
        LogicTCInStart = 0x80000,
        LogicTCOUT = 0x100000,
        LogicTCOutEnd = 0x200000,
        LogicTimeCreating = 0x400000,
        LogicTimeStart = 0x800000,
        OPERATOR = Operator,
    }

    /// <summary>
    /// Values are distinct powers of two, so states can be OR-ed together, for example Selected |
    /// Cursor = 48. The enum has no [Flags] attribute, so ToString of a combination prints a number
    /// rather than the names.
    /// </summary>
    internal enum LogicRowType
    {
        //Do not attach to any element
        Null = 0,

        //Vaguely imply the element
        Train = 1,

        //Comment the logs
        LogComment = 2,

        //Implied in the clip currently playing
        CurrentLoadedClip = 4,

        //Implied in the next loaded clip
        NextLoadedClip = 8,

        //Selected
        Selected = 16,

        //Cursor on this item
        Cursor = 32,

        //Parent
        Father = 64,

        //Expended / ColapseExpend
        Expended = 128,

        // for specific color
        SpecificColor = 256,

        //Not existing anymore when the user goto the next page
        Offline = 512,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicRowTypeNone = 0x400,
        LogicRowTypeViewAlwaysOff = 0x800,
        LogicRowTypeViewArchive = 0x1000,
        LogicRowTypeViewAssetItem = 0x2000,
        LogicRowTypeViewBrowse = 0x4000,
        LogicRowTypeViewCustomOrderSearch = 0x8000,
        LogicRowTypeViewPlaylist = 0x10000,
        LogicRowTypeViewPurge = 0x20000,
        LogicRowTypeViewSearch = 0x40000,
        LogicRowTypeViewSearchBar = 0x80000,
        LogicRowTypeViewStandardOrderSearch = 0x100000,
    }

    internal enum LogicGridContainerType
    {
        ClientDB,
        IPLogger,
        DirectorsCut,
        DBActiveX,
        Normal,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicCursorEngineKey = 5,
        LogicFilterKey = 6,
        LogicGridEngineKey = 7,
    }
    
    /// <summary>
    /// Stored as a byte. All values from 0 to 11 fit. Values 6 to 11 are the IP browse modes.
    /// </summary>
    internal enum LogicDataGridDisplayMode : byte
    {
        None = 0,
        Simple = 1,
        SimpleWithThumbnail = 2,
        FillKey = 3,
        Multiline = 4,
        Thumbnail = 5,
        IpBrowse_Mad = 6,
        IpBrowse_Bin = 7,
        IpBrowse_Clip = 8,
        IpBrowse_Clip_Mad = 9,
        IpBrowse_Log = 10,
        IpBrowse_Log_Mad = 11,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ClipForceViewDG = 12,
        LogicDataGridDisplayModeContainer = 13,
        LogicDataGridDisplayModeEntity = 14,
        LogicDataGridDisplayModeHospital = 15,
        LogicDataGridDisplayModeItem = 16,
        LogicDataGridDisplayModeMOM = 17,
        LogicDataGridDisplayModeNewsDesk = 18,
        LogicDataGridDisplayModeNone = None,
        LogicDataGridDisplayModeProgramme = 19,
        LogicDataGridDisplayModeProject = 20,
        LogicDataGridDisplayModeRecipient = 21,
        LogicDataGridDisplayModeStatus = 22,
        LogicDataGridDisplayModeStoryType = 23,
        ReceptionDG = 24,
    }
    
    /// <summary>
    /// With and WithNo are separate bits, so both can be set at once, giving 3.
    /// </summary>
    [Flags]
    internal enum LogicAssetItemResumeStatus : uint
    {
        None = 0,
        With = (1 << 0),
        WithNo = (1 << 1),
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicAssetItemResumeStatusDELETED = 3,
        LogicAssetItemResumeStatusNONE = None,
    }
}
