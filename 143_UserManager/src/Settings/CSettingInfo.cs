/*
 * Gives each setting identifier its display text. An int-backed enum numbers the settings, and two
 * static dictionaries hold a localized name and a localized description for part of them. The
 * static constructor fills both dictionaries through ReInitNamesAndInfos before any static member
 * is used, and callers may call that method again to rebuild them. Name and Description read the
 * dictionaries and return an empty string for an identifier with no entry, or after logging a
 * thrown exception. Every caught exception here goes to the same logger call, with m_LogType as
 * its first argument.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Settings
{
    /// <summary>
    /// Has only static members: the SettingsID enum, two lookup tables, a log number, a static
    /// constructor and three static methods. Nothing keeps per-instance state, so every caller
    /// shares one pair of tables, and a rebuild from any caller changes what all later lookups
    /// return.
    /// </summary>
    public class CSettingInfo
    {       
        /// <summary>
        /// The explicit values, not the member order, fix each identifier, and each value is the
        /// dictionary key used by Name and Description. Values run in blocks: 1-9, 101-104,
        /// 201-211, 301-304, 401-451, 501-510, 601-629, 1001-1043, then 1044 upward. C# allows two
        /// members to share a value, but two such members would be one dictionary key, so adding
        /// both in ReInitNamesAndInfos would make Dictionary.Add throw and end the build.
        /// </summary>
        public enum SettingsID : int
        {
            /// <summary>
            /// Lies below every block and has no entry in either table, so Name(SettingsID.VOID)
            /// and Description(SettingsID.VOID) both return an empty string.
            /// </summary>
            VOID = -1,

            // general
            GENERAL_LANGUAGE = 1,
            /// <summary>
            /// Members 1 through 9 are contiguous, and each of the nine is added to both
            /// SettingNames and SettingInfos. Name and Description therefore return text for any of
            /// them after a complete build.
            /// </summary>
            GENERAL_VIEW_XT_STRUCT = 2,	
			GENERAL_KEY_DEF_OUTPUT = 3,	
            GENERAL_COPY_MOVE = 4,
			GENERAL_GRAB_TO_FILE = 5,
			GENERAL_GRAB_ON_GANGED = 6,
            GENERAL_VIEW_FILE_STRUCT = 7,
            /// <summary>
            /// The name and the description of this member are both read from the resource key
            /// IPDUSERMANAGER_GENERAL_GRID_FONT_SIZE, so Name and Description return the same text
            /// for it.
            /// </summary>
            GENERAL_GRID_FONT_SIZE = 8,
            GENERAL_GRID_AUTO_TEXTWRAPPING = 9,

            // transport
			TRANSPORT_PLAY_VAR_SPEED = 101,
            /// <summary>
            /// Values 101 to 104 are contiguous, and each of the four has a name and a description.
            /// They are added in the order 101, 104, 102, 103, which has no effect on lookups.
            /// </summary>
            TRANSPORT_FF_SPEED = 102,
            TRANSPORT_FR_SPEED = 103,
			TRANSPORT_AUTO_PLAY_LOAD = 104,

            //clip
			CLIP_GUARDBANDS = 201,
			/// <summary>
			/// Values 201 to 211 are contiguous, and all eleven clip members are added to both
			/// tables. Their resource keys follow one pattern: IPDUSERMANAGER_ plus the member name
			/// for the name, and IPDUSERMANAGER_DESC_ plus the member name for the description.
			/// </summary>
			CLIP_DEF_DUR = 202,
			CLIP_SAVE_CLIP_WDN = 203,
			CLIP_CREATE_ON_ALL_GANGED = 204,
			CLIP_LASTCREATEDLIST = 205,
			CLIP_DEFXT_REST = 206,
			CLIP_PREMARK = 207,
			CLIP_POSTMARK = 208,
			CLIP_MODEID = 209,
            /// <summary>
            /// This member and CLIP_TRIM_ON_ALL_GANGED are the last two of the 2xx block, and both
            /// have entries in both tables.
            /// </summary>
            CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED = 210,
            CLIP_TRIM_ON_ALL_GANGED = 211,


            // take
			TAKE_DEF_FX_TYPE = 301,
			/// <summary>
			/// Values 301 to 304 are contiguous, and all four take members have a name and a
			/// description. They use the same key pattern as the clip block.
			/// </summary>
			TAKE_DEF_FX_DUR = 302,
			TAKE_DEF_AUDIO_TYPE = 303,
            TAKE_DEF_AUDIO_DUR = 304,

            //playlist
			PL_INSERT_MODE = 401,
            /// <summary>
            /// Carries the GENERAL prefix, but its value 402 places it in the 4xx run between
            /// PL_INSERT_MODE and PL_DSP_TIME_TILL_END. Any grouping done by value therefore puts
            /// it with the playlist members, not with 1 to 9.
            /// </summary>
            GENERAL_ACTION_CHANNEL_IDLE = 402,
			/// <summary>
			/// The next member jumps to 405, so 404 has no name here. Casting 404 to SettingsID
			/// gives a value with no member name and no table entry, and both lookups answer it
			/// with an empty string.
			/// </summary>
			PL_DSP_TIME_TILL_END = 403,
			//__>
			//in color = u32
			//ARGB = 0xAARRGGBB
			PL_ONAIR_ELT_FGND_COL = 405,
			/// <summary>
			/// As the existing comment says, the settings from 405 to 410 hold colors as
			/// 0xAARRGGBB. For a stored value of 0x80FF0000, alpha is 0x80, red is 0xFF, and green
			/// and blue are 0. The enum value itself (405 to 410) is only the identifier, not a
			/// color.
			/// </summary>
			PL_ONAIR_ELT_BGND_COL = 406,
			PL_CUED_FGND_COL = 407,
			PL_CUED_BGND_COL = 408,
			PL_COM_FGND_COL = 409,
			PL_COM_BGND_COL = 410,
			//<__
			PL_DEF_ELT_SPEED = 411,
			PL_DEF_VIDEO_FX_TYPE = 412,
			PL_DEF_VIDEO_FX_DUR = 413,
			PL_DEF_AUDIO_FX_TYPE = 414,
			PL_DEF_AUDIO_FX_DUR = 415,
			PL_DEF_STILL_MODE = 416,
			PL_DEF_LAST_FIRST_TIMER = 417,
			PL_DEF_START_MODE = 418,
            PL_ONTIME = 419,
			/// <summary>
			/// The slow, medium and fast members 420 to 422 have separate name and description
			/// keys: IPDUSERMANAGER_PL_PDEF_FX_ plus the level, and the same with the DESC_ infix.
			/// </summary>
			PL_PDEF_FX_SLOW = 420,
			PL_PDEF_FX_MED = 421,
			PL_PDEF_FX_FAST = 422,
            PL_PREROLL = 423,

			/// <summary>
			/// The group colors at 424 and 425 lie outside the bracketed 405–410 range that the
			/// ARGB comment marks. Both have a name and a description.
			/// </summary>
			PL_GROUP_FGND_COL = 424,
			PL_GROUP_BGND_COL = 425,
			PL_DSP_WARN_MSG = 426,
			PL_DSP_TC_SELEC = 427,

			/// <summary>
			/// Both tables read the name and the description of this member from
			/// IPDUSERMANAGER_PL_LINKAUDIOVIDEO_FX, so Name and Description return identical text.
			/// </summary>
			PL_DEF_LINKAUDIOVIDEO_FX = 428,

            /// <summary>
            /// The INGEST members take values 429 to 444 inside the 4xx run, and 505 to 509 inside
            /// the 5xx run. Their prefixes and their number blocks therefore do not line up, and a
            /// test by hundreds would mix them with playlist and logger members.
            /// </summary>
            INGEST_TOP_LEFT = 429,
            INGEST_TOP_RIGHT = 430,
            INGEST_CENTER = 431,
            INGEST_BOTTOM_LEFT = 432,
            INGEST_BOTTOM_RIGHT = 433,
            INGEST_CAPA_WARNING_VALUE = 434,
            INGEST_CAPA_WARNING_UNIT = 435,
			/// <summary>
			/// Its name key is SETTINGS_CAPACITY_DISPLAY, not an IPDUSERMANAGER_ key, while its
			/// description key is IPDUSERMANAGER_CAPACITYUNIT_DESC. INGEST_CAPA_TYPE at 444 uses
			/// SETTINGS_CAPACITY_CALCUL in the same way.
			/// </summary>
			INGEST_CAPA_UNIT = 436,
            INGEST_OVERLAP_MGT = 437,
            INGEST_SHOW_WINDOWS = 438,

            /// <summary>
            /// The value 439 is skipped, so the run goes 438 then 440. An int of 439 cast to
            /// SettingsID has no member and no table text.
            /// </summary>
            INGEST_MIN_CLIP_DURATION = 440,
            /// <summary>
            /// This member and the two track-height members after it are added to SettingNames
            /// only. Name returns their text, but Description returns an empty string for all
            /// three.
            /// </summary>
            INGEST_MIN_MOUSE_MOVE = 441,
            INGEST_TRACK_HEIGHT = 442,
            INGEST_SUBTRACK_HEIGHT = 443,
            INGEST_CAPA_TYPE = 444,

            /// <summary>
            /// The value 445 is skipped. The six colors from 446 to 451 get names but no
            /// descriptions, so Description returns an empty string for each. Unlike 405–410, they
            /// carry no ARGB note.
            /// </summary>
            PL_PLAYONAIR_ELT_FGND_COL = 446,
            PL_PLAYONAIR_ELT_BGND_COL = 447,
            PL_ONLINE_FGND_COL = 448,
            PL_ONLINE_BGND_COL = 449,
            PL_MISSING_FGND_COL = 450,
            PL_MISSING_BGND_COL = 451,

			//Logger
			LOGGER_DELAY = 501,
			LOGGER_PM_PREFIX = 502,
			LOGGER_NOWARNING_DEACTIVATION = 503,
			LOGGER_NOWARNING_ADDPM = 504,

            /// <summary>
            /// An INGEST member placed at 505, inside the 5xx run. It has a name from
            /// IPDUSERMANAGER_AUTO_STARTREC and a description from
            /// IPDUSERMANAGER_DESC_AUTO_STARTREC.
            /// </summary>
            INGEST_AUTOSTART_RECORDER = 505,

            /// <summary>
            /// The value 506 is skipped, so the run goes 505 then 507. Members 507 to 509 have both
            /// a name and a description.
            /// </summary>
            INGEST_AUTONAME_ASSET = 507,
            INGEST_STRING_ASSET_FORMAT = 508,
            INGEST_STREAMFILE_STRINGFORMAT = 509,
			/// <summary>
			/// A logger member at 510, after the INGEST members 507 to 509. Its description key
			/// adds a _DESC suffix to the name key, while most logger keys use a DESC_ infix.
			/// </summary>
			LOGGER_INVERT_CTL_ENTER = 510,

            //Timeline
            TIMELINE_TOP_LEFT = 601,
            TIMELINE_TOP_RIGHT = 602,
            TIMELINE_BOTTOM_LEFT = 603,
            TIMELINE_BOTTOM_RIGHT = 604,

            TIMELINE_TE_MANUAL_TYPE = 605,
            TIMELINE_TE_MANUAL_DURATION = 606,
            TIMELINE_TE_MANUAL_POSITION = 607,
            TIMELINE_TE_VIDEO_TYPE = 608,
            TIMELINE_TE_VIDEO_DURATION = 609,
            TIMELINE_TE_VIDEO_POSITION = 610,
            TIMELINE_TE_AUDIO_DURATION = 611,
            TIMELINE_TE_AUDIO_POSITION = 612,

            /// <summary>
            /// This member and TIMELINE_PTP_POST_DURATION are never added to either table, so both
            /// lookups return an empty string for 613 and 614.
            /// </summary>
            TIMELINE_PTP_PRE_DURATION = 613,
            TIMELINE_PTP_POST_DURATION = 614,

            TIMELINE_VAR_MAX_DISPLAY = 615,
            TIMELINE_VAR_MIN_DISPLAY = 616,

            /// <summary>
            /// The eight members 617 to 624 have a name and a description each, with keys that
            /// differ only in the digit.
            /// </summary>
            TIMELINE_GPI1_TYPE = 617,
            TIMELINE_GPI2_TYPE = 618,
            TIMELINE_GPI3_TYPE = 619,
            TIMELINE_GPI4_TYPE = 620,
            TIMELINE_GPI5_TYPE = 621,
            TIMELINE_GPI6_TYPE = 622,
            TIMELINE_GPI7_TYPE = 623,
            TIMELINE_GPI8_TYPE = 624,

            TIMELINE_GPI_ADVANCE_OF = 625,
            TIMELINE_GPI_PULSE = 626,

            TIMELINE_R_PREROLL_DURATION = 627,
            TIMELINE_R_POSTROLL_DURATION = 628,
            /// <summary>
            /// The last member of the 6xx run has no entry in either table, so Name and Description
            /// return an empty string for 629.
            /// </summary>
            TIMELINE_R_DISPLAY_3_POINT_DLG = 629,

            //general
            GENERAL_DATEFORMAT = 1001,
            GENERAL_FREETEXTSEARCH = 1002, 

            //autoname
            AUTONAME_CLIPNAMEPREFIX = 1007,	 
            AUTONAME_COUNTER = 1008,	
            AUTONAME_COUNTERLENGHT = 1009,	

            AUTONAME_FILE_CLIPNAME = 1010,
            AUTONAME_FILE_IMAGENAME = 1011,
            AUTONAME_FILE_PLAYLISTNAME = 1012,
            /// <summary>
            /// Carries the PL prefix but sits at 1013, far from the 4xx run. Its keys are
            /// IPDUSERMANAGER_SOTSECURITY and IPDUSERMANAGER_PL_SOTSECURITY_DESC.
            /// </summary>
            PL_SOTSECURITY = 1013,

            IPEDIT_INITTIMECODE = 1014,

            /// <summary>
            /// The six members 1015 to 1020 are aligned with tabs in the source, which has no
            /// effect on their values. Each has a name and a description.
            /// </summary>
            TIMELINE_GPIONMARKIN		= 1015, 
            TIMELINE_GPITYPEONMARKIN	= 1016, 
            TIMELINE_GPIOFFSETONMARKIN	= 1017, 
            TIMELINE_GPIONMARKOUT		= 1018, 
            TIMELINE_GPITYPEONMARKOUT	= 1019, 
            TIMELINE_GPIOFFSETONMARKOUT	= 1020,

            /// <summary>
            /// Values 1021 to 1033 continue without gaps, and every member through
            /// TIMELINE_PULSEDURATION_OUT has both texts.
            /// </summary>
            TIMELINE_VIDEODELAY			= 1021,
            TIMELINE_AUDIODELAY			= 1022,
            TIMELINE_FOLLOWTRACKSELECTION = 1023,
            TIMELINE_FOLLOWG1		= 1024,				
            TIMELINE_FOLLOWG2		= 1025,
            TIMELINE_FOLLOWG3		= 1026,
            TIMELINE_FOLLOWG4		= 1027,

            TIMELINE_SWAPG1		= 1028,
            TIMELINE_SWAPG2		= 1029,
            TIMELINE_SWAPG3		= 1030,
            TIMELINE_SWAPG4		= 1031,
            TIMELINE_PULSEDURATION_IN=1032,
            TIMELINE_PULSEDURATION_OUT=1033,
            /// <summary>
            /// PL_POSTROLL (1034) and PL_REMAINING_TIME (1035) lie outside the 4xx playlist run,
            /// yet both are added to both tables. The description key for 1034 is
            /// IPDUSERMANAGER_POSTROLL_DESC, without the PL_ part its name key has.
            /// </summary>
            PL_POSTROLL = 1034,
            PL_REMAINING_TIME = 1035,


			/// <summary>
			/// Members 1036 to 1043 all have both a name and a description. Five of them read both
			/// texts from one key: 1036, 1037, 1040, 1041 and 1042.
			/// </summary>
			PL_NEW_PL_DEF_PL = 1036,
			PL_DISABLE_DBLCLK = 1037,
            PL_DEF_TC_TRACK = 1038,
            PL_BACKUP_VALIDATE_TC_TRACK = 1039,
            TIMELINE_GROWING_CLIP_DISPLAY_OPTION = 1040,
            TIMELINE_COMMIT_THRESHOLD_WARNING = 1041,
			TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION = 1042,
            /// <summary>
            /// The highest value with table entries. From here on, no member is added in
            /// ReInitNamesAndInfos.
            /// </summary>
            PL_FONT_SIZE = 1043,
            // names the callers use that had no code here; numbered on from the last code
            AUDIO_TAKE_TIMECODE = 1044,
            Autoname_Assets = 1045,
            Autoname_ClipFileName = 1046,
            Autoname_ClipName = 1047,
            Autoname_ClipName_Prefix = 1048,
            Autoname_StreamFileName = 1049,
            BlackClipColor = 1050,
            BlackClipKeyColor = 1051,
            CCT_LIST_CLIP_FILTER = 1052,
            CHANNELS_VIEW_STRUCTURE = 1053,
            CLIP_AUTONAME = 1054,
            COMMON_DEFAULT_SERIAL_NUM = 1055,
            CONTROLPANEL_DISPLAYCLIP = 1056,
            CSETTING_DEFAULT_VIDEOPLAYER_VARSPEED = 1057,
            CSETTING_SHUTTLEPRO_COPYDATE_TYPE = 1058,
            Clip_AttachClip = 1059,
            ContinuousTCStart = 1060,
            Counter = 1061,
            CounterLength = 1062,
            DATABASES_ID_MODE_PLAYLIST = 1063,
            DATABASES_ID_RESTORE_GUARDBAND = 1064,
            /// <summary>
            /// A separate key from GENERAL_DATEFORMAT (1001). Only 1001 has table text, so
            /// Name(SettingsID.DateFormat) returns an empty string while
            /// Name(SettingsID.GENERAL_DATEFORMAT) returns the localized name.
            /// </summary>
            DateFormat = 1065,
            DefaultClipDuration = 1066,
            DefaultClipGuardband = 1067,
            DisplayModeForClip = 1068,
            EDIT_VIEW_XT_STRUCTURE = 1069,
            ENUM_IPD_DIRECTOR_LAST_CLIP_ORDERING = 1070,
            ENUM_ON_AIR_PENDING_METADATA = 1071,
            /// <summary>
            /// Holds 1072 and is unrelated by value to TRANSPORT_FF_SPEED (102). Lookups on FFSPEED
            /// find no entry, while lookups on TRANSPORT_FF_SPEED return text.
            /// </summary>
            FFSPEED = 1072,
            FORWARDSPEED = 1073,
            ForceSpeedParameterInEdit = 1074,
            FullAuditDelayEO = 1075,
            GPIOutDefault1 = 1076,
            GRAB_IN_MODE_TO_FILE = 1077,
            GRAB_IN_PATH = 1078,
            GeneratedFileName = 1079,
            Grab_ClipName = 1080,
            IDPlaylistDefaultAEffect = 1081,
            IDPlaylistDefaultVEffect = 1082,
            IDPlaylist_FastTran_preset = 1083,
            IDPlaylist_MedTran_preset = 1084,
            IDPlaylist_SlowTran_preset = 1085,
            /// <summary>
            /// Values 1086 to 1090 are skipped between IDPlaylist_SlowTran_preset (1085) and this
            /// member. The rising order resumes at 1091.
            /// </summary>
            IPCLIP_CLIP_ON_ALL = 1091,
            IPCLIP_TC_LIMIT_DUR = 1092,
            IPCLIP_TC_OFFSET_DUR = 1093,
            I_SHORTBACKUP_NEG_POS_INTERVAL = 1094,
            InitialMoveSpeed = 1095,
            KEYOUTPUT_INT = 1096,
            KeyOutput = 1097,
            LOGGER_NO_DS_WARNING_CLOSELOGSHEET = 1098,
            LOGGINGCLIENT_DONOTSHOWANYMORE_ADDPM = 1099,
            LogReprieveName = 1100,
            MAKECLIP_POSCLIP = 1101,
            MainTrackHeight = 1102,
            MarginBetweenLimitOutAndOutClip = 1103,
            Mode_To_Seek = 1104,
            OUTPUT_1_DEF_TYPE = 1105,
            PARAMETER_ACTIVATE_STANDSTILL = 1106,
            PLAYER_CLIP_ID_MODE = 1107,
            PLAYLIST_AUDIO_TRANS = 1108,
            PLAYLIST_CONNECTED = 1109,
            PLAYLIST_CONNECTED_FORE = 1110,
            PLAYLIST_CUED = 1111,
            PLAYLIST_CUED_FORE = 1112,
            /// <summary>
            /// Holds 1113, a different identifier from PL_INSERT_MODE (401). Only 401 has a name
            /// and a description in the tables.
            /// </summary>
            PLAYLIST_INSERT_MODE = 1113,
            PLAYLIST_KEYOUTPUT = 1114,
            PLAYLIST_MAIN_VIDEO_TRANS = 1115,
            PLAYLIST_MISSING = 1116,
            PLAYLIST_MISSING_FORE = 1117,
            PLAYLIST_MODE = 1118,
            PLAYLIST_PLAYING = 1119,
            PLAYLIST_PLAYING_FORE = 1120,
            PLAYLIST_PLAYING_ON_AIR = 1121,
            PLAYLIST_PLAYING_ON_AIR_FORE = 1122,
            PLAYLIST_PLAYLISTACTIONTAKENONSTOP = 1123,
            PLAYLIST_REMAINING_DISPLAY = 1124,
            PLAYLIST_REMAINING_TIME_DISPLAY_ID = 1125,
            PLAYLIST_TIME_CODE_TRACK_SELECTED_VALUE = 1126,
            PLAYLIST_VIDEO_INTERVAL_AUTO = 1127,
            PLAYLIST_XMLIMPORT_DEFAULT_GROUP_BACK_COLOR = 1128,
            PLAYLIST_XMLIMPORT_DEFAULT_GROUP_FORE_COLOR = 1129,
            PLAYLIST_XMLIMPORT_DEFAULT_PLSCOMMENT_BACK_COLOR = 1130,
            PLAYLIST_XMLIMPORT_DEFAULT_PLSCOMMENT_FORE_COLOR = 1131,
            PRODUCTION_METADATA_SHOW_FORM_ON_DOUBLE_CLICK = 1132,
            Path = 1133,
            PlayListCopyMove = 1134,
            PlayListCopyOrMove = 1135,
            PlayListInsertCommentBackGroundColor = 1136,
            PlayListInsertCommentForeGroundColor = 1137,
            PlayListSettings = 1138,
            PlayListUserPlaylistInsertMode = 1139,
            PlayList_ActionTakenWhenReadyToReady = 1140,
            PlaylistAutoName = 1141,
            PlaylistProperties = 1142,
            PlaylistSwitchPlaylistClipInsert = 1143,
            PlaylistTCTrackValue = 1144,
            PostViewTransitionAddFlashFrame = 1145,
            RECORDER_VAR_SPEED = 1146,
            REC_POSTROLL = 1147,
            REC_PREROLL = 1148,
            RESTORE_ASSET_PL_ELEM_MOD = 1149,
            REVERSESPEED = 1150,
            SDI_OutputMode = 1151,
            SETTING_DEFAULT_GPI_ACCESS_DELAY = 1152,
            SETTING_VARSPEED = 1153,
            SETTINTGS_TRANSFERCLIP_LIMIT = 1154,
            SPEED_EE = 1155,
            SPEED_FF = 1156,
            SPEED_FR = 1157,
            ST_MODEID = 1158,
            ST_PANELCOLORPLAYLISTCUED = 1159,
            ST_PANELCOLORPLAYLISTONAIR = 1160,
            ST_PANELCOLORSOURCEMISSING = 1161,
            ST_PANELCOLORSOURCEMISSINGTEXT = 1162,
            ST_PANELCOLORSOURCEONAIR = 1163,
            ST_PANELCOLORSOURCEONAIRTEXT = 1164,
            ST_PANELCOLORSOURCEONLINE = 1165,
            ST_PANELCOLORSOURCEONLINETEXT = 1166,
            ST_PANELCOLOR_PLCuedFORE = 1167,
            ST_PANELCOLOR_PLOnAirFORE = 1168,
            ST_PANELEFFECTTIME = 1169,
            ST_PANELEFFECTWIPE = 1170,
            ShowTimeCode2TCLiveMaster = 1171,
            Shuttle_HighMaxSpeed = 1172,
            SubTrackHeight = 1173,
            SwapInputTimeline1 = 1174,
            SwapInputTimeline2 = 1175,
            TAKE_AUDIO_TYPE = 1176,
            TAKE_VIDEO_TYPE = 1177,
            TCTrackRequested = 1178,
            TIMELINE_THREEPOINTEDIT_FIRSTTIME = 1179,
            TLE_REPLACE_POSTROLL = 1180,
            TLE_REPLACE_PREROLL = 1181,
            TR_AUDIO_DUR = 1182,
            TR_AUDIO_POSITION = 1183,
            TR_VIDEO_DUR = 1184,
            TR_VIDEO_POSITION = 1185,
            TR_VIDEO_TYPE = 1186,
            Timeline_BlockDisplay_BL = 1187,
            Timeline_BlockDisplay_BR = 1188,
            Timeline_BlockDisplay_TL = 1189,
            Timeline_BlockDisplay_TR = 1190,
            TransitionEffectDuration = 1191,
            TransitionEffectPosition = 1192,
            TransitionEffectType = 1193,
            USER_BACKGROUND_COLOR = 1194,
            USER_FOREGROUND_COLOR = 1195,
            UserPlaylistInsertCommentBackColor = 1196,
            UserPlaylistInsertCommentForeColor = 1197,
            VIDEO_TAKE_TIMECODE = 1198,
            VIEW_ELEMENT = 1199,
            VarSpeedLimit = 1200,
            VariableSpeedNormal = 1201,
            VariableSpeedSearchBack = 1202,
            VariableSpeedSearchFor = 1203,
            ViewFileStructure = 1204,
            ViewRemoteOptions = 1205,
            ViewXT = 1206,
            ViewXTStructure = 1207,
            ViewXtSetting = 1208,
            ViewedXTStructure = 1209,
            XpInputTimeline = 1210,
            XtInputNum = 1211,
            _PlaylistProg_LinkAudioVideoEffect = 1212,
            /// <summary>
            /// Just another value in the run (1213), with no table entries. Nothing shown here
            /// gives it a special role.
            /// </summary>
            _SYS_NO_ID = 1213,
            _eAutoNameAssetsWhenCreatingClips = 1214,
            bUserGrabThumbToFileWithColorCorrection = 1215,
            cPlaylistIIMode = 1216,
            c_i32_SettingApplicationMonitoring_DoNotDisplay_3PointEditDialogBox = 1217,
            eKeyColorForPlaylistOutput = 1218,
            eSettingsID_ModeApp = 1219,
            eSettingsID_PlaylistLowRes = 1220,
            eSettingsID_PlaylistMediaInfo = 1221,
            eeSID_USER_PREFERENCES_NEW_INGEST_GUI_BEFORE_INGEST_ON_PREVIEW = 1222,
            fastFwSpeed = 1223,
            playListDefTransport = 1224,
            playListStartMode = 1225,
            rewindSpeed = 1226,
            sUserGrabOutputDirectory = 1227,
            /// <summary>
            /// The highest value in the enum. A new member added after it with the next number
            /// keeps values unique.
            /// </summary>
            ste_iNumberAlertTimePlaylist = 1228,
        }

        /// <summary>
        /// Passed as the first argument to every AddException call in this class. The number is
        /// used as is and is not changed anywhere here.
        /// </summary>
        private static int m_LogType = 32;

        /// <summary>
        /// Stays null until ReInitNamesAndInfos first runs. Each rebuild assigns a new Dictionary
        /// instead of clearing the old one, so a reference to the old dictionary keeps the old
        /// texts.
        /// </summary>
        private static Dictionary<SettingsID, string> SettingNames;
        /// <summary>
        /// Covers fewer identifiers than SettingNames: the three ingest members 441 to 443 and the
        /// six colors 446 to 451 have names but no descriptions. On the first run it stays null if
        /// the names phase throws before it is assigned.
        /// </summary>
        private static Dictionary<SettingsID, string> SettingInfos;
        /// <summary>
        /// Runs once, before the first access to any static member, so Name and Description find
        /// the tables built. ReInitNamesAndInfos catches every Exception itself, so this handler
        /// sees only what escapes that method's own catch block.
        /// </summary>
        static CSettingInfo()
        {
            try
            {
                // After this call both tables hold the texts that RsxMgr.GetString returned at
                // this moment. Later changes there show up only after another call to
                // ReInitNamesAndInfos.
                ReInitNamesAndInfos();
            }
            catch (Exception e)
            {
                // Logs and carries on, so type initialization ends normally even after a failure,
                // leaving whatever table state the failed build produced.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the localized name for id, or an empty string. For example,
        /// Name(SettingsID.INGEST_TRACK_HEIGHT) returns the text read from
        /// IPDUSERMANAGER_TRACKHEIGHT, while Name(SettingsID.FFSPEED) and Name(SettingsID.VOID)
        /// return an empty string because no entry was added for them.
        /// </summary>
        public static string Name(SettingsID id)
        {
            try
            {
                // Checking ContainsKey first keeps the indexer from throwing KeyNotFoundException
                // for absent ids. If SettingNames is null, ContainsKey throws
                // NullReferenceException, which goes to the catch below.
                if (SettingNames.ContainsKey(id))
                {
                    // Returns the stored string as added, with no copy and no check of its
                    // content.
                    return SettingNames[id];
                }
                // A missing key, including an undefined value such as 404 cast to SettingsID, ends
                // here with an empty string.
                return "";
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                // A caught exception gives the same empty string as a missing entry, so the caller
                // can tell them apart only from the log.
                return "";
            }
        }

        /// <summary>
        /// Works like Name but reads SettingInfos. For INGEST_MIN_MOUSE_MOVE it returns an empty
        /// string although Name returns text. For PL_FONT_SIZE it returns the same text as Name,
        /// because both tables read IPDUSERMANAGER_PL_FONT_SIZE.
        /// </summary>
        public static string Description(SettingsID id)
        {
            try
            {
                // ContainsKey guards the indexer as in Name. A null SettingInfos, possible when
                // the first build failed while filling names, throws here and is caught below.
                if (SettingInfos.ContainsKey(id))
                {
                    return SettingInfos[id];
                }
                // Identifiers with no description, such as the six colors 446 to 451, return this
                // empty string.
                return "";
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                // As in Name, a caught exception and a missing entry both yield an empty string.
                return "";
            }
        }

        /// <summary>
        /// Rebuilds both tables, first all names, then all descriptions, with one RsxMgr.GetString
        /// call per entry. Any exception stops the build at that entry and is logged. Entries after
        /// it are missing, and if the failure happens in the names phase, SettingInfos is not
        /// replaced and keeps its previous dictionary, or null on the first run. The method returns
        /// normally either way.
        /// </summary>
        public static void ReInitNamesAndInfos()
        {
            try
            {
                // The field is replaced before any Add. After a failure, readers see the partly
                // filled new table rather than the previous complete one.
                SettingNames = new Dictionary<SettingsID, string>();
                // Each identifier may be added only once per table, because Dictionary.Add throws
                // ArgumentException on a repeated key, which would end the whole rebuild here.
                // Insertion order does not follow the enum and has no effect on lookups.
                SettingNames.Add(SettingsID.GENERAL_LANGUAGE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_LANGUAGE"));
                SettingNames.Add(SettingsID.GENERAL_VIEW_XT_STRUCT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_XT_STRUCT"));
                // This entry and the next two use SETTINGS_ keys instead of IPDUSERMANAGER_ keys.
                // GENERAL_VIEW_FILE_STRUCT is added here, after GENERAL_VIEW_XT_STRUCT, followed
                // by the 1001 and 1002 members.
                SettingNames.Add(SettingsID.GENERAL_VIEW_FILE_STRUCT, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_FILESDISPLAY"));
                SettingNames.Add(SettingsID.GENERAL_DATEFORMAT, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_DATEFORMAT"));
                SettingNames.Add(SettingsID.GENERAL_FREETEXTSEARCH, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_THESAURUS"));
                SettingNames.Add(SettingsID.GENERAL_KEY_DEF_OUTPUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_KEY_DEF_OUTPUT"));
                SettingNames.Add(SettingsID.GENERAL_COPY_MOVE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_COPY_MOVE"));
                SettingNames.Add(SettingsID.GENERAL_GRAB_TO_FILE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_GRAB_TO_FILE"));
                SettingNames.Add(SettingsID.GENERAL_GRAB_ON_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_GRAB_ON_GANGED"));
                // Uses the same key as the description added for this identifier in the second
                // phase, so both lookups return one text.
                SettingNames.Add(SettingsID.GENERAL_GRID_FONT_SIZE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_GRID_FONT_SIZE"));
                SettingNames.Add(SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_GRID_AUTO_TEXTWRAPPING"));
                SettingNames.Add(SettingsID.TRANSPORT_PLAY_VAR_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TRANSPORT_PLAY_VAR_SPEED"));
                SettingNames.Add(SettingsID.TRANSPORT_AUTO_PLAY_LOAD, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TRANSPORT_AUTO_PLAY_LOAD"));
                SettingNames.Add(SettingsID.TRANSPORT_FF_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TRANSPORT_FF_SPEED"));
                SettingNames.Add(SettingsID.TRANSPORT_FR_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TRANSPORT_FR_SPEED"));
                SettingNames.Add(SettingsID.CLIP_GUARDBANDS, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_GUARDBANDS"));
                SettingNames.Add(SettingsID.CLIP_DEF_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_DEF_DUR"));
                SettingNames.Add(SettingsID.CLIP_SAVE_CLIP_WDN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_SAVE_CLIP_WDN"));
                SettingNames.Add(SettingsID.CLIP_CREATE_ON_ALL_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_CREATE_ON_ALL_GANGED"));
                SettingNames.Add(SettingsID.CLIP_LASTCREATEDLIST, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_LASTCREATEDLIST"));
                SettingNames.Add(SettingsID.CLIP_DEFXT_REST, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_DEFXT_REST"));
                SettingNames.Add(SettingsID.CLIP_PREMARK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_PREMARK"));
                SettingNames.Add(SettingsID.CLIP_POSTMARK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_POSTMARK"));
                SettingNames.Add(SettingsID.CLIP_MODEID, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_MODEID"));
                SettingNames.Add(SettingsID.CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED"));
                SettingNames.Add(SettingsID.CLIP_TRIM_ON_ALL_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_TRIM_ON_ALL_GANGED"));
                SettingNames.Add(SettingsID.TAKE_DEF_FX_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TAKE_DEF_FX_TYPE"));
                SettingNames.Add(SettingsID.TAKE_DEF_FX_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TAKE_DEF_FX_DUR"));
                SettingNames.Add(SettingsID.TAKE_DEF_AUDIO_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TAKE_DEF_AUDIO_TYPE"));
                SettingNames.Add(SettingsID.TAKE_DEF_AUDIO_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TAKE_DEF_AUDIO_DUR"));
                SettingNames.Add(SettingsID.PL_INSERT_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_INSERT_MODE"));
                // PL_REMAINING_TIME (1035) is added here among the 4xx entries. Its description is
                // added at the matching point in the second phase.
                SettingNames.Add(SettingsID.PL_REMAINING_TIME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME"));
                SettingNames.Add(SettingsID.GENERAL_ACTION_CHANNEL_IDLE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_ACTION_CHANNEL_IDLE"));
                SettingNames.Add(SettingsID.PL_DSP_TIME_TILL_END, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DSP_TIME_TILL_END"));
                // The key wording differs from the member name. The second phase reads this same
                // key for the description, so both lookups return one text.
                SettingNames.Add(SettingsID.PL_BACKUP_VALIDATE_TC_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ALWAYS_VALIDATE_TCTRACK_AT_BACKUP"));
                SettingNames.Add(SettingsID.PL_DEF_TC_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEFAULT_TCTRACK_VALUE"));
                // Both this entry and the next reuse their keys in the second phase, so Name and
                // Description match for PL_NEW_PL_DEF_PL and PL_DISABLE_DBLCLK.
                SettingNames.Add(SettingsID.PL_NEW_PL_DEF_PL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PL_NEW_PL_AS_DEF_PL"));
                SettingNames.Add(SettingsID.PL_DISABLE_DBLCLK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DISABLE_DBLCLK_ON_PLAYLIST"));
                SettingNames.Add(SettingsID.PL_DEF_ELT_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_ELT_SPEED"));
                SettingNames.Add(SettingsID.PL_DEF_VIDEO_FX_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_VIDEO_FX_TYPE"));
                SettingNames.Add(SettingsID.PL_DEF_VIDEO_FX_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_VIDEO_FX_DUR"));
                SettingNames.Add(SettingsID.PL_DEF_AUDIO_FX_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_AUDIO_FX_TYPE"));
                SettingNames.Add(SettingsID.PL_DEF_AUDIO_FX_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_AUDIO_FX_DUR"));
                SettingNames.Add(SettingsID.PL_DEF_STILL_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_STILL_MODE"));
                SettingNames.Add(SettingsID.PL_DEF_LAST_FIRST_TIMER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_LAST_FIRST_TIMER"));
                SettingNames.Add(SettingsID.PL_DEF_START_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DEF_START_MODE"));
                SettingNames.Add(SettingsID.PL_PDEF_FX_SLOW, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PDEF_FX_SLOW"));
                SettingNames.Add(SettingsID.PL_PDEF_FX_MED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PDEF_FX_MED"));
                SettingNames.Add(SettingsID.PL_PDEF_FX_FAST, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PDEF_FX_FAST"));
                SettingNames.Add(SettingsID.PL_ONTIME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ONTIME"));
                SettingNames.Add(SettingsID.PL_PREROLL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PREROLL"));
                SettingNames.Add(SettingsID.PL_GROUP_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_GROUP_FGND_COL"));
                SettingNames.Add(SettingsID.PL_GROUP_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_GROUP_BGND_COL"));
                // These two entries and the four ONLINE and MISSING entries below exist only in
                // SettingNames. The second phase adds no description for any of them.
                SettingNames.Add(SettingsID.PL_PLAYONAIR_ELT_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PLAYONAIR_ELT_FGND_COL"));
                SettingNames.Add(SettingsID.PL_PLAYONAIR_ELT_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PLAYONAIR_ELT_BGND_COL"));
                SettingNames.Add(SettingsID.PL_ONAIR_ELT_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ONAIR_ELT_FGND_COL"));
                SettingNames.Add(SettingsID.PL_ONAIR_ELT_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ONAIR_ELT_BGND_COL"));
                SettingNames.Add(SettingsID.PL_CUED_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_CUED_FGND_COL"));
                SettingNames.Add(SettingsID.PL_CUED_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_CUED_BGND_COL"));
                // The ONLINE and MISSING keys contain _ELT_ although the member names do not. Keys
                // and members are paired only by these lines.
                SettingNames.Add(SettingsID.PL_ONLINE_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ONLINE_ELT_FGND_COL"));
                SettingNames.Add(SettingsID.PL_ONLINE_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ONLINE_ELT_BGND_COL"));
                SettingNames.Add(SettingsID.PL_MISSING_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_MISSING_ELT_FGND_COL"));
                SettingNames.Add(SettingsID.PL_MISSING_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_MISSING_ELT_BGND_COL"));
                SettingNames.Add(SettingsID.PL_COM_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_COM_FGND_COL"));
                SettingNames.Add(SettingsID.PL_COM_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_COM_BGND_COL"));
                SettingNames.Add(SettingsID.PL_DSP_WARN_MSG, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DSP_WARN_MSG"));
                SettingNames.Add(SettingsID.PL_DSP_TC_SELEC, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DSP_TC_SELEC"));
                // This key and the one for PL_FONT_SIZE on the next line are read again in the
                // second phase, so both members get the same name and description.
                SettingNames.Add(SettingsID.PL_DEF_LINKAUDIOVIDEO_FX, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_LINKAUDIOVIDEO_FX"));
                SettingNames.Add(SettingsID.PL_FONT_SIZE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_FONT_SIZE"));
                SettingNames.Add(SettingsID.LOGGER_DELAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_LOGGER_DELAY"));
                SettingNames.Add(SettingsID.LOGGER_NOWARNING_ADDPM, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_LOGGER_NOWARNING_ADDPM"));
                SettingNames.Add(SettingsID.LOGGER_NOWARNING_DEACTIVATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_LOGGER_NOWARNING_DEACTIVATION"));
                SettingNames.Add(SettingsID.LOGGER_PM_PREFIX, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_LOGGER_PM_PREFIX"));
                // Ingest names come from keys such as IPDUSERMANAGER_DISPLAYINFO..., which do not
                // repeat the member names. Any change to a member therefore needs the right key
                // found by hand.
                SettingNames.Add(SettingsID.INGEST_BOTTOM_LEFT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFOBOTTOMLEFT"));
                SettingNames.Add(SettingsID.INGEST_BOTTOM_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFOBOTTOMRIGHT"));
                // SETTINGS_CAPACITY_DISPLAY and SETTINGS_CAPACITY_CALCUL, used here and three
                // lines below, are the only SETTINGS_ keys among the ingest entries.
                SettingNames.Add(SettingsID.INGEST_CAPA_UNIT, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_CAPACITY_DISPLAY"));
                SettingNames.Add(SettingsID.INGEST_CAPA_WARNING_VALUE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPACITETHRESHOLD_VALUE"));
                SettingNames.Add(SettingsID.INGEST_CAPA_WARNING_UNIT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPACITETHRESHOLD_UNIT"));
                SettingNames.Add(SettingsID.INGEST_CAPA_TYPE, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_CAPACITY_CALCUL"));
                SettingNames.Add(SettingsID.INGEST_MIN_CLIP_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MININGESTCLIPDURATION"));
                SettingNames.Add(SettingsID.INGEST_CENTER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFOCENTER"));
                SettingNames.Add(SettingsID.INGEST_OVERLAP_MGT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_OVERLAP_MGT"));
                SettingNames.Add(SettingsID.INGEST_SHOW_WINDOWS, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SHOWWINDOW"));
                SettingNames.Add(SettingsID.INGEST_TOP_LEFT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFOTOPLEFT"));
                SettingNames.Add(SettingsID.INGEST_TOP_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFOTOPRIGHT"));
                // This entry and the two track-height entries after it have no counterpart in the
                // second phase, so Description returns an empty string for all three.
                SettingNames.Add(SettingsID.INGEST_MIN_MOUSE_MOVE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MINMOUSEMOVE"));
                SettingNames.Add(SettingsID.INGEST_SUBTRACK_HEIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SUBTRACKHEIGHT"));
                SettingNames.Add(SettingsID.INGEST_TRACK_HEIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TRACKHEIGHT"));
                SettingNames.Add(SettingsID.INGEST_AUTONAME_ASSET, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_AUTONAMEASSET"));
                SettingNames.Add(SettingsID.INGEST_AUTOSTART_RECORDER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_AUTO_STARTREC"));
                SettingNames.Add(SettingsID.INGEST_STRING_ASSET_FORMAT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_AUTONAMEFORMATSTRING"));
                SettingNames.Add(SettingsID.INGEST_STREAMFILE_STRINGFORMAT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_STREAMFORMATSTRING"));
                SettingNames.Add(SettingsID.LOGGER_INVERT_CTL_ENTER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_LOGGER_INVERSE_CTL_ENTER"));
                // Timeline entries 601 to 628 are added in value order, skipping 613 and 614. No
                // entry is added for 629.
                SettingNames.Add(SettingsID.TIMELINE_TOP_LEFT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TOP_LEFT"));
                SettingNames.Add(SettingsID.TIMELINE_TOP_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TOP_RIGHT"));
                SettingNames.Add(SettingsID.TIMELINE_BOTTOM_LEFT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_BOTTOM_LEFT"));
                SettingNames.Add(SettingsID.TIMELINE_BOTTOM_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_BOTTOM_RIGHT"));
                SettingNames.Add(SettingsID.TIMELINE_TE_MANUAL_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_MANUAL_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_TE_MANUAL_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_MANUAL_DURATION"));
                SettingNames.Add(SettingsID.TIMELINE_TE_MANUAL_POSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_MANUAL_POSITION"));
                SettingNames.Add(SettingsID.TIMELINE_TE_VIDEO_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_VIDEO_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_TE_VIDEO_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_VIDEO_DURATION"));
                SettingNames.Add(SettingsID.TIMELINE_TE_VIDEO_POSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_VIDEO_POSITION"));
                SettingNames.Add(SettingsID.TIMELINE_TE_AUDIO_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_AUDIO_DURATION"));
                SettingNames.Add(SettingsID.TIMELINE_TE_AUDIO_POSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_TE_AUDIO_POSITION"));
                SettingNames.Add(SettingsID.TIMELINE_VAR_MAX_DISPLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_VAR_MAX_DISPLAY"));
                SettingNames.Add(SettingsID.TIMELINE_VAR_MIN_DISPLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_VAR_MIN_DISPLAY"));
                // The eight GPI type entries differ only in the digit, both in the identifier and
                // in the key. A mismatched digit would give one member another member's text
                // without any error.
                SettingNames.Add(SettingsID.TIMELINE_GPI1_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI1_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI2_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI2_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI3_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI3_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI4_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI4_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI5_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI5_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI6_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI6_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI7_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI7_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI8_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI8_TYPE"));
                SettingNames.Add(SettingsID.TIMELINE_GPI_ADVANCE_OF, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI_ADVANCE_OF"));
                SettingNames.Add(SettingsID.TIMELINE_GPI_PULSE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_GPI_PULSE"));
                SettingNames.Add(SettingsID.TIMELINE_R_PREROLL_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_R_PREROLL_DURATION"));
                SettingNames.Add(SettingsID.TIMELINE_R_POSTROLL_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_R_POSTROLL_DURATION"));
                // Autoname keys drop the AUTONAME_ part of the member names.
                // IPDUSERMANAGER_PLAYLISTNAME is used for AUTONAME_FILE_PLAYLISTNAME.
                SettingNames.Add(SettingsID.AUTONAME_CLIPNAMEPREFIX, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIPNAMEPREFIX"));
                SettingNames.Add(SettingsID.AUTONAME_COUNTER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_COUNTER"));
                SettingNames.Add(SettingsID.AUTONAME_COUNTERLENGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_COUNTERLENGHT"));
                SettingNames.Add(SettingsID.AUTONAME_FILE_CLIPNAME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FILE_CLIPNAME"));
                SettingNames.Add(SettingsID.AUTONAME_FILE_IMAGENAME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FILE_IMAGENAME"));
                SettingNames.Add(SettingsID.AUTONAME_FILE_PLAYLISTNAME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PLAYLISTNAME"));
                SettingNames.Add(SettingsID.PL_SOTSECURITY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SOTSECURITY"));
                SettingNames.Add(SettingsID.IPEDIT_INITTIMECODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_INITTIMECODE"));
                // Entries 1015 to 1033 use keys formed from the member name without the TIMELINE_
                // prefix.
                SettingNames.Add(SettingsID.TIMELINE_GPIONMARKIN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIONMARKIN"));
                SettingNames.Add(SettingsID.TIMELINE_GPITYPEONMARKIN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPITYPEONMARKIN"));
                SettingNames.Add(SettingsID.TIMELINE_GPIOFFSETONMARKIN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIOFFSETONMARKIN"));
                SettingNames.Add(SettingsID.TIMELINE_GPIONMARKOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIONMARKOUT"));
                SettingNames.Add(SettingsID.TIMELINE_GPITYPEONMARKOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPITYPEONMARKOUT"));
                SettingNames.Add(SettingsID.TIMELINE_GPIOFFSETONMARKOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIOFFSETONMARKOUT"));
                SettingNames.Add(SettingsID.TIMELINE_VIDEODELAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_VIDEODELAY"));
                SettingNames.Add(SettingsID.TIMELINE_AUDIODELAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_AUDIODELAY"));
                SettingNames.Add(SettingsID.TIMELINE_FOLLOWTRACKSELECTION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWTRACKSELECTION"));
                SettingNames.Add(SettingsID.TIMELINE_FOLLOWG1, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG1"));
                SettingNames.Add(SettingsID.TIMELINE_FOLLOWG2, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG2"));
                SettingNames.Add(SettingsID.TIMELINE_FOLLOWG3, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG3"));
                SettingNames.Add(SettingsID.TIMELINE_FOLLOWG4, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG4"));
                SettingNames.Add(SettingsID.TIMELINE_SWAPG1, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG1"));
                SettingNames.Add(SettingsID.TIMELINE_SWAPG2, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG2"));
                SettingNames.Add(SettingsID.TIMELINE_SWAPG3, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG3"));
                SettingNames.Add(SettingsID.TIMELINE_SWAPG4, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG4"));
                SettingNames.Add(SettingsID.TIMELINE_PULSEDURATION_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PULSEDURATION_IN"));
                SettingNames.Add(SettingsID.TIMELINE_PULSEDURATION_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PULSEDURATION_OUT"));
                SettingNames.Add(SettingsID.PL_POSTROLL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_POSTROLL"));
                // The last three name entries use keys that the second phase reads again, so each
                // of these members gets identical name and description text.
                SettingNames.Add(SettingsID.TIMELINE_GROWING_CLIP_DISPLAY_OPTION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GROWING_CLIP_DISPLAY_OPTION"));
                SettingNames.Add(SettingsID.TIMELINE_COMMIT_THRESHOLD_WARNING, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_COMMIT_THRESHOLD_WARNING"));
                SettingNames.Add(SettingsID.TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_VIDEO_PREVIEW_DISPLAY_OPTION"));
                // Reached only when every name Add has succeeded. Only from this point does
                // SettingInfos get a new dictionary.
                SettingInfos = new Dictionary<SettingsID, string>();
                // Description keys follow several patterns: the _DESC_ infix, a _DESC suffix, a
                // DESC_ prefix, or the plain name key. Each line pairs its key with its member by
                // hand.
                SettingInfos.Add(SettingsID.GENERAL_LANGUAGE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_GENERAL_LANGUAGE"));
                // General descriptions for 2, 7, 1001 and 1002 read SETTINGS_..._DESC keys. The
                // other general members use IPDUSERMANAGER_ keys.
                SettingInfos.Add(SettingsID.GENERAL_VIEW_XT_STRUCT, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_XTDISPLAY_DESC"));
                SettingInfos.Add(SettingsID.GENERAL_VIEW_FILE_STRUCT, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_FILEDISPLAY_DESC"));
                SettingInfos.Add(SettingsID.GENERAL_DATEFORMAT, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_DATEFORMAT_DESC"));
                SettingInfos.Add(SettingsID.GENERAL_FREETEXTSEARCH, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_THESAURUS_DESC"));
                SettingInfos.Add(SettingsID.GENERAL_KEY_DEF_OUTPUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_GENERAL_KEY_DEF_OUTPUT"));
                SettingInfos.Add(SettingsID.GENERAL_COPY_MOVE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_GENERAL_COPY_MOVE"));
                SettingInfos.Add(SettingsID.GENERAL_GRAB_TO_FILE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_GENERAL_GRAB_TO_FILE"));
                SettingInfos.Add(SettingsID.GENERAL_GRAB_ON_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_GENERAL_GRAB_ON_GANGED"));
                // Reads the same key as the name entry for GENERAL_GRID_FONT_SIZE, unlike the next
                // line, which uses a _DESC key for text wrapping.
                SettingInfos.Add(SettingsID.GENERAL_GRID_FONT_SIZE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_GRID_FONT_SIZE"));
                SettingInfos.Add(SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_GRID_AUTO_TEXTWRAPPING_DESC"));
                SettingInfos.Add(SettingsID.TRANSPORT_PLAY_VAR_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TRANSPORT_PLAY_VAR_SPEED"));
                SettingInfos.Add(SettingsID.TRANSPORT_AUTO_PLAY_LOAD, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TRANSPORT_AUTO_PLAY_LOAD"));
                SettingInfos.Add(SettingsID.TRANSPORT_FF_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TRANSPORT_FF_SPEED"));
                SettingInfos.Add(SettingsID.TRANSPORT_FR_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TRANSPORT_FR_SPEED"));
                SettingInfos.Add(SettingsID.CLIP_GUARDBANDS, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_GUARDBANDS"));
                SettingInfos.Add(SettingsID.CLIP_DEF_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_DEF_DUR"));
                SettingInfos.Add(SettingsID.CLIP_SAVE_CLIP_WDN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_SAVE_CLIP_WDN"));
                SettingInfos.Add(SettingsID.CLIP_CREATE_ON_ALL_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_CREATE_ON_ALL_GANGED"));
                SettingInfos.Add(SettingsID.CLIP_LASTCREATEDLIST, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_LASTCREATEDLIST"));
                SettingInfos.Add(SettingsID.CLIP_DEFXT_REST, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_DEFXT_REST"));
                SettingInfos.Add(SettingsID.CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED"));
                SettingInfos.Add(SettingsID.CLIP_TRIM_ON_ALL_GANGED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_TRIM_ON_ALL_GANGED"));
                SettingInfos.Add(SettingsID.CLIP_PREMARK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_PREMARK"));
                SettingInfos.Add(SettingsID.CLIP_POSTMARK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_POSTMARK"));
                SettingInfos.Add(SettingsID.CLIP_MODEID, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_MODEID"));
                SettingInfos.Add(SettingsID.TAKE_DEF_FX_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TAKE_DEF_FX_TYPE"));
                SettingInfos.Add(SettingsID.TAKE_DEF_FX_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TAKE_DEF_FX_DUR"));
                SettingInfos.Add(SettingsID.TAKE_DEF_AUDIO_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TAKE_DEF_AUDIO_TYPE"));
                SettingInfos.Add(SettingsID.TAKE_DEF_AUDIO_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TAKE_DEF_AUDIO_DUR"));
                SettingInfos.Add(SettingsID.PL_INSERT_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_INSERT_MODE"));
                SettingInfos.Add(SettingsID.PL_REMAINING_TIME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_REMAINING_TIME"));
                SettingInfos.Add(SettingsID.GENERAL_ACTION_CHANNEL_IDLE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_GENERAL_ACTION_CHANNEL_IDLE"));
                SettingInfos.Add(SettingsID.PL_DSP_TIME_TILL_END, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DSP_TIME_TILL_END"));
                // These four entries reuse the keys of the matching name entries, apart from
                // PL_DEF_TC_TRACK, whose description key adds DESC.
                SettingInfos.Add(SettingsID.PL_BACKUP_VALIDATE_TC_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ALWAYS_VALIDATE_TCTRACK_AT_BACKUP"));
                SettingInfos.Add(SettingsID.PL_DEF_TC_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DESC_DEFAULT_TCTRACK_VALUE"));
                SettingInfos.Add(SettingsID.PL_NEW_PL_DEF_PL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_PL_NEW_PL_AS_DEF_PL"));
                SettingInfos.Add(SettingsID.PL_DISABLE_DBLCLK, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_DISABLE_DBLCLK_ON_PLAYLIST"));
                // Descriptions are added for the six colors 405 to 410 only. The colors 446 to 451
                // that have names get none.
                SettingInfos.Add(SettingsID.PL_ONAIR_ELT_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_ONAIR_ELT_FGND_COL"));
                SettingInfos.Add(SettingsID.PL_ONAIR_ELT_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_ONAIR_ELT_BGND_COL"));
                SettingInfos.Add(SettingsID.PL_CUED_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_CUED_FGND_COL"));
                SettingInfos.Add(SettingsID.PL_CUED_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_CUED_BGND_COL"));
                SettingInfos.Add(SettingsID.PL_COM_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_COM_FGND_COL"));
                SettingInfos.Add(SettingsID.PL_COM_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_COM_BGND_COL"));
                SettingInfos.Add(SettingsID.PL_DEF_ELT_SPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_ELT_SPEED"));
                SettingInfos.Add(SettingsID.PL_DEF_VIDEO_FX_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_VIDEO_FX_TYPE"));
                SettingInfos.Add(SettingsID.PL_DEF_VIDEO_FX_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_VIDEO_FX_DUR"));
                SettingInfos.Add(SettingsID.PL_DEF_AUDIO_FX_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_AUDIO_FX_TYPE"));
                SettingInfos.Add(SettingsID.PL_DEF_AUDIO_FX_DUR, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_AUDIO_FX_DUR"));
                SettingInfos.Add(SettingsID.PL_DEF_STILL_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_STILL_MODE"));
                SettingInfos.Add(SettingsID.PL_DEF_LAST_FIRST_TIMER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_LAST_FIRST_TIMER"));
                SettingInfos.Add(SettingsID.PL_DEF_START_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DEF_START_MODE"));
                SettingInfos.Add(SettingsID.PL_PDEF_FX_SLOW, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_PDEF_FX_SLOW"));
                SettingInfos.Add(SettingsID.PL_PDEF_FX_MED, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_PDEF_FX_MED"));
                SettingInfos.Add(SettingsID.PL_PDEF_FX_FAST, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_PDEF_FX_FAST"));
                SettingInfos.Add(SettingsID.PL_ONTIME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_ONTIME"));
                SettingInfos.Add(SettingsID.PL_PREROLL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_PREROLL"));
                SettingInfos.Add(SettingsID.PL_GROUP_FGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_GROUP_FGND_COL"));
                SettingInfos.Add(SettingsID.PL_GROUP_BGND_COL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_GROUP_BGND_COL"));
                SettingInfos.Add(SettingsID.PL_DSP_WARN_MSG, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DSP_WARN_MSG"));
                SettingInfos.Add(SettingsID.PL_DSP_TC_SELEC, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_PL_DSP_TC_SELEC"));
                // This entry and PL_FONT_SIZE below reuse their name keys, so Name and Description
                // return one text for each.
                SettingInfos.Add(SettingsID.PL_DEF_LINKAUDIOVIDEO_FX, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_LINKAUDIOVIDEO_FX"));
                SettingInfos.Add(SettingsID.PL_FONT_SIZE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_FONT_SIZE"));
                SettingInfos.Add(SettingsID.LOGGER_DELAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_LOGGER_DELAY"));
                SettingInfos.Add(SettingsID.LOGGER_NOWARNING_ADDPM, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_LOGGER_NOWARNING_ADDPM"));
                SettingInfos.Add(SettingsID.LOGGER_NOWARNING_DEACTIVATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_LOGGER_NOWARNING_DEACTIVATION"));
                SettingInfos.Add(SettingsID.LOGGER_PM_PREFIX, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_LOGGER_PM_PREFIX"));
                // The ingest descriptions cover 429 to 438, 440, 444 and 505 to 509, with no
                // entries for 441, 442 or 443.
                SettingInfos.Add(SettingsID.INGEST_AUTONAME_ASSET, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_AUTONAMEASSET"));
                SettingInfos.Add(SettingsID.INGEST_AUTOSTART_RECORDER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_AUTO_STARTREC"));
                SettingInfos.Add(SettingsID.INGEST_STRING_ASSET_FORMAT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_AUTONAMEFORMATSTRING"));
                SettingInfos.Add(SettingsID.INGEST_STREAMFILE_STRINGFORMAT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_STREAMFORMATSTRING"));
                SettingInfos.Add(SettingsID.LOGGER_INVERT_CTL_ENTER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_LOGGER_INVERSE_CTL_ENTER_DESC"));
                // These descriptions use a DESC_ prefix (DESC_IPDUSERMANAGER_...), while the
                // capacity entries below use a _DESC suffix.
                SettingInfos.Add(SettingsID.INGEST_BOTTOM_LEFT, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_DISPLAYINFOBOTTOMLEFT"));
                SettingInfos.Add(SettingsID.INGEST_BOTTOM_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_DISPLAYINFOBOTTOMRIGHT"));
                SettingInfos.Add(SettingsID.INGEST_CAPA_UNIT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPACITYUNIT_DESC"));
                SettingInfos.Add(SettingsID.INGEST_CAPA_WARNING_VALUE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPA_WARNING_VALUE_DESC"));
                SettingInfos.Add(SettingsID.INGEST_CAPA_WARNING_UNIT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPA_WARNING_UNIT_DESC"));
                SettingInfos.Add(SettingsID.INGEST_CAPA_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPA_TYPE_DESC"));
                SettingInfos.Add(SettingsID.INGEST_CENTER, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_DISPLAYINFOCENTER"));
                SettingInfos.Add(SettingsID.INGEST_OVERLAP_MGT, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_OVERLAP_MGT"));
                SettingInfos.Add(SettingsID.INGEST_SHOW_WINDOWS, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_SHOWWINDOW"));
                SettingInfos.Add(SettingsID.INGEST_MIN_CLIP_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MIN_CLIP_DURATION_DESC"));
                SettingInfos.Add(SettingsID.INGEST_TOP_LEFT, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_DISPLAYINFOTOPLEFT"));
                SettingInfos.Add(SettingsID.INGEST_TOP_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("DESC_IPDUSERMANAGER_DISPLAYINFOTOPRIGHT"));
                // Timeline descriptions use the IPDUSERMANAGER_DESC_ infix and cover the same
                // members as the name entries, so 613, 614 and 629 get no text here either.
                SettingInfos.Add(SettingsID.TIMELINE_TOP_LEFT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TOP_LEFT"));
                SettingInfos.Add(SettingsID.TIMELINE_TOP_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TOP_RIGHT"));
                SettingInfos.Add(SettingsID.TIMELINE_BOTTOM_LEFT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_BOTTOM_LEFT"));
                SettingInfos.Add(SettingsID.TIMELINE_BOTTOM_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_BOTTOM_RIGHT"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_MANUAL_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_MANUAL_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_MANUAL_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_MANUAL_DURATION"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_MANUAL_POSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_MANUAL_POSITION"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_VIDEO_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_VIDEO_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_VIDEO_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_VIDEO_DURATION"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_VIDEO_POSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_VIDEO_POSITION"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_AUDIO_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_AUDIO_DURATION"));
                SettingInfos.Add(SettingsID.TIMELINE_TE_AUDIO_POSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_TE_AUDIO_POSITION"));
                SettingInfos.Add(SettingsID.TIMELINE_VAR_MAX_DISPLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_VAR_MAX_DISPLAY"));
                SettingInfos.Add(SettingsID.TIMELINE_VAR_MIN_DISPLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_VAR_MIN_DISPLAY"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI1_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI1_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI2_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI2_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI3_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI3_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI4_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI4_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI5_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI5_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI6_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI6_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI7_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI7_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI8_TYPE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI8_TYPE"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI_ADVANCE_OF, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI_ADVANCE_OF"));
                SettingInfos.Add(SettingsID.TIMELINE_GPI_PULSE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_GPI_PULSE"));
                SettingInfos.Add(SettingsID.TIMELINE_R_PREROLL_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_R_PREROLL_DURATION"));
                SettingInfos.Add(SettingsID.TIMELINE_R_POSTROLL_DURATION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_TIMELINE_R_POSTROLL_DURATION"));
                // Autoname descriptions add a _DESC suffix to the name keys.
                // AUTONAME_FILE_PLAYLISTNAME uses IPDUSERMANAGER_FILE_PLAYLISTNAME_DESC, although
                // its name key has no FILE_ part.
                SettingInfos.Add(SettingsID.AUTONAME_CLIPNAMEPREFIX, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIPNAMEPREFIX_DESC"));
                SettingInfos.Add(SettingsID.AUTONAME_COUNTER, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_COUNTER_DESC"));
                SettingInfos.Add(SettingsID.AUTONAME_COUNTERLENGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_COUNTERLENGHT_DESC"));
                SettingInfos.Add(SettingsID.AUTONAME_FILE_CLIPNAME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FILE_CLIPNAME_DESC"));
                SettingInfos.Add(SettingsID.AUTONAME_FILE_IMAGENAME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FILE_IMAGENAME_DESC"));
                SettingInfos.Add(SettingsID.AUTONAME_FILE_PLAYLISTNAME, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FILE_PLAYLISTNAME_DESC"));
                SettingInfos.Add(SettingsID.PL_SOTSECURITY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_SOTSECURITY_DESC"));
                SettingInfos.Add(SettingsID.IPEDIT_INITTIMECODE, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_INITTIMECODE_DESC"));
                // Each description from 1015 to 1033 is its name key with _DESC added, so the two
                // phases stay parallel for this range.
                SettingInfos.Add(SettingsID.TIMELINE_GPIONMARKIN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIONMARKIN_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_GPITYPEONMARKIN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPITYPEONMARKIN_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_GPIOFFSETONMARKIN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIOFFSETONMARKIN_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_GPIONMARKOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIONMARKOUT_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_GPITYPEONMARKOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPITYPEONMARKOUT_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_GPIOFFSETONMARKOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GPIOFFSETONMARKOUT_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_VIDEODELAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_VIDEODELAY_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_AUDIODELAY, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_AUDIODELAY_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_FOLLOWTRACKSELECTION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWTRACKSELECTION_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_FOLLOWG1, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG1_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_FOLLOWG2, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG2_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_FOLLOWG3, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG3_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_FOLLOWG4, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_FOLLOWG4_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_SWAPG1, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG1_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_SWAPG2, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG2_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_SWAPG3, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG3_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_SWAPG4, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SWAPG4_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_PULSEDURATION_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PULSEDURATION_IN_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_PULSEDURATION_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PULSEDURATION_OUT_DESC"));
                // The description key here has no PL_ part, unlike the name key
                // IPDUSERMANAGER_PL_POSTROLL.
                SettingInfos.Add(SettingsID.PL_POSTROLL, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_POSTROLL_DESC"));
                SettingInfos.Add(SettingsID.TIMELINE_GROWING_CLIP_DISPLAY_OPTION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GROWING_CLIP_DISPLAY_OPTION"));
                SettingInfos.Add(SettingsID.TIMELINE_COMMIT_THRESHOLD_WARNING, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_COMMIT_THRESHOLD_WARNING"));
                SettingInfos.Add(SettingsID.TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_VIDEO_PREVIEW_DISPLAY_OPTION"));
            }
            catch (Exception e)
            {
                // Logs and returns without rethrowing, so callers of ReInitNamesAndInfos,
                // including the static constructor, cannot tell a partial build from a complete
                // one except through the log.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }      
}
