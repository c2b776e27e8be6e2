// CIPRemoteConstants: the constants and enumerations that the legacy code (RenlaNix.CIPRemoteConstants)
// and the layered code (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants, which derives
// from this class) share. It holds the members the callers use. Values are taken from the callers where
// they show them (casts, comparisons, switches, byte layouts); otherwise they follow a stable order, and
// spellings of the same member share one value. Underlying types follow the DataEnum<T, U> storage type
// or the byte casts of the callers.
using System;

namespace RenlaNix
{
    public class CIPRemoteConstants
    {
        #region Constants
        public const int _assetItemIsProtected = 1;
        public const int ASSETITEM_CUT = 0;
        public const int ASSETITEM_FILE = 1;
        public const int ASSETITEM_LIVE = 2;
        // the command bytes of the bin notify and command frames (008 IpClientBinNotify/IpClientBinCommand *_V1)
        public const int BinCmdAddElem = 7;
        public const int BinCmdAddRule = 9;
        public const int BinCmdDelete = 3;
        public const int BinCmdDeleteRule = 11;
        public const int BinCmdEditRule = 10;
        public const int BinCmdInsert = 1;
        public const int BinCmdModifyProperties = 2;
        public const int BinCmdMove = 4;
        public const int BinCmdPerformRules = 1;
        public const int BinCmdRefreshBinsTree = 5;
        public const int BinCmdRemoveElem = 8;
        public const int Cdm2MaxEncoderErrorLength = 256;
        public const int Cdm2MaxEncoderProfileConfigLength = 1024;
        public const int Cdm2MaxFilenameLength = 260;
        public const string CFxCopCategoryAll = "Microsoft.Usage";
        public const string CFxCopCheckIdAssignNullForReferenceTypes = "CA2202";
        public const int CHANGED = 1;
        public const int ClipLouthIdSize = 8; // 8-byte louth id in the timeline insert layout
        public const int ClipMaterialIdSize = 32;
        public const int ClipNameLongSize = 64; // 64-character clip names
        public const int ClipNameSize = 24; // 24-byte clip name in the timeline insert layout
        public const AssetItemMaster DCLIP_CASSETTE_MASTER = AssetItemMaster.MASTER;
        public const int DELCHAR = 2;
        public const AssetItemType DPVCLIP_ASSET_FINITE = AssetItemType.CLIP;
        public const AssetItemType DPVCLIP_ASSET_LIVE = AssetItemType.LIVE;
        public const int ELEM_PLAYER_SPEED_DEFAULT_VALUE = SPEED_DENOMI; // normal speed: numerator equal to the denominator
        public const int ID_BINTYPE_FOLDER = 1;
        public const int IPCHANGEC = 3;
        public const int IPCHANGENOTIFY = 4;
        public const int IPDELCHARNOTIFYSPECIFIC = 5;
        public const int LsmClipTrainID = 0;
        public const int MAX_DESCRIPTION_LENGTH = 512; // as in the metadata manager
        public const int MAX_HEADER_LENGTH = 64; // as in the metadata manager
        public const int MAX_MEMO_LENGTH = 1024; // as in the metadata manager
        public const int MAX_TEXT_LENGTH = 64; // as in the metadata manager
        public const int MaxKeyword = 5; // keywords 1 to 5 of a clip
        public const int NOT_SET = 255; // outside every TC_PRIMARY value
        public const int NUM_LOCAL_USER = 0;
        public const int OPERATION_CREATE = 1;
        public const int OPERATION_MOVE = 2;
        public const int PASS_BY_TRUE = 1;
        public const int PlaylistLongNameSize = 64;
        public const int PlaylistNameSize = 24;
        public const string SOM_LATE_RECORDING_RETRY_COUNT = "SOM_LATE_RECORDING_RETRY_COUNT";
        public const string SOM_LATE_RECORDING_RETRY_TIME = "SOM_LATE_RECORDING_RETRY_TIME";
        public const int SPEED_DENOMI = 600; // speeds are N/600 (600/600 is normal play)
        public const int STOREONLINE = 1;
        public const int TimelineLongNameSize = 64;
        public const int TimelineLouthIDSize = 8; // 8-char clip id in timeline notifications
        public const int TimelineNameSize = 24;
        public const int TimelineVarIDSize = 32; // 32-character VarIDs
        public const int VERSION1 = 1;
        public const int VERSION2 = 2;
        public const int VERSION3 = 3;
        public const int VIDEO = 0;
        public const int XtConfigNameSize = 32;
        // UFType names that a profile file may give (upper case, as the callers compare them)
        public static readonly System.Collections.Generic.List<string> UF_VALID_TYPES = new System.Collections.Generic.List<string>
        {
            "COMBO", "COMBOGRAPHIC", "CUE", "DATE", "DATETIME", "INT", "INTEGER", "LONGTEXT",
            "LOOKUP", "MEMO", "MULTI_LIST", "NUMBER", "NUMERIC", "STRING", "TC", "TEXT",
            "TEXTBOX", "TIMECODE", "YESNO",
        };
        #endregion

        public enum AAFTiming : byte
        {
            AAF_SRC_CLIP = 0,
            AAF_TOD_ONLY = 1,
            AAF_USER_ONLY = 2,
        }

        public enum ABRollElemStatus
        {
            ABROLL_STATUS_NONE = 0,
        }

        public enum AccessRights
        {
            WRITE = 0,
        }

        public enum AccessStatsAction : byte
        {
            Created = 0,
        }

        public enum AccessStatsElemType : byte
        {
            Media = 0,
        }

        public enum Action
        {
            InsertAfter = 0,
            InsertBefore = 1,
        }

        public enum ActionRestoreForElemPlaylist
        {
            NONE = 0,
            None = 0,
            undefined = 1,
            AaitKeyAndOrgArtAndContentType = 2,
            ACTRESTELEMPLY_FULLSIZE = 3,
            ACTRESTELEMPLY_PARTIAL = 4,
            arfepClearAssetIn = 5,
            CANCEL = 6,
            Configured = 7,
            DISPLAY_WINDOWS = 8,
            DoForward = 9,
            DontRestore = 10,
            eActionRestoreForElemPlaylistInsert = 11,
            eARFEP_VIDEO_IO = 12,
            FULL_RESTORE = 13,
            NORESTORE = 14,
            Preload = 15,
            RestoreElemToLastPosNotVerifiedByUser = 16,
            RESTOREFULLPLAYLIST = 17,
            Restore_Import = 18,
            RESTORSELECTION = 19,
            SHORT_RESTORE = 20,
        }

        public enum AItemType
        {
            AIType_Duplicate = 0,
            AIType_Master = 1,
            UnknownType = 2,
        }

        public enum Application : byte
        {
            Playlist = 0,
        }

        public enum ApplyProfileType
        {
        }

        public enum AppType : byte
        {
            AppMultiCam = 0,
        }

        public enum ASSET_ITEM_TYPE : byte
        {
            TYPE_AUDIOVIDEO = 0,
        }

        public enum ASSET_TYPE
        {
            ONLINE = 0,
        }

        public enum AssetGroupType
        {
            STORY = 0,
        }

        public enum AssetItem_Type : byte
        {
            FILE = 0,
        }

        public enum AssetItemDiffStatus : byte
        {
            NEARLINE_REQUIRED = 0,
            SAN_ONLINE_REQUIRED = 1,
        }

        public enum AssetItemDiffStatusFlags : byte
        {
            NotMigrant = 0,
            NotMigrate = 1,
        }

        public enum AssetItemError : byte
        {
            AAV_NONE = 0,
            ERROR_NONE = 1,
            ASSET_ERROR = 2,
            COHERENCE_ISSUE = 3,
            DurationTooShort = 4,
            eErrorA_C = 5,
            ERROR_IN_DIFF_OPERATION = 6,
            ERROR_NBS = 7,
            NoError = 8,
            NoErrors = 9,
            Yes = 10,
        }

        public enum AssetItemFileType : byte
        {
            MediaItemLinkFile = 0,
        }

        public enum AssetItemGroupType
        {
            NONE = 0,
        }

        public enum AssetItemMaster : byte
        {
            NO = 0,
            ASSETITEM_FROM_MEDIAITEM = 1,
            ASSETITEM_MASTER_ON_LSM = 2,
            ASSETITEM_MASTER_ON_STORAGE = 3,
            DIFFUSION = 4,
            eAssetItemIsMaster = 2,
            IS_MASTER = 2,
            MASTER = 2,
            Master = 2,
            NORMAL_ITEM = 8,
            OFF = 9,
            PieMaster = 10,
            PlaylistClip = 11,
            Remote = 12,
            RRMaster = 13,
            Slave = 14,
        }

        public enum AssetItemMasterType : byte
        {
            Yes = 0,
        }

        public enum AssetItemMode : byte
        {
            AIM_MEDIA = 0,
            CLIP = 1,
            HIGHRES = 2,
            INPUT_MODE = 3,
            NORMAL = 5,
            PROXY = 4,
        }

        public enum AssetItemOline
        {
            MONLINE = 1,
        }

        public enum AssetItemOnLine : byte
        {
            ON_LINE = 1,
        }

        public enum AssetItemOnline : byte
        {
            // an asset item's Online flag: 1 for a live item, as the SynchroDB saves a clip and 115 (OnlineStatus.Online)
            // and 054's asset-item grid (TRUTH.TRUE) read it; 054's clip grid and 025 read it under these names
            ONLINE = 1,
            ON_LINE = 1,
            Online = 1,
            ONLINE_ON = 1,
        }

        public enum AssetItemOperationAskedFrom : byte
        {
            IngestOperation = (byte)OperationAskedFrom.other,   // 134's makeClip writes the ingest scheduler's schedules so
        }

        public enum AssetItemOrder : byte
        {
            EAssetItemOrder_AssetItemError = 0,
            EAssetItemOrder_DeclareMediaItem = 1,
            EAssetItemOrder_DeclareMI_ReplacePath = 2,
            EAssetItemOrder_Destroy = 3,
            EAssetItemOrder_DestroyAllMediaItemFromBin = 4,
            EAssetItemOrder_DestroyAllRedundantXavidFiles = 5,
            EAssetItemOrder_DestroyAllWrongMediaItem = 6,
            EAssetItemOrder_DonotConformMediaBecauseTwoVersions = 7,
            EAssetItemOrder_ReimportBraverenBinError = 8,
        }

        public enum AssetItemPlayerMode
        {
            ePlayerPauseAtStartOut = 0,
        }

        public enum AssetItemPlayerPriority
        {
            eFileClosingPriorityMedium = 0,
        }

        public enum AssetItemPrimaryType : byte
        {
            ASSET_CLIPITEM = 0,
            ASSET_SUBCLIP = 1,
        }

        public enum AssetItemProtectedStatus : byte
        {
            IS_PROTECTED = 0,
            LOCALLY_SECURED = 1,
            NOT_PROTECTED = 2,
        }

        public enum AssetItemScriptCommand : byte
        {
            PLAY = 0,
            PLAYELEMNAME = 1,
            PLAYELEMUMID = 2,
            PRELOAD = 3,
        }

        public enum AssetItemSLSMStatus
        {
            CUED = 0,
        }

        public enum AssetItemSLSMType : byte
        {
            AAAV = 0,
            AAV = 1,
            AUDIOVIDEO = 2,
            AV = 3,
            CLIP = 4,
            DUAL = 5,
            DVS = 6,
            Full = 7,
            IPLSM = 8,
            M2VA_S = 9,
            SD_2x = 10,
            SD_SINGLE = 11,
            Simple = 12,
            SimpleLSM = 13,
            SL = 14,
            SLM = 15,
            SLSM = 16,
            SLSM33 = 17,
            SLSM50 = 18,
            SLSMIC = 19,
            TRIPLE = 20,
            TYPE_ASSET_NORMAL = 21,
            TYPE_ASSET_SLSM_33 = 22,
            TYPE_ASSET_SLSM_50 = 23,
        }

        public enum AssetItemStatus : byte
        {
            AS_TAKE = 0,
            AVAILABLE = 1,
            Created = 11,
            Creating = 2,
            CreatingError = 12,
            DELETED = 3,
            Deleted = 3,
            DISPLAYED_IN_BIN = 4,
            OFFLINE = 5,
            PRESENT = 6,
            Ready = 7,
            ST_PIpLcl = 8,
            ST_PIpNet = 9,
            ST_PIpTemplate = 10,
        }

        public enum AssetItemType : byte
        {
            UNKNOWN = 0,
            ACQ = 1,
            AI_LSM = 2,
            AI_MASTER_SLAVE = 3,
            ARCHIVE = 4,
            ArchiveLight = 5,
            ASSET = 6,
            Asset = 6,
            ASSET_ITEM_ASSET = 7,
            AssetItemCLPClip = 8,
            AssetItemIP_File = 9,
            ASSET_ITEM_LSM = 10,
            ASSET_ITEM_PICTURES = 11,
            ASSETITEM_REC = 12,
            ASSET_ITEM_TYPE_AUDIO = 13,
            ASSET_ITEM_TYPE_AV = CLIP, // 074 reads the XT position (LsmID, camera, serial number) of a clip's asset item by this type
            ASSETITEM_TYPE_MEDIACLIP_RECORDED = 15,
            ASSETITEMTYPE_MEDIAITEM = 16,
            ASSETITEMTYPE_PROXYITEM = 17,
            AssetItemType_Server = 18,
            AssetItemTypeXT = CLIP, // 025 asks for an asset's XT items by it, the clips that 077 Clip saves as CLIP
            ASSET_ITEM_VIDEO = 20,
            ASSET_TYPE_LIVE = 21,
            ASSET_TYPE_PLAYLIST = 22,
            atMXFAsset = 23,
            AUDIO = 24,
            Audio = 24,
            AUDIO_VIDEO_ASSET_ITEM = 25,
            Available = 26,
            BACKUP = 27,
            BINFILE = 28,
            CAPTION = 29,
            CAPTURE = 30,
            Case = 31,
            CBuffer = 32,
            CLIP = 33,
            Clip = 33,
            CLIP_AS_LIVE = 34,
            CLIP_PLAYLIST = 35,
            ClipType = 36,
            COLLECTION = 37,
            DataCount = 38,
            DB = 39,
            DIFFUSION = 40,
            DISK = 41,
            eAssetClip = 42,
            eAssetItemMedia = 43,
            eAssetItemTypeListSingleMedia = 44,
            eCLIP = 45,
            eProgexMetaData = 46,
            ESSence = 47,
            Essence = 47,
            etBraw = 48,
            EXCLUSIVE = 49,
            EXPORT_PLAYER = 50,
            EXTERNAL = 51,
            FILE = 52,
            File = 52,
            GLOBAL = 53,
            GROUP = 54,
            Growing = 55,
            HighRes = 56,
            HIRES = 57,
            HiRes = 57,
            ID_ASS_EDL = 58,
            ID_ASS_M_CLIP = 59,
            ID_ASS_M_SETUP = 60,
            ID_ASS_SAVED = CLIP, // 115 loads a clip found as CLIP by its asset item of this type, which it preloads only as a CLIP
            IMAGE = 62,
            INGEST = 63,
            IPD_CONTAINER_ITEM = 64,
            IpRemoteRecording = 65,
            IP_SLSM_INTERNAL = 66,
            IRT = 67,
            ISI = 68,
            ItemHD = 69,
            ItemSD = 70,
            kASSETITEM_TYPE_VIDEO = 71,
            kClip = 72,
            LineScan = CLIP, // 108 gangs a clip by its asset items of this type, the clips that 115 loads
            LIVE = CLIP, // an XT's asset items are of one type, a train (LsmID 0) or a clip: 115 finds the clip an XT player reports by it, 025 a clip's limits
            Live = CLIP,
            LiveCamera = 75,
            LOUTH = 76,
            LOWRES = 77,
            LowRes = 77,
            LOW_RES_ASSET_ITEM = 78,
            LowResolution = 79,
            LOWRES_VIDEO = 80,
            LSM_ASSET_ITEM_STANDARD = 81,
            MAIN_CLIP = 82,
            MAIN_COMPONENT = 83,
            Master = 84,
            MATERIAL = 85,
            MEDIA = 86,
            Media = 86,
            MediaItem = 87,
            Memory = CLIP, // 074 ModifyTCIn sends the new IN of a clip's asset items on the XT ("in LAN") by this type
            MOB = 89,
            Monobloc = 90,
            NEARLINE = 91,
            Nearline = 91,
            NextContent = 92,
            NORMAL = CLIP, // 150 sends, and finds the storage of, a clip's asset item by this type
            NORMAL_VIDEO = 94,
            OG = 95,
            ONLINE = 96,
            Onmemory = 97,
            OPERATION_MANUAL = 98,
            play = 99,
            Playlist = 100,
            PLAYLISTITEM = 101,
            Plst = 102,
            PRIMARY = CLIP, // 108 gangs a clip by its primary asset item, the clip that 115 loads
            progressing = 104,
            PROXY = 105,
            ProxyVideo = 106,
            ptRecorder = 107,
            Record = 108,
            Recorder_Clip = 109,
            RESTORE = 110,
            ROOT = 111,
            Selection = 112,
            Sfs = 113,
            SHARED_ASSET = 114,
            SHOT = 115,
            SHOW = 116,
            Shuttle = 117,
            SOURCE = 118,
            Source = 118,
            Storage = 119,
            STREAM = 120,
            Stream = 120,
            Subclip = 121,
            Synchronisation = 122,
            TAPE = 123,
            Tape = 123,
            TempAsset = 124,
            Timeline = 125,
            TimeLineObject = 126,
            TORBETOR_LSM_CLIP = 127,
            Train = 128,
            TrainItem = 129,
            TRAVEL = 130,
            TYPEAI_FILE = 131,
            TYPE_FILE = 132,
            TYPE_STREAM = 133,
            TYPE_VIDEO = 134,
            TYPE_XFILE = 135,
            TYPE_XT = 136,
            UtPlaylistItem = 137,
            VERSION = 138,
            VIDEO = CLIP, // 074 deletes an XT's clip by this type and 071 reads an ingest's recorded clip by it: an XT's asset items are of one type
            Video = CLIP,
            VIDEO_ASSET_ITEM = 140,
            VIRTUAL = 141,
            Virtual = 141,
            VIRTUAL_CLIP = 142,
            WithClip = 143,
            WithoutClip = 144,
            WorkingCopy = 145,
            XT = CLIP, // 077 Asset finds an asset's virtual XT clip by this type, 054 shows it as XT: the clips that 077 Clip saves as CLIP
            Xt = CLIP,
            XT_CLIP = 147,
            INTERNAL = 148,
            LSM_ASyncCLIP = 149,
            LSM_ASyncFILE = 150,
        }

        [Flags]
        public enum AssetItemTypeModeFilter : long
        {
            None = 0,
            NOTHING = 0,
            UNKNOWN = 0,
            FILE_LORES = 1,
            FILE_NORMAL = 2,
            LIVE_LORES = 4,
            LIVE_NORMAL = 8,
            MODE_DEFILITCH_CLIP = 16,
            MODE_DEFILITCH_MEDIA = 32,
            MODE_METADATA_CLIP = 64,
            MODE_METADATA_MEDIA = 128,
            ASSETITEM_TYPE_NOT_REC = 256,
            ASSETITEM_TYPE_NOT_VTR = 512,
            ASSETITEM_TYPE_REC = 1024,
            ASSETITEM_TYPE_VTR = 2048,
            AUDIO = 4096,
            AUDIO_AAF_DELIVERY = 8192,
            BothNotCopy = 16384,
            Cameras = 32768,
            CAPTION = 0x10000,
            CAPTION_GRAPH_DELIVERY = 0x20000,
            EDIT_AUDIO = 0x40000,
            EDIT_CLIP = 0x80000,
            EssenceOnly = 0x100000,
            File = 0x200000,
            File_Playback = 0x400000,
            File_Record = 0x800000,
            FillAndKey = 0x1000000,
            HI = 0x2000000,
            HIGH_MEDIA = 0x4000000,
            HightResolutionPointer = 0x8000000,
            HR = 0x10000000,
            LIVE_AUDIO = 0x20000000,
            LIVE_CLIP = 0x40000000,
            LowRes = 0x80000000,
            LowRes_Or_All_VideoAudio = 0x100000000,
            MASTER_FRAME = 0x200000000,
            MASTER_MATTE = 0x400000000,
            Mode_HTTP = 0x800000000,
            Multistory = 0x1000000000,
            Normal = 0x2000000000,
            NotHI = 0x4000000000,
            NotSD = 0x8000000000,
            OFF_LINE = 0x10000000000,
            ProtectedPlayList = 0x20000000000,
            ProtectedServer = 0x40000000000,
            SD = 0x80000000000,
            Train = 0x100000000000,
            TypeMPGModeHiRes = 0x200000000000,
            TypeMPGModeLoRes = 0x400000000000,
            TypeSFSModeHiRes = 0x800000000000,
            TypeSFSModeLoRes = 0x1000000000000,
            TypeXTModeHiRes = 0x2000000000000,
            TypeXTModeLoRes = 0x4000000000000,
            Xt_Playback = 0x8000000000000,
            Xt_Record = 0x10000000000000,
            ALL = 0x1FFFFFFFFFFFFF,
            All = 0x1FFFFFFFFFFFFF,
            ASSETITEM_ALL = 0x1FFFFFFFFFFFFF,
            ASSETITEM_TYPE_ALL = 0x1FFFFFFFFFFFFF,
            AssetItemTypeModeFilter_All = 0x1FFFFFFFFFFFFF,
            DefaultAll = 0x1FFFFFFFFFFFFF,
        }

        public enum AssetOnline
        {
            Online = 1,
        }

        public enum AssetProtectedStatus : short
        {
            CLEAN = 0,
            PROTECTED_BY_PL = 1,
        }

        public enum AssetStatus : short
        {
            OK = 0,
        }

        public enum AssetType : byte
        {
            Clip = 0,
            Essence = 1,
            FILL = 2,
            GlobalAsset = 3,
            IP_TRAIN = 4,
            ISO = 9,
            Logo = 5,
            MEDIA = 10,
            NORMAL = 7,
            PROGRAM_ASSET = 6,
            XT = 8,
        }

        public enum Assoc
        {
            ASSOC_OTHER = 0,
        }

        public enum AssociationClipElemType
        {
            acetAss_Both = 0,
            ASSOCIATION_CLIP_ELEM_SAME_VAR_ID = 1,
            MEPAS = 2,
            Studio = 3,
        }

        public enum AssociationType : byte
        {
            None = 0,
            AT_NONE = 1,
            AUDIO_TRACK = 2,
            CUE = 33,
            DefaultBraveren = 3,
            DefaultExternal = 4,
            EVENT = 5,
            GhostBraveren = 6,
            GhostExternal = 7,
            IMPORT = 8,
            IMPORTED = 9,
            LTCLTC = 2,
            LTC_LTC = 2,
            LTCUSER = 3,
            LTC_USER = 3,
            MARK_IN = 12,
            MARK_OUT = 13,
            Media = 14,
            NoAction = 15,
            NOT_VALID = 16,
            OtherBraveren = 17,
            OtherExternal = 18,
            PRIMARY_LTC = 0,   // the log's primary, tod or user time code in the clip's tod or user limits: 025 LogAssetStatic's 0-5
            primaryLTC = 0,
            PRIMARY_USER = 1,
            primaryUSER = 1,
            PROGRAM = 34,
            RECORDER = 21,
            TIMECODE_PRIMARY_TO_TIMECODE_PRIMARY = PRIMARY_USER,   // 091 protect: the clip's limits (TOD, or PRIMARY: user) to the log's TC
            TIMECODE_PRIMARY_TO_TIMECODE_TOD = LTC_USER,
            TIMECODE_PRIMARY_TO_TIMECODE_USR = USER_USER,
            TIMECODE_TOD_TO_TIMECODE_PRIMARY = PRIMARY_LTC,
            TIMECODE_TOD_TO_TIMECODE_TOD = LTC_LTC,
            TIMECODE_TOD_TO_TIMECODE_USR = USER_LTC,
            USERLTC = 4,
            USER_LTC = 4,
            USERUSER = 5,
            USER_USER = 5,
            VIDEO_RANGE = 30,
            VIDEO_START_POINT = 31,
            VIDEO_STOP_POINT = 32,
        }

        public enum AudioConfiguration : byte
        {
            CFG_16_REC_1_TRACK_16_MONO = 0,
            CFG_16_REC_2_TRACK_8_MONO = 1,
            CFG_16_REC_4_TRACK_2266_MONO = 2,
            CFG_16_REC_4_TRACK_2626_MONO = 3,
            CFG_4_REC_1_TRACK_4_MONO = 4,
            CFG_4_REC_2_TRACK_2_MONO = 5,
            CFG_4_REC_4_TRACK_1_MONO = 6,
            CFG_4_REC_4_TRACK_2_MONO = 7,
            CFG_8_REC_1_TRACK_8_MONO = 8,
            CFG_8_REC_2_TRACK_4_MONO = 9,
            CFG_8_REC_2_TRACK_62_MONO = 10,
            CFG_8_REC_4_TRACK_2_MONO = 11,
            ISOStereo = 12,
            ISOStereoPlus = 13,
            NoAudio = 14,
            Stereo = 15,
            StereoPlus = 16,
            Stereo_Stereo = 17,
            Surround = 18,
            Surround_Surround = 19,
        }

        public static class AudioEffectType
        {
            public const byte UNDEFINED = 0;
            public const byte CUT = 1;
        }

        public enum AudioEffectType_value
        {
            cut = 0,
        }

        public enum AudioFX : byte
        {
            NONE = 0,
            None = 0,
            UNDEFINED = 1,
            Audio_Cross = 2,
            AUDIOFX_TYPE_CUT = 3,
            AUDIOFX_TYPE_CUT_MIXING = 4,
            AUDIOFX_TYPE_FADEFROMMUTE = 5,
            AUDIOFX_TYPE_FADETOFROM_MUTE = 6,
            AUDIOFX_TYPE_FADETOMUTE = 7,
            AUDIOFX_TYPE_MIX = 8,
            AUDIOTRANSITION_CUT = 9,
            clAFX_ClipFadeout = 10,
            clAFX_Cut = 11,
            clAFX_Dissolve = 12,
            clAFX_EffectCombined = 13,
            clAFX_MixToAudioOut = 14,
            clAFX_OneClickBlack = 15,
            clAFX_Wipe = 16,
            CUT = 17,
            Cut = 17,
            CutAudio = 18,
            Cut_Off = 19,
            Cut_Smooth = 20,
            D1_DIP_TO_BLACK = 21,
            D1_FADE_0N = 22,
            D1_FADE_OFF = 23,
            DISSOLVE = 24,
            EnumAudioFX_BLACK_FADE_IN = 25,
            EnumAudioFX_BLACK_FADE_IN_OUT = 26,
            EnumAudioFX_BLACK_FADE_OUT = 27,
            EnumAudioFX_CUT = 28,
            EnumAudioFX_MIX = 29,
            EnumAudioFX_SOFT = 30,
            Fade_FromMute = 31,
            Fade_ToFromMute = 32,
            Fade_ToMute = 33,
            FREEZE_FRAME = 34,
            HARD_CUT = 35,
            MICRO_MIX = 36,
            MIX = 37,
            Mix = 37,
            MixAfterCut = 38,
            MIX_D3 = 39,
            PIpAudCut = 40,
            PIpAudFadeFromMute = 41,
            PIpAudFadeFromToMute = 42,
            PIpAudFadeToMute = 43,
            PIpAudMix = 44,
            PIpAudStereoMix = 45,
        }

