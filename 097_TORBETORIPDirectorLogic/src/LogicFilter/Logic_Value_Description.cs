using System;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal enum LogicColumnOrigin
    {
        None,
        Predefined,
        UserField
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
        Asset_NbChannelAV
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
        TimeLineID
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
        Edit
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
        None = 9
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
	    Last7Days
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
        AssetItemResume = (1 << 10)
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
        Offline = 512
    }

    internal enum LogicGridContainerType
    {
        ClientDB,
        IPLogger,
        DirectorsCut,
        DBActiveX,
        Normal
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
        IpBrowse_Log_Mad = 11
    }
    
    /// <summary>
    /// With and WithNo are separate bits, so both can be set at once, giving 3.
    /// </summary>
    [Flags]
    internal enum LogicAssetItemResumeStatus : uint
    {
        None = 0,
        With = (1 << 0),
        WithNo = (1 << 1)
    }
}
