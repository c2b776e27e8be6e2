using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
	/// <summary>
    /// Operations over a directory
	/// </summary>
    enum DADIRECTORYOp : byte
	{
        /// <summary>
        /// Bit flags, so a read and write right is the value 0x03.
        /// </summary>
        READ = 0x01,
        WRITE = 0x02,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        ViewRec = READ,
        DeleteRec = WRITE,
	}

    /// <summary>
    /// Operation for a playlist
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAPLAYLIST : byte
    {
        CREATE_PLAYLIST = 0x01,
        MODIFY_PLAYLIST = 0x02,
        DELETE_PLAYLIST = 0x04,
        MOVE_PLAYLIST = 0x08,
        PUBLISH_PLAYLIST = 0x10,
        VIEW_PLAYLIST = 0x20,
        SEND_TO = 0x40,
        EXPORT_PLAYLIST = 0x80,
        /// <summary>
        /// Not a separate bit: 0x81 is EXPORT_PLAYLIST plus CREATE_PLAYLIST, so a mask test for
        /// this value also passes for a right holding those two bits.
        /// </summary>
        IMPORT_PLAYLIST = 0x81,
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

    /// <summary>
    /// Operation for ABRoll
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAABROLL : byte
    {
        /// <summary>
        /// Bit flags stored in the rights database; values must not change.
        /// </summary>
        CONFIG_CH = 0x01,
        CONTROL_CH = 0x02,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DELETE_ESSENCE = 3,
        READ = 4,
    }

    /// <summary>
    /// Operation for console
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DACONSOLE : byte
    {
        /// <summary>
        /// Bit flags; a user with version and database console access holds 0x05.
        /// </summary>
        CONSOLE_VERSION = 0x01,
        CONSOLE_CONFIG = 0x02,
        CONSOLE_DATABASE = 0x04,
        CONSOLE_USERMANAGER = 0x08,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        CONFIG = 0x10,
        DATABASE = 0x20,
        SYSTRAY = 0x40,
        VERSION = 0x80,
    }

    /// <summary>
    /// Operation for Ingest log
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DALOG : byte
    {
        /// <summary>
        /// Values are kept so the rights bytes stored in the database keep their meaning.
        /// </summary>
        CREATE_LOG = 0x01,      // Exists in DB but not used in this version
        MODIFY_LOG = 0x02,      // Exists in DB but not used in this version
        DELETE_LOG = 0x04,
        VIEW_LOG = 0x08,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PD_LOG_DELETE_PERMANENT = 0x10,
        PD_LOG_VIEW = 0x20,
    }

    /// <summary>
    /// Operation for keyword
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAKEYWORD : byte
    {
        /// <summary>
        /// Bit flags stored in the rights database; values must not change.
        /// </summary>
        CREATE_KEYWORD = 0x01,
        MODIFY_KEYWORD = 0x02,
        DELETE_KEYWORD = 0x04,
        EXPORT_KEYWORD = 0x08,
    }

    /// <summary>
    /// Operation for Keyword Grid
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAKEYWORDGRID : byte
    {
        /// <summary>
        /// Each action takes one bit, so all seven rights together give 0x7F.
        /// </summary>
        CREATE_KEYWORDGRID = 0x01,
        MODIFY_KEYWORDGRID = 0x02,
        DELETE_KEYWORDGRID = 0x04,
        PUBLISH_KEYWORDGRID = 0x08,
        VIEW_KEYWORDGRID = 0x10,
        IMPORT_KEYWORDGRID = 0x20,
        EXPORT_KEYWORDGRID = 0x40,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PU_ASSIGN_TO_ANY_CATEGORY = 0x80,
        RD_KEYWORDGRID = 65,
        WR_ADD_LATER = 66,
        WR_MODIFY_ALL = 67,
    }

    /// <summary>
    /// Operation for dictionary
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DADICTIONARY : byte
    {
        /// <summary>
        /// Each action takes one bit, so all seven rights together give 0x7F.
        /// </summary>
        CREATE_DICTIONARY = 0x01,
        MODIFY_DICTIONARY = 0x02,
        DELETE_DICTIONARY = 0x04,
        PUBLISH_DICTIONARY = 0x08,
        VIEW_DICTIONARY = 0x10,
        IMPORT_DICTIONARY = 0x20,
        EXPORT_DICTIONARY = 0x40,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Read = VIEW_DICTIONARY,
        Delete = DELETE_DICTIONARY,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PU_SELECT_ANY_GRID = 0x80,
        RD_DICTIONARY = 65,
        WR_ADD_LATER = 66,
        WR_MODIFY_ALL = 67,
    }

    /// <summary>
    /// Operation for target
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DATARGET : byte
    {
        /// <summary>
        /// Bit flags stored in the rights database; values must not change.
        /// </summary>
        CREATE_TARGET = 0x01,
        MODIFY_TARGET = 0x02,
        DELETE_TARGET = 0x04,
        VIEW_TARGET = 0x08,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Read = VIEW_TARGET,
        Delete = DELETE_TARGET,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PU_USE_ANY_TARGET = 0x10,
        PU_USE_TARGET_WITHOUT_ACCESS_RIGHT = 0x20,
    }

    /// <summary>
    /// Operation for layout
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DALAYOUT : byte
    {
        /// <summary>
        /// Each action takes one bit, so all six rights together give 0x3F.
        /// </summary>
        CREATE_LAYOUT = 0x01,
        MODIFY_LAYOUT = 0x02,
        DELETE_LAYOUT = 0x04,
        COPY_LAYOUT = 0x08,
        PUBLISH_LAYOUT = 0x10,
        VIEW_LAYOUT = 0x20,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Delete = DELETE_LAYOUT,
        Publish = PUBLISH_LAYOUT,
        Read = VIEW_LAYOUT,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PD_USE_ANY_LAYOUT = 0x40,
        WR_MODIFY_ALL = 0x80,
        WR_NEW = 33,
    }

    /// <summary>
    /// Operation for toolbar
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DATOOLBAR : byte
    {
        /// <summary>
        /// Each action takes one bit, so all six rights together give 0x3F.
        /// </summary>
        CREATE_TOOLBAR = 0x01,
        MODIFY_TOOLBAR = 0x02,
        DELETE_TOOLBAR = 0x04,
        COPY_TOOLBAR = 0x08,
        PUBLISH_TOOLBAR = 0x10,
        VIEW_TOOLBAR = 0x20,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Read = VIEW_TOOLBAR,
        Delete = DELETE_TOOLBAR,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        PU_USE_ANY_TOOLBAR = 0x40,
        WR_ADD_LATER = 0x80,
    }

    /// <summary>
    /// Operation for XTOperation
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAXTOPERATION : byte
    {
        /// <summary>
        /// Single restore right stored in the rights database.
        /// </summary>
        RESTORE = 0x01,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        FromArchiveLightToXT = 2,
        XTO_RESTORE = 3,
    }

    /// <summary>
    /// Operation for Event
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAEVENT : byte
    {
        /// <summary>
        /// Each action takes one bit, so all seven rights together give 0x7F.
        /// </summary>
        CREATE_EVENT = 0x01,
        MODIFY_EVENT = 0x02,
        DELETE_EVENT = 0x04,
        IMPORT_EVENT = 0x08,
        EXPORT_EVENT = 0x10,
        VIEW_EVENT = 0x20,
        PUBLISH_EVENT = 0x40,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 0x80,
        CLONELOGSHEET = 65,
        DELETE = 66,
        EXPORT = 67,
        IMPORT = 68,
        PERMANENT_DELETE = 69,
        READ = 70,
        WRITE = 71,
    }

    // Définition des catégories de droits génériques
    // Il est désormais possible de définir finement les droits d'un utilisateur
    // Le noyau de IpDirector défini deux niveaux de droits fondamentaux :
    //   - TOUS (comportement existant dans IpDirector jusqu'à IpDirector 3.6 Compris) : l'utilisateur a le droit de faire ou de visualiser la totalité des éléments IPD liés au type défini par DAElements
    //   - GROUPE (introduit par cette release) : l'utilisateur n'a le droit que de gérer ses propres éléments de ce type IPD ainsi que ceux appartenant à ses groupes
    // Outre le fonctionnement natif, ces droits peuvent être exploité par les plugins de gestion des droits à l'échange en implémentant un niveau supplémentaire :
    //   - USER (introduit à cette occasion) : l'utilisateur n'a pas le droit de réaliser l'action  
    // Par défaut, l'interface graphique de IpDirector n'instancie qu'un seul gestionnaire de droits core.dll (et donc ne tient compte que des deux premiers niveaux).
    // Si IpDirector est en licence Broadcast, alors sa plateforme se charge automatique de l'implémentation du moteur de règle Nexio.
    enum DARightLevel
    {
        // La seule instance du moteur de droit doit répondre VRAI à l'action
        All = 0,
        // Le moteur de droit natif va répondre VRAI à l'action s'il n'existe pas d'instance additionnelle des droits qui au préalable and répondu FALSE à l'action
        Group = 1,
        // REPONSE OPTIONNELLE : Non actif dans le core de IpDirector, les instances de droit additionnels peuvent répondre FALSE à l'action à ce niveau là
        User = 2,
        // UNUSED
        None = 3,
        // Names of the levels in the rights engine (Rights.HasRight/CanDo)
        eAll = All, eGroup = Group, eUser = User,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        // the levels 031's GetVisibility asks for and answers, widest first, as 143's older one does with All, Group, User and None
        CONSULTATION = User,
        CREATION = All,
        DENIED = None,
        Deny = 7,
        MODIFICATION = Group,
        // the levels the user's clauses ask the rights engine for: the elements of his groups' users, and his own
        Owned = Group,
        PROPERTIES = Group,
        STATUS = User,
        Unowned = User,
        ALL = All,
        GroupRight = Group,
        NoRight = None,
        UserRight = User,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DARIGHT_ALLOWED = 13,
        DARIGHT_DISPLAYED = 14,
        DARIGHT_FORBIDDEN = 15,
        GROUP = Group,
        MAX_LEVELS = 16,
        Mine = 17,
        USER = User,
        eEnabled = 18,
        eForbidden = 19,
        eHidden = 20,
        eProtected = 21,
    }

    /// <summary>
    /// Operation ItemAsset
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAASSET_ITEM : byte
    {
        /// <summary>
        /// All eight bits of the byte are used, so this enum has no room for a new flag.
        /// </summary>
        CREATE = 0x01,
        MODIFY = 0x02,
        DELETE = 0x04,
        MOVE = 0x08,
        COPY = 0x10,
        PUBLISH = 0x20,
        VIEW = 0x40,
        SEND_TO = 0x80,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 129,
        ADDINTOLOGSHEET = 130,
        CLONE = 131,
        Device = 132,
        EDIT = 133,
        IMPORT = 134,
        LISTING = 135,
        PU_SEARCH_WO_RESULT_RESTRICTIONS = 136,
        PU_SEARCH_W_RIGHTFILTER = 137,
        READ = 138,
        REMOVEFROMASSET = 139,
        ROUTE = 140,
        SENDTOUNIQUEINANDOUT = 141,
        STOP_ENCODING = 142,
        WRITE = 143,
    }

    /// <summary>
    /// Operation Asset
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAASSET : byte
    {
        /// <summary>
        /// Sequential codes, not bit flags: MODIFY is 0x03, equal to VIEW with DELETE, so these
        /// values cannot be combined in a mask.
        /// </summary>
        VIEW = 0x01,
        DELETE = 0x02,
        MODIFY = 0x03,
        PUBLISH = 0x04,
        SEND_TO = 0x05,
        SEND_TO_SHORT = 0x06,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 7,
        ASSETSENDTOUNIQUEINANDOUT = 8,
        CLONE = 9,
        COPY = 10,
        EDIT = 11,
        EXPORT = 12,
        READ = 13,
        ROUTE = 14,
        WRITE = 15,
    }

    /// <summary>
    /// Operation for timeline
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DATIMELINE : byte
    {
        /// <summary>
        /// Bit 0x08 is not used; the next values are 0x10 and 0x20.
        /// </summary>
        CREATE_TIMELINE = 0x01,
        MODIFY_TIMELINE = 0x02,
        DELETE_TIMELINE = 0x04,
        PUBLISH_TIMELINE = 0x10,
        VIEW_TIMELINE = 0x20,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DELETE = 0x8,
        EXPORT = 0x40,
        IMPORT = 0x80,
        READ = 33,
        USAGE = 34,
        WRITE = 35,
    }

    /// <summary>
    /// Operation for production
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAPRODUCTION : byte
    {
        /// <summary>
        /// Each action takes one bit, so all six rights together give 0x3F.
        /// </summary>
        CREATE_PRODUCTION = 0x01,
        MODIFY_PRODUCTION = 0x02,
        DELETE_PRODUCTION = 0x04,
        PUBLISH_PRODUCTION = 0x08,
        VIEW_PRODUCTION = 0x10,
        MODIFY_SETTINGS_PRODUCTION = 0x20,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        EXPORT = 0x40,
        IMPORT = 0x80,
        NONLINEAR = 33,
        PURGE = 34,
        READ = 35,
        USAGE = 36,
    }

    /// <summary>
    /// Operation for Edit
    /// CAUTION: this is the asociation of a value in the Rights database already created
    /// </summary>
    enum DAEDIT : byte
    {
        /// <summary>
        /// All eight bits of the byte are used, so this enum has no room for a new flag.
        /// </summary>
        CREATE_EDIT = 0x01,
        MODIFY_EDIT = 0x02,
        DELETE_EDIT = 0x04,
        PUBLISH_EDIT = 0x08,
        VIEW_EDIT = 0x10,
        SEND_TO = 0x20,
        EXPORT_EDIT = 0x40,
        IMPORT_EDIT = 0x80,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD = 129,
        CLONE = 130,
        CLONEBISALL = 131,
        DELETE = 132,
        EXPORT = 133,
        IMPORT = 134,
        READ = 135,
        WRITE = 136,
    }

    /// <summary>
    /// Operation on Bin
    /// </summary>
    enum DABIN : byte
    {
        /// <summary>
        /// Bit flags for single bins; the bin tree values below follow a different pattern.
        /// </summary>
        CREATE_BIN = 0x01,
        MODIFY_BIN = 0x02,
        DELETE_BIN = 0x04,
        PUBLISH_BIN = 0x08,
        VIEW_BIN = 0x10,

        VIEW_BINTREE = 0x20,
        /// <summary>
        /// Bin tree values from 0x21 on share the 0x20 bit with VIEW_BINTREE and overlap the bin
        /// bits, so they work as distinct codes, not as masks.
        /// </summary>
        DELETE_BINTREE = 0x21,
        MODIFY_BINTREE = 0x22,
        PUBLISH_BINTREE = 0x23,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ADD_CLIP = 36,
        ADD_CLIP_TO_PLAYLIST = 37,
        ADD_PLAYLIST = 38,
        ADD_PLAYLIST_COMPONENT = 39,
        ADD_PLAYLIST_TO_PLAYLIST = 40,
        // the older engine's names of the bins' view and delete rights (143 BIN), which 093 asks for (READ: a bin's notification)
        BIN_READ = VIEW_BIN,
        CREATE_BIN_FOLDER = 42,
        DELETE = DELETE_BIN,
        EDIT = 44,
        PASTE = 45,
        READ = VIEW_BIN,
        REMOVE_BIN = 47,
        REMOVE_CLIP_FROM_BIN = 48,
        REMOVE_CONTENT = 49,
        RENAME = 50,
        R_GRP = 51,
        WD_DIRECTORY = 52,
        WD_FOLDER = 53,
        WD_GRP = 54,
        WR_DIRECTORY = 55,
        W_DIRECTORY = 56,
        W_FOLDER = 57,
        W_GRP = 58,
        W_OBJECT = 59,
    }

    /// <summary>
    /// Operation on media management
    /// </summary>
    enum DAMEDIAMGMT : byte
    {
        /// <summary>
        /// Bit flags; all three rights together give 0x07.
        /// </summary>
        CAN_DELETE_FILE = 0x01,
        CAN_VIEW_MEDIA_MGMT_VIEWS = 0x02,
        CAN_CREATE_LIGHT_ASSETS = 0x04
    }

    /// <summary>
    /// Operation on metadata
    /// </summary>
    enum DAMETADATA : byte
    {
        /// <summary>
        /// Sequential codes, not bit flags: MANAGE_PROFILE is 0x03, equal to the other two
        /// combined.
        /// </summary>
        CHANGE_SESSION = 0x01,
        CHANGE_PROFILE = 0x02,
        MANAGE_PROFILE = 0x03,
    }

    /// <summary>
    /// Media possibilities
    /// </summary>
    enum DAElements
    {
        /// <summary>
        /// Position in this list is the numeric element code, so entries are only appended; unused
        /// ones keep their place to hold later values.
        /// </summary>
        Asset_Item = 0,
        Playlist,
        Bin,
        BinTree,
        Event,
        Log,
        Console,
        Keyword,
        KeywordGrid,
        Dictionary,
        Target,
        Target_Braveren,
        Target_CE,
        /// <summary>
        /// Placeholders that keep the numbers of the following entries unchanged.
        /// </summary>
        NotMoreUsed,
        NotMoreUsed2,
        Layout,
        ToolBar,
        Metadata,
        Asset,
        TimeLine,
        SavedFilter,
        XtOperation,
        MediaMgmt,
        ABRoll,
        Edit,
        Production,
        // Rights engine (Rights.HasRight/CanDo) and access-table names
        eAssetAccess, eAssetItemAccess, eBinAccess, eBinTreeAccess, eConsole, eDelete, eDictionaries, eEditAccess, eEditPlayMode, eIngestMediaProfile, eKeyWordsList, eKeyWordsListGrid, eKeywordGridAccess, eKeywordTreeAccess, eLayOutAccess, eLayout, eLogClasseur, eLogSheetAccess, eMediaAccess, eMultiViewerTargetAccess, eProfileToolBar, eRestore, eRestoreXt, eTargetAccess, eTargeting, eTimelineAccess, eTimelineBinAccess, eToolBarAccess,
        // the bins' rights in the rights engine, which the user's clauses ask for as BIN
        eBins = Bin,
        // the rights engine's bytes of the elements the user's clauses ask for (the asset items' as ASSET, the logsheets' as LOG)
        eItems = Asset_Item, ePlaylists = Playlist, eTimeline = TimeLine, eEditions = Edit, eProduction = Production, eLogSeason = Event,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        AssetManager = 61,
        BACKUPUNIT = 62,
        BIN_SESSION = 63,
        BIN_SYSTEM = 64,
        CATEGORY = 65,
        ConformingContent = 66,
        DC_PRODUCTIONITEM = 67,
        K1 = 68,
        K2 = 69,
        K3 = 70,
        LC_ASSET_ADDON = 71,
        LOGSHEET = 72,
        Logsheet = LOGSHEET,
        Node = 74,
        None = 75,
        RECORDUNIT = 76,
        TRANSCODEUNIT = 77,
        WebTargetCurrent = 78,
        ASSET = Asset_Item,
        ASSETITEM = Asset_Item,
        AssetItem = Asset_Item,
        BIN = Bin,
        DC_PRODUCTION = Production,
        Dictionnary_Grilles = KeywordGrid,
        Dictionnary_Utilisateurs = Dictionary,
        EDIT = Edit,
        IPDBASEDPLAYLIST = Playlist,
        IpdBasedPlaylist = Playlist,
        KEYWORD = Keyword,
        KeyWordGrid = KeywordGrid,
        KeyWordTree = Keyword,
        LOG = Event,
        LayOut = Layout,
        LayoutManagement = Layout,
        PLAYLIST = Playlist,
        PRODUCTION = Production,
        TIMELINE = TimeLine,
        ToolBarManagement = ToolBar,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Assetdetail = 79,
        BinDetail = 80,
        CLIP = 81,
        CONTROL = Asset_Item,
        FILEMANAGEMENT = 83,
        GROUP = 84,
        MAX_ELEM = 85,
        PD_ABROLL = 86,
        PD_ASSET = 87,
        PD_EVENT_PUBLISH = 88,
        PD_KEYWORD = 89,
        PD_KEYWORDGRID = 90,
        PD_REPLACEWORD_DICTIONARY = 91,
        PD_TARGET = 92,
        PD_TOOLBAR_MODE = 93,
        PD_WORKSPACE_LAYOUT = 94,
        PD_XTO_OPERATION = 95,
        PlayList = Playlist,
        PlaylistDetail = 96,
        ProdElement = 97,
        REDIT = 98,
        REVENT = 99,
        RPLAYLIST = 100,
        RPRODUCTION = 101,
        RTIMELINE = 102,
        TRAIN = 103,
        USER = 104,
        eArchives = 105,
        eBrowser = 106,
        ePlayer = 107,
        ePlayer_Clip_info = 108,
        ePlayer_Search_range = 109,
        ePlayer_blinder = 110,
        ePlaylist = Playlist,
        ePreview = 111,
        eQuickAccess = 112,
        eRecordMode = 113,
        eRecorder = 114,
        eSeeOutput = 115,
        eSettings = 116,
        eSettings_Archive_Utility_options = 117,
        eSettings_Archive_database_config_admin_ = 118,
        eSettings_Import_and_Export_default_directories = 119,
        eSettings_On_air_play_lists_settings = 120,
        eSettings_Remote_utility_accesses = 121,
        eSettings_Server_configuration = 122,
        eSettings_TSM_Codec_Settings = 123,
        eSettings_Temp_directories = 124,
        eShortcuts_Import_export = 125,
        eShortcuts_Tools = 126,
        eTransport = 127,
        eUsers = 128,
        eUtility = 129,
    }

    /// <summary>
    /// Known Shortcut Target
    /// </summary>
    enum DAShortcutApplicationTarget
    {
        /// <summary>
        /// Values are not contiguous, so each must match its known application identifier exactly.
        /// </summary>
        NONE = 0,
        IPDIRECTOR = 1,
        CLIENTDB = 3,
        LOGGER = 4,
        CHANNELEXPLORER = 5,
        FRMRECORDER = 15,
        INGESTSCHEDULER = 17,
        PLAYLIST = 38,
        ControlPanel = 58,
        VTRCONTROLER = 59,
        CHANNELMANAGER = 66,
        TIMELINE = 89,
        PlaylistControlPanelManager = 159,
        ABROLL_PLAYLIST = 207,
        IPBROWSE = 228,
        CLIPLOGGING = 1000,
        NEWINGESTWINDOW = 2000,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        AttachedMaterial = 2001,
        AttachedMedia = 2002,
        AudioPlayer = 2003,
        BG_Editor = 2004,
        Browser = 2005,
        CheckedOutClip = 2006,
        CheckedOutProxy = 2007,
        ClipEditor = 2008,
        ClipLogging = CLIPLOGGING,
        ClipsGrid = 2009,
        CurrentEvent = 2010,
        CutEditor = 2011,
        GridClips = 2012,
        History = 2013,
        IPBrowsePlugin = 2014,
        ImportExport = 2015,
        None = NONE,
        OnAir = 2016,
        PanelEditor = 2017,
        Playlist = PLAYLIST,
        QuickAccess = 2018,
        RecordMode = 2019,
        SchedulerGrid = 2020,
        ScreenView = 2021,
        ScriptsGrid = 2022,
        SearchResults = 2023,
        StorageManager = 2024,
        Switcher = 2025,
        Timeline_Editor = 2026,
        TitleEditor = 2027,
        Transcoder = 2028,
        WEB = 2029,
        blinder = 2030,
        timeline = TIMELINE,
    }

    /// <summary>
    /// LSM ID mode
    /// </summary>
    enum DALsmIDMode
    {
        /// <summary>
        /// Selects whether LSM identifiers are real or virtual.
        /// </summary>
        Real = 0,
        Virtual = 1,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        LSM = 2,
        REAL = Real,
        VIRTUAL = Virtual,
    }

    /// <summary>
    /// Status of a user entry
    /// </summary>
    enum DAUsersStatus
    {
        /// <summary>
        /// Deleted entries keep a status value instead of being removed.
        /// </summary>
        Active = 0,
        Inactive = 1,
        Deleted = 2,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        ACTIVE = Active,
        DELETE = Deleted,
        ENABLE = Active,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Enable = Active,
        DELETED = Deleted,
    }

    /// <summary>
    /// Kind of user entry
    /// </summary>
    enum DAUsersType
    {
        /// <summary>
        /// Kinds of entry that share the users store.
        /// </summary>
        Group = 0,
        User = 1,
        Profile = 2,
        SettingsProfile = 3,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        LOCAL = 4,
        GROUP = Group,
        USER = User,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Client = User,
        NORMAL = User,
    }

    /// <summary>
    /// Setting codes are fixed numbers grouped by area; gaps are intentional and codes must never
    /// be renumbered.
    /// </summary>
    enum DASettings
    {
        /// <summary>
        /// Marks the absence of a setting.
        /// </summary>
        VOID = -1,
        #region General
        GENERAL_LANGUAGE = 1,
        GENERAL_VIEW_XT_STRUCT = 2,
        GENERAL_KEY_DEF_OUTPUT = 3,
        GENERAL_COPY_MOVE = 4,
        GENERAL_GRAB_TO_FILE = 5,
        GENERAL_GRAB_ON_GANGED = 6,
        GENERAL_VIEW_FILE_STRUCT = 7,
        GENERAL_GRID_FONT_SIZE = 8,
        GENERAL_GRID_AUTO_TEXTWRAPPING = 9,
        /// <summary>
        /// Listed under General, though its code sits in the playlist range.
        /// </summary>
        GENERAL_ACTION_CHANNEL_IDLE = 402,
        /// <summary>
        /// Above 1000 the codes are not sorted by area; FREETEXTSEARCH comes before DATEFORMAT
        /// here.
        /// </summary>
        GENERAL_FREETEXTSEARCH = 1002,
        GENERAL_DATEFORMAT = 1001,
        #endregion

        #region Autoname
        AUTONAME_CLIPNAMEPREFIX = 1007,
        AUTONAME_COUNTER = 1008,
        /// <summary>
        /// The length of the generated counter, used with AUTONAME_COUNTER.
        /// </summary>
        AUTONAME_COUNTERLENGHT = 1009,
        AUTONAME_FILE_CLIPNAME = 1010,
        AUTONAME_FILE_IMAGENAME = 1011,
        AUTONAME_FILE_PLAYLISTNAME = 1012,
        #endregion

        #region Transport
        TRANSPORT_PLAY_VAR_SPEED = 101,
        TRANSPORT_FF_SPEED = 102,
        TRANSPORT_FR_SPEED = 103,
        TRANSPORT_AUTO_PLAY_LOAD = 104,
        #endregion

        #region Clips
        CLIP_GUARDBANDS = 201,
        CLIP_DEF_DUR = 202,
        CLIP_SAVE_CLIP_WDN = 203,
        CLIP_CREATE_ON_ALL_GANGED = 204,
        CLIP_LASTCREATEDLIST = 205,
        CLIP_DEFXT_REST = 206,
        CLIP_PREMARK = 207,
        CLIP_POSTMARK = 208,
        CLIP_MODEID = 209,
        CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED = 210,
        CLIP_TRIM_ON_ALL_GANGED = 211,
        #endregion

        #region Channel
        TAKE_DEF_FX_TYPE = 301,
        TAKE_DEF_FX_DUR = 302,
        TAKE_DEF_AUDIO_TYPE = 303,
        TAKE_DEF_AUDIO_DUR = 304,
        #endregion

        #region Playlist
        PL_INSERT_MODE = 401,
        PL_DSP_TIME_TILL_END = 403,
        PL_ONAIR_ELT_FGND_COL = 405,
        PL_ONAIR_ELT_BGND_COL = 406,
        PL_CUED_FGND_COL = 407,
        PL_CUED_BGND_COL = 408,
        PL_COM_FGND_COL = 409,
        PL_COM_BGND_COL = 410,
        PL_DEF_ELT_SPEED = 411,
        PL_DEF_VIDEO_FX_TYPE = 412,
        PL_DEF_VIDEO_FX_DUR = 413,
        PL_DEF_AUDIO_FX_TYPE = 414,
        PL_DEF_AUDIO_FX_DUR = 415,
        PL_DEF_STILL_MODE = 416,
        PL_DEF_LAST_FIRST_TIMER = 417,
        PL_DEF_START_MODE = 418,
        PL_ONTIME = 419,
        PL_PDEF_FX_SLOW = 420,
        PL_PDEF_FX_MED = 421,
        PL_PDEF_FX_FAST = 422,
        PL_PREROLL = 423,
        PL_GROUP_FGND_COL = 424,
        PL_GROUP_BGND_COL = 425,
        PL_DSP_WARN_MSG = 426,
        PL_DSP_TC_SELEC = 427,
        PL_DEF_LINKAUDIOVIDEO_FX = 428,
        PL_PLAYONAIR_ELT_FGND_COL = 446,
        PL_PLAYONAIR_ELT_BGND_COL = 447,
        PL_ONLINE_FGND_COL = 448,
        PL_ONLINE_BGND_COL = 449,
        PL_MISSING_FGND_COL = 450,
        PL_MISSING_BGND_COL = 451,
        PL_SOTSECURITY = 1013,
        PL_POSTROLL = 1034,
        PL_REMAINING_TIME = 1035,
        PL_NEW_PL_DEF_PL = 1036,
        PL_DISABLE_DBLCLK = 1037,
        PL_DEF_TC_TRACK = 1038,
        PL_BACKUP_VALIDATE_TC_TRACK = 1039,
        PL_FONT_SIZE = 1043,
        PL_SPLIT_MODE = 1044,
        PL_INSERT_SLO_MO = 1045,
        PL_DISPLAY_TOT_DUR = 1046,
        PL_DISPLAY_END_CUE = 1047,
        PL_DISPLAY_AS_RUN_LOG = 1048,
        PL_DISPLAY_PST_ROLL = 1049,
        #endregion

        #region Ingest
        INGEST_TOP_LEFT = 429,
        INGEST_TOP_RIGHT = 430,
        INGEST_CENTER = 431,
        INGEST_BOTTOM_LEFT = 432,
        INGEST_BOTTOM_RIGHT = 433,
        INGEST_CAPA_WARNING_VALUE = 434,
        INGEST_CAPA_WARNING_UNIT = 435,
        INGEST_CAPA_UNIT = 436,
        INGEST_OVERLAP_MGT = 437,
        INGEST_SHOW_WINDOWS = 438,
        INGEST_MIN_CLIP_DURATION = 440,
        INGEST_MIN_MOUSE_MOVE = 441,
        INGEST_TRACK_HEIGHT = 442,
        INGEST_SUBTRACK_HEIGHT = 443,
        INGEST_CAPA_TYPE = 444,
        INGEST_AUTOSTART_RECORDER = 505,
        INGEST_AUTONAME_ASSET = 507,
        INGEST_STRING_ASSET_FORMAT = 508,
        INGEST_STREAMFILE_STRINGFORMAT = 509,
        #endregion

        #region Logger
        LOGGER_DELAY = 501,
        LOGGER_PM_PREFIX = 502,
        LOGGER_NOWARNING_DEACTIVATION = 503,
        LOGGER_NOWARNING_ADDPM = 504,
        LOGGER_INVERT_CTL_ENTER = 510,
        #endregion

        #region Timeline

        #region General

        /// <summary>
        /// Timeline codes use the 600 range, and later additions use codes above 1000.
        /// </summary>
        TIMELINE_TOP_LEFT = 601,
        TIMELINE_TOP_RIGHT = 602,
        TIMELINE_BOTTOM_LEFT = 603,
        TIMELINE_BOTTOM_RIGHT = 604,

        #region Editing events

        TIMELINE_TE_MANUAL_TYPE = 605,
        TIMELINE_TE_MANUAL_DURATION = 606,
        TIMELINE_TE_MANUAL_POSITION = 607,
        TIMELINE_TE_VIDEO_TYPE = 608,
        TIMELINE_TE_VIDEO_DURATION = 609,
        TIMELINE_TE_VIDEO_POSITION = 610,
        TIMELINE_TE_AUDIO_DURATION = 611,
        TIMELINE_TE_AUDIO_POSITION = 612,

        #endregion

        #region Pre and Post

        TIMELINE_PTP_PRE_DURATION = 613,
        TIMELINE_PTP_POST_DURATION = 614,

        #endregion

        #region Display

        TIMELINE_VAR_MAX_DISPLAY = 615,
        TIMELINE_VAR_MIN_DISPLAY = 616,

        #endregion

        #endregion

        #region GPI

        #region Parameters

        /// <summary>
        /// One setting per GPI output, numbered 1 to 8.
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

        #endregion

        #region Automatic settings

        TIMELINE_GPIONMARKIN = 1015,
        TIMELINE_GPITYPEONMARKIN = 1016,
        TIMELINE_GPIOFFSETONMARKIN = 1017,
        TIMELINE_GPIONMARKOUT = 1018,
        TIMELINE_GPITYPEONMARKOUT = 1019,
        TIMELINE_GPIOFFSETONMARKOUT = 1020,
        TIMELINE_PULSEDURATION_IN = 1032,
        TIMELINE_PULSEDURATION_OUT = 1033,

        #endregion
        #endregion

        #region Reject

        TIMELINE_R_PREROLL_DURATION = 627,
        TIMELINE_R_POSTROLL_DURATION = 628,
        TIMELINE_R_DISPLAY_3_POINT_DLG = 629,

        #endregion

        #region iPEdit
        /// <summary>
        /// Codes above 1000 continue the timeline settings outside the 600 range.
        /// </summary>
        IPEDIT_INITTIMECODE = 1014,

        #region iPAudit

        TIMELINE_COMMIT_THRESHOLD_WARNING = 1041,

        #endregion

        TIMELINE_VIDEODELAY = 1021,
        TIMELINE_AUDIODELAY = 1022,
        TIMELINE_FOLLOWTRACKSELECTION = 1023,
        TIMELINE_FOLLOWG1 = 1024,
        TIMELINE_FOLLOWG2 = 1025,
        TIMELINE_FOLLOWG3 = 1026,
        TIMELINE_FOLLOWG4 = 1027,
        TIMELINE_SWAPG1 = 1028,
        TIMELINE_SWAPG2 = 1029,
        TIMELINE_SWAPG3 = 1030,
        TIMELINE_SWAPG4 = 1031,
        TIMELINE_GROWING_CLIP_DISPLAY_OPTION = 1040,
        TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION = 1042,

        #endregion
        #endregion,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        UN_KNOWN = VOID,
    }
}