        public enum AudioLayout
        {
        }

        public enum AudioOutputType
        {
        }

        public enum AudioRecording
        {
            AudioRecord_2_Stereo_1Track_Net = 0,
            AudioRecord_2_Stereo_2Track_Net = 1,
            AudioRecord_2_Stereo_4Track_Net = 2,
            AudioRecord_2_Stereo_TwoAudioAuxTrack_Net = 3,
            AudioRecord_4_Mono_1Track_Net = 4,
            AudioRecord_4_Mono_2Track_Net = 5,
            AudioRecord_4_Mono_4Track_Net = 6,
            AudioRecord_4_Mono_6And2Track_Net = 7,
        }

        public enum AuthenticationMethod : byte
        {
            AUTHENTIFICATION_METHOD_SELF = 0,
            eIPStorageSystemFTP = 1,
        }

        public enum AutoExportMode
        {
            always = 0,
            EVERYTIME_EXPORT = 1,
            EXPORT = 2,
            GUID = 3,
            ID = 4,
            ifNewVersion = 5,
        }

        public enum AuxTrackType
        {
            Normal = 0,
        }

        public enum BcAction
        {
            RightNow = 0,
        }

        public enum BinAssetStatus : byte
        {
            IMPOSSIBLE = 0,
            OFFLINE = 1,
        }

        public enum BinElemType : byte
        {
            UNKNOW = 0,
            ASSET = 0,
            Asset = 0,
            ASSETITEM = 0,
            AssetItem = 0,
            AuditTrail = 3,
            AVFILE = 1,
            BDDT_LIBRARYIPDIRECTOR = 1,
            BET_ASSET = 0,
            BET_PLAYLIST = 1,
            BET_PlayList = 1,
            BET_TIMELINE = 2,
            BIN = 9,
            BIN_ASSET = 0,
            BIN_EDIT = 3,
            BIN_ELEM_ASSET = 0,
            BIN_ELEMENT_TIMELINE = 2,
            BIN_ELEM_PLAYLIST = 1,
            BINELEMTIMELINE = 2,
            BIN_ELEM_TYPE_ASSET = 0,
            BinElemType_Asset = 0,
            BinElemType_Edit = 3,
            BinElemType_Playlist = 1,
            BinElemType_PlaylistItem = 1,
            BinElemType_Timeline = 2,
            Binet = 0,
            BIN_PLAYLIST = 1,
            BIN_TIMELINE = 2,
            BinTimeline = 2,
            CLIP = 0,
            Clip = 0,
            CLIPS = 0,
            DYN_VIDEOLIST = 2,
            EDIT = 3,
            Edit = 3,
            ePlaylist = 1,
            etTimeline = 2,
            eTypeAsset = 0,
            EXP_LIST = 1,
            Folder = 0,
            IPCLIP = 0,
            IPDBASEDPLAYLIST = 1,
            IPD_BASED_PLAYLIST = 1,
            ITEM = 35,
            LOCAL_TIMELINE = 2,
            PACKAGE = 37,
            PLATLIST = 1,
            PLAYLIST = 1,
            PlayList = 1,
            Playlist = 1,
            PlaylistType = 1,
            PLC = 1,
            ProductionElement = 42,
            Shot = 3,
            TIMELINE = 2,
            TimeLine = 2,
            Timeline = 2,
            Tracklist = 2,
            TYPE_BINELEM_ASSET = 0,
            TYPE_BINELEM_PLAYLIST = 1,
            TYPE_BINELEM_TIMELINE = 2,
            VirtualClip = 49,
            DA_ELEM_ASSET = ASSET,
            BINCLIP = ASSET,
            SOURCESEQUENCE = EDIT,
            eEdit = EDIT,
        }

        public enum BinSearchType
        {
            None = 0,
        }

        public enum BinType : byte
        {
            NULL = 0,
            Archive = BIN, // 045's asset grid names so the bin of clips it pastes into, cuts from and removes from (the type the bin tree menu makes)
            BasketBin = 2,
            BIN = 3,
            Bin = 3,
            BIN_AUTOMATIC = 4,
            BIN_DIRECTORY = 5,
            BIN_MANUAL = 6,
            BinsByUser = 7,
            BINSENT = 8,
            BIN_TYPE_ASSET = 9,
            Clip = BIN, // 045's bin tree menu names a bin of clips so (007 makes and reads them as BIN)
            COMMONBIN = 3,
            CustomerDir = 12,
            DataBin = 13,
            DIRECTORY = 14,
            Directory = 14,
            DirectorysByUser = 15,
            ERRORTYPE = 16,
            FILE = 17,
            FOLDERBIN = 5,
            GARBAGEBIN = 19,
            INVALID_BIN = 20,
            IPAD = 21,
            Job = 22,
            JobDir = 23,
            LOCAL = 24,
            MEDIA = 25,
            MultiBin = 26,
            MultiBinInOut = 27,
            MultiBin_Unique = 28,
            Normal = 29,
            PLAYLIST = 30,
            Playlist = 30,
            PlayoutOut = 31,
            POOL_DIRECTORY = 32,
            PUBLIC_DIRECTORY_BIN = 33,
            RecyclerBin = 34,
            Root = 35,
            RoundRobin = 36,
            Single = 3,
            Single_InOut = 38,
            Standard = BIN, // and 045's clipboard check names it so
            System = 40,
            SystemDirectory = 42,
            SYSTEM_DIRECTORY_BIN = 42,
            SystemUserBin = 33,
            SystemUserDirectory = 45,
            SYSTEM_USER_DIRECTORY_BIN = 45,
            TEMPBINNOTSENT = 46,
            TEMPBINSENT = 47,
            TEMPORARY = 48,
            TRASHCAN = 49,
            Tree = BIN_DIRECTORY, // and a directory of bins so (007 makes a bin only under a BIN_DIRECTORY)
            TYPE_BIN = BIN, // the type 007 checks before it puts an element in a bin (InsertElemInBin), which it makes as BIN
            TYPE_BIN_DIRECTORIES = 52,
            USER = 53,
            UserBin = 54,
            USER_CLIP_BIN = 55,
            USER_DIRECTORY = 56,
            USER_DIRECTORY_BIN = 57,
            DA_BIN = BIN,
        }

        public enum Bool
        {
            False = 0,
            True = 1,
        }

        public enum BorneType : byte
        {
            BORNE_INOUT = 0,
            BORNES_DUR = 1,
            BORNE_SOURCE = 2,
            BORNES_SOFT = 3,
            CLIP = 4,
            Clip = 4,
            DURATION = 5,
            IN = 6,
            INOUT = 7,
            Limit = 8,
            NoType = 9,
            Protect = 10,
            TIME_CODE = 11,
        }

        public enum BoundariesMode : byte
        {
            UNKNOWN = 0,
            Absolute = 1,
            BDS_FORCE = 2,
            BDS_NORMAL = 3,
            bmCLIP = 4,
            bmRELATIF = 5,
            bmVIRTUAL = 6,
            BOUNDARIES_ADJUST_WITH_ASSET = 7,
            BOUNDARIES_USE_INITIAL_DEFINITION = 8,
            BTM_CLIP = 9,
            BTM_VIRTUALELEM = 10,
            CLIP = 11,
            Clip = 11,
            COMPLETE = 12,
            eAbsoluteBoundaries = 13,
            eNormal = 14,
            eRelativeBoundaries = 15,
            ForceMouv = 16,
            FreeMode = 17,
            MANUAL = 18,
            OUTSIDE = 19,
            RELATIF = 20,
            REMEMBER_BORDERS = 21,
            RESET_BORDERS = 22,
            TIMECODE = 23,
            USE_CLIP_BOUNDARIES = 24,
            USE_RELATIF_BOUNDARIES = 25,
            USE_VIRTUAL_BOUNDARIES = 26,
            VIRTUAL = 27,
        }

        public enum BountariesMode : byte
        {
            ABSOLUTE = 0,
            NO_MODE = 1,
        }

        public enum BraverenTargetType : byte
        {
            BRAVEREN_AMA = 0,
            BRAVEREN_OMF = 1,
            BRAVEREN_PROXY_CHECKIN = 2,
            BRAVEREN_PROXY_TRANSFERT = 3,
            DATABASE = 4,
            eBraverenShared = 5,
            ExternalOutput = 6,
            ExternalOutput_Metadata = 7,
            FILES = 8,
            MEDIADATABASE = 9,
            THIRDPARTYDATABASE = 10,
            TM = 11,
        }

        public enum CamPref
        {
            None = 0,
            Principal = 1,
            Secondary = 2,
        }

        public enum CaptureMode : byte
        {
            IPENG_CLIP_MODE_HIGH = 0,
        }

        public enum CDataBaseStatus : byte
        {
            STARTED = 0,
        }

        public enum CHANNEL_TYPE : byte
        {
            CHANNEL_FEED = 0,
            CHANNEL_TYPE_RECORDER = 1,
        }

        public enum ChannelType : byte
        {
            BAND_ELEMENT = 0,
            CHANNELTYPE_LO_RES = 1,
            PLAYER = 1, // 115 XTStateMachine: the XT's player channels, reached at the XT's AVSP application (1) and locked as type 1
            CH_PLAYER = 2,
            CH_RECORDER = 3,
            CH_SOFTWARE_PLAYER = 4,
            CH_UNKOWN = 5,
            File = 6,
            In = 7,
            Normal = 8,
            PLAY = 9,
            Play = 9,
            Player = 1, // the player channels as 010's channel updates (SynchronizePlayer) name them to their receivers (115 XTStateMachine, 010, 127: type 1)
            Preview = 11,
            Record = 12,
            SOURCE = 13,
            Source = 13,
            SOURCEITEM_MULTI = 14,
            VTR = 15, TORBETOR = 16,
        }

        public enum CIPDP_CBLOCK : byte
        {
            // the families of the clip commands and of their acknowledgements (IpClientClipCommand, IpClientClipRespond)
            DP_CB_CREATE_CLIP_FROM_CLIP = 0x41,
            DP_CB_RETURN_CLIP_ERR = 0xE0,
        }

        [Flags]
        public enum CLIENT_ID_SELECT_CRITERIUM
        {
            USE_SERIALNUM = 1,
        }

        public enum ClientDBTreeNodeType
        {
            NONE = 0,
            Undefined = 1,
            Unknown = 2,
            Empty = 3,
            NODE_TYPE_UNKNOWN = 4,
            ASSET_ACCESSOURCE = 5,
            AssetArchive = 6,
            AssetGroup = 7,
            AssetItem = 8,
            ASSETITEM_ACCESSOURCE = 9,
            ASSETITEM_BANK = 10,
            ASSETITEM_MACHINE = 11,
            ASSETITEM_NEARLINE_DELETED_ROOT = 12,
            ASSETITEM_NEARLINE_DIR = 13,
            ASSETITEM_NEARLINE_ROOT = 14,
            ASSETITEM_NEARLINE_VIRTUAL = 15,
            ASSETITEM_PAGE = 16,
            ASSETITEM_ROOT = 17,
            AssetItemRoot = 17,
            ASSETITEM_XT_ROOT = 18,
            ASSET_NEARLINE_DELETED_ROOT = 19,
            ASSET_NEARLINE_DIR = 20,
            ASSET_NEARLINE_ROOT = 21,
            ASSET_NEARLINE_VIRTUAL = 22,
            ASSET_PATH = 23,
            ASSET_ROOT = 24,
            AssetRoot = 24,
            ASSET_XT_DELETED_ROOT = 25,
            ASSET_XT_ROOT = 26,
            BANK = 27,
            Bin = 28,
            BinGroup = 29,
            BinRef = 30,
            BinRoot = 31,
            BinRushes = 32,
            BinRushesDirectory = 33,
            BinRushesList = 34,
            BrowsableNearline = 35,
            BrowseDir = 36,
            CacheDiffusion = 37,
            CacheDir = 38,
            CacheFax = 39,
            CacheHighLight = 40,
            CacheIngest = 41,
            CacheMontage = 42,
            CachePackage = 43,
            CachePresentation = 44,
            CacheProgram = 45,
            CacheRushes = 46,
            CacheSubClip = 47,
            CacheSubClipLR = 48,
            CacheSynthesis = 49,
            CacheTraining = 50,
            CaptureDirrectoryMedia = 51,
            Channel = 52,
            ChannelRoot = 53,
            ClientDBAsset = 54,
            ClientDBMedia = 55,
            ClipTemplate = 56,
            DirBrowseDir = 57,
            DirCacheDir = 58,
            DirClipTemplate = 59,
            DirectoryAsset = 60,
            DirectoryClip = 61,
            DirOperational = 62,
            EDITOR = 63,
            EditResult = 64,
            FRAMES = 65,
            HighLightXT = 66,
            IngestXT = 67,
            Jukebox = 68,
            LANGUAGE = 69,
            Log = 70,
            LogAnalyzer = 71,
            LogCommunication = 72,
            LogRef = 73,
            LogRoot = 74,
            LogRushesList = 75,
            MACHINE = 76,
            MachinePlaylist = 77,
            MachineTimeline = 78,
            MachineTypePlaylist = 79,
            MachineTypeTimeline = 80,
            MEDIA = 81,
            Media = 81,
            MediaDriveOffline = 82,
            MediaDriveOnline = 83,
            MediaFilesOffline = 84,
            MediaFilesOnline = 85,
            MediaNearline = 86,
            MediaRoot = 87,
            MontageXT = 88,
            NearlineDirectory = 89,
            NearlineFolder = 90,
            NearlineFolderRoot = 91,
            NearLineList = 92,
            NEARLINE_SET = 93,
            NEARLINE_SET_PATH = 94,
            NearlineSmartMedia = 95,
            NetworkAsset = 96,
            NetworkClip = 97,
            Nexio = 98,
            NexioChild = 99,
            _NODE_ALL_STORAGE_INSTANCE = 100,
            NotDetermined = 101,
            OfflineAsset = 102,
            OfflineClip = 103,
            OfflinePlaylist = 104,
            OnlineAsset = 105,
            OnlineClip = 106,
            OnlinePlaylist = 107,
            OprNearline = 108,
            OprOperational = 109,
            PackageFolder = 110,
            PackageRoot = 111,
            PackageXT = 112,
            PAGE = 113,
            PLAYLIST = 114,
            Playlist = 114,
            PLAYLIST_PATH = 115,
            PresentationXT = 116,
            ProgramXT = 117,
            Public = 118,
            PublicClipTemplate = 119,
            ResourceRoot = 120,
            Root = 121,
            RootAsset = 122,
            RootClip = 123,
            RootMedia = 124,
            RootPlaylist = 125,
            RootTimeline = 126,
            SavedAsset = 127,
            SavedClip = 128,
            SERVER = 129,
            SiteAsset = 130,
            SiteXt = 131,
            SoundNoBeepFolder = 132,
            SoundNoBeepRoot = 133,
            SourceBrowserIn = 134,
            SourceBrowserInBeingLoaded = 135,
            SourceBrowserInInError = 136,
            SourceBrowserInInPreparation = 137,
            SourceBrowserOut = 138,
            SourceBrowserOutBeingLoaded = 139,
            SourceBrowserOutInError = 140,
            SourceMediaCurrentIn = 141,
            SourceMediaCurrentInBeingLoaded = 142,
            SourceMediaCurrentInInError = 143,
            SourceMediaCurrentOut = 144,
            SourceMediaCurrentOutBeingLoaded = 145,
            SourceMediaCurrentOutInError = 146,
            StillFolder = 147,
            StillRoot = 148,
            StructureAsset = 149,
            StructureClip = 150,
            SubClipLRXT = 151,
            SubClipXT = 152,
            SwitcherPageAsset = 153,
            SwitcherPageClip = 154,
            SwitcherRosterAsset = 155,
            SwitcherRosterClip = 156,
            TapePoolFolder = 157,
            TapePoolRoot = 158,
            TIMECODES = 159,
            TransferChannel = 160,
            Unity = 161,
            VideoFolder = 162,
            VideoRoot = 163,
            Virage = 164,
            XC_PLAY = 165,
            XC_PLAY_PATH = 166,
            XC_REC = 167,
            XC_REC_PATH = 168,
            XTAllUnity = 169,
            XTAllUnityLocal = 170,
            XTAllUnityNetwork = 171,
            XTAllUnityPublic = 172,
            XTGlobal = 173,
            XTLocal = 174,
            XTNetwork = 175,
            XT_PLAY = 176,
            XT_PLAY_PATH = 177,
            XT_REC = 178,
            XT_REC_PATH = 179,
        }

        public enum ClipGroupType
        {
            EVERYDAY = 0,
            SAMEHOUR = 1,
        }

        public enum ClipMode : byte
        {
            LOW_RES = 0,
        }

        public enum ClipProtectedStatus : short
        {
            NotProtected = 0,
            ON_LOGGING = 1,
        }

        public enum ClipStatus : byte
        {
            COMPLITED = 0,
            LOCAL = 1,
            NETWORK = 2,
            Online = 3,
        }

        public enum ClipTagType
        {
            PLAYLIST_GPO = 0,
            PLAYLIST_HIDE = 1,
            PLAYLIST_MUTE = 2,
            PLAYLIST_VOLUME = 3,
        }

        public enum ClipType : byte
        {
            CLIPTYPE_EXTERNAL = 0,
            CLIPTYPE_VIDEO = 1,
            Reference = 2,
        }

        public enum ClipVideoFormat : byte
        {
            VF_INVALID = 0,
            VF_SD_25 = 1,
            VF_SD_30 = 2,
            VF_SD_30_DF = 3,
        }

        /// <summary>The get-data notify commands (CAVSP.IpClientGetDataNotify.CMD_NOTIFY_*) the status client dispatches on.</summary>
        public enum Cmd_Operation_V1
        {
            _EGET_APPEND = 3,
            _EGET_CAPACITY = 5,
            _EGET_CFG = 4,
            _EGET_DEST_AUDIO = 14,
            _EGET_ENCODE_OPTION = 15,
            _EGET_ENCODER_STATUS = 10,
            _EGET_GPIO_IN = 8,
            _EGET_GPIO_OUT = 9,
            _EGET_INFO_TIME_LINE = 6,
            _EGET_MULTICAM_CONFIG = 12,
            _EGET_OC_REC = 16,
            _EGET_PLAY = 1,
            _EGET_QTAKE_PLAY = 7,
            _EGET_REC = 2,
            _EGET_SERVER_STATUS = 11,
        }

        public enum ColumnAlign
        {
            ALIGN_CENTER = 0,
            ALIGN_LEFT = 1,
            ALIGN_RIGHT = 2,
            Center = 3,
            LEFT = 4,
            Left = 4,
            Right = 5,
        }

        public enum ColumnID
        {
            PLAYLIST_GLOBAL_STOP = 0,
            PLAYLIST_PROFILE_NAME = 1,
        }

        public enum ColumnOrder : byte
        {
            NONE = 0,
            None = NONE,
            none = NONE,
            UNKNOW = NONE,
            NO = NONE,
            COL_ORDER_NONE = NONE,
            ASC = 4,
            Asc = ASC,
            ASCENDANT = ASC,
            Ascending = ASC,
            coASC = ASC,
            coDESC = DESC,
            COL_ORDER_DESC = DESC,
            COL_ORDER_INCREASE = ASC,
            coNO = NONE,
            DESC = 12,
            Desc = DESC,
            DESCENDANT = DESC,
            Descending = DESC,
            NoOrder = NONE,
            NotOrdered = NONE,
        }

        public enum ColumnSavedOrigin : byte
        {
            Bin = 0,
            BINRULES = 1,
            BinRules = 1,
            Boutique = 2,
            Buffer = 3,
            COLUMN_SAVE_ORIGIN_SETTINGS = 4,
            QuickTextSearch = 5,
            SAVEDFILTER = 6,
            WorkplanCurrentUser = 7,
        }

        public enum ColumnSavedType : byte
        {
            COLUMN_OF_CHANNEL_UF = 0,
            COLUMN_TYPE_FIXED = 1,
            DATABASE_FIELD = 2,
            e_MetadataUserField = 3,
            Event = 4,
            Filter = 5,
            Global = 6,
            INFORMATION = 7,
            Media = 8,
            METADATA = 9,
            Predefined = 10,
            PREDEFINED_COLUMN = 11,
            Text = 12,
            UF = 13,
            UFDefinition = 14,
            USERCOLUMN = 15,
            USERFIELD = 16,
            USER_FIELD = 16,
            UserField = 16,
            Locator = 17,
        }

        public enum ColumnType
        {
            AUDIOCATEGORY = 0,
            VIDEOCATEGORY = 1,
        }

        public enum CommandID : byte
        {
            CMD_BIN_CREATED = 1,
            CMD_BIN_DELETED = 3,
            CMD_BIN_MOVED = 4,
            CMD_BIN_PUBLISHED = 12,
            CMD_BINRULES_CREATED = 9,
            CMD_BINRULES_DELETED = 11,
            CMD_BINRULES_UPDATED = 10,
            CMD_BIN_UPDATED = 2,
            CMD_ELEMBIN_INSERTED = 7,
            CMD_ELEMBIN_REMOVED = 8,
        }

        public enum CommandType : byte
        {
            CONFORM_LOOP = 0,
            CONFORM_TIME = 1,
        }

        public enum CompositionType : byte
        {
            Cumulated = 0,
        }

        // Named only by callers' using aliases; they use no member.
        public enum Config
        {
        }

        public static class ConnectionStatus
        {
            public const int CONNECTED = 1;
            public const int eConnected = 1;
        }

        public enum ContextMenuMode
        {
            BIN = 0,
            OnlineTimeline = 1,
            ThinClient = 2,
            TOOLSTRIP_FUNCTIONS_1 = 3,
            TOOLSTRIP_FUNCTIONS_2 = 4,
        }

        public enum ConversionType
        {
        }

        public enum ConvertTimeLineMode
        {
            C_CFG_TIMELINE_MODE_EVENT = 0,
            C_CFG_TIMELINE_MODE_PLAYLIST = 1,
        }

        public enum ConvertTimeLineTrackConfig
        {
            AllTracks = 0,
            C_CFG_TIMELINE_TRACK_FOUR = 1,
            C_CFG_TIMELINE_TRACK_ONE = 2,
            C_CFG_TIMELINE_TRACK_TWO = 3,
            C_CFG_TIMELINE_TRACK_TWO_WITH_SIX_MONOS = 4,
        }

        public enum CopyMoveClipType
        {
            UNKNOWN = 0,
            Copy = 1,
            CopyClip = 2,
            Move = 3,
            MoveClip = 4,
            STANDARD_COPY = 5,
            STANDARD_MOVE = 6,
        }

        // Named only by callers' using aliases; they use no member.
        public enum CoreState
        {
        }

        public enum CountMode : byte
        {
            All = 0,
        }

        // Named only by callers' using aliases; they use no member.
        public enum CPdgParams
        {
        }

        public enum CStorageState
        {
            OFFLINE = 0,
        }

        public enum CsvProfileApplyToType
        {
        }

        public enum CydaRiaManagementStatus : byte
        {
            Ok = 0,
        }

        public enum CydaRiaRecorderJobStatus : byte
        {
            NoError = 0,
            Recording = 1,
        }

        public class DBAssetItem
        {
            public enum Mode : byte
            {
                RECORDING = 0,
            }
        }

        public enum DBConnectionStatus
        {
            CONNECTED = 0,
        }

        public enum DBState : byte
        {
            Invalid = 0,
        }

        public enum DBStorageTypes
        {
            eIPStrTypNearLine = 0,
        }

        public enum DefaultTargetType
        {
            DIRECTORY = 0,
            Nearline = 1,
            TARGET = 2,
            Target = 2,
        }

        public enum Dest : byte
        {
            PLAY = 0,
        }

        public enum DeviceType : byte
        {
            PLAYER = 0,
            SOURCE = 1,
        }

        public enum DictKWType : byte
        {
            KeyWord = 0,
            Participants = 1,
        }

        public enum DifferenceStatus
        {
            DIFFERENCE_PROXY_AS_TO_BE_CREATE = 0,
            DIFFERENCE_PROXY_AS_TO_BE_CREATED = 1,
        }

        public enum DiffResultFlag
        {
            NO_DIFF = 0,
            OK = 1,
            UNINITIALIZED = 2,
        }

        public enum DiffStatus : byte
        {
            eStatusNone = 0,
            DiffOnShortField = 1,
            DIFFUSION_OK = 14,
            Done = 2,
            ERROR = 3,
            eStatusNew = 4,
            Growing = 5,
            Killed = 6,
            N = 7,
            NTD_Received = 8,
            NYD = 9,
            SAN = 10,
            SANinArchive = 11,
            Time = 12,
            TO_BE_IMPORTED = 13,
        }

        public enum DiffusedStatus
        {
            COMPUTED = 0,
            DIFFUSED = 1,
        }

        public enum DirectoryError
        {
        }

        // Named only by callers' using aliases; they use no member.
        public enum DOActionType
        {
        }

        public enum DragDropChType
        {
            Recorder = 0,
        }

        public enum DragDropItemType : byte
        {
            NONE = 0,
            ASSET = 0,
            Asset = 0,
            ASSETITEM = 0,
            AssetItem = 18,
            Bin = 3,
            CLIP = 0,
            Clip = 0,
            DD_ITEM_PLAYLIST = 5,
            DraftClipMonitoring = 6,
            eASSETITEM = 0,
            ePLAYLISTELEM = 7,
            FILE = 9,
            ImageWithoutClip = 10,
            Keyword = 11,
            ONAIR = 12,
            PLAYLIST = 2,
            PlayList = 2,
            Playlist = 13,
            PLAYLIST_ELEMENT = 7,
            StreamItem = 15,
            TIMELINE = 8,
            TimeLine = 8,
            VIDEO = 17,
        }

        public enum EditSource
        {
        }

        public enum EdlActionType : byte
        {
            NONE = 0,
            AirSigner = 1,
            BackUp = 2,
            BankOut = 3,
            EDITING = 4,
            EDL_CREATE_ANY_FILE_PLAY_EXCEPT_VIRTUAL = 5,
            EDL_CREATE_ONLY_CLIP_PLAY = 6,
            EDL_CREATE_ONLY_ESSENCE_PLAY = 7,
            EDL_CREATE_ONLY_FULL_BROWSE = 8,
            EXTRACT_HIGH_RES = 9,
            EXTRACT_LIGHT = 10,
            EXTRACT_PRODUITS_AUTRES_HIGH_RES = 11,
            EXTRACT_PRODUITS_AUTRES_LIGHT = 12,
            HiLoSelection = 13,
            PLAY = 14,
            PLAYBACK = 15,
            RECORD = 16,
            REPORT = 17,
            SwpHi = 18,
            SwpHiLo = 19,
            SwpLo = 20,
        }

        public enum EDLAudioType : byte
        {
            ATAG_2STEREO = 0,
            ATAG_MONO = 1,
            ATAG_STEREO = 2,
        }

        public enum EdlExportMode
        {
            Empty = 0,
            bExportOnlyValidForPlayout = 1,
            COMMENT = 2,
            EdlExportMode_Classical = 3,
            EDL_EXPORT_SIMPLE = 4,
            ExportLOResPl = 5,
            EXTONLY = 6,
            MEDIA_POINT_ONLY = 7,
            ON_AIR_OUT = 8,
            OnlyReferenced = 9,
            Playlist = 10,
            StandardExport = 11,
            TIMING = 12,
            Torbetor = 13,
            VirtuelPlaylistElemEdl = 14,
        }

        public enum EdlExportType
        {
        }

        public enum EffectType : byte
        {
            Cut = 0,
            EffectMode_NORMAL = 1,
        }

        public enum ElemFreezeMode : byte
        {
            NONE = 0,
            ElemFreezeModeNone = 1,
            ETYPE_NONE = 2,
            FREEZE_NONE = 3,
            ElemFreezeModeFreeze = 4,
            ETYPE_FREEZE_ON_FIELD = 5,
            ETYPE_FREEZE_ON_FRAME = 6,
            FreezeBoth = 7,
            No_freeze = 8,
            PLAYLIST_FREEZE_ON_FIELD = 9,
            PLAYLIST_FREEZE_ON_FRAME = 10,
            PLAYLIST_NO_FREEZE = 11,
        }

        public enum ElemPlsAEfType : byte
        {
            STACUT = 0,
        }

        public enum ElemPlsClipStatus : byte
        {
            FOUND = 0,
        }

        public enum ElemPlsEffect : byte
        {
            EFFECT_CUT = 0,
        }

        public enum ElemPlsEffectType : byte
        {
            EP_PLS_EFFECT_CUT = 0,
        }

        public enum ElemPlsInPointType
        {
            Standard = 0,
            Duration = 3,
        }

        public enum ElemPlsMarkType : byte
        {
            Fixed = 0,
            Open = 1,
        }

        public enum ElemPlsOutPointType
        {
            Standard = 0,
        }

        public enum ElemPlsSQLStatus : byte
        {
            MODIFIED = 0,
        }

        public enum ElemPlsStartMode : byte
        {
            None = 0,
            clEPStart_Undefined = 1,
            AbsTime = 2,
            AfterPrevious = 3,
            Auto = 4,
            AUTOMATIC = 5,
            AUTOMATICALLY_START_MODE = 6,
            AutoTcam = 7,
            ByTime = 8,
            clEPStart_Clock = 9,
            clEPStart_Simulate = 10,
            eClassical = 11,
            ElemPls_ModeHard = 12,
            ElemPls_ModeSoft = 13,
            ElemPls_ModeTCHard = 14,
            ELEM_PLS_TYPE_LOCKED = 15,
            ELEM_STARTMODE_NORMAL = 16,
            eStartModeAbsolute = 17,
            eStartModeMultiCams = 18,
            eStartModeNext = 19,
            eStartModeOffset = 20,
            eStartModeSequential = 21,
            ET_START_AUTO = 22,
            ET_START_GPI = 23,
            ET_START_JUMP_TIME = 24,
            ET_START_MANUAL = 25,
            ET_START_TIME = 26,
            Execute = 27,
            ExecuteODiffered = 28,
            GPI = 29,
            Gpi = 29,
            GPI_START_MODE = 30,
            Hold = 31,
            Immediate = 32,
            JUMP_ON_TIME = 33,
            MAMUAL_WITHIN_GPI = 34,
            Manu = 35,
            MANUAL = 36,
            MANUALLY_START_MODE = 37,
            OnFollow = 38,
            ON_TIME = 39,
            OnTime = 39,
            OntimerT = 40,
            ON_TIME_START_MODE = 41,
            PIpStartOnAutomatic = 42,
            PIpStartOnGPI = 43,
            PIpStartOnJumpTime = 44,
            PIpStartOnManual = 45,
            PIpStartOnTime = 46,
            PLS_START_GPI = 47,
            PLS_START_PARKED = 48,
            PLS_START_TIMECODE = 49,
            PLS_SYNCHRO_IN_SAME_TIME_POINT = 50,
            PLS_SYNCHRO_INSTANT = 51,
            PrimaryElem = 52,
            Real_Time = 53,
            STARTMODEAUTO = 54,
            StartModeCut = 55,
            STARTMODEGPI = 56,
            StartModeInMid = 57,
            STARTMODEJUMP = 58,
            STARTMODEMAN = 59,
            STARTMODETIME = 60,
            Take = 61,
            Time = 62,
            Time_of_Day = 63,
            TSTART = 64,
            TTRIGGER = 65,
            Via_StartPoint = 66,
            Via_Time = 67,
        }

        public enum ElemPlsStatus : byte
        {
            AVAILABLE_FROM_FILESERVER = 0,
            AVAILABLE_LOCAL = 1,
            ElemPls_PLSExecuted = 2,
            // an element ready to play, which 077's PlaylistItem sets as OK
            ElemPls_PLSReady = OK,
            ePlsElemStatusPending = 4,
            EPS_HOLD = 5,
            EPS_NBAG = 6,
            EPS_NOK = 7,
            Erroneous = 8,
            ExternalOnAir = 9,
            FileReceivedOk = 10,
            FileSentOk = 11,
            Next = 12,
            OfflineCopied = 13,
            OK = 14,
            PIpLclAvail = 15,
            PIpNetAvail = 16,
            PIpNetUnAvail = 17,
            Restoring = 18,
            Starting = 19,
            UNAVAILABLE_FROM_FILESERVER = 20,
            Virtual = 21,
        }

        public enum ElemPlsStillMode : byte
        {
            AUTO = 0,
            CONTINUEAudio = 1,
            eStillModeDefault = 2,
            eStillModeFromAsset = 3,
            eStillModeFromFile = 4,
            eStillModeShot = 5,
            FIRSTFRAME = 6,
            Free = 7,
            FREEZE_FIRST_IMAGE = 8,
            FREEZE_LAST_IMAGE = 9,
            HOLDOnFirstFrame = 10,
            HOLDOnLastFrame = 11,
            HOLDOnLastFrame_autojump = 12,
            LASTFRAMEPREV = 13,
            NO_STILL = 14,
            NO_STILL_MODE = 15,
            PIpStopOnFirstFrame = 16,
            PIpStopOnLastFrame = 17,
            PIpStopOnTransitionTimer = 18,
            PlayAtEnd = 19,
            STOP_AND_PROTECT = 20,
            STOP_AND_TRANSITION_TIMER = 21,
            STOP_FIRST = 22,
            STOPJUMPFIRSTFRAME = 23,
            STOP_LAST = 24,
            STOP_ON_FIRST_FRAME = 25,
            STOP_ON_LAST_FRAME = 26,
            STOP_ON_NEXT = 27,
            STOP_ON_TRANSITION_TIMER = 28,
            STOP_TRANSITIONTIMER = 29,
            Transitional = 30,
            TRANSITION_TIMER = 31,
        }

        // The parts name one playlist element kind differently: those names are aliases of Clip,
        // Comment, Group (the group header) or Loop.
        public enum ElemPlsType : byte
        {
            EMPTY = 0,
            Add = 1,
            Angle = 2,
            AngleGroup = 3,
            ASSETID = Clip,
            AssetItem = 5,
            Cart = Group,
            CLIP = Clip,
            Clip = 7,
            Command = 8,
            COMMENT = Comment,
            Comment = 9,
            COMMENTARY = Comment,
            COMMENT_ELEM = Comment,
            CST_PLSELEM_TYPE_CLIP = Clip,
            C_SUBGROUP = 13,
            eClip = Clip,
            eComment = Comment,
            EDT_CPE_COMMENT = Comment,
            EDT_CPE_GROUPSTART = Group,
            EDT_CPE_VIDEO = Clip,
            eElemPlsAssetHead = Clip,
            eElemPlsComment = Comment,
            eElemPlsTypeVideo = Clip,
            eElemType = Clip,
            ELEM_ASSET = Clip,
            ELEM_COLLECTOR = 24,
            ELEMENT = Clip,
            Element = Clip,
            ElemPlItemClip = Clip,
            ELEM_PLS = 27,
            ELEM_PLS_CLIP_FILE = Clip,
            ELEM_PLS_EVT = 29,
            ELEM_PLS_GROUP = Group,
            ELEM_PLS_GROUP_START = Group,
            ELEM_PLS_LAYLIST = Loop,
            ELEM_PLS_LEFT_LOOP = Group,
            ELEM_PLS_LOOP = Loop,
            ELEM_PLS_NORMAL = Clip,
            ELEM_PLS_RIGHT_LOOP = Loop,
            elemPlsType_Comment = Comment,
            elemPlsType_Group = Group,
            ElemPlsType_SegmentStd = 39,
            ELEMTYPE_CLIP = Clip,
            ELEM_TYPE_CLIP = Clip,
            ElemType_Clip = Clip,
            ElemType_ControlLink = 41,
            ELEM_TYPE_GPI = 42,
            ELEMTYPE_GROUP = Group,
            ELEM_TYPE_REEL = 44,
            ElemType_Subtitle = 45,
            ELEM_VIC = Clip,
            ELEM_VIDEO = Clip,
            elmGrp = Group,
            elmTrans = 49,
            ENCE_EVENT = 50,
            ENCE_SONG = 51,
            END_PLL = Group,
            ePlsGroupFrameEnd = Group,
            EP_PLS_PLAYLIST_VIDEO_ELEM = Clip,
            ept_ClipPlay = Clip,
            epType_Clip = Clip,
            epType_Comment = Comment,
            epType_Group = Group,
            ERO_CLIP = 59,
            ET_ALAUNE = 60,
            ET_BG = 61,
            GEN = 62,
            GROUP = Group,
            Group = 63,
            GroupBegin = Group,
            GroupEnd = 65,
            Grouping = Group,
            GroupStart = Group,
            HARD = Clip,
            Hook = 69,
            INT = 70,
            IP_CLIP_ELEM = Clip,
            IP_COMMENT_ELEM = Comment,
            IpdElemTypeVideo = Clip,
            Ippl_loop = Group,
            Ippl_video = Clip,
            itemTypeFx = 76,
            itemTypeGroup = Group,
            Live = 78,
            LOOP = Loop,
            Loop = 79,
            LOOPING_START = Loop,
            NORMAL = Clip,
            PE_GPG_GP2 = Group,
            PLAYABLE = Clip,
            PLAYLIST = Group,
            PLAYLIST_GROUP = Group,
            Pls = 86,
            PLST_CLIP = Clip,
            ptMedia = Clip,
            ROOT_FOLDER = 89,
            RUNDOWN = 90,
            Rundown = 90,
            Sequence = 91,
            STANDARD = 92,
            SYNCHRO = 93,
            TELECINE = 94,
            TRANSITION = 95,
            User = 96,
            Variation = 97,
            Video = Clip,
            VideoAudio = Clip,
            VirtualElem = 100,
            HiddenRoot = 128,
            EVENT = 129,
        }

        public enum ElemPlsTypeBorneIn : byte
        {
            ABSOLUTE = 0,
            ATOMIC_LOCAL_IN = 1,
            BI_T_IN = 2,
            BorneIn = 3,
            BORNEIN_CONSTANTE = 4,
            BORNE_IN_MARK = 5,
            BORNE_IN_VIDEO = 6,
            BORNE_IN_VIDEO_ORIENTATION = 7,
            C_TBIN_CALC_MODTRAIN = 8,
            C_TBIN_NORMAL = 9,
            DELAY = 10,
            ebiSeize = 11,
            eFixeDuree = 12,
            ELEM_PLS_TC_FROM_PROTECT_IN = 13,
            ELEM_PLS_VIDEO_AUDIO_BORNE_IN = 14,
            ELEM_TRAIN = 15,
            ELEM_TRAIN_DELAY = 16,
            ElemTypeBIN_Base = 17,
            EP_PLS_TYPEBORNEIN_VIDEO = 18,
            eTypeElemPlsHeadOut = 19,
            IN_ONLY = 20,
            IN_POST = 21,
            IN_PROTECT = 22,
            kePlsTypeBIProtect = 23,
            Local = 24,
            LPBINTYPE_FORCESYNC = 25,
            LPBINTYPE_IGNORESYNC = 26,
            MANUAL = 27,
            PIpInDelay = 28,
            PIpInTime = 29,
            PL_BORNEIN_FROM_POS = 30,
            REL_TIMECODE = 31,
            TBI_DURATION = 32,
            TBI_USER = 33,
            TC = 34,
            TC_IN_DEFINI = 35,
            TrainOnly = 36,
            VIDEO = 37,
        }

        public enum ElemPlsTypeBorneOut : byte
        {
            C_TBOUT_UNDEFINED = 0,
            ABSOLUTE = 1,
            ATOMIC_LOCAL_OUT = 2,
            BO_BO = 3,
            BorneIn = 4,
            BORNEOUT_CONSTANTE = 5,
            BORNE_OUT_MARK = 6,
            BORNE_OUT_VIDEO = 7,
            BORNE_OUT_VIDEO_ORIENTATION = 8,
            BO_T_OUT = 9,
            C_TBOUT_CALC_MODTRAIN = 10,
            C_TBOUT_NORMAL = 11,
            Delay = 12,
            DELAY_DURATION = 13,
            Duration = 14,
            DurationPointer = 15,
            DUREE = 16,
            DURO = 17,
            eAutoOut = 18,
            ebiDuree = 19,
            ebiSeize = 20,
            ebiSplitIn = 21,
            eDuree = 22,
            eFixe = 23,
            ELEM_OUT = 24,
            ELEM_PLS_TC_FROM_BUFFER_CLIP_TRANSFER = 25,
            ELEM_PLS_VIDEO_AUDIO_BORNE_OUT = 26,
            ELEMPLTYPEBORNEOOUT_ANYTIME_CUT = 27,
            ELEMPLTYPEBORNEOOUT_PROPERTIES = 28,
            elemPl_TypeBorneOut_EOT = 29,
            ELEM_TRAIN = 30,
            ELEM_TRAIN_TIME_MARGIN = 31,
            ElemTypeBOUT_Base = 32,
            ElemTypeBOUT_Delay = 33,
            EP_PLS_TYPEBORNEOUT_AUDIOVIDEODURATION = 34,
            EP_PLS_TYPEBORNEOUT_VIDEO = 35,
            FixedPointer = 36,
            Indefinite = 37,
            kePlsTypeBODuration = 38,
            kePlsTypeBOProtect = 39,
            Local = 40,
            LPBONTYPE_FIX = 41,
            LPBONTYPE_SYNCHRO = 42,
            MANUAL = 43,
            ORIGINALE_FIN = 44,
            OutFrame = 45,
            OUT_PLANNED = 46,
            OUT_POST = 47,
            PIpDuration = 48,
            PIpOutTime = 49,
            PLAYLIST_BORNEOUT_DELAY = 50,
            PROTECTION = 51,
            TBO_DURATION = 52,
            TBO_USER = 53,
            TC = 54,
            TC_OUT_DEFINI = 55,
            TC_OUT_INDEFINI = 56,
            TRAINTYPE_TRAIN = 57,
            TRAINTYPE_TRAINDURATION = 58,
            TYPE_DUREE = 59,
            TYPE_ILLIMITE = 60,
            VIDEO = 61,
        }

        public enum ElemStatus
        {
            ELEM_STATUS_ON_OK = 0,
        }

        public enum ElemTagInfo
        {
            TAGCOMMAND_FREEZE = 0,
            TAGCOMMAND_PLLOOP = 1,
            TAGCOMMAND_TRACK = 2,
        }

        public enum ElemTyp
        {
            Playlist = 0,
            TL = 1,
        }

        public enum Enum_AssetItemStatus
        {
            Online = 1,
        }

        public enum EnumClipMode : byte
        {
            VIRTUAL = 0,
        }

        public enum EnumClipType : byte
        {
            VIRTUAL_ELEMENT = 0,
        }

        public enum ERegenMode : byte
        {
            ExtTC = 1,
        }

        public enum Etat : byte
        {
            etENLIGNE = 0,
        }

        public enum EtatDefile : byte
        {
            Defile_IDLE = 0,
            Defile_OPERATION = 1,
        }

        public enum Events
        {
            EVENT_DELETECLIP_END = 0,
            EVENT_DELETECLIP_RESULT_STREAMDELETE = 1,
        }

        public enum EventType : byte
        {
            NONE = 0,
            BIN = 1,
            // a folder of logsheets, as the tree's root node (075, "#4#0") and each generation name it
            Board = LOGSHEET_CHILD,
            eCategory = LOGSHEET_CHILD,
            // a logsheet, as the tree's menu (045), the double click that opens it (075) and the XML import (077) name it
            eLogSheet = LOGSHEET,
            Entry = 5,
            EVENT_TYPE_LOGSHEET = LOGSHEET,
            Log = 7,
            LOGGING = LOGSHEET,
            Logging = LOGSHEET_CHILD,
            LOGSHEET = 9,
            Logsheet = 9,
            LOGSHEET_CHILD = 4,
            LOGSHEETFORDUB = 11,
            logsheet_or_directory = 12,
            Normal = 13,
            Other = 14,
            SharedLogsheet = LOGSHEET,
            TEMPLATE = 16,
            TLE_FOLDER = 17,
            TLE_LOGSHEET = 18,
            TLE_ROOT = 19,
            Tree = LOGSHEET_CHILD,
            TYPE_LOG = 21,
            TYPE_LOG_PARENT = 22,
            TYPE_LOGSHEET = LOGSHEET,
            VIDEO = 24,
        }

        public enum EvnetroJobCaract
        {
            ARCHIVE = 0,
            ARCHIVE_ERROR = 1,
            GET_CE_EDL_TODO = 2,
            GET_CE_EDL_TREATED = 3,
            IP_IN = 4,
            IP_MON_IN = 5,
            IP_MON_OUT = 6,
            IP_OUT = 7,
            PURGE = 8,
            STUDIO_ID = 9,
            STUDIO_MEMBERS = 10,
        }

        public enum EWORDTrack
        {
            NO_EWORD_TRACK = 0,
        }

        public enum ExistenceCliptStatus : byte
        {
            STATUS_EXISTENCE_TO_BE_DELETED = 128,
            STATUS_EXISTENCE_VALIDATED_CLIP = 1,
        }

        public enum FCPAudioBitsNumber : byte
        {
            Unknown = 0,
            _16bits = 1,
            _24bits = 2,
            Last = 3,
        }

        public enum FCPAudioBitsProposed
        {
            Undefined = 0,
            Invalid = 1,
            A16Bits = 2,
            A24Bits = 3,
        }

        public enum FCPPaddOutputToIMX50Proposed
        {
            False = 0,
        }

        public enum FCPStereoMonoProposed
        {
            undefined = 0,
            invalid = 1,
        }

        /// <summary>The application that 116's playlist commands are addressed to: the SynchroDB's socket type (012).</summary>
        public enum Fields : byte
        {
            Playlist = 4,
        }

        public enum FieldToHide
        {
            TCINOUT = 0,
        }

        public enum FillAndKeyType : byte
        {
            NONE = 0,
            None = 0,
            Undefined = 1,
            Unknown = 2,
            INVALID = 3,
            eFillAndKeyNone = 4,
            FAKT_NONE = 5,
            IPD_KEER_FILLANDKEY_NONE = 6,
            VTR_NONE = 7,
            Asynchronous = 8,
            Bkg = 9,
            Default = 10,
            DROP_FRAME = 11,
            FILL = 12,
            Fill = 12,
            Fill0 = 13,
            FillAndInclude = 14,
            FILLANDKEY = 15,
            FillAndKey = 15,
            FillAndKeyAdapterType = 16,
            FillAndKeyForAsset = 17,
            FillAndKeyForMetadata = 18,
            FILL_AUTOMATIC = 19,
            FillID = 20,
            FILLKEY_KEY = 21,
            FILLKEY_NORMAL = NONE,
            FillOnly = 23,
            FILL_TYPE = 24,
            FILL_WITH_KEY = 25,
            Independent = 26,
            ItemDataOffset = Playlist,
            KEY = 27,
            Key = 27,
            KeyFill = 28,
            KeyID = 29,
            KEY_TYPE = 30,
            LsmClip_TypeFill = 31,
            LsmClip_TypeKey = 32,
            LsmClip_TypeNormal = 33,
            LSM_COUPLE = 34,
            LSM_KEER_FILLANDKEY_INFRA = 35,
            LSM_KEER_FILLANDKEY_SDK = 36,
            NDF = 37,
            NO_FILL_NO_KEY = 38,
            NONFILLANDKEY = 39,
            NORMAL = 40,
            Normal = 40,
            NotFillAndKey = 41,
            NOT_LINKED = NONE,
            Playlist = 43,
            PRIMARY = 44,
            RI = 45,
            SECONDARY = 46,
            Simple = 47,
            Specific = 48,
            Standard = 49,
            SWITCH_TO_INTERNAL = 50,
            TemplateCGElementDataOffset = RI,
            VARIABLE = 51,
            VTR_FILL = 52,
            VTR_KEY = 53,
            ASSET = FILL,
            ASSETITEM = KEY,
        }

        public enum FormLayoutUsage
        {
        }

        public enum FormSaveLayoutUsage
        {
        }

        public enum GenericNodeOrder : byte
        {
            ENode_TSM_GenericCommandNotify_ResyncNotify = 0,
        }

        public enum GlobalAssetType : byte
        {
            AssetType_File = 0,
            AssetType_XavierApp = 1,
        }

        public enum GPIInAction : byte
        {
            gpiInvokeCue = 0,
        }

        public enum GPIType : byte
        {
            GPI = 0,
            GPIOutValueHigh = 1,
            GPIOutValueLow = 2,
            GPIOutValueStart = 3,
            GPIOutValueStop = 4,
            LEVEL_HIGH = 5,
            LevelHigh = 5,
            LEVEL_LOW = 6,
            LevelLow = 6,
            PULSE_HIGH = 7,
            PulseHigh = 7,
            PULSE_LOW = 8,
            PulseLow = 8,
            RouteToVideo = 9,
            Tally = 10,
            VVIPrompter = 11,
        }

        public enum GridColumnType
        {
            cFCT_CUSTOM_S16_AUDIO = 0,
            cFCT_CUSTOM_S16_USERFIELD = 1,
        }

        public enum GridElementType : byte
        {
            NONE = 0,
            None = 0,
            Undefined = 1,
            Unknown = 2,
            UNKNOW = 3,
            NotDefined = 4,
            ENone = 5,
            GRID_ELEMENT_UNKNOWN = 6,
            GRID_TYPE_INVALID = 7,
            ANY = 8,
            ASSET = 9,
            Asset = 9,
            AssetBrowser = 10,
            AssetFull = 11,
            ASSET_GRID = 12,
            ASSETITEM = 13,
            ASSET_ITEM = 13,
            AssetItem = 13,
            AssetItemElement = 14,
            ASSETITEMS = 15,
            BIN = 16,
            Bin = 16,
            Block = 17,
            CLIP = 18,
            Clip = 18,
            ClipList = 19,
            CUE = 20,
            Cut = 21,
            DELETE_ASSET = 22,
            DraftClipMonitoring = 23,
            EAsset = 24,
            Element = ModelTypeAsModel,
            EPlaylist = 26,
            Essence = 27,
            Event = 28,
            EventGrid_AdditionalData = 29,
            EventGrid_AdditionalKeywords = 30,
            EventGrid_Metadata = 31,
            EventGrid_UserfieldsMetaprofiles = 32,
            eVideoClip = 33,
            FILE = 34,
            FOLDER = 35,
            GE_ASSET = 36,
            GE_ASSET_ITEM = 37,
            GE_PLAYLISTELEM = 38,
            GET_ASSET = 39,
            GE_TIMELINE = 40,
            GET_JOB = 41,
            GET_LOCALOBJECT = 42,
            GET_LOG = 43,
            GET_LOGSECONDARY = 44,
            GRID_ELEMENT_ASSET = 45,
            GRID_ELEMENT_ASSETSPECIAL = 46,
            GRID_ELEMENT_PLAYLIST = 47,
            GRID_ELEMENT_TIMELINE = 48,
            GridElementType_Playlist = 49,
            GRID_TYPE_GENERAL = 0,
            GRID_TYPE_MEDIA = 9,
            GRID_TYPE_PLAYLIST = 2,
            GRID_TYPE_PLAYLISTELEM = 7,
            GRID_TYPE_SQLITE_JOB = 54,
            GRID_TYPE_TIMELINE = 8,
            GROUP = 56,
            Group = 56,
            IncomingClipRemote = 57,
            Ingest = 58,
            IngestSchedulerOnbock = 59,
            ITEM_ASSET = 60,
            ITEM_LOG = 61,
            ITEM_LOGSHEET = 62,
            ITEM_PLAYLIST = 63,
            ITEM_SOURCE = 64,
            ITEM_TIMELINE = 65,
            Keywords = 66,
            Library = 67,
            LIVE = 68,
            LocalAssetRemote = 69,
            LOCAL_CLIP = 70,
            LOG = 71,
            Log = 71,
            LogBrowser = 72,
            LOGSHEET = 73,
            LogSheet = 73,
            Logsheet = 73,
            LogTree = 74,
            MAPPING_RULES = GRID_TYPE_SQLITE_JOB,
            MARKER = 76,
            MEDIA = 77,
            Media = 77,
            MediaItem = 78,
            METADATA = 79,
            ModelTypeAsModel = 80,
            MONITOR = 81,
            NA = 82,
            NO_ELEMENT = 83,
            NoType = 84,
            ONLY_LOG = 85,
            ONLY_MEDIA = MediaItem,
            ONLY_TASK = 87,
            PACKAGE = 88,
            PLAYLIST = 89,
            PLAY_LIST = 89,
            Playlist = 89,
            PlaylistBrowser = 90,
            PlaylistElement = 91,
            PLAYLISTER = PLAYLIST, // 116's playlist menu: the playlist kind that 045's SendTo, CopyByGigE and BckNearline take
            PLAYLIST_GRID = 93,
            PlaylistGroupList = 94,
            PLAYLIST_ITEM = 95,
            PlaylistOffline = 96,
            PLAYLIST_OLD_STYLE = PLAYLIST,
            PlaylistOnline = 98,
            Playout = 99,
            PROGRAM = 100,
            Programmation = 101,
            RELEVANT_MEDIA = 102,
            SEQUENCE = 103,
            Story = 104,
            Tape = TimeLine,
            TestLog = 106,
            TestTask = 107,
            TIMELINE = 108,
            TimeLine = 108,
            Timeline = 108,
            TimelineBrowser = 109,
            Train = 110,
            TransfertMonitoring = 111,
            Transmission = 112,
            VIDEO = 113,
        }

        public enum GroupType : byte
        {
            Asset = 0,
            REPEAT = 1,
            REPEAT_EVERY = 2,
            SELECTION = 3,
        }

        public enum HasError : byte
        {
            NoError = 0,
        }

        [Flags]
        public enum IdLsmGenerationParameters
        {
            ForceCamera = 1,
            ForceId = 2,
        }

        public enum IndexForEffectInTagParam : byte
        {
            color2_and_effect = 0,
        }

        public enum InsertMode
        {
            InsertModeAfter = 0,
            InsertModeOnPause = 1,
            INSMODE_INSFRAME = 2,
            INSMODE_OVERWRITE = 3,
        }

        public enum InterestLevel
        {
            NonSelected = 0,
            Selected1 = 1,
            Selected2 = 2,
            Selected3 = 3,
        }

        public enum IP_CLIENT_APPLICATION : byte
        {
            RECORDER_XT = 1, // the XT server (SocketStaticType.Multicam), where 006 BatchCommand sends too
        }

        public enum IPConnectionTypes
        {
            eIPConTypDbGroupMember = 0,
        }

        public enum IPSERVICETYPE
        {
            IP_APPPLI_SERVICE = 0,
            IP_AVSP_SERVICE = 1,
            IP_VIRTUAL_SERVICE = 2,
        }

        public enum IPUserStatus
        {
            eIPActStsActive = 0,
        }

        public enum IPWSState : byte
        {
            None = 0,
            API_AUTO = 1,
            API_MANUAL = 2,
            API_ONLINE = 3,
            Disabled = 4,
            enIPaPIState_Start = 5,
            IPaPI_Proxy = 6,
            Manual = 7,
        }

        public enum IsOnline
        {
            ONLINE = 1,
        }

        public enum ItemDiffStatus
        {
            Updated = 0,
        }

        public enum ItemIsMasterFlag : byte
        {
            FALSE = 0,
        }

        public enum ItemMode : byte
        {
            VIRTUAL = 0,
        }

        public enum ItemType : byte
        {
            MULTI_CAMERA_ANGLE = 0,
            SOURCE = 2,
            TRAIN = 1,
        }

        public enum JobDestBackupModeType
        {
        }

        public enum JobHistoryStatus : byte
        {
            Error = 0,
            IP_CLIP_ARCHIVE_PENDING = 1,
            jhsSuccessfull = 2,
            OK = 3,
            Successful = 4,
        }

        public enum JobMetadataImportStatus
        {
        }

        public enum KeyType : byte
        {
            FILL = 0,
            KEY = 1,
        }

        public enum KeywordListType
        {
            DICTIONARY = 0,
        }

        public enum KeywordSourceType
        {
            InputParticipant = 0,
            InputPath = 1,
        }

        public enum KeywordType : byte
        {
            // the database's keyword types (050 takes 0 to 2): a keyword is 0, a participant 1
            Invalid = 0,
            AUTOMATIQUE_STRING = 31,
            Char4D = 2,
            CLASSIC = 3,
            FIXE = 4,
            INTEGER = 5,
            KEYWORD = Invalid,
            Keyword = Invalid,
            KEYWORD_CLIP = 7,
            KEYWORD_FULL = 8,
            KEYWORD_PARTIC = PARTICIPANT,
            KEYWORD_TYPE_NORMAL = Invalid,
            KEYWORD_TYPE_PARTICIPANT = PARTICIPANT,
            LOG_IN_KEYWORD = 12,
            LOG_IS_KEYWORD = 13,
            MANUAL = 14,
            NORMAL = Invalid,
            Normal = Invalid,
            NOTE_EVENT = 16,
            OnAir = 17,
            ParentKeyword = 18,
            PARTICIPANT = 1,
            Participant = PARTICIPANT,
            Person = 20,
            PLUGINKEYWORD = 21,
            Program = 22,
            PROMOTIONALKEYWORD = 23,
            Record = 24,
            ruleType = 25,
            SHARED = 26,
            Theme = 27,
            TORBETOR_KEYWORD_TYPE_LOG = 28,
            USER = 29,
            User = 29,
            WATCH_FOLDER_DATE_KEYWORD = 30,
            KW = KEYWORD,
            PARTICIPANTS = PARTICIPANT,
            PARTICIPANTTAG = PARTICIPANT,
            WDTAG = KEYWORD,
        }

        public enum KeyWordType
        {
            DESCRIPTION = 0,
            SHOTSIZE = 1,
        }

        public enum KeywordTypeEnum : byte
        {
            Dynamic = 3,
            MATERIAL = 0,
            PRODUCTION = 1,
            Selection = 2,
        }

        public enum KType : byte
        {
            SrcTC = 0,
        }

        public enum LayOutFormType
        {
            NULL = 0,
            AB_ROLL_PLAYLIST = 1,
            CatKeywordEditor = 2,
            CatKeywordsListEditor = 3,
            CHANNELEXPLORER = 4,
            CHANNEL_EXPLORER = 4,
            CLayOutLogger = 5,
            CLIENT_DB = 6,
            CONTROL_PANEL = 7,
            ControlPanel = 7,
            DirectorsCut = 8,
            DIRECTORS_CUT_GRID = 9,
            DIRECTORS_CUT_TIMELINE = 10,
            eRECORDER = 11,
            FORM_ABROLL_PLAYLIST = 12,
            INGEST = 13,
            INGEST_SCHEDULER_FORM = 14,
            IPEdit = 15,
            IP_EDIT = 15,
            KEYWORD_DICTIONARY = 16,
            KEYWORD_GRID = 17,
            KEYWORD_LIST = 18,
            LF_VIDEOPANEL = 19,
            LOGGER = 20,
            MASTER = 21,
            PLAYER_STATUSBAR = 22,
            PLAYLIST_PANEL = 23,
            PROFILE_MANAGEMENT = 24,
            RECORDER_PANEL = 25,
            RECORDER_STATUSBAR = 26,
            REMOTES = 27,
            SERVER_MANAGER = 28,
            SHUTTLE_PRO = 29,
            TRANSFER_MANAGER = 30,
            TransferStatus = 31,
            VIDEO_PANEL = 32,
            VTR_CONTROLER = 33,
            VTR_CONTROLLER = 34,
            VwTypeClientDB = 35,
            VwTypeControlPanel = 36,
            VwTypePlaylistPanel = 37,
        }

        public enum LayOutTagType
        {
            ViewSymbol = 0,
            // tag types of the ShuttlePro layout: linked machine and player channel
            MACHINE_CHN_NUM = 2, PLAYER_CHN_NUM = 4,
        }

        public enum LicenceStatus
        {
            Notset = 0,
            DayLastLicence = 1,
            Default = 2,
            Enabled = 3,
            EXPIRED = 4,
            Expired = 4,
            ExpiredDay = 5,
            ExpiringDay = 6,
            ExpiringHour = 7,
            Illimited = 8,
            // 048 reports a key outside its dates as LicenceError, the expiry that 049, 115 and 116 refuse, and a
            // module without a key as NoLicence, which 116 refuses as NotExist (049 refuses only an expiry and a
            // licence service it cannot reach, NOT_CONNECTED).
            LicenceError = EXPIRED,
            Limit = 10,
            NoLicence = NotExist,
            NoLimit = 12,
            NOT_CONNECTED = 13,
            NotExist = 14,
            OK = 15,
            TemporaryLicence = 16,
            TimeSynchronisationLost = 17,
            TrialActivated = 18,
            TrialAllowed = 19,
        }

        public enum LoadingLocation
        {
        }

        public static class Location
        {
            public const byte SDTI = 1;
        }

        public enum LogColor : byte
        {
            NONE = 0,
            None = 0,
            LogColorNone = 1,
            TypeUnknown = 2,
            Black = 3,
            BLUE = 4,
            Blue = 4,
            COLOR1 = 5,
            COLOR2 = 6,
            COLOR3 = 7,
            COLOR4 = 8,
            COLOR5 = 9,
            GREEN = 10,
            Green = 10,
            Orange = 11,
            Purple = 12,
            RED = 13,
            Red = 13,
            WHITE = 14,
            White = 14,
            YELLOW = 15,
            Yellow = 15,
        }

        public enum LoginType : byte
        {
            NORMAL = 1,
        }

        public enum LogLinkClipType
        {
        }

        public enum LogSheetType : byte
        {
            LOGSHEET = 0,
        }

        public enum LogStatus : byte
        {
            ACCEPTED = 0,
            LogScheduled = 1,
        }

        public enum LOOP_MODE : byte
        {
            IN_WAITING_LOOP_POINT = 0,
            LOOP_ON = 1,
            NO_LOOP = 2,
        }

        public enum LoopMode : byte
        {
            MODE_LOOP_OFF = 0,
        }

        public enum LOOPTYPE : byte
        {
            LOOPTYPE_NONE = 0,
        }

        public enum LoopType
        {
        }

        public enum LoopTypeValue
        {
            None = 0,
            Forward = 1,
            ForwardRewind = 2,
        }

        public enum LSM_AudioConf
        {
            MONOS_16CH = 0,
        }

        public enum LSM_LOOP_TYPE : byte
        {
            HARD = 2,
            NONE = 0,
            SOFT = 1,
        }

        public enum LSM_Online
        {
            ONLINE = 1,
        }

        public enum LSM_TYPE : byte
        {
            XT = 0,
        }

        public enum LSM_Video : byte
        {
            LSM_VIDEO_NULL = 0,
            _50I = 1,
            BE = 2,
            kLSM_VideoPal = 1,
            LSM_PAL = 1,
            LSM_VIDEO_PAL = 1,
            LSM_Video_PAL = 1,
            PAL = 1,
            PAL_25 = 1,
            Pal25 = 1,
            PAL_625_I = 1,
            SD_PAL = 1,
            Std_Pal = 1,
            SV_625 = 1,
            VFPAL = 1,
            VIDEO_PAL = 1,
            LSM_NTSC = 4,
            LSM_VIDEO_NTSC = 4,
            LSM_VIDEO_NTSC_NDF = 4,
            nonDrop = 4,
            NstC = 4,
            NTSC = 4,
            NTSC_30 = 4,
            NTSC_525_I = 4,
            Std_Ntsc = 4,
            SV_525 = 4,
            VFNTSC = 4,
            VIDEO_FORMAT_NDROP = 4,
            HD = 5,
            HD_Video = 5,
            LSM_Video_HD = 5,
            CIF = 6,
            CIR = 7,
            DF_59_94 = 8,
            DVB = 9,
            EP_LSM_16_9_FORMAT = 10,
            HD_1080 = 11,
            HD2398 = 12,
            HD2997 = 13,
            HD59 = 14,
            HD595 = 15,
            HQ = 16,
            K_50I = 17,
            LOW1 = 18,
            LOW2 = 19,
            LSM_525i_Convergent = 20,
            LSM_NTSC_HR_IDENT = 21,
            LSM_NTSC_IDENT = 22,
            LSM_PAL_YUV422 = 23,
            LSM_SD = 24,
            LSM_VIDEO_1080_5000I = 25,
            LSM_VIDEO_1080_5000P = 26,
            LSM_VIDEO_1080i = 27,
            LSM_VIDEO_23_98 = 28,
            LSM_VIDEO_50 = 29,
            LSM_VIDEO_525I6005_720 = 30,
            LSM_VIDEO_60 = 31,
            LSM_Video_Cam_50Hz = 32,
            NDF_60 = 33,
            Ntsc29 = 34,
            NTSC_29_97 = 35,
            PAL_H263 = 36,
            PAL_MPEG = 37,
            PixelRatioMask0 = 38,
            SD = 39,
            SD_16_9 = 40,
            SD_4_3 = 41,
            STD = 42,
            DF_29_97 = 43,
            drop = 43,
            NTSC_DF = 43,
            NTSC_DROP = 43,
            Std_Ntsc_Drop = 43,
            SV_525D = 43,
            VFNTSCDF = 43,
            VIDEO_FORMAT_DROP = 43,
            STD_TYPE_AUTO = 44,
            TL10200 = 45,
            TL10201 = 46,
            TL50 = 47,
            TL5994 = 48,
            TL7192 = 49,
            TL7196 = 50,
            TL8192 = 51,
            TL8196 = 52,
            TL9198 = 53,
            TL9199 = 54,
            VIDEO_DV25 = 55,
            VIDEO_HD_1920_1080 = 56,
            VIDEO_HD_1920_1080_30 = 57,
            VIDEO_IPHD_59 = 58,
            VIDEO_IPHD_60 = 59,
            VIDEO_MJPEG = 60,
            VIDEO_MPEGIMX = 61,
            LSM_Video_Unknown = 255,
            UNKNOWN = 255,
            LSM_VIDEO_1080_25 = LSM_VIDEO_1080_5000I,
        }

        public enum LSM_VIDEO_STD : byte
        {
            STD_1080i50 = 0,
        }

        public enum LsmChannelImgMode
        {
            Field = 0,
            FieldMode = 1,
            Frame = 2,
            FrameMode = 3,
            FREEZE = 4,
            HD1080i = 7,
            SINGLE_IMAGE = 5,
            TrainZoom = 6,
        }

        public enum LsmChannelMode
        {
            UNKNOWN = 0,
            EDIT = 1,
            LSM_LIVE_MODE = 2,
            NOT_READY = 4,
            PLAYOUT = 3,
        }

        public enum LsmChannelPgmPrv
        {
            PgmOnly = 0,
        }

        // The parts name the player, recorder and VTR channel kinds differently: those names are aliases of
        // Lsm_Player, Lsm_Rec and Lsm_Vtr, the kinds CUserManager.CanViewRessource accepts.
        public enum LsmChannelType : byte
        {
            NONE = 0,
            None = 0,
            Channel = Lsm_Player,
            CHANNEL_PORT = 2,
            CHANNEL_TYPE_RECORDER = Lsm_Rec,
            External = 4,
            INPUT = Lsm_Rec,
            IP_PLAYER = 6,
            Log = 7,
            LSM_CAM = 8,
            LsmChannelTypePlayer = 9,
            LsmChannelTypeRecorder = 10,
            LSM_CHANNELTYPE_VTR_CHAIN = 11,
            LSM_PLAYER = 12,
            Lsm_Player = 12,
            Lsm_Rec = 1, // 122 XTStateMachine tests a CHANNEL_TYPE_RECORDER lock entry as 1 ("// recorder")
            LSM_TYPE_PLAYER = 14,
            LSM_TYPE_RECORDER = 15,
            LSM_TYPE_XT = 16,
            Lsm_Vtr = 17,
            ltPlayer = 18,
            PGM_WORKING_CHANNEL = Lsm_Player,
            PLAYER = Lsm_Player,
            Player = Lsm_Player,
            Playout = 21,
            PROGRAM = Lsm_Player,
            REC = Lsm_Rec,
            RECORDER = Lsm_Rec,
            Recorder = Lsm_Rec,
            SOURCE = 25,
            SOURCE_CHANNEL = Lsm_Rec,
            TC_SI_TAPE = 26,
            VIDEO = Lsm_Player,
            VTR = Lsm_Vtr,
            Vtr = Lsm_Vtr,
        }

        public enum LsmClipAspectRatio
        {
            Crop = 0,
            LetterBox = 1,
            LZ16_9 = 2,
            R_16_9 = 3,
            R_4_3 = 4,
            SQ1_1 = 5,
            Wide = 6,
        }

        public enum LsmClipAudioType
        {
            eAudioTypeNONE = 0,
            _16Mono = 1,
            _8Mono = 2,
            DualStereo = 3,
            Mono = 4,
            NoAudio = 5,
            Stereo = 6,
        }

        public enum LsmClipOperation : byte
        {
            Cicm_ADD = 0,
        }

        [Flags]
        public enum LsmClipProtectedStatus : short
        {
            NotProtected = 0,
            UNPROTECTED = 0,
            AvspProtected = 1,
            GBitProtected = 2,
            HIGH_RES = 4,
            IpdProtected = 8,
            LsmClip_ProtectFlag = 16,
            LsmProtected = 32,
            OdeticsProtected = 64,
            SonyDD35Protected = 128,
            VdcpProtected = 256,
            XFileProtected = 512,
        }

        public enum LsmClipStatus : byte
        {
            NONE = 0,
            Undef = 1,
            Base = 2,
            Branch = 3,
            Cicm_DATA = 4,
            Cicm_NEW_DATA = 5,
            Copying = 6,
            COPY_IN_PROGRESS = 7,
            CREATED = 8,
            Created = 8,
            DELETED = 9,
            Deleting = 10,
            Elsecase = 11,
            IDENTICAL = 12,
            Incomplete = 13,
            LIGHT = 14,
            Localfailure = 15,
            LSM_CLIP_MULTIMP = 16,
            LSM_CLIP_NEW = 17,
            NEW = 18,
            NEW_METADATA = 19,
            OK = 20,
            Rec = 21,
            STATUS_ON_RECORDING = 22,
            UPDATED = 23,
            VIRTUAL = 24,
            WRITING = 25,
            WRITING_CUTTED = 26,
        }

        public enum LsmClipTrainStatus : byte
        {
            OK = 0,
        }

        public enum LsmClipType : byte
        {
            LGXNormal = 0,
        }

        public enum LsmClipVideoFormat : byte
        {
            PAL_unknown = 0,
            DVNTSC = 1,
            DVPAL = 2,
            IPD_FMT_25_1080 = 3,
            IPD_FMT_25_720 = 4,
            IPD_FMT_25_GENERIC = 5,
            IPD_FMT_2997_1080 = 6,
            IPD_FMT_2997_720 = 7,
            IPD_FMT_2997_GENERIC = 8,
            IPD_FMT_30_1080 = 9,
            IPD_FMT_30_720 = 10,
            IPD_FMT_30_GENERIC = 11,
            MPEG = 12,
            NTSC_Drop_Frame_HD_1080i = 13,
            NTSC_Drop_Frame_HD_720p = 14,
            NTSC_Drop_Frame_SD_525i = 15,
            NTSC_Drop_HD_1080i = 16,
            NTSC_Drop_HD_720p = 17,
            NTSC_Drop_SD = 18,
            NTSC_No_Drop_Frame_HD_1080i = 19,
            NTSC_No_Drop_Frame_HD_720p = 20,
            NTSC_No_Drop_Frame_SD_525i = 21,
            NTSC_No_Drop_HD_1080i = 22,
            NTSC_No_Drop_HD_720p = 23,
            NTSC_No_Drop_SD = 24,
            PAL_HD_1080i = 25,
            PAL_HD_720p = 26,
            PAL_SD = 27,
        }

        public enum LsmClipVideoFormatStatus
        {
        }

        public enum LsmElementType : byte
        {
            LSM_CHANNEL_ELEM = 0,
        }

        public enum LsmRecorderType : byte
        {
            LSM_RECORDER_HELICALDV = 0,
            LSM_RECORDER_HELICALDVCAM = 1,
            LSM_RECORDER_HELICALDVCPRO = 2,
            LSM_RECORDER_HELICALDVCPRO31 = 3,
            LSM_RECORDER_HELICALDVCPRO41 = 4,
            LSM_RECORDER_NOT_CONNECTED = 5,
        }

        public enum LsmRecordMode : byte
        {
            TC_MEDIA_HI = 0,
        }

        public enum LsmRemainingTimeType
        {
        }

        public enum LsmStateEnum : byte
        {
            UPLOADED = 0,
        }

        public enum LSType : byte
        {
            LST_CLASSIC = 0,
            LST_DIRECTORY = 1,
        }

        public enum MachineState
        {
            AVAILABLE = 0,
        }

        public enum MachineType : byte
        {
            LAKELSM = 4,   // 137 addresses its merge and commit to the SynchroDB with it (SocketStaticType.SynchroDB)
            MSX = 1,
        }

        public enum MacroCommande : byte
        {
            SetConfigAudio = 0,
        }

        public enum MacroCommandeActionType : byte
        {
            // One value a kind of macro: the legacy macros (107) store the first name, the layered
            // ones (095) save under the second and load (106) under the third, in one table.
            DEFAULT_TRANSITION = 0, TORBETOR_MACRO_COMMANDE_DEFAULT_TRANSITION = DEFAULT_TRANSITION, SET_DEFAULT_TRANSITION = DEFAULT_TRANSITION,
            EFFECT = 1, TORBETOR_MACRO_COMMANDE_EFFECTS = EFFECT, SET_EFFECT = EFFECT,
            TIMELINE_FREEZE = 2, TORBETOR_MACRO_COMMANDE_FREEZE = TIMELINE_FREEZE, FREEZE = TIMELINE_FREEZE,
            TIMELINE_GPI = 3, MCA_GPI = TIMELINE_GPI, SET_GPI = TIMELINE_GPI,
            STARTMODE = 4, MCA_StartMode = STARTMODE, SET_START_MODE = STARTMODE,
            TAG = 5, MCA_Tag = TAG, SET_TAG = TAG,
            TIMELINE_EFFECT = 6, MCA_TimelineEffect = TIMELINE_EFFECT, SET_TIMELINE_EFFECT = TIMELINE_EFFECT,
            REPLACE = 7, Replace = REPLACE, SET_TRANSITION_OVERRIDE = REPLACE,
        }

        public enum MacroCommandeDelayType : byte
        {
            NONE = 0,
            TAG_LINK_DELAY_NONE = 1,
            ADVANCE = 2,
            DELAY = 3,
            DELAY_IMMEDIATE = 4,
            DELAY_POSTROLL = 5,
            DELAY_PREROLL = 6,
            NO_DELAY = 7,
        }

        public enum MacroCommandeIdx : byte
        {
            MuteOn = 0,
        }

        public enum MacroCommandeLinkType : byte
        {
            AFTER_TRANSITION = 0,
            AT_DELAY = 1,
            Clip_In = 2,
            CURRENT_POSITION = 3,
            GPI_0 = 4,
            GPI_1 = 5,
            LinkToClip = 6,
            MARK_IN = 7,
            MARK_OUT = 8,
            MarkOut = 8,
            NEXT_ACTION = 9,
            NextMarkin = 10,
            NextMarkout = 11,
            ON_MARKOUT = 12,
            ON_PLAYTIME = 13,
            ON_POSITION = 14,
            Son = 15,
            TAG_LINK_BEGINNING = 16,
            TAG_LINK_END = 17,
            TAG_LINK_RELEASE = 18,
        }

        public enum MAJ_XMLCLIP_SOURCE : byte
        {
            PASSERELLE_XML_VOLUMES = 4, // 074 sends its modify TC IN under it to the SynchroDB managing the XT, whose socket type (012 SocketStaticType.SynchroDB) its other clip commands name as 4
        }

        public enum MakeClipSource : byte
        {
            ChannelExplorer = 0,
            eMakeClipSourcePRC = 1,
            eMakeClipSourceSGL = 2,
            Ingest = 3,
            MakeClipDefault = 4,
            Other = 5,
            ShortStream = 6,
        }

        [Flags]
        public enum MakeOnline
        {
            AUTO_MAKE_ONLINE = 1,
            COPYPLAYLIST_CONTX = 2,
            COPYPLAYLIST_CONTX_WITH_CREATEFILE_ONLY = 4,
            CREATEPLAYLIST_CONTX = 8,
            MOVEPLAYLIST_REMOTE = 16,
            ASK_NEW_PLAYLIST = 32,
            COPYPLAYLIST_REMOTE = 64,
            eMON_FROM_CD_WITH_LOCAL_NOTIFY_ONLY = 128,
            eMON_MOVED = 256,
            HEAD_OF_PL = 512,
            JUST_ME = 1024,
            MakeOnline_EmptyOldOne = 2048,
            MakeOnline_EmptyPlaylist = 4096,
            MakeOnline_NewPlaylist = 8192,
            MOVEPLAYLIST_CONTX = 16384,
            MOVEPLAYLIST_LOCALCX = 32768,
            MOVEPLAYLIST_LOCALCX_AND_LOAD_CACHEBUS = 0x10000,
            MULTIPLE = 0x20000,
            NEW_PLAYLIST = 0x40000,
            SINGLE = 0x80000,
        }

        public enum MediaImportStatus : byte
        {
            eMxfImported = 0,
            eMxfNotImported = 1,
            Error = 2,
            ImportDone = 3,
            Imported = 4,
            misSuccesful = 5,
            misUnSuccesful = 6,
        }

        public enum MediaItemType : byte
        {
            CLIP = 0,
            Clip = 0,
            CLIP_MASTER = 3,   // 025 GetCheckFileClipMaster reads "MediaItem.Type=3 //type ClipMaster", 054's media grid Type = 3
            COMPLETE = 1,   // the recorder's live media: 077 saves it so, 071's ingest export reads it as Type 1
            CydaRia = 3,
            ESSENCE = 4,
            File = 5,
            GC = 6,
            Media = 7,
            MediaClip = 8,
            MEDIAITEM_TYPE_SCREENSHOT = 9,
            MediaLowRes = 10,
            MediaStill_Or_Movie = 11,
            MEDIA_TYPE_RECORDER = 12,
            MOV = 13,
            MxfClip = 14,
            Online = 15,
            SgClip = 16,
            Simple = 17,
            VIDEO = 18,
            MANAGER_CLIP_LIST = 19,
        }

        public enum MediaMetadataSource : byte
        {
            eNone = 0,
            mmsNone = 1,
            AUTRE = 2,
            BSC = 3,
            eMxfMetadata = 4,
            eXmlFile = 5,
            FileInformations = 6,
            MATINFO = 7,
            MMS_FORCE_MEDIA_METADATA = 8,
            MMS_MIGRATION = 9,
            MMS_MIGRATION_VRHD = 10,
            mmsTorbetorMxf = 11,
            mmsXml = 12,
            SEAMLESS_SAN_FILE = 13,
            Xfile = 14,
        }

        public enum MediaType : byte
        {
            File = 0,
            LSMSP = 1,
            Video = 2,
            WHOLE = 3,
        }

        public enum MEStatus : byte
        {
            NoCheck = 0,
        }

        public enum MetaDataSource
        {
            NONE = 0,
            EVSMXF = 1,
            XML = 2,
        }

        public enum Mode : byte
        {
            XT = 0,
            DSK = XT,
            DjCip = 1,
            STANDARD = 2,
            Standard = 2,
            None = 3,
            NotSet = 4,
            MODE_NONE = 5,
            ACR00 = 6,
            ACR01 = 7,
            ALL = 8,
            All = 8,
            Analog = 9,
            ARCHIVE = 10,
            ASSET = 11,
            AUDIO = 12,
            AUDIO_VIDEO_LOW = 13,
            AUTO = 14,
            Auto = 14,
            AVC_Intra = 15,
            BACKGROUND = 16,
            BOTH = 17,
            Both = 17,
            BROADCAST = 18,
            Client = 19,
            CLIP = 20,
            Clip = 20,
            ClipLink = 21,
            CLOSE = 22,
            CONFIG_MODE_IP_CLIP = 23,
            CONFIG_MODE_XT = 24,
            Contribution = 25,
            Default = 26,
            DEFERRED = 27,
            DEFILITCH = 28,
            Destination = 29,
            Digital = 30,
            Direct = 31,
            DIRECTOR = 32,
            DIRECT_SDI = 33,
            Disable = 34,
            Disabled = 35,
            Edit = 36,
            EMode_HiResMedia = 37,
            eModeIP = 38,
            eModeXfile = 39,
            ENG = 40,
            eOnAir = 41,
            ePLAY = 42,
            ESSENCE = 43,
            EVERYVIEW = 44,
            EXTERNAL = 45,
            Feed = 46,
            ffLive = 47,
            FILE = 48,
            GANG = 49,
            GATEWAY = 50,
            GRAPHICS = 51,
            Growing = 52,
            HI = 53,
            Hi = 53,
            HIGH = 54,
            High = 54,
            HIGH_DEF = 55,
            HIGH_RES = 56,
            HiLo = 57,
            HIRES = XT, // the normal storage mode, 0: 091 lists the hi-res recorders with Storage.Mode 0, and an XT's clips take their storage's mode
            HI_RES = XT,
            HiRes = XT,
            HiResMode = 59,
            HI_RESOLUTION = 60,
            HISPEED = 61,
            HRS = 62,
            IPMODE = 63,
            Iprd = 64,
            JobMode = 65,
            LanLocal = 66,
            LIVE = 67,
            Lo = 68,
            LOCAL = 69,
            LORES = 70,
            LO_RES = 70,
            LoRes = 70,
            Low = 71,
            LOWRES = 72,
            LOW_RES = 72,
            LRES = 73,
            LRS = 74,
            Lsm = 75,
            Manual = 76,
            mdNotValideTarget = 77,
            MD_OFFLINE = 78,
            mdStdClip = 79,
            MEDIUM_RES = 80,
            METADATA = 81,
            MIX = 82,
            Mixed = 83,
            MODE_LIVE = XT, // a clip recorded on an XT has its storage's mode: 074 copies it to a storage of that mode and groups it as a live clip
            MODE_MANUAL = 85,
            MODE_NORMAL = 0,   // 137 lists its recorders, normal (high-res) ones, with Mode = 0
            MODE_PLAY = 87,
            MODE_PLAYER = 88,
            MODE_RECORDER = 89,
            MODE_VIDEO = 90,
            Multi = 91,
            Native = 92,
            NetworkConfiguration = 93,
            News = 94,
            NORMAL = 95,
            Normal = 95,
            NORMAL_MODE = 96,
            NOT_AVAILABLE = 97,
            OPERATION = 98,
            pgm = 0, // the mode 134 gives a recorder channel's schedules (its own, 0), by which 071 finds the recorders of a copied schedule
            PHYSICAL = 100,
            PLAY = 101,
            Play = 101,
            Playback = 102,
            play_clip_and_timeline = 103,
            Player = 104,
            PLAYOUT = XT, // the mode of an XT that 139's playlist conversion offers: the normal storage mode, 0
            PNS = 106,
            Pref = 107,
            Previz = 108,
            PRIMARY = 109,
            PRIME = 110,
            PROGRAM = 111,
            PTV = 112,
            pvw = 113,
            Readable = 114,
            RECORD = 115,
            Record = 115,
            RECORDER = 116,
            RecordOrPlayback = 117,
            Restore = 118,
            Reveal = 119,
            SD = 120,
            SdtiCF1 = 121,
            SHIFT = 122,
            Simple = 123,
            Source = 124,
            Stop = 125,
            Subsampled = 126,
            TECHNICAL = 127,
            THIRD_CLIP = 128,
            Txt = 129,
            Uknown = 130,
            VARIANT = 131,
            VIA = 132,
            VIDEO = 133,
            VIDEO_LOW = 134,
            VIRTUAL = 135,
            VTR = 136,
            WORKGROUP = 137,
            Writable = 138,
            LINKED_CLIP = ClipLink,
        }

        public enum ModeType : byte
        {
            IPDirector = 0,
        }

        public enum Msg_AVSP_ASSET_V1 : byte
        {
            ADDED = 0,
            DELETED = 1,
        }

        public enum MsListType : byte
        {
            GANGED = 0,
        }

        public enum MutedStatus : byte
        {
            NOTMUTED = 0,
        }

        public enum MyGridTagType
        {
            ACTUAL_ONLY = 0,
            DISPLAY_TYPE = 1,
        }

        public enum NbOfAudioTrack
        {
            None = 0,
            Three = 1,
            Two = 2,
        }

        public enum NearlineManagingMode : byte
        {
            NONE = 0,
            CompleteHiRes = 1,
            Default = 2,
            Edit = 3,
            eIPNearlineManagedByBoth = 4,
            eIPNearlineManagedByIpd = 5,
            IngesterActiveManagingDb = 6,
            IPDirector = 7,
            LocalFile = 8,
            Master = LocalFile, // 136's name for the local-file nearline, whose sidecars IP Director keeps
            Monitoring = 10,
            SharedStorage = 11,
            XPLNetworkShared = 12,
        }

        public enum NotificationMessageCmd
        {
            cmdKeywordRemoved = 0,
            cmdKeywordTreeChanged = 1,
            cmdKeywordTreeRemoved = 2,
            cmdKeywordUpdate = 3,
        }

        public enum NotificationType : byte
        {
            Asset = 0,
            AssetItem = 1,
            String = 2,
        }

        public enum ObjectKind : byte
        {
            TRAINING_FILE = 0,
        }

        public enum ObjectType : byte
        {
            CLIP = 0,
        }

        public enum Online : byte
        {
            ONLINE = 1,
            Online = 1,
            TRUE = 1,
            YES = TRUE,   // 071's ingest import reads the online live media with it
        }

        public enum ONLINE : byte
        {
            ONLINE = 1,
        }

        // OK, On and YES/Yes stand for the online value that the rows are written with (ONLINE).
        public enum OnlineStatus : byte
        {
            Unknown = 0,
            ARCHIVED = 1,
            Available = 2,
            Cancelled = 3,
            eOnLine = 4,
            ESTABLISHED = 5,
            FILE_NOT_FOUND = 6,
            IDC_IPREMOTECOM_STORAGEONLINESTATUS_WRITABLE = 7,
            IN_DELETION = 8,
            INITIALIZING = 9,
            IP_ONLINE = 10,
            IsOnline = 11,
            isOnline = 11,
            MOUNTED_ONLINE = 12,
            NEARLINE = ONLINE,   // 134 writes its schedules so; 071 and 134's DeleteClip read them as Online
            NOT_PRESENT = 14,
            NOT_YET_CREATED = 15,
            kOffLine = 2,
            OFFLINE = 2,
            OFF_LINE = 2,
            OffLine = 2,
            Offline = 2,
            ONLINESTATUS_OFF = 2,
            OnlineStatus_Off = 2,
            osNotOnline = 16,
            OFFLINE_YES = 17,
            OK = ONLINE,
            On = ONLINE,
            eOnline = 1,
            ffOnline = 1,
            IS_ONLINE = 1,
            ON = 1,
            ONLINE = 1,
            ON_LINE = 1,
            OnLine = 1,
            Online = 1,
            ONLINESTATUS_ON = 1,
            osOnline = 1,
            StateOnline = 1,
            STATUS_ON = 1,
            ONLINE_STATUS_ACTIVE = ONLINE,   // 010 lists the channels that 115, 116 and 122 list as Online
            OnlineStatus_Active = ONLINE,
            ONLINE_STREAM = 22,
            Partial = 23,
            PLAY = 24,
            PLAYABLE = 25,
            Present = 26,
            Ready_On_SAN = 27,
            RecorderDown = 28,
            SQLONLINE = 29,
            TOBEDELETED = 30,
            True = 31,
            YES = ONLINE,
            Yes = ONLINE,
            DISCONNECTABLE = 33,
            eStatus_Online = ONLINE,
        }

        public enum OpComeFrom : byte
        {
            DDD = 0,
        }

        public enum Operation
        {
            // a playlist with no operation pending: 116 loads playlists with it as their SQLStatus, the live Available
            NOTHING = SQLStatus.Available,
        }

        public enum OperationAskedFrom : byte
        {
            NONE = 0,
            APPLICATION = 1,
            clip = 2,
            ClipCreation = 3,
            // the application's own requests (134 writes the ingest scheduler's schedules as other, queries its recorders'
            // items as APPLICATION, and 054's ingest plugin takes a created or updated item with the byte 1)
            other = APPLICATION,
            REQUESTFROMRECORDER = 5,
            UNSPECIFIED = 6,
        }

        public enum OperationBy : byte
        {
            Api = 0,
        }

        public static class OperationClipLsmType
        {
            public const byte CREATECLIPLSM = 4; // 074 sends a move under it to the SynchroDB managing the XT, whose socket type (012 SocketStaticType.SynchroDB) its other clip commands name as 4
            public const byte MOVE = OPERATION_MOVE;
            public const byte UPDATECLIPLSM = 3;
        }

        public enum OperationClipType : byte
        {
            CLIP_DELETEALLCLIPS = 6, // the clip family's CMD_DELETE_ALL_CLIP_V1, the operation type 074 dispatches on
        }

        public enum operationType : byte
        {
            autoPostEndToVclip = 0,
            eAutoExportDeleteLog = 1,
            eAutoExportDeleteLogsheet = 2,
            eAutoExportLog = 3,
            eAutoExportLogsheet = 4,
            Empty_start_list_error = 5,
            IP_CLIP_SENT_TO_TARGET = 6,
            Transformation_of_a_xml_file = 7,
        }

        public enum PerformBinRulesEventElemType
        {
            ASSET = 0,
            Asset = 0,
            ASSET_ITEM = 1,
            AssetItem = 1,
            eUpdate = 2,
            OperationTypeTimeline = 3,
            PerformBinRulesEventElemType_Asset = 4,
            PerformBinRulesEventElemType_AssetItem = 5,
            PerformBinRulesEventElemType_Playlist = 6,
            PerformBinRulesEventElemType_Timeline = 7,
            PLAYLIST = 8,
            Playlist = 8,
            TIMELINE = 9,
            TimelineBin = 10,
            XT = 11,
        }

        public enum PFCutMode : byte
        {
            PFCutMode_Hard = 0,
            PFCutModeLast25Frames = 1,
            PFCutMode_Soft = 2,
        }

        public enum PgmPrvType
        {
            NONE = 0,
            None = 0,
            CLIP = 1,
            IDC_IPREMOTECOM_PGMPRVTYPE_PRESET = 2,
            MIX = 3,
            NEUTRAL = 4,
            NO_TYPE = 5,
            PGM = 6,
            Pgm = 6,
            PGMandPRV = 7,
            P_PGM = 8,
            PRV = 9,
            Prv = 9,
            PT_PGM = 10,
            PT_PRV = 11,
            TORBETOR_PGM = 12,
            TORBETOR_PRV = 13,
        }

        [Flags]
        public enum PlayCommand : byte
        {
            PLAY = 1,
            MULTICAM = 2,
        }

        public enum PlaylistColumnsType
        {
            AUDIOEFFECT = 0,
            AUDIOEFFECTDURATION = 1,
            AudioFX = 2,
            AudioLevel = 3,
            AudioTransitionTimer = 4,
            Camera = 5,
            ClipName = 6,
            ClipStatus = 7,
            Comments = 8,
            DURATION = 9,
            Duration = 9,
            FillKeyType = 10,
            KEYWORDS = 11,
            LIST_COLUMNS_AUDIO_TRANSITION = 12,
            LIST_COLUMNS_AUDIO_TRANSITION_DURATION = 13,
            LIST_COLUMNS_STARTMODE = 14,
            LIST_COLUMNS_STILL = 15,
            LIST_COLUMNS_STILL_DURATION = 16,
            LIST_COLUMNS_VIDEO_TRANSITION = 17,
            LIST_COLUMNS_VIDEO_TRANSITION_DURATION = 18,
            Location = 19,
            LSMID = 20,
            LsmID = 20,
            NAME = 21,
            Offset = 22,
            OnAirTime = 23,
            PARTICIPANTS = 24,
            PLAYLIST_AUDIOLEVEL = 25,
            PLAYLIST_AUDIOTRANSITION = 26,
            PLAYLIST_AUDIOTRANSITIONDURATION = 27,
            PLAYLIST_CAMERANAME = 28,
            PLAYLIST_CAPTUREDATEIN = 29,
            PLAYLIST_CAPTUREDATEOUT = 30,
            PLAYLIST_CLIPNAME = 31,
            PLAYLIST_CLIPSTATUS = 32,
            PLAYLIST_DATE = 33,
            PLAYLIST_DISPLAYLSMKEY = 34,
            PLAYLIST_DURATION = 35,
            PLAYLIST_KEYTYPE = 36,
            PLAYLIST_LAYBACK = 37,
            PLAYLIST_NBTAGS = 38,
            PLAYLIST_ONAIRTIME = 39,
            PLAYLIST_PLAYLISTNAME = 40,
            PLAYLIST_PRIMARYTIMEIN = 41,
            PLAYLIST_PRIMARYTIMEOUT = 42,
            PLAYLIST_PRMCAPTUREDATEIN = 43,
            PLAYLIST_PRMCAPTUREDATEOUT = 44,
            PLAYLIST_SPEED = 45,
            PLAYLIST_STARTMODE = 46,
            PLAYLIST_STILLMODE = 47,
            PLAYLIST_TIME = 48,
            PLAYLIST_TIMEIN = 49,
            PLAYLIST_TIMEOUT = 50,
            PLAYLIST_TIMER = 51,
            PLAYLIST_UMID = 52,
            PLAYLIST_USRCAPTUREDATEIN = 53,
            PLAYLIST_USRCAPTUREDATEOUT = 54,
            PLAYLIST_USRTIMEIN = 55,
            PLAYLIST_USRTIMEOUT = 56,
            PLAYLIST_VARID = 57,
            PLAYLIST_VIDEOTRANSITION = 58,
            PLAYLIST_VIDEOTRANSITIONDURATION = 59,
            PLCTClip = 60,
            PLCTComment = 61,
            PLCTForcedDelay = 62,
            PLCTJumpMark = 63,
            PLCTKeyword = 64,
            PLCTParentKeyword = 65,
            PLCTTC = 66,
            PLCTTransitionTimer = 67,
            RecordedOn = 68,
            SOURCENAME = 69,
            SPEED = 70,
            Speed = 70,
            SPLITAUDIO = 71,
            STARTMODE = 72,
            StartMode = 72,
            StartTime = 73,
            STATUS = 74,
            StillMode = 75,
            StillTimer = 76,
            TAGS = 77,
            TCINTRACK = 78,
            UMID = 79,
            VarID = 80,
            VIDEOEFFECT = 81,
            VIDEOEFFECTDURATION = 82,
            VideoFX = 83,
            VideoInDateLTC = 84,
            VideoInDatePrimary = 85,
            VideoInDateUSR = 86,
            VideoInPrimary = 87,
            VideoInUSR = 88,
            VideoInUSRLTC = 89,
            VideoOutDateLTC = 90,
            VideoOutDatePrimary = 91,
            VideoOutDateUSR = 92,
            VideoOutLTC = 93,
            VideoOutPrimary = 94,
            VideoOutUSR = 95,
            VIDEOTCINPRIM = 96,
            VIDEOTCOUTPRIM = 97,
            VideoTransitionTimer = 98,
        }

        public enum PlaylistCommands
        {
            PL_AUDIO_LEVEL = 0,
        }

        public enum PlaylistElementBoundariesMode : byte
        {
            Reference = 0,
            SyncroPoints = 1,
        }

        public enum PlaylistElemType : byte
        {
            CLIP = ElemPlsType.Clip,
            Clip = ElemPlsType.Clip,
            LOOP = ElemPlsType.Loop,
        }

        public enum PlaylistInsertMode : byte
        {
            AfterElm = 0,
            AFTERSEL = 1,
            BeforeElm = 2,
            InsertUnderCursor = 3,
        }

        public enum PlaylistItemRole
        {
            None = 0,
            Backup = 1,
        }

        public enum PlaylistItemSQLStatus : byte
        {
            PARENT = 0,
        }

        public enum PlaylistItemType : byte
        {
            ASSET = 0,
        }

        public enum PlayListRemainingTime
        {
            TillEnd = 0,
            TillJump = 1,
        }

        public enum PlaylistStopMode
        {
            JumpToCommand = 0,
            StopPlaying = 1,
        }

        public enum PlaylistTagCommand : byte
        {
            AUDIO_IN = 0,
            AUDIO_IN_SET = 1,
            AUDIO_MUTE = 2,
            AUDIO_OFF = 3,
            AUDIO_SWAP_CHANNELS = 4,
            PLTC_START = 5,
            PLTC_STOP = 6,
            PLTC_UNAVAILABLE = 7,
            PULSE_OUT = 8,
            VIDEO_DVE = 9,
            VIDEO_IN = 10,
            CMD_COMMENT = 11, CMD_EFFECTS = 12, CMD_GPI = 13, CMD_HIDE = 14,
        }

        public enum PlayMonitorCommand
        {
            CMD_ASSET_ITEM_CREATED_V1 = 0,
            CMD_ASSET_ITEM_CREATION_FAILURE_V1 = 1,
            CMD_ASSET_ITEM_DELETED_ALL_FAILURE_V1 = 2,
            CMD_ASSET_ITEM_DELETED_ALL_V1 = 3,
            CMD_ASSET_ITEM_DELETED_V1 = 4,
            CMD_ASSET_ITEM_DELETION_FAILURE_V1 = 5,
            CMD_ASSET_ITEM_MOVED_FAILURE_V1 = 6,
            CMD_ASSET_ITEM_MOVED_V1 = 7,
            CMD_ASSET_ITEM_UPDATED_ALL_FAILURE_V1 = 8,
            CMD_ASSET_ITEM_UPDATED_ALL_V1 = 9,
            CMD_ASSET_ITEM_UPDATED_FAILURE_V1 = 10,
            CMD_ASSET_ITEM_UPDATED_V1 = 11,
            CMD_ASSET_UPDATED_V1 = 12,
        }

        [Flags]
        public enum PlayOption : byte
        {
            FORCE_PLAYER_A = 1,
            FORCE_PLAYER_B = 2,
        }

        public enum PlayTarget : byte
        {
            LAKELSM = 0,
        }

        public enum PlExportType : byte
        {
            All = 0,
            EDIUS = 1,
            EDL_ALL = 2,
            EDL_SCENE = 3,
            MEDIA_ALL = 4,
            MEDIA_SCENE = 5,
            PL_EDL = 6,
            PLServer = 7,
            PLX = 8,
            TEXTUALPLAYLIST = 9,
            VirtuelPlaylistElemEdl = 10,
            VP_NRX = 11,
        }

        // Nothing, PLS_NONE, NO_OPERATION and NOP all mean "no pending operation" (NONE).
        public enum PlsOperationType : byte
        {
            NONE = 0,
            Nothing = NONE,
            PLS_NONE = NONE,
            Plo_Undefined = 3,
            PLS_UNKNOWN = 4,
            Add = 5,
            AppendLoop = 6,
            ATOMIC_OP = 7,
            DELETE = 8,
            Delete = 8,
            DELETING = 9,
            DELETINGNEW = 10,
            DELETINGTAG = 11,
            InsertTag = 12,
            LogLogicInsert = 13,
            MOVE = 14,
            Move = 14,
            NeedCalcul = 15,
            NO_OPERATION = NONE,
            NOP = NONE,
            PushUp = 18,
            SET_BG_CLIP = 19,
            SET_CLEAR_MODE = 20,
            SET_VAR_ID = 21,
            ToRemove = 22,
            TreeInsertion = 23,
            TreeMove = 24,
            Update = 25,
            UpdateAll = 26,
            UpdateParamAudioLevel = 27,
            UpdateTag = 28,
        }

        public enum PlsTagCommand : byte
        {
            NOTLOCAL_TEXT = 3,
            Play = 0,
            Record = 1,
            Stop = 2,
            STRATO_TXT = 5,
            SYNCS = 4,
        }

        [Flags]
        public enum PluginDisplayMode
        {
            None = 0,
            ASSET = 1,
            BIN = 2,
            CLIPNAME = 4,
            CronologicalOnly = 8,
            Data = 16,
            Detail = 32,
            DETAILLED = 64,
            DETAILS = 128,
            DISPLAY_MODE_LIST = LIST,
            _DISPLAY_MODE_READ = 512,
            Full = 1024,
            Grid = 2048,
            GridView = 4096,
            HighRes = 8192,
            LIST = 16384,
            List = 16384,
            ListHier = 32768,
            ListNoHier = 0x10000,
            LOWRES_F = 0x20000,
            Matrix = 0x40000,
            NAVIGATION = 0x80000,
            OneLine = 0x100000,
            PLUGIN_MODE_GRID = 0x200000,
            PRESENTATION = 0x400000,
            PREVIEW = 0x800000,
            ShowBrowse = 0x1000000,
            Thumbnail = 0x2000000,
            THUMBNAIL_D = 0x4000000,
            THUMBNAIL_S = 0x8000000,
            Tree = 0x10000000,
            TreeViewMode = 0x20000000,
            All = 0x3FFFFFFF,
            DisplayAll = 0x3FFFFFFF,
            DISPLAY_MODE_ALL = 0x3FFFFFFF,
        }

        public enum PluginGridType : byte
        {
            NONE = 0,
            None = 0,
            none = 0,
            Undefined = 1,
            Unknown = 2,
            Unknow = 3,
            PLUGIN_INVALID = 4,
            Abstract = 5,
            Activity = 6,
            All = 7,
            ASSET = 8,
            Asset = 8,
            asset = 8,
            AssetExtended = 9,
            AssetFolder = 10,
            AssetItem = 11,
            AssetSoloPlaylist = 12,
            AUCUN = 13,
            BIN = 14,
            Bin = 14,
            bin = 14,
            BinTree = 15,
            Clip = 16,
            Clips = 17,
            ClipsSpots = 18,
            _DATA_LIST = 19,
            DbClient = 20,
            _DISPLAY_ASSET_LIST = 21,
            Drives = 22,
            Dynamic = 23,
            eAssetMgmt = 24,
            Edit = 25,
            Editor = 26,
            EditorBuffer = 27,
            EDIT_PLAYLIST = 28,
            EP_GD_PLUGIN_GRID_WSPACEXT = 29,
            eRest = 30,
            eTransfer = 31,
            EventFilter = 32,
            FileExplorer = 33,
            FileNearLine = 34,
            Files = 35,
            FillingGroupe = 36,
            FilterAssetFragment = 37,
            FilterEssence = 38,
            FilterMediaClip = 39,
            FilterStory = 40,
            GRID_ASSETCLIP = 41,
            GRID_ASSETTRAIN = 42,
            GRID_BIN = 43,
            GRID_SEARCH = 44,
            IpdClip = 45,
            IpdClipPlugin = 46,
            IpdLog = 47,
            IpdMedia = 48,
            IpdMetadata = 49,
            IpdPlaylist = 50,
            IpdTimeline = 51,
            LastPlugin = 52,
            LIST = 53,
            LOG = 54,
            Log = 54,
            log = 54,
            LOGIN = 55,
            LOG_PLAYER = 56,
            LOGS = 54,
            Logs = 54,
            LogSheet = 58,
            LogTree = 59,
            MATERIAL = 60,
            MEDIA = 35,
            Media = 35,
            MediaFilter = 62,
            MediaSearchInEventFilter = 63,
            Metadata = 64,
            MULTI_CLIPS_BROWSER = 65,
            NoFilter = 66,
            NORMAL = 67,
            OnAirLibraryEventFilter = 68,
            OnAirLibraryMediaFilter = 69,
            OnAirLibraryMediaSearchInEventFilter = 70,
            OnAirMediaSearchInEventFilter = 71,
            ONLY_TABLE_ASSET_ITEM = 72,
            Player = 73,
            PLAYLIST = 74,
            PlayList = 74,
            Playlist = 74,
            PlayLists = 75,
            PLUGIN_ASSET = 8,
            PLUGIN_ASSETITEM = 11,
            PLUGIN_BIN = 14,
            PLUGIN_GRID_ASSET = 79,
            PluginGridTimeline = 80,
            PluginGridTransfertMonitoring = 103,
            PLUGIN_GRID_TYPE_SQLITEJOB = 82,
            PluginIpdGridTypePlaylist = 83,
            PLUGIN_LOG = 54,
            PLUGIN_LOGSHEET = 85,
            PLUGIN_PLAYLIST = 74,
            PLUGIN_TIMELINE = 99,
            Pools = 88,
            QUICK_FILTER = 89,
            REPLAYLIST = 90,
            RUNNINGORDER = 91,
            SEARCH_CLIP = 92,
            SEARCH_PLAYLISTS = 93,
            SOURCE_CLIP = 94,
            Subclips = 95,
            TestCycle = 96,
            TestLog = 97,
            TestTask = 98,
            TIMELINE = 99,
            TimeLine = 99,
            Timeline = 99,
            timeLine = 99,
            Timelines = 100,
            timeLineSoloPlaylist = 101,
            TRANSFERMONITORING = 103,
            Transfert = 103,
            Transmission = 104,
            UnknownFilter = 105,
            Unspecified = 106,
            VirtualClip = 107,
        }

        public enum PMCoverage : byte
        {
            NONE = 0,
            PM_COVERAGE_NONE = 1,
            FULL = 2,
            NONE_PROTECTED = 3,
            PARTIAL = 4,
            PM_COVERAGE_COMPLETE = 5,
            PM_COVERAGE_PARTIAL = 6,
        }

        public enum PostProcessStatus : byte
        {
            DELAYED = 0,
            Done = 1,
            NotDone = 2,
            Valid = 3,
            Waiting = 4,
        }

        public enum PreLoadMode
        {
            eWait = 0,
        }

        public enum PrimaryType : byte
        {
            NONE = 0,
            TOD = 1,
            USER = 2,
        }

        public enum Priority
        {
            AUTO = 0,
        }

        public enum ProcessusReference
        {
            CydaRia = 0,
        }

        public enum ProfileTOBEDELETED : byte
        {
            NONE = 0,
            NO = 1,
            FALSE = 2,
            IN_CREATION = 3,
            TEMPORARY_PROFILE = 4,
            TO_BE_DELETED = 5,
            TRUE = 6,
            YES = 7,
        }

        public enum ProfileType : byte
        {
            None = 0,
            UNDEFINED = 1,
            Unknown = 2,
            ProfileType_NONE = 3,
            ASSET = 4,
            Asset = 4,
            ASSET_ITEM = 5,
            AssetProfile = 6,
            ASSET_PROFILE_TYPE = 7,
            AUTOMATIC_KEYWORD = 8,
            AutomaticKeyword = 8,
            AUTOMATIC_KEYWORDS = 9,
            Clip = 10,
            CLIP_ASSET = 11,
            COMMON_PROFILE_TYPE_LOG = 12,
            Custom = 13,
            DC_PRODUCTION = 14,
            DC_Production = 14,
            DIR = 15,
            EDIT = 16,
            Edit = 16,
            FIELDS = 17,
            FreeMetadata = 18,
            InclusWithOwner = 19,
            INGEST = 20,
            KPLAYLIST = 21,
            LIVE = 22,
            LOG = 23,
            Log = 23,
            LOGSHEET = 24,
            Logsheet = 24,
            logsheet = 24,
            LogsheetAKItem = 25,
            LOG_SHEETME = 26,
            MANUAL_KEYWORDS = 27,
            MasterClip = 28,
            MEDIA = 29,
            MetaData = 30,
            metadataLogCB = 31,
            Metaprofile = 32,
            NORMAL = 33,
            Player = 34,
            PLAYLIST = 35,
            Playlist = 35,
            PLS = 36,
            ProductionMedia = 37,
            PROFILE = 38,
            PROFILE_BASE = 39,
            PROFILE_BASECLIP = 40,
            PROFILE_BASEFILE = 41,
            PROFILE_BASEGRAPHIC = 42,
            PROFILE_BASEHYPERLINK = 43,
            PROFILE_BASEITEM = 44,
            PROFILE_BASESTILL = 45,
            PROFILE_LOG = 46,
            PROFILE_TYPE_ASSET = 47,
            PROFILE_TYPE_LOG = 48,
            PROFILE_TYPE_LOGSHEET = 49,
            PROFILE_TYPE_PLAYLIST = 50,
            ProfileType_Playlist = 50,
            PROFILE_TYPE_TIMELINE = 51,
            ProfileType_Timeline = 51,
            PROGRAMME_TYPE = 52,
            PT_BasedPlaylist = 53,
            SCRIPT = 54,
            SmartView = 55,
            Story = 56,
            TIMELINE = 57,
            TimeLine = 57,
            Timeline = 57,
            TimeLineClip = 58,
            TL = 59,
            UFAsset = 60,
            UFEdit = 61,
            UFLog = 62,
            UFLogsheet = 63,
            UFPlaylist = 64,
            UFTimeLine = 65,
            UFUm = 66,
            UserField = 67,
            UserFieldLog = 68,
        }

        [Flags]
        public enum ProtectLevel : byte
        {
            IPPROTECT_ITEM = 1,
        }

        public enum ProtectStatus
        {
            IpDirectorProtected = 0,
            LoResIpDirectorProtected = 1,
            LoResXTProtected = 2,
            NotProtected = 3,
            XTProtected = 4,
        }

        public enum ProviderType : byte
        {
            DDD = 4, // 074 sends the copy of a clip under it to the SynchroDB, whose socket type (012 SocketStaticType.SynchroDB) its other clip commands name as 4
        }

        public enum ProxyMode
        {
            Hi = 0,
            Lo = 1,
        }

        public enum RecorderIndex : short
        {
            MAIN = 0,
        }

        public enum RecordingStateEnumType
        {
            REC_FAILED = 0,
        }

        public enum RegenerateArea : byte
        {
            eRAA_FROM_IN_TO_OUT = 0,
        }

        public enum REMAINING_TYPE : byte
        {
            FREEZE = 0,
            FROZEN = 1,
            LOCKED_ON_EVENT = 2,
            NO_LOCK = 3,
            TIMED_EVENT = 4,
        }

        public enum RemainingTimeType : byte
        {
            RApi_Player_Duration = 0,
        }

        public enum REMOTE_ELEMENT_COMMAND
        {
            ipdcmdInsert = 0,
        }

        public enum REMOTE_ELEMENT_TYPE : byte
        {
            ipdtId_Camera = 0,
            ipdtId_Clip = 1,
        }

        public enum RemoteBAction
        {
            Browse = 0,
            BrowseMode = 1,
            Clear = 2,
            ClearPlaylist = 3,
            ClipMediaExplorer = 4,
            DeleteAll = 5,
            DisplayPVW = 6,
            EE = 7,
            EndViewPrevious = 8,
            Enter = 9,
            FastForward = 10,
            FastJog = 11,
            FKey = 12,
            Gang = 13,
            GotoIn = 14,
            GotoOut = 15,
            Grab = 16,
            In = 17,
            JOG = 18,
            KEY_END = 19,
            KEY_PLAY = 20,
            KEY_REC = 21,
            LastClip = 22,
            LastPlaylist = 23,
            LinkPGM = 24,
            Loop = 25,
            LoopElem = 26,
            MarkInPlayer = 27,
            MarkOutPlayer = 28,
            Menu = 29,
            New = 30,
            NEXT = 31,
            Next = 31,
            Out = 32,
            Pause = 33,
            Play = 34,
            PlayerVarSpeed = 35,
            PlayReverse = 36,
            PlayVar = 37,
            PREV = 38,
            Prev = 38,
            PreviousPlaylist = 39,
            PrevTrans = 40,
            RCMS = 41,
            Recue = 42,
            Remote_B_Action_Browse = 43,
            Remote_B_Action_GetInPoint = 44,
            Remote_B_Action_GetOutPoint = 45,
            Remote_B_Action_TemporyJog = 46,
            RESET = 47,
            Return = 48,
            Rewind = 49,
            SearchNextClip = 50,
            SearchNextMark = 51,
            SearchPreviousClip = 52,
            SearchPreviousMark = 53,
            SearchTC = 54,
            SelPgm = 55,
            SelRec = 56,
            SendTo = 57,
            SetIn = 58,
            SetOut = 59,
            Shift = 60,
            ShiftFKey = 61,
            ShiftPlayerVarSpeed = 62,
            ShiftSwitchVar = 63,
            ShowRecStatus = 64,
            SHUTTLE = 65,
            Shuttle = 65,
            Skip = 66,
            Snap = 67,
            Snapshot = 68,
            SPIN_CCW1 = 69,
            SPIN_CW1 = 70,
            Stop = 71,
            SwitchJog = 72,
            SwitchShuttle = 73,
            SwitchVar = 74,
            Sync = 75,
            Take = 76,
            ToBegin = 77,
            ToEnd = 78,
            UnlockRemote = 79,
            Update = 80,
            VAR = 81,
            VARIABLE_SPEED = 82,
            WaitingMode = 83,
            WebBrowserAddFavorites = 84,
            WebBrowserAutoSearch = 85,
            WebBrowserGoBack = 86,
            WebBrowserGoForward = 87,
            WebBrowserGoHome = 88,
            WebBrowserRefresh = 89,
            WebBrowserRemoveFavorites = 90,
            WebBrowserSetHome = 91,
            WebBrowserShowFavorites = 92,
            WebBrowserStopLoading = 93,
        }

        public enum RemoteBConnectionStatus
        {
            CheckingAvailable = 0,
            CONNECTED = 1,
            Connected = 1,
            ConnectedInMaintenance = 2,
            DeviceDetectionError = 3,
            DISCONNECTED = 4,
            Disconnected = 4,
            e_STATUS_Disconnected = 5,
            e_STATUS_SerialLinkUp = 6,
            e_STATUS_Uplog = 7,
            e_STATUS_UsbConnected = 8,
            InError = 9,
            LOST = 10,
            SerialConnected = 11,
            SerialDisconnected = 12,
            UsbConnected = 13,
            UsbDisconnected = 14,
        }

        public enum RemoteBLayout : byte
        {
            VTA = 0,
        }

        public enum RemoteBWheelMode
        {
            NONE = 0,
            RB_WHEEL_MODE_NONE = 1,
            EDIT_MODE = 2,
            JOG_MODE = 3,
            Mode1 = 4,
            Mode3 = 5,
            NORMAL = 6,
            Normal = 6,
            RB_WHEEL_MODE_JOG = 7,
            RB_WHEEL_MODE_SHUTTLE = 8,
            RB_WHEEL_MODE_VARIABLE = 9,
            VARI_MODE = 10,
            WHEEL_MODE_VAR = 11,
        }

        public enum RemotePAction
        {
        }

        public enum RemotePKey
        {
        }

        public enum RemoteType : byte
        {
            DB__MEDIA_ITEM_ = 0,
        }

        public enum RessourceShareConfig
        {
            None = 0,
            Default = 1,
            ExclusiveBig = 2,
            ExclusivSmall = 3,
            MASTERSLAVE = 4,
            Network = 5,
            NO_SHARE = 6,
            NoShare = 6,
            OnlyDfinedLsms = 7,
            RestrictedStandAlone = 8,
            RestrictedStandalone = 8,
            SHARE_ALL = 9,
            SLAVE = 10,
            SPECIFIC_SHARE = 11,
            UNIQUE = 12,
        }

        public enum RessourceType : byte
        {
            CYDARIA_MANAGING = 0,
            Directory = 1,
            DIRECTORY_MANAGING = 2,
            FTP = 3,
            LSM = 1, // the type under which 132 and the SynchroDB read and write an XT's managing SynchroDB
            STORAGE = 5,
            STORAGE_MANAGING = 6,
        }

        public enum RestoreAssetMode
        {
            ALL_ASSETITEMS_IN_ASSET = 0,
            Alone = 1,
            DEFAULT = 2,
            GLOBAL = 3,
            Normal = 4,
            OnClip = 5,
        }

        public enum ResumeAssetItem
        {
            AllFields = 0,
            AssetItemIsClipHires = 1,
            AssetItemIsClipLores = 2,
            AssetItemIsFileHires = 3,
            AssetItemIsFileHiresMustBeOffline = 4,
            AssetItemIsFileLores = 5,
            AssetItemIsFileLoresMustBeOffline = 6,
            Free = 7,
        }

        public enum Role : byte
        {
            NONE = 0,
            Audio = 1,
            BACKUP = 2,
            BACKUP_ROLE = 3,
            Clip_1 = 4,
            Clip_2 = 5,
            Copy = 6,
            Default = 7,
            ENTRY = 8,
            ePrimary = 9,
            EXIT = 10,
            MAIN_ROLE = 11,
            MASTER = 12,
            Master = 12,
            Off = 13,
            OPERATIONAL = 14,
            PLAYBACK = 15,
            PLAYOUT = 16,
            RECORD = 17,
            RECORDER = 18,
        }

        public enum RoutagePortType : byte
        {
            VTR_CONTROL = 0,
        }

        public enum ScreenMode
        {
            LeftScreen = 0,
            RightScreen = 1,
            ScreenDual = 2,
            ScreenDuplicate = 3,
            SCREENMODE_DUAL = 4,
            SCREENMODE_LEFT = 5,
            SCREENMODE_RIGHT = 6,
            SingleScreen = 7,
            UNIQUE_SCREEN = 8,
        }

        public enum SelectionQueueType
        {
            FILE_XLOAD = 0,
        }

        public enum SessionTagType
        {
            DeleteAssetItems = 0,
            DeletePlaylistClips = 1,
            misc = 2,
            SelectedAssetItemsChoice = 3,
        }

        public enum ShowOnline
        {
            Online = 1,
        }

        public enum SOURCE
        {
            RECORDER = 0,
        }

        public enum SourceControlerLockType : byte
        {
            None = 0,
            LockByMe = 1,
            LockByOther = 2,
            LOCKED_BY_MYSELF = 3,
            LOCKED_BY_OTHER_USER = 4,
            UNLOCKED = 5,
        }

        public enum SourceItemState
        {
            ONLINE = 1,     // the live media rows' Online, as the SQL of 025 writes it (MediaItem.Online = 1)
        }

        // Recorder source items are named differently part by part: those names are aliases of RECORDER.
        public enum SourceItemType : byte
        {
            AUDIO = 0,
            AVHSerial = 1,
            CDM = 41,
            Cdm2Enc = 3,
            CDMII = 4,
            CG = 5,
            CHANNEL = 6,
            Clip = RECORDER,
            CmdSrcObjTypeStreamHi = 8,
            CmdSrcObjTypeStreamLo = 9,
            CrashRecorder = 10,
            CydaRia = 11,
            CYDARIA_STORAGE = 12,
            DB_SOURCEITEM_TYPE_VTR = 13,
            ENHMEDIA = 14,
            Error = 15,
            ffGrabber = 16,
            ffMPEGEncoder = 17,
            FILE = 18,
            FILEINGEST = 19,
            HIGHRES = 20,
            INPUT = 21,
            Input = 21,
            IP_6000_T_SERVER = 22,
            ipSourceItemController = 23,
            IPX_Channel = 24,
            Line = 25,
            LiveSource = 26,
            LIVE_TRAIN = 27,
            LsmChannel = RECORDER,
            MEDIA = AVHSerial,   // 071's ingest import reads the live media that its export reads as Type 1 with it
            Memorisation = 30,
            METADATA = 31,
            Multicam = 32,
            MxfFileReader = 33,
            NEARLINE = 34,
            NearLine = 34,
            ONLINE = RECORDER,   // 134 makes the schedule of a source's recorder channel an online asset item
            PLAYER = 36,
            Player = 36,
            Primary = 37,
            RCP = 38,
            REC = RECORDER,
            RecordChannel = RECORDER,
            RECORDER = 2,
            Recorder = 2,
            Recorder_Channel = RECORDER,
            RecorderLowRes = 43,
            RecorderSourceItem = RECORDER,
            RECORDINPUT = 45,
            RECORDOUTPUT = 76,
            REMOTE_TYPE_RECORDER = 46,
            REMOTE_TYPE_STREAM = 47,
            Resource = 48,
            Script = 49,
            SERVICE = 50,
            Shuttle = 51,
            SourceCtrlSource = 52,
            SOURCEITEM_LSM = 53,
            SOURCEITEMTYPE_MEDIASTORAGE = 54,
            SOURCEITEM_TYPE_REC = 55,
            SOURCEITEMTYPE_XFILESTORAGE = 56,
            SOURCE_VIDEO_CLIP = 57,
            STANDARD = 58,
            STREAM = 59,
            Stream = 59,
            STREAMPLAYER = 60,
            STYPE_RECORDER = RECORDER,
            TAPE = 62,
            Target = 63,
            TBXDrive = 64,
            Torbetor = 65,
            Train = 66,
            TREAT_STREAM = 67,
            TYPE_CONTENT_PATH = 68,
            VIDEO = 69,
            VirtualPrimary = 70,
            // the CydaRia/OC recorder: 124 writes it as CydaRia, 134 links it as a virtual recorder and reads its status as CydaRia
            VIRTUAL_RECORDER = CydaRia,
            VST = 72,
            VTR = 73,
            XML = 74,
            Recorder_ASyncUDP = 75,
        }

        public enum SourceItemWarning : short
        {
            NO = 0,
            SOURCE_ITEM_WARNING_NONE = 1,
            All = 2,
            NoWarnings = 3,
            NONE = NO, LOWCAPACITY = 0x10, NORECORDER = 0x20, OFFLINE = 0x40, NO_TARGET = 0x80,
        }

        public enum SpeedSDTI : short
        {
            NONE = 0,
            eSDTISpeed1_485G = 1,
            eSDTISpeed25M = 2,
        }

        public enum SqlConnectionStatus
        {
            // as 049 CIpRemoteDb.Status reads once connected (EnumStatus.CONNECTED)
            SQL_CONNECTION_STATUS_OK = 1,
        }

        public enum SQLConnectionStatus
        {
            OPENED = SqlConnectionStatus.SQL_CONNECTION_STATUS_OK,
        }

        public enum SQLStatus : byte
        {
            Unknown = 0,
            ST_Undefined = 1,
            ACTIVATED = 2,
            ACTIVE = 3,
            Active = 3,
            Added = 4,
            ALL = 5,
            ARCHIVED = 6,
            ASSET_ITEM_CLOSED = 7,
            ASSET_ITEM_COMPLETE = 8,
            ASSET_ITEM_DELETED = 9,
            ASSET_ITEM_PEND_CLOSE = 10,
            ASSET_ITEM_PEND_OPEN = 11,
            ASSET_ITEM_WAITING_NLE = 12,
            ASSET_ITEM_WAITING_SWING = 13,
            // the status of a live row (077 reads playlists, tags and assets with it, 116 DeleteUnused lists live
            // playlists as SQLStatus 1) and of a connected database (077 compares CIpRemoteDb.Status, CONNECTED, with it)
            AVAILABLE = 1,
            Available = 1,
            AVAILABLE_ON_LINE = 15,
            Cancel = 16,
            Cancelled = 17,
            Cancelling = 18,
            CIPSQLST_VALID = 1,
            Connected = 20,
            Created = 21,
            Creating = 22,
            CURRENT = 23,
            DELETE = 128,
            Delete = 128,
            DELETED = 25,
            Deleted = 25,
            DoesNotExistInCML = 26,
            Duplicated = 27,
            Edited = 1, // the live status, which 137 writes on a timeline it created and 139 LoadTimeLine then reads as 1
            ERR_NO_FILE = 29,
            ERROR = 30,
            eStatusError = 31,
            eStatusOnLine = 32,
            Exist = 33,
            EXISTING = 34,
            EXISTS = 35,
            FREE = Available,   // 134 writes its schedules so; its DeleteClip deletes them as Online
            Growing = 37,
            ieEnable = 38,
            ImportPending = 39,
            InAddCondition = 40,
            Ingesting = 41,
            IN_PRODUCTION = 42,
            IsOk = 43,
            Item = 44,
            ITEM_COMPLETED = 45,
            ITEM_DAMAGED = 46,
            ITEM_READY = 47,
            JustCreated = 48,
            kSQLToDelete = 128,
            MANAGED = 50,
            MANAGED_WITHOUT_DIFFSTATUS = 51,
            MAX_RETRIES = 52,
            Modified = 53,
            MovingToTrash = 54,
            NEARLINE = 55,
            NEW = 56,
            New = 56,
            NewAsset = 57,
            NoAction = 58,
            NORMAL = 59,
            Normal = Available, // the live row: 115 and 116's as-will-run log look the online playlist up with it
            NotDeleted = 60,
            NotExist = 61,
            NotLocked = 62,
            Offline = 63,
            OK = Available, // the live row: 074 copies a clip whose asset item has it, as the SynchroDB writes and deletes them with 1
            ON = 65,
            ON_AIR = 66,
            // the live row again: 108 keeps the ganged playlists whose SQLStatus is ONLINE, 077 loads them as Available
            ONLINE = Available,
            Online = Available,
            PENDING = 68,
            Pending = 68,
            PENDING_DELETION = 69,
            PEND_REC = 70,
            PEND_REC_NOW = 71,
            PERMANENT_LOSS = 72,
            PlannedTransfer = 73,
            PREPARING = 115,
            PRESENT = 74,
            ReadPartially = 75,
            Ready = 76,
            ReadyAddedByMediaManager = 77,
            ReadyInCache = 78,
            RetryPend = 79,
            SAVED = 80,
            SCHEDULED = 81,
            SQL_CURRENT = 82,
            SQL_DELETED = 83,
            SQL_LIVE = 1,
            SQL_MOVING = 85,
            SQL_OFFLINE = 1,
            SQL_STATUS_DELETED = 87,
            SQL_STATUS_IN = 1,
            SQLSTATUS_VALID = 1,
            Started = 90,
            STATUS_04_SUCCESS = 91,
            STATUS_FILE_DEACTIVATED = 92,
            statusOff = 93,
            statusOn = 1, // the live status, as 148 reads PlaylistElem.SQLStatus with it where 077 reads 1 (Available)
            STATUS_VALID = 1,
            ST_InLocalCopy = 96,
            ST_InTransfer = 97,
            SYNCHRONIZED = 98,
            TimedOut = 99,
            TO_BE_DELETED = 128,
            TO_CREATE = 101,
            ToCreate = 101,
            ToDelete = 128,
            TRANSFER = 103,
            TRANSFER_IN_PROGRESS = 104,
            UNAVAILABLE = 2,
            UPDATED = 106,
            Updated = 106,
            USED = 107,
            VALID = 1,
            Valid = 1,
            valid = 1,
            Validate = 1,
            VALIDATED = 1,
            Valide = 1,
            Waiting = 112,
            SERVER_FILE_EXISTS = Exist,
            Completed = ITEM_COMPLETED,
            BROWSABLE = 114,
            not_finished = 113,
            Imported = 115,
        }

        public enum SqlStatus : byte
        {
            CONSOLIDATED = 0,
            PRELOAD = 1,
        }

        public enum State
        {
            State_InSpeedSchedule = 0,
            State_IRCORun = 1,
        }

        public enum StateRecorder
        {
        }

        public enum Status : byte
        {
            CLEAN = 0,
            Normal = 1,
            NotAvailable = 2,
            SAVED = 3,
            STATUS_ERROR = 4,
            STATUS_READ_ONLY = 5,
            STATUS_READ_WRITE = 6,
            STATUS_READY = 7,
        }

        public enum StatusPosition : byte
        {
            POSITION_STATUS_AMONG_BACHREAD = 0,
        }

        public enum StatusType : byte
        {
            REC_ERROR = 0,
        }

        public enum StorageActif : byte
        {
            STORAGE_ACTIF = 0,
        }

        public enum StorageMode : byte
        {
            Destination = 0,
            pb = 1,
        }

        public enum StorageOnline : byte
        {
            STORAGE_ONLINE = 0,
        }

        public enum StorageState : byte
        {
            INVALID = 0,
            STORAGE_PARTITION_NONE = 1,
            Active = 2,
            AVAILABLE = 3,
            Connected = 4,
            DETECTED = 5,
            Disabled = 6,
            DISCONNECTED = 7,
            Down = 8,
            ENABLED = 9,
            Enabled = 9,
            eONLINE = 10,
            ERROR = 11,
            FAILED = INVALID,
            Fault = 12,
            ffError = 13,
            ffOnline = 14,
            FILL = 15,
            IDC_IPREMOTECOM_STORAGESTATE_DELETE = 16,
            ID_SS_UP = 17,
            Licensed = 18,
            LinkedForPlayAndArchive = 19,
            NOT_AVAILABLE = 20,
            NOT_READY_TO_PROCESS = 21,
            OFF = 22,
            OFFLINE = 23,
            OK = 24,
            // a running XT, as the database holds it (045 XTSelection, 132 and 139 list the online XTs)
            ONLINE = RUN,
            Online = RUN,
            OPERATIONNAL = Active, // the state of a running XT, 2 (132's getAllLsmRecords reads it so)
            OPERATIONNELLE = 27,
            Ready = RUN,   // a running XT: 115 lists the channels of a Ready storage, its OCX player those of a RUN one
            READY_TO_PROCESS = 29,
            Remootable = 0,   // 054's playlist grid hides the items of such a storage, as 025's twin filter (State != 0) does
            Repair = 31,
            Reserved = 32,
            RUN = 2,
            Started = 34,
            STATE_COMPONENT = 35,
            STATE_DELETED = 36,
            STATE_LOADED = 37,
            STATE_OFFLINE = 38,
            STATE_ONLINE = 39,
            STATE_STOP = 40,
            STATE_VIRTUAL = 41,
            STORAGE_OFFLINE = 42,
            STORAGE_ONLINE = 43,
            STORAGE_PLAYER_IDLE = 44,
            StorageStateOffline = 45,
            StorageStateOnline = 46,
            STORAGE_STATE_TO_BE_DELETED = 47,
            SYNCSTATE_DISCONNECTED = 48,
            DA_DC_STORAGE_READY = Ready,
            DA_DC_STORAGE_UNREACHABLE = NOT_AVAILABLE,
            NEEDS_RECONSIDERATION = 49,
            Offline = OFFLINE,
            READY = Ready,
            DISPATCH = 50,
        }

        public enum StorageStatus : byte
        {
            Online = 0,
        }

        public enum StorageSystem
        {
        }

        // the XT (LSM) storage, under each of its spellings, is type 1: 051 lists the LSMs as Type 1 and 010 marks XT "//1"
        public enum StorageType : byte
        {
            ACSMACHINE = 0,
            ARCHIVE = 65,
            AutonomousFS = 2,
            Central = 3,
            CydaRia = 4,
            Database = 5,
            // the nearline storages, as 015, 132 and 150 each name them
            DIRECTORY = NEARLINE,
            Directory = NEARLINE,
            eCACHED = 7,
            EDITING = 8,
            eIPRemote = 9,
            eLSM = 1,
            eNEARLINE = NEARLINE,
            // the CydaRia/OC recorder's storage: 124 writes it as CydaRia, 010 lists it as EVSBOX and its sources as OC's
            EVSBOX = CydaRia,
            EXPORT = 13,
            ffConfiguration = 14,
            FileServer = 15,
            FILESYSTEM = 16,
            FOLDER = 17,
            FTP = 18,
            IP = 19,
            IPSERVER_XT = 1, // the XT, which 045's XTSelection lists for 010's SetXTConfig
            Jog = 21,
            Local = 22,
            LOCALINTERNAL = 23,
            LOCAL_TREE = 24,
            LogicalStorageManager = 1,
            LSM = 1,
            Lsm = 1,
            LSM_STORAGE_TYPE_STD = 1,
            NEARLINE = 28,
            NearLine = 28,
            Nearline = 28,
            NETWORK = 29,
            OC = CydaRia,
            Online = 31,
            PHYSICAL_TAPE = 32,
            PLAYER = 1,
            Player = 1,
            RECORDER = 34,
            RECORDER_LD = 35,
            SAN = 36,
            SDTI = 37,
            SERVER = 38,
            SOURCE = LSM, // an XT, as 132's getAllLsmRecords lists them for 139's playlist conversion
            STORAGE = 40,
            Storage = 40,
            STORAGE_NO = 41,
            STORAGE_PLAYER_EMPTY = 42,
            // the XT that holds the recorders: 122 reads their routing machine from its storage
            STORAGE_RECORDER = 1,
            STORAGE_TYPE_LSM = 1,
            STORAGE_TYPE_XFILER = 45,
            ST_PASSERELLE = 46,
            ST_XT = 1,
            THESAURUS = 48,
            TYPE_DIRECTORY = 49,
            TYPE_LSM = 1,
            TYPE_MACHINE = 51,
            TYPE_TORBETOR_VIRTUAL_CUBE = 52,
            VDR = 53,
            VIDEO = 54,
            Virtual = 55,
            VTR = 56,
            XSTORE = 57,
            XT = 1,
            Xt = 1,
            XTAM = 59,
            XTREAM = 60,
            XtStd = 1,
            XTVISION = 62,
            e_FTP_RO = 63,
            Aux = 64,
        }

        public enum StorageTypeForEDL : byte
        {
            AllStorages = 0,
            Auto = 1,
            Braveren = 2,
            EmergencyLoading = 3,
            Filesys = 4,
            IPD_DRIVE = 5,
            LSM = 6,
            MainStorages = 7,
            NearLine = 8,
            NO_LSM = 9,
            StreamExternal = 10,
            StreamIp = 11,
        }

        public enum StorageTypeMachine : byte
        {
            StorageTypeMachine_Lsm = 0,
        }

        public enum SynchroDBMasterStatus : byte
        {
            MASTER = 0,
        }

        public enum SynchroManaging
        {
            SYNCHRO_NONE = 0,
        }

        public enum SyncType : byte
        {
            NONE = 0,
            Clips = 1,
            ESsVoyager = 2,
            FILL = 3,
            Fill = 3,
            FK_SYNC = 4,
            FK_TRAINING = 5,
            KEY = 6,
            Key = 6,
            la = 7,
            MS = 8,
            MS_MASTER = 9,
            NO_SYNC = 10,
            NoWaiting = 11,
            Play = 12,
            STC = 13,
            SYNC = 14,
            SYNC_BACKUP = 15,
            SynchroMaster = 16,
            SYNC_MAIN = 17,
            TIME_LINE = 18,
            ToSend = 19,
            Waiting = 20,
        }

        public enum TagAdvanceDelay : byte
        {
            ADVANCE = 0,
            DELAY = 1,
            LeadTime = 2,
            ReactionTime = 3,
        }

        public enum TagCommand : byte
        {
            InMarker = 0,
            OutMarker = 1,
        }

        public enum TagCommands : byte
        {
            AUDIOGAIN = 0,
            AudioLevel = 1,
            MACROCMD = 2,
            MUTE = 3,
            TO_DO_GPI = 4,
            TO_DO_TCP = 5,
            TO_DO_UDP = 6,
            TO_SET_MIXER_CONFIG = 7,
        }

        public enum TagLinkType : byte
        {
            Clip_In = 0,
            Clip_Out = 1,
            Player_Position = 2,
        }

        public enum TagLinkULE : byte
        {
            LINKTO_FIRST_IMAGE = 0,
            LINKTO_FIXED_IMAGE = 1,
            LINKTO_LAST_IMAGE = 2,
        }

        public enum TagSQLStatus : byte
        {
            MODIFIED = 0,
        }

        public enum TargetElementType : byte
        {
            E_ElementType_Clip = 0,
        }

        public enum TargetJobHistoryRefType
        {
            File = 0,
            LSM = 1,
            Playlist = 2,
            PlaylistItem = 3,
            Timeline = 4,
        }

        public enum TargetJobHistorySourceType : byte
        {
            Storage = 0,
        }

        public enum TargetJobHistoryStatus : byte
        {
            NONE = 0,
            UNKNOWN = 1,
            ABORTED = 6,
            Aborted = 6,
            Archived = 3,
            BackupOnPlayer = 56,
            Cancel = 5,
            CANCELED = 6,
            Canceled = 6,
            CANCELLED = 7,
            Cancelling = 8,
            Complete = 3,
            COMPLETED = 3,
            Completed = 3,
            Delay = 11,
            Done = 12,
            DONE_SUCCESS = 3,
            ERROR = 4,
            Error = 4,
            ExportToPlayer = 15,
            FAILED = 4,
            Failed = 4,
            FAILURE = 4,
            FINISHED = 3,
            HISTORY_DELETED = 19,
            HISTORY_ERROR = 4,
            INPROGRESS = 2,
            IN_PROGRESS = 2,
            InProgress = 2,
            InProgressWithWarnings = 22,
            NoJob = 23,
            NoNeed = 24,
            OK = 25,
            Paused = 5,
            PENDING = 27,
            Pending = 27,
            Pirate = 28,
            PROCESSING = 2,
            Processing = 2,
            QUEUED = 30,
            Queued = 30,
            Requested = 31,
            RUNNING = 2,
            Running = 2,
            SCHEDULED = 33,
            SHEDULED = 34,
            Started = 35,
            STOP = 36,
            STOPPED = 37,
            Succeeded = 3,
            SUCCESS = 3,
            Successful = 3,
            SUSPENDED = 5,
            Suspended = 5,
            TARGET_JOB_CANCELLED = 42,
            TARGET_JOB_ERROR = 4,
            TARGET_JOB_FORCING_REQUEUE = 44,
            TargetJobHistoryStatusBad = 45,
            TARGET_JOB_QUEUED = 46,
            TARGET_JOB_RUNNING = 2,
            TARGET_JOB_SLEEPING = 48,
            Terminated = 49,
            transfer = 50,
            TRANSFERT_IN_QUEUE = 51,
            TRANSFERT_PENDING = 52,
            TRANSFERT_STARTED = 53,
            Validating = 54,
            WAITING = 1,
            Waiting = 1,
        }

        public enum TargetJobHistoryType : byte
        {
            EMPTY = 0,
            ARCHIVE = 1,
            BACKUP = 4,
            Backup = 4,
            BroadcastSite = 3,
            COPY = 1,
            Copy = 1,
            DEMAIN = 5,
            EDIT_TO_MEDIA = 6,
            EXPORT = 6,
            Export = 6,
            EXPORT_TRANSFERT = 8,
            EXTRACT = 9,
            FILE_COPY = 10,
            FILE_COPY_REWRAP = 11,
            FILE_IMPORT = 12,
            FILE_MOVE = 13,
            FILE_TO_ISIS_COPY = 14,
            FILE_TRANSFER = 15,
            GIGE_COPY = 16,
            IMPORT = 7,
            Import = 7,
            LORESCREATE = 18,
            LORES_CREATION = 19,
            MOVE = 2,
            Move = 2,
            ONAIR_EXPORT = 21,
            ONAIR_IMPORT = 22,
            RESTORE = 5,
            Restore = 5,
            Sdnet = 24,
            SDTICOPY = 25,
            SDTI_COPY = 25,
            SDTIMOVE = 26,
            SDTI_MOVE = 26,
            SDTI_TIMELINECOPY = 27,
            SDTI_TL_COPY = 28,
            TargetJobHistoryTypeBackup = 4,
            TargetJobHistory_Type_Backup = 4,
            TargetJobHistory_Type_C2OFileCopy = 30,
            TargetJobHistory_Type_C2OFileMove = 31,
            TargetJobHistory_Type_C2OTransfer = 32,
            TargetJobHistory_Type_Empty = 33,
            TargetJobHistoryType_FileCopy = 34,
            TargetJobHistoryTypeFileImport = 35,
            TargetJobHistory_Type_FileImport = 35,
            TargetJobHistoryType_FileMove = 36,
            TargetJobHistoryTypeFileTransfert = 37,
            TargetJobHistoryTypeGigECopy = 38,
            TargetJobHistory_Type_GigELocalCopy = 39,
            TargetJobHistory_Type_LoResCreation = 40,
            TargetJobHistoryTypeLowResCreation = 41,
            TargetJobHistoryTypeNothing = 42,
            TargetJobHistory_Type_Restoration = 5,
            TargetJobHistoryTypeRestore = 5,
            TargetJobHistoryTypeSDTICopy = 45,
            TargetJobHistory_Type_SDTILocalCopy = 46,
            TargetJobHistory_Type_SDTILocalMove = 47,
            TargetJobHistoryTypeSDTIMove = 48,
            TargetJobHistory_Type_SDTITL = 49,
            TargetJobHistoryType_SDTITLCopy = 50,
            Transcode = 9,
            XT_GIGE_EXPORT = 52,
            XT_IMPORT = 53,
            XTVIAMPEGFILE = 54,
            YouCut = 55,
        }

        /// <summary>The kinds of targets in 124's order of target views (frmEditConfig.TargetsMode); Braveren and FCP are also their Target.Type.</summary>
        public enum Targets_Type_Enum
        {
            TARGET_SHARED_FOLDER = 1,
            TARGET_BRAVEREN_2 = 2,
            TARGET_FCP_2 = 3,
            TARGET_CUTE_EDITOR = 4,
        }

        public enum TargetSourceType : byte
        {
            AVSPFILE = 1,
            EDIT_TL = 7,
            File = 1,
            IPDChronology = 8,
            IPEdit = 7,
            LSM = 0,
            LSM_CLIP = 0,
            PLAYLIST = 8,
            SOURCE_CLIP = 8,
            Source_Edit = 9,
            Source_IP_Edit_Timeline = 7,
            Source_Playlist = 8,
            Source_X_Recorder = 6,
            Source_XT_Clip = 0,
            STORAGE = 14,
            TIMELINE = 15,
            TORBETOR_HD = 6,
            XTClip = 0,
            XTRecorder = 6,
        }

        public enum TargetType
        {
            Distribution = 0,
            Managed = 1,
            ManagedSimple = 2,
            Preselection = 3,
        }

        public enum TC_PRIMARY : byte
        {
            // the primary time code of a clip: 077's Clip writes the TOD block's marker as 0 and the USR block's as 1,
            // which its decoder and the SynchroDB read back as TOD and USR (139 reads a timeline clip's 0 and 1 so too)
            TOD = 0,
            USR = 1,
            USER = USR, // 074's ModifyTCIn and 077's Log take the user time code under this name
            NONE = 97,
            UNDEFINED = 98,
            UNKNOWN = 2,
            NOT_DEFINED = 3,
            INVALID = 4,
            NULL = 5,
            PRIMARY_TYPE_TC_NULL = 6,
            TC_PRIMARY_NONE = 7,
            TC_NONE = 7,
            TYPE_UNKNOWN = 8,
            TC_INVALID = 9,
            @true = 10,
            ASSET = 11,
            Auto = 12,
            BTC = 13,
            Default = 14,
            eTimeCode = 15,
            ID_EXTY_LTC = 16,
            ieTCP_IRQ = 17,
            ieTCP_SOM = 18,
            invisible = 19,
            IRT = 20,
            LEGACY = 21,
            LTC = 22,
            ltc = 22,
            MATERIAL = 23,
            M_TC_REC = 24,
            NoTimeCode = 25,
            OFFSIDE = 26,
            ONLINE_TIMECODE = 27,
            ON_TCIN = 28,
            ORIGINATE = 29,
            PhysicalTrack = 30,
            PRIMARY = 31,
            PRIMARY_TIMECODE = 32,
            PRIMARY_TIMECODE_ABSTIME = 33,
            PRIMARY_TYPE_TC_USER = 34,
            PRIM_TOD = 35,
            PROG = 36,
            ptTod = 37,
            ptUser = 38,
            RECORD_START_TC_SAME_SOURCE = 39,
            SDI = 40,
            SELECTED = 41,
            SOM = 42,
            SOURCE = 43,
            TC = 44,
            TC1 = 45,
            TC2 = 46,
            TCBNC = 47,
            TC_EBU = 48,
            TC_FASTEST = 49,
            TCG1 = 50,
            TC_IN = 51,
            TCIP_TIME_OF_DAY = 52,
            TC_LTC = 53,
            TC_LTC1 = 54,
            TC_ORIGINAL = 55,
            TC_PREF = 56,
            TC_PRIMAIRE_TC_1 = 57,
            TC_PRIMARY_BLACK = 58,
            TC_PRIMARY_LOCAL = 59,
            TC_PRIMARY_LTC = 60,
            TC_PRIMARY_NOT_AVAILABLE = 61,
            TC_PRIMARY_PRIMARY = 62,
            TC_PRIMARY_SLSM = 63,
            TC_PRIMARY_TC1 = 64,
            TC_PRIMARY_TC_SOURCE_TOD = 65,
            TC_PRIMARY_TIME_OF_DAY = 66,
            TC_PRIMARY_TOD = 67,
            TC_PRIMARY_USER = 68,
            TC_PRIMARY_VITC = 69,
            TC_PRIMAY_USER = 70,
            TC_PRIM_TOD = 71,
            TC_PRIM_USR = 72,
            TCP_TOD = 73,
            TC_SECONDARY_UNAVAILABLE = 74,
            TCS_IN = 75,
            TC_SMPTE = 76,
            TC_SOURCE = 77,
            TC_SYSTEM = 78,
            TC_TIMEOFDAY = 79,
            TC_TIME_OF_DAY = 79,
            TC_TOD = 80,
            TcTod = 80,
            TC_USER = 81,
            TIMECODE = 82,
            TIMECODE_IN = 83,
            Timecode_LTC1 = 84,
            TIMECODE_TOD = 85,
            TIMECODE_USR = 86,
            TIMELINE_TOD = 87,
            TORBETOR_SYSTEM = 89,
            TYPE_NO_TC = 90,
            TYPE_TCTOD = 91,
            UserBits = 93,
            VITC = 95,
            VITCNOUSE = 96,
        }

        public enum TC_TAG : byte
        {
            AUDIO_SWAP = 0,
            EFFECT_GPI = 1,
            GPI = 2,
            LEVEL_IN = 3,
            LEVEL_OUT = 4,
            LOCATOR = 5,
        }

        public enum TC_TYPE
        {
            NONE = 0,
            Undefined = 1,
            TC_NONE = 2,
            TC_TYPE_NONE = 3,
            ANAL_LTC = 4,
            ANC_LTC = 5,
            ANC_VITC = 6,
            BINARY = 7,
            DATE = 8,
            DF = 9,
            DF_NDF = 10,
            DURATION = 11,
            GENERAL = 12,
            LTCRC = 13,
            NDF = 14,
            SMPTE = 15,
            SMPTE_LTC = 16,
            TC25Image = 17,
            TC_DROP = 18,
            TC_FLIP_FLOP_PLAY = 19,
            TC_HANC_LTC = 20,
            TC_HANC_VITC = 21,
            TC_QUOTATION = 22,
            TC_SOURCE_UVITC = 23,
            TCT_DEFAULT = 24,
            TCT_PROJECT = 25,
            TC_TYPE_ANAL_LTC = 26,
            TC_TYPE_DURATION = 27,
            TC_TYPE_TIMECODE = 28,
            TC_VTR = 29,
            TIMECODE = 30,
            TIMECODE_TYPE_SYS = 31,
            TOD = 32,
            USER = 33,
            TC_TYPE_LTC_10B_INTERP = 34,
        }

        public enum TCPFormat : byte
        {
            TCP_25_I = 0,
            TCP_30_DF = 1,
            TCP_30_I = 2,
        }

        public enum TCType : byte
        {
            ExitTC = 0,
        }

        public enum ThreadState
        {
            CONNECTED = 1,
        }

        public enum ThumbGrabType : byte
        {
            GRAB_TO_FILE = 0,
        }

        public enum TimeCodePrimarySource
        {
            TIMECODEPRIMARYSOURCE_NONE = 0,
        }

        public enum TimelineTLVersion
        {
            IsUnicodeBit = 0,
        }

        public enum TLVFormat : byte
        {
            TL10200 = 0,
            TL10201 = 1,
            TL50 = 2,
            TL5994 = 3,
            TL7192 = 4,
            TL7196 = 5,
            TL8192 = 6,
            TL8196 = 7,
            TL9198 = 8,
            TL9199 = 9,
        }

        public enum TorbetorMetadataDateTimeFormat
        {
            DateStrTorbetor = 0,
            DateTimeStr = 1,
            DateTimeStrTorbetor = 2,
            TimecodeStr = 3,
        }

        public enum TorbetorMetadataParseMode
        {
            DefaultMode = 0,
            INITIAL = 1,
            Network = 2,
            XT = 3,
        }

        public enum TorbetorTagType : byte
        {
            AUDIO_OFFSET = 0,
        }

        public enum TorvoLinCommand
        {
            CMD_ALLCOMPLETEERROR_V1 = 0,
            CMD_ASSETITEMHASERROR_V1 = 1,
            CMD_ASSETITEM_UPDATED_V1 = 2,
            CMD_JOBPROGRESS_V1 = 3,
            CMD_LSMOFFLINE_V1 = 4,
            CMD_LSMONLINE_V1 = 5,
            CMD_SOURCEITEMONLINESTATUSWARNING_V1 = 6,
            CMD_SOURCEITEM_UPDATED_V1 = 7,
            CMD_SOURCEITEMWARNING_V1 = 8,
            CMD_SOURCE_UPDATED_V1 = 9,
        }

        [Flags]
        public enum TransferType : byte
        {
            eTransferTypeIn = 1,
            eTransferTypeOut = 2,
        }

        public enum TransitionType : byte
        {
            CUT = 0,
        }

        public enum TreeItemType
        {
            Archive = 0,
            Channel = 1,
            Directory = 2,
            DirectoryNearline = 3,
            Family = 4,
            Ftp = 5,
            HighResSet = 6,
            Library = 7,
            Specific = 8,
        }

        public enum TriggerType : byte
        {
            CH_SOURCE = 0,
            PLAYER = 1,
        }

        public enum Type : byte
        {
            FILE = 0,
            HiRes = 1,
            ITEM_BRAVEREN_FILE = 2,
            ITEM_VIDEO_FILE = 3,
        }

        public enum TypeMachine : byte
        {
            Unknown = 0,
            NO_DEFINE = 1,
            APOLLON = 2,
            ARCHIVE_MACHINE = 3,
            ASIP = 4,
            CIP_REMOTE_TYPE_LSM = 5,
            CIP_REMOTE_TYPE_XFILE = 6,
            CydaRia = 7,
            DDR = 8,
            DVI4 = 9,
            ELEM = 10,
            eMIR = 11,
            eSDDC = 12,
            eServer = 13,
            eTypeMachineHwRemote1 = 14,
            eTypeMachineHwRemote2 = 15,
            eXT2 = 16,
            FILE = 17,
            FILE_TRANSFER = 18,
            FPTS = 19,
            HRServeur = 20,
            IPR_TORBETOR = 21,
            IPX = 22,
            LSM = 23,
            MACHINE_COMPACT = 24,
            NEX = 25,
            NORMAL_MACHINE = 26,
            ORIGINAL = 27,
            RESENTER = 28,
            SDTI = 29,
            STORAGE = 30,
            Strada = 31,
            Subtitling = 32,
            TORBETOR = 33,
            TOS = Unknown, // the XT's machine as the XT reports it (NetInfoMachine's two-bit field, written in Storage by 132), which 045 XTSelection lists
            TYPE_MACHINE_IFMS = 35,
            TYPE_MACHINE_P2 = 36,
            TYPE_VDOC = 37,
            V10 = 38,
            WAN = 39,
            XFileTransfer = 40,
            XT = 41,
            xt = 41,
            XtNetwork = 42,
            XTProvider = 43,
            // machine kinds that 045 (RestoreTo) and 074 (makeClip) test, none of the above
            TYPE_SCREEN = 44, CLOUD_VIRTUAL_AUTOMATIC = 45,
        }

        public enum TypeMedium : byte
        {
            XFile = 0,
        }

        public enum TYPERESSOURCE : byte
        {
            TRLsm = 1,
            TRStorage = 1,
        }

        public enum TypeSDTI : byte
        {
            NONE = 0,
            No = 1,
            CIP_REMOTE_TYPE_SDTI_NONE = 2,
            CIP_REMOTE_TYPE_SDTI_CLIENT = 3,
            CIP_REMOTE_TYPE_SDTI_MASTER = 4,
            CIP_REMOTE_TYPE_SDTI_SERVER = 5,
        }

        public enum UFFieldType
        {
            UF_MEMO = 0,
            UF_SQL = 1,
            UF_STRING = 2,
        }

        public enum UFProfileType : byte
        {
            Default = 0,
            Input = 1,
            LogSheetMeta = 2,
            LogSheetMetaAKPreFill = 3,
        }

        // The profile editor (111 CBTypeItem) names TC and NUMBER what the metadata manager reads as TIMECODE and INTEGER.
        public enum UFType : byte
        {
            NONE = 0,
            UNDEFINED = 1,
            UNKNOWN = 2,
            Unknown = 2,
            Boolean = 3,
            boolean = 3,
            Check = 4,
            Choice = 5,
            cipUFDate = 6,
            cipUFIntScalarDate = 7,
            cipUFIntScalartime = 8,
            cipUFNumeric = 9,
            cipUFString = 10,
            cipUFTime = 11,
            COMBO = 12,
            Combo = 12,
            comboBox = 13,
            COMBOGRAPHIC = 14,
            Conducted = 15,
            CUE = 16,
            DATE = 17,
            Date = 17,
            DatePicker = 18,
            DATETIME = 19,
            datetime = 19,
            Desc = 20,
            deviceId = 21,
            DropDown = 22,
            durationTimecode = 23,
            eCombo = 24,
            eDateTime = 25,
            eMemo = 26,
            eNumber = 27,
            eString = 28,
            eTimeCode = 29,
            Float = 30,
            INT = 31,
            Int = 31,
            INTEGER = 32,
            Integer = 32,
            List = 33,
            LONGTEXT = 34,
            LOOKUP = 35,
            MEMO = 36,
            Memo = 36,
            MULTI_LIST = 37,
            NOTYPE = 38,
            Num = 39,
            NUMBER = INTEGER,
            NUMERIC = 41,
            Numeric = 41,
            Options = 42,
            Other = 43,
            Password = 44,
            Picture = 45,
            RadioList = 46,
            Server = 47,
            StatusList = 48,
            STRING = 49,
            TC = TIMECODE,
            TEXT = 51,
            Text = 51,
            text = 51,
            TextArea = 52,
            TEXTBOX = 53,
            TextBox = 53,
            TextField = 54,
            Time = 55,
            TIMECODE = 56,
            TimeCode = 56,
            Timecode = 56,
            timecode = 56,
            Truncate = 57,
            YESNO = 58,
        }

        public enum UFUpdateType
        {
        }

        public enum USER_NOTIFY_SENSITIVE
        {
            USER_NOTIFY_SENSITIVE_JOB_CHANGED = 0,
            USER_NOTIFY_SENSITIVE_STORAGE_LIST_CHANGED = 1,
        }

        public enum UsersStatus : byte
        {
            ENABLE = 0,
            Enable = 0,
            IPDIRECTOR_STATUS_AVAILABLE = 1,
            NORMAL = ENABLE,
        }

        public enum UserStatus : byte
        {
            Valid = 0,
        }

        public enum UserType : byte
        {
            IP_DIRECTOR_GROUPS = 0,
            NORMAL = 1,
            Profil = 2,
            PROFILE = 3,
            USER = NORMAL,
            User = NORMAL,
            USR_TYPE_EASY_SETUP = 5,
            UTGeneric = 6,
            UTSuperUser = 7,
        }

        // Named only by callers' using aliases; they use no member.
        public enum Utilities
        {
        }

        // Named only by callers' using aliases; they use no member.
        public enum Version
        {
        }

        public enum VFormat : byte
        {
            Video_Undefined = 0,
            VideoMask = 7,
        }

        public enum VIDEO_FORMAT : byte
        {
            PAL = 0,
        }

        public enum VideoCompressionType
        {
            VCOMP_MPEG2 = 0,
        }

        public enum VideoDisplayMode
        {
            None = 0,
            AVH = 1,
            Capture = 2,
            CAPTURE_AUDIO_VIDEO = 3,
            CAPTURE_VIDEO_ONLY = 4,
            File = 5,
            MEDIAVIEWER = 6,
            NO_CONNECTION = 7,
            OnlyFilter = 8,
            OtherSoftwarePlayer = 9,
            Preview = 10,
            SMALL = 11,
            SOFTWARE_PLAYER = 12,
            STOP = 13,
        }

        public static class VideoEffectType
        {
            public const byte UNDEFINED = 0;
            public const byte CUT = 1;
        }

        public enum VideoEffectType_value
        {
            cut = 0,
        }

        public enum VideoFormat : byte
        {
            PAL = 0,
            VideoFormat_SDi = 1,
        }

        public class VideoFormatDefinition
        {
            public enum VideoFormat : byte
            {
                PAL = 0,
            }
        }

        public enum VideoFX : byte
        {
            None = 0,
            UNDEFINED = 1,
            AUDIO = 2,
            CIRCLE = 3,
            clVFX_Cut = 4,
            clVFX_Dissolve = 5,
            clVFX_EffectCombined = 6,
            clVFX_OneClickBlack = 7,
            clVFX_Wipe_Horz33 = 8,
            clVFX_Wipe_Horz50 = 9,
            clVFX_Wipe_Vertical = 10,
            CUT = 11,
            Cut = 11,
            CutVideo = 12,
            D1_DIP_TO_BLACK = 13,
            D1_FADE_0N = 14,
            D1_FADE_OFF = 15,
            DISSOLVE = 16,
            EnumVideoFX_BLACK_FADE_IN = 17,
            EnumVideoFX_BLACK_FADE_IN_OUT = 18,
            EnumVideoFX_BLACK_FADE_OUT = 19,
            EnumVideoFX_CUT = 20,
            EnumVideoFX_SOFT = 21,
            EnumVideoFX_WIPELR = 22,
            EnumVideoFX_WIPERL = 23,
            Fade_FromBlack = 24,
            Fade_ToBlack = 25,
            Fade_ToFromBlack = 26,
            LeftToRight = 27,
            MIX = 28,
            Mix = 28,
            PIpVidFadeFromBlack = 29,
            PIpVidFadeFromToBlack = 30,
            PIpVidFadeToBlack = 31,
            PIpVidMix = 32,
            PIpVidRepl = 33,
            PIpVidWipeLR = 34,
            PIpVidWipeRL = 35,
            PUSH = 36,
            RightToLeft = 37,
            VIDEOFX_TYPE_CUT = 38,
            VIDEOFX_TYPE_FADEFROMBLACK = 39,
            VIDEOFX_TYPE_FADETOBLACK = 40,
            VIDEOFX_TYPE_FADETOFROM_BLACK = 41,
            VIDEOFX_TYPE_MIX = 42,
            VIDEOFX_TYPE_WIPELR = 43,
            VIDEOFX_TYPE_WIPERL = 44,
            VIDEOTRANSITION_CUT = 45,
            WIPE = 46,
            WIPE_DOWN_UP = 47,
            WIPE_DU = 48,
            WIPE_LEFT_RIGHT = 49,
            WIPE_LR = 50,
            Wipe_LR = 50,
            WIPE_RIGHT_LEFT = 51,
            WIPE_RL = 52,
            Wipe_RL = 52,
            WIPE_UD = 53,
            WIPE_UP_DOWN = 54,
        }

        public enum VideoStandard
        {
            _1080i50 = 0,
            _1080i59_94 = 1,
            _1080p25 = 2,
            _1080p29_97 = 3,
            _1080p30 = 4,
            _1080p50 = 5,
        }

        public enum VirtualLsmIDModule
        {
            Acquisition = 0,
            ASSETITEM = 1,
            AutoIngestOrMassRecord = 2,
            ClipManager = 3,
            DataTransfert = 4,
            ERevussGate = 5,
            Infos = 6,
            IPDIRECTOR = 7,
            IPLINK_FILL_KEY_ID = 8,
            Layout = 9,
            MODULE_ARCHIVE = 10,
            MODULE_BROWSE = 11,
            MODULE_CMS = 12,
            MODULE_HIGHRES = 13,
            MODULE_LIST = 14,
            MODULE_LIST_LIVE = 15,
            MODULE_PLAY_INFO = 16,
            MODULE_RESTORE = 17,
            PLAYER = 18,
            Player = 18,
            PrimaryCodec = 19,
            QUAD_CLIPLIST = 20,
            Thesaurus = 21,
            ToolBar = 22,
            Video_Editing = 23,
            VirtualAssetGrouping = 24,
            WPF = 25,
        }

        public enum VpeTrackType : byte
        {
            eVpeTrackType_VIDEO = 0,
        }

        public enum VtrAutoEditMode : byte
        {
            AUTO_EDIT_OFF = 0,
            Complete = 1,
            FillScreen = 2,
            FillScreenStart = 3,
            FillScreenWaitLocked = 4,
            FullRewind = 5,
            FullRewindWait = 6,
            Init = 7,
            InSense = 8,
            Locked = 9,
            Locked_InReached = 10,
            Locked_OutReached = 11,
            MakeClip = 12,
            MakeClipDone = 13,
            Preroll = 14,
            Prerolling = 15,
            PrerollStart = 16,
            Search = 17,
        }

        public enum VtrBatchItemSentToType : byte
        {
            ARCHIVE = 0,
            Archive = 0,
            Bin = 1,
            BlackMagic422 = 2,
            BroadcasterTarget = 3,
            Button = 4,
            DefaultArchive = 5,
            DefaultPlayList = 6,
            EXPORT = 7,
            MSCENERECORD = 8,
            MULTIPLAYLIST = 9,
            MULTIRECORD = 10,
            ONAIR = 11,
            OPENMXF = 12,
            PLAYLIST = 13,
            PURGE = 14,
            RoutersTarget = 15,
            SwitcherTarget = 16,
            SystemTarget = 17,
            Tray = 18,
            VTR_BATCH_ITEM_SENT_TO_TYPE_BIN = 19,
            VTR_BATCH_ITEM_SENT_TO_TYPE_BRAVEREN = 20,
            VTR_BATCH_ITEM_SENT_TO_TYPE_CLEAN_EDIT = 21,
            VTR_BATCH_ITEM_SENT_TO_TYPE_DEFAULT_ARCHIVE = 22,
            VTR_BATCH_ITEM_SENT_TO_TYPE_FCP = 23,
            VTR_BATCH_ITEM_SENT_TO_TYPE_INTERPLAY_GROUP = 24,
            VTR_BATCH_ITEM_SENT_TO_TYPE_NEARLINE = 25,
            VTR_BATCH_ITEM_SENT_TO_TYPE_PLAYLIST = 26,
            VTR_BATCH_ITEM_SENT_TO_TYPE_TARGET = 27,
            VTR_BATCH_ITEM_SENT_TO_TYPE_XML_REFERENCING = 28,
            VTR_BATCH_ITEM_SENT_TO_TYPE_XT = 29,
            VTR_CHAN_ARCHIVE = 30,
        }

        public enum VtrBatchStatus : byte
        {
            VTR_NONE = 0,
            Aborted = 1,
            COMPLETE = 2,
            Complete = 2,
            Doing = 3,
            Duplicate = 4,
            Error = 5,
            NotUsed = 6,
            Timeout = 7,
            Warning = 8,
        }

        public enum VtrDeviceType : byte
        {
            Unknown = 0,
            Betacam_SX_DHW_A20_O = 1,
            Betacam_SX_DHW_A24_O = 2,
            Betacam_SX_DNW_A30_O = 3,
            Betacam_SX_DNW_A700P = 4,
            DigitalBetaCam_DVW_A500 = 5,
            DigitalBetaCam_DVW_A500A = 6,
            DigitalBetaCam_DVW_A500P = 7,
            DigitalBetaCamP_DVW_500BH = 8,
            DigitalBetaCamP_DVW_500CH = 9,
            DigitalBetaCamP_DVW_500KH = 10,
            DVR1 = 11,
            ECVTR_AR100K = 12,
            ECVTR_AR100PK = 13,
            ECVTR_AR1100K = 14,
            ECVTR_AR150E = 15,
            ECVTR_AR150PK = 16,
            ECVTR_EX_UNDEF = 17,
            EXPRESSCARD = 18,
            F01_2048 = 19,
            F01_XDCAM_A = 20,
            F01_XDCAM_B = 21,
            F02_1800 = 22,
            F02_600 = 23,
            F03_2048_317 = 24,
            F05_10000 = 25,
            F100_1000200 = 26,
            F100_1000400 = 27,
            F100_1000800 = 28,
            F100_2000400 = 29,
            F100_2000800 = 30,
            F100_200200 = 31,
            F100_20032 = 32,
            F100_200400 = 33,
            F100_2005400 = 34,
            F100_400400 = 35,
            F100_400800 = 36,
            F100_64064 = 37,
            F200_1000F20032 = 38,
            F200_1000F3 = 39,
            F200_12800 = 40,
            F200_8000128 = 41,
            FP200_2000400UF50 = 42,
            HDCAM_SR = 43,
            IMAGE_STORE = 44,
            IMX_MESUREMENT_UNIT = 45,
            IMX_MSW_R400P_EU = 46,
            IMX_MSW_R400P_K = 47,
            IMX_MXW1200P = 48,
            IMXP_MHW_S950P = 49,
            SONY = 50,
            SRW_MAIN_UNIT = 51,
            SRW_MONITOR_UNIT = 52,
            SXP_SRW_A8P = 53,
            SX_SRWA5 = 54,
            XDCAMEX_HD = 55,
            XDCAM_HD_422 = 56,
            XMLDEVICE_VTR1 = 57,
        }

        public enum VtrJobType : byte
        {
            VTR_AUTO_EDIT = 0,
            VTR_COMPLETE_TAPE = 1,
        }

        public enum VtrRunningMode : byte
        {
            Batch = 0,
            FullImport = 1,
            Normal = 2,
            Simple = 3,
            VTR_RUNNING_MODE_REGULAR = 4,
        }

        public enum VtrTapeDirection
        {
            FORWARD = 0,
            Forward = 0,
            Reverse = 1,
        }

        public enum XFileBackupState : byte
        {
            XFILEBACKUPSTATE_CONNECTED = 0,
            XFILEBACKUPSTATE_DISCONNECTED = 1,
        }

        public enum XFileBackupStatus : byte
        {
            UNDEFINED = 0,
            FILE_BACKUP_NONE = 1,
            Archived = 2,
            BackupOnPlayer = 3,
            Cancelling = 4,
            Del = 5,
            Delay = 6,
            Done = 7,
            Error = 8,
            Issue = 9,
            NoNeed = 10,
            Not_Issue = 11,
            Pirate = 12,
            Processing = 13,
            Queued = 14,
            transfer = 15,
            transferToPlayer = 16,
            XFILEBACKUPITEMSTATUS_WORKING = 17,
            XFILE_BACKUP_STATUS_CANCELED = 18,
            XFILE_BACKUP_STATUS_ERROR = 19,
            XFILE_BACKUP_STATUS_REQUEUE = 20,
            XFILE_BACKUP_STATUS_RUNNING = 21,
            XFILE_BACKUP_STATUS_TOBEDONE = 22,
            XFILEBACKUPSTATUS_VALID = 23,
        }

        public enum XFileBackupType : byte
        {
            NONE = 0,
            XFileBackupUnknown = 85,
            ALLIANCE = 87,
            ARCHIVE = 88,
            ARCHIVE_HD = 103,
            ARCHIVE_SD = 102,
            BACKUP_CART = 104,
            BackupNode = 7,
            BackupUnit = 8,
            BigBackup = 9,
            BRAVEREN = XFILE_BACKUP_TYPE_AAF,
            Braveren = XFILE_BACKUP_TYPE_AAF,
            BRAVEREN_FILE_MANAGER = XFILE_BACKUP_TYPE_AAF, // 150 writes the job of a target of this type with the transfer manager, workspace and BraverenType of 124's Braveren targets
            CDM = 12,
            Channel = 13,
            CISXD = 14,
            CLEAN_EDIT = XFILE_BACKUP_TYPE_CLEANEDIT,
            CleanEdit = XFILE_BACKUP_TYPE_CLEANEDIT,
            CLEAN_EDIT_DB = XFILE_BACKUP_TYPE_CLEANEDIT, // 150 writes the job of a target of this type with the DSN fields of 124's Clean Edit targets
            COMPRESSION_ENGINE = 17,
            COPYGIGE = XFILE_BACKUP_TYPE_XT,
            CopyGigE = XFILE_BACKUP_TYPE_XT,
            DEMAIN = 19,
            Edius = 20,
            ENUM_XFILE_BACKUP_TYPE_BRAVEREN = 21,
            ENUM_XFILE_BACKUP_TYPE_CLEAN_EDIT = 22,
            ENUM_XFILE_BACKUP_TYPE_FCP = 23,
            ENUM_XFILE_BACKUP_TYPE_INTERPLAY_GROUP = 24,
            ENUM_XFILE_BACKUP_TYPE_IP_CLIP_MANAGER = 25,
            ENUM_XFILE_BACKUP_TYPE_MEDIA_EXCHANGE = 26,
            ENUM_XFILE_BACKUP_TYPE_XAM = 27,
            EXPORT_ARCHIVE = 28,
            EXPORTOMNEON_ARCHIVE = 29,
            External = 30,
            EXTRACT = 31,
            Family = 32,
            FCP = XFILE_BACKUP_TYPE_FCP,
            FILE = 34,
            File = 34,
            FileBackupType_MirrorFS2 = 35,
            FileBackupType_NoHalfhour = 36,
            FINAL_CUT = XFILE_BACKUP_TYPE_FCP,
            FinalCutPro = XFILE_BACKUP_TYPE_FCP,
            FinalCutProController = 39,
            Ftp = 40,
            FTP_BACKUP = 41,
            GALAXY = 42,
            Gigabit = XFILE_BACKUP_TYPE_XT,
            GROUP = XFILE_BACKUP_TYPE_GROUP,
            Group = XFILE_BACKUP_TYPE_GROUP,
            HighResSet = 45,
            IMPORT_ARCHIVE = 46,
            IMPORTOMNEON_ARCHIVE = 47,
            IP_STREAMING = 48,
            JOURNALISM = 49,
            Library = 50,
            LOCAL_BACKUP = 51,
            LOCALSTORAGE = 52,
            LSM = 53,
            MOVE = 54,
            Mxf = 55,
            Nas = 56,
            NEARLINE = 57,
            NEARLINE_FCP = 58,
            OpenCleanEditController = 59,
            OpenIPController = 60,
            Premiere = 61,
            SHARED_DRIVE = 62,
            SONY = 63,
            Specific = 64,
            STREAM = 65,
            TAPE = 66,
            Target = 67,
            TRALIS = 68,
            TYPE_AFTER_BACKUP = 69,
            TYPE_ARCHIVE = 70,
            TYPE_CLIPDB = 71,
            TYPE_MEDIA_MANAGER = 72,
            TYPE_NRT = 73,
            TYPE_OFFLINE = 74,
            TYPE_ONLINE = 75,
            TYPE_QUICKTIME = 76,
            TYPE_REMOTEXT = 77,
            UPDATE = 78,
            VOIP = 79,
            VTR = 80,
            XFILE = 81,
            XFileBackupFinalCutPro = 82,
            XFileBackupForcedContiguous = 83,
            XFileBackupRawDataCopy = 84,
            XFILE_BACKUP_TYPE_AAF = 2, // 124's configuration editor reads and writes the Braveren targets (AAF) as Target.Type 2
            XFILE_BACKUP_TYPE_ARCHIVE = 86,
            XFILE_BACKUP_TYPE_CLEANEDIT = 1, // 124's configuration editor reads and writes the Clean Edit targets as Target.Type 1
            XFILE_BACKUP_TYPE_FCP = 3, // 124's configuration editor reads and writes the FCP targets as Target.Type 3
            XFILE_BACKUP_TYPE_GROUP = 6, // 124's configuration editor reads and writes the group targets as Target.Type 6
            XFILE_BACKUP_TYPE_XML = XML, // 045's Send To lists by this name the XML targets that 150's archive thread sends as XML
            XFILE_BACKUP_TYPE_XT = 4, // 124's configuration editor reads and writes the XT targets as Target.Type 4; 150 copies to another XT by a target of that type
            XML = 5, // 124's configuration editor reads and writes the XML targets as Target.Type 5
            Xml = XML,
            XML_DRIVE = 93,
            XPORT = 94,
            XSEND = 95,
            XT = XFILE_BACKUP_TYPE_XT,
            XT_ACCESS = 97,
            XTCopy = XFILE_BACKUP_TYPE_XT,
            XT_FILE_MANAGER = XML, // 150 gives the job of a target of this type, the XML target whose XtLink file it writes in the target's directory, its transfer type by this name
            XT_FTP_BACKUP = XFILE_BACKUP_TYPE_XT, // 150 writes the XT address, port, FTP login and password of the target of this type, the fields of 124's XT targets
            XtremiaController = 101,
        }

        public enum XFileBackupUnitType : byte
        {
            TORBETOR_XFBU_UNKNOWN = 0,
            ALLIANCE = 1,
            DiskBaseUnit = 2,
            FTP = 3,
            IPUnit = 4,
            LocXT = 5,
            QUDDRIGA_1 = 6,
            SAN = 7,
            TYPE_IP = 8,
            XFILE_GBETH = 9,
        }

        public enum XFileDirectoryType : byte
        {
            SDTI = 0,
        }

        public enum XFileJobType : byte
        {
            UNDEFINED = 0,
            ARCHIVE_PLAYLISTMEDIAS = 1,
            ARCHIVE_PLAYLISTMIXED = 2,
            BACKUP_CLIP = 3,
            BACKUP_PLAYLIST = 4,
            BACKUP_TRAIN = 5,
            BACKUP_TRAIN_UPDATE_JOB = 6,
            BRAVEREN_DATABASE_SYNCHRO = 7,
            BRAVEREN_DATABASE_SYNCHRO_DIFFUSION = 8,
            BRAVEREN_DATABASE_SYNCHRO_TIMELINE = 9,
            BRAVEREN_FILE_MANAGER = 10,
            BRAVEREN_FILE_MANAGER_DIFFUSION = 11,
            BRAVEREN_FILE_MANAGER_TIMELINE = 12,
            CANCEL = 13,
            CANCEL_JOB = 14,
            COPY_CLIP = 15,
            COPY_FILE = 16,
            COPY_GIG_TO_XT = 17,
            COPY_TO_XT = 18,
            DELETE_CLIP = 19,
            DELETE_FILE = 20,
            eCOPY_const = 21,
            eMOVE_const = 22,
            eRESTORE_ASSET_ITEM_const = 23,
            ExportAsBackup = 24,
            ExtractAll = 25,
            ExtractSelection = 26,
            GRAB_FIELD = 27,
            GRAB_FIELD_FROM_FILE = 28,
            ONAIR_XTFTP = 29,
            ONAIR_XTFTP_FILE_MANAGER_TIMELINE = 30,
            OTHER_XTFTP = 31,
            OTHER_XTFTP_FILE_MANAGER_TIMELINE = 32,
            PARTIAL_COPYFILE = 33,
            RENDER_PLAYLIST = 34,
            RESTORE_CLIP = 35,
            SHORT_BACKUP_CLIP = 36,
            SHORT_COPY_CLIP = 37,
            SHORT_COPY_TO_XT = 38,
            STREAM_TO_BRAVEREN = 39,
            TRANSFER_CLIP_TO_BRAVEREN = 40,
            TRANSFER_FILE_TO_BRAVEREN = 41,
            TRANSFER_PARTIAL_CLIP_TO_BRAVEREN = 42,
            TRANSFER_PARTIAL_FILE_TO_BRAVEREN = 43,
            UPDATE = 44,
            XFileBackup = 45,
            XFJT_BRAVEREN_PROXY_TARGET = 46,
            XFJT_X_COPY = 47,
            XML_PLAYLIST = 48,
            XT_ONLINE_GRAB_LSM = 49,
            XT_TN_OP_GRAB_TN = 50,
        }

        public enum XFilePostStage2 : byte
        {
            CLIP_INFO_LOUTH_QUDDRIGA = 0,
            LOW_RES_SAN_CONFORM = 1,
        }

        public enum XFileTargetType : byte
        {
            GROUP = (byte)XFileBackupType.XFILE_BACKUP_TYPE_GROUP, // the group targets' Target.Type
        }

        public enum XFileThumbnailUnitType : byte
        {
            CLIP = 0,
            EXPLORER = 1,
            GRAB = 2,
            Grab = 2,
            IP_PLAYER = 3,
            LOGGER = 4,
            Normal = 5,
            PLAYLIST = 6,
            PLAYLIST_ELEMENT = 7,
            XFILE_BLOB_TYPE_EBML = 8,
        }

        public enum XFileWrappingFormat : byte
        {
            NONE = 0,
            TSUnknown = 1,
            ANY = 2,
            AVIA = 3,
            AVIO = 4,
            BinaryRaw = 5,
            COUNT = 6,
            EVSG = 7,
            EVSP = 8,
            EVSV = 9,
            FinalCutPro = 10,
            HD_1080_I_50 = 11,
            HD_720_P_50 = 12,
            KEY_PAL = 13,
            MPEG_TS = 14,
            MPG = 15,
            MXF = 16,
            NTSC = 17,
            PAL = 18,
            QT_IMX30 = 19,
            QT_IMX40 = 20,
            QT_IMX50 = 21,
            QT_MOV = 22,
            QT_REF = 23,
            SEQ = 24,
            TORBETOR = 25,
        }

        public enum XFileZone : byte
        {
            eFROM_CONTAINER_ZONE = 0,
        }

        public enum XML_VERSION : byte
        {
            M_VERSION_2 = 0,
        }

        public enum XmlUpdateOperationStatus : byte
        {
            Acknowledged = 0,
            Done = 1,
            InProgress = 2,
            Interrupted = 3,
            New = 4,
            OperationFailed = 5,
            OperationFinishedSuccessfully = 6,
            OperationStatusReceived = 7,
            OperationStatusRejected = 8,
            OperationStatusValidateChanges = 9,
            Pending = 10,
            PendingValidation = 11,
            Running = 12,
            Skipped = 13,
            Success = 14,
            Suspended = 15,
            ThePreviousOperationToBeReplaced = 16,
            ToDo = 17,
            Todo = 17,
            UnrecoverableError = 18,
            ValidationError = 19,
        }

        public enum XmlUpdateOperationType : byte
        {
            None = 0,
            OperationUndefined = 1,
            AcknowledgeModificationsAsXmlFile = 2,
            AcknowledgeXmlFileUpdateInDb = 3,
            Add = 4,
            AddAssetToBin = 5,
            AddLocation = 6,
            AddLocationFromNew = 7,
            ApplyNewIdsFromXmlFile = 8,
            ApplyNewMetadatasFromXmlFile = 9,
            ApplyNewTimecodesFromXmlFile = 10,
            AssetItemAssetIDUpdated = 11,
            AssetItemTimeCodeUpdated = 12,
            ChangedMaterialDuration = 13,
            ChangedTCInOut = 14,
            ClipUpdated = 15,
            dbo_Asset_Link = 16,
            DELETE = 17,
            Delete = 17,
            DeleteEntireFile = 18,
            DeleteMetadata = 19,
            DeleteTC = 20,
            eEditClip = 21,
            enumXmlOperationChangePublicationState = 22,
            GenerateXML = 23,
            HISTO_MEDIA_DELETED = 24,
            ImportMetadatasFromXmlFile = 25,
            Keyframe_unlink = 26,
            MediaAssetItemOperationDelete = 27,
            MediaAssetItemOperationInsertIn = 28,
            MediaAssetItemOperationModifyEditOnXml = 29,
            MediaAssetItemOperationModifyThumbForIn = 30,
            MediaAssetItemOperationModifyVarId = 31,
            MediaOperationOnXml = 32,
            MetadataValueUpdated = 33,
            NeedPing = 34,
            OperationAddClipInDB = 35,
            OperationAddClipInXML = 36,
            OperationErrorMessage = 37,
            OperationMXFRelinking = 38,
            OperationOKMessage = 39,
            OperationReadXML = 40,
            OperationRemoveClipInDB = 41,
            OperationRemoveClipInXML = 42,
            OperationUpdateIDInDB = 43,
            OperationUpdateIDInXML = 44,
            OperationUpdateMetadataInDB = 45,
            OperationUpdateMetadataInXML = 46,
            OperationUpdateTCInDB = 47,
            OperationUpdateTCInXML = 48,
            OperationWriteXML = 49,
            Publish = 50,
            REMOVE_ASSET_FILLANDKEY = 51,
            RemoveAssetInMediaItemMetadatasXml = 52,
            RenameEntireFile = 53,
            Rescan = 54,
            TYPE_MATERIALREMOVED = 55,
            UnLink = 56,
            Update = 57,
            UpdateID = 58,
            updateMCOA = 59,
            UpdateMetadata = 60,
            UpdateMetadataOnMultipleLocations = 61,
            UpdateMetadataOnMultipleLocationsFromNew = 62,
            UpdateMetadataOnSingleLocation = 63,
            UpdateMetadataOnSingleLocationFromNew = 64,
            UpdateTC = 65,
            WriteXmlFileFromIpRemoteMetadatas = 66,
        }

        public enum XmsUsersStatusType : byte
        {
            ENABLE = 0,
        }

        // Named only by a caller's using static line; it uses no member yet.
        public static class Xt
        {
        }

        public enum XTBackupStatus : byte
        {
            XT_BACKUP_DISCONNECTED = 0,
        }

        public enum XtConfigVideoStandardAspectRatio
        {
            Crop = 0,
            LetterBox = 1,
            LZ16_9 = 2,
        }

        public enum XTTagCommand : byte
        {
            XTMacroCommande = 0,
            XTMutAudSwapBack = 1,
            XTMutAudSwapFwd = 2,
        }

        // Named by the playlist controller, its panel, the channel manager and the virtual element manager.
        // the rows of a database (offline) playlist that 116's moves shift are its live rows, status 1 (statusOn)
        public enum eSQLStatus : byte { Offline = SQLStatus.statusOn, Virtual = 200, }
        public enum PlaylistTagEffectType : byte { VIDEO_CROSSFADE = 0, VIDEO_BORDER = 1, VIDEO_CHECKER = 2, VIDEO_RANDOM = 3, WIPE16x9To4x3 = 4, WIPE4x3To16x9 = 5, WIPELOW4x3ToTOP16x9 = 6, WIPETOP16x9ToLOW4x3 = 7, }
        public enum HdImageEffectType : byte { NONE = 0, BLACK_VIDEOBORDER = 1, FREEZE_VIDEOBORDER = 2, BLUESCREEN_VIDEOBORDER = 3, }
        public enum eFillKeyType { eFillKeyCommon = 0, eFilKeyDifferent = 1, eFillKeyExtHot = 2, }
        public enum RemoteLocalAccess : byte { Position = Fields.Playlist, }
        public enum PlaylistTagGPIType : byte { GPI_TYPE_PULSE_OFF = 0, GPI_TYPE_PULSE_ON = 1, GPI_TYPE_HIGH_ON = 2, GPI_TYPE_LOW_ON = 3, }
        public enum IPdMacroCommandNumber { XTMacro1 = 1, }
        public enum CTagLinkTypes : byte { VIDEO_IN = 0, VIDEO_OUT = 1, PROTECT = 2, }
        public enum CTagPrerollModes : byte { DELAY_TIMECODE = 1, ADVANCE_TIMECODE = 2, }
        public enum CEffectType : byte { TRANSITION = 0, }
        public enum CCommandTag : byte { CtrlPlaylistTagID = 20, CtrlPlaylistTagName = 21, }
        public enum ErrorTable { PLAYLISTERROR = 0, }
        public static class FillType { public enum FillKeyType : byte { Category = 0, UmID = 1, } }
        public enum ElemPlsPosition : short { NOT_CURRENTLY_USED = -1, }
        public enum enumErrorID { TCERROR = 0, }
        public enum DatabaseStatus { DB_CONNECTED = 1, HasABDInstance = 2, }
        public enum TimeCodeMode { NegativeTimeCode = 1, }
        public enum enumPlayerLoopValue { NOLOOP = 0, LOOP = 1, }
        public enum ESynchroDBStatus : byte { Slave = 0, Master = 1, }
        public enum ESynchroManaging : byte { SP = 1, }
        public enum RestoreStatus : byte { BackupDone = 0, }
        public enum EElemPlsType : byte { eElemPlaylistStatus_Clip = ElemPlsType.Loop, eElemPlaylistStatus_Plsent = ElemPlsType.EP_PLS_PLAYLIST_VIDEO_ELEM, eElemPlaylistStatus_MixEffect = ElemPlsType.GROUP, }
        public enum CommandChaining : byte { cmdVarID = 0, cmdName = 1, }
    }
}
