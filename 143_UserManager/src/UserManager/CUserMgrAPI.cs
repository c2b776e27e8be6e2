/*
 * Defines the kinds of element a user right or publication can refer to, byte-valued action enums
 * named after several of those kinds, and a one-method callback that takes an Elements value, an
 * id and an array of group ids. Most action enums use single-bit values, so their actions can be
 * combined into one byte mask. ASSET and METADATA number their actions consecutively instead, and
 * BIN follows its bits with 33 to 35. Many members are aliases that repeat an existing value under
 * another name, so several names stand for one number and compare equal.
 */
using System;
using System.Collections.Generic;

namespace UserManager
{
    /// <summary>
    /// Members without an explicit value are numbered in order from Asset_Item = 0, which makes
    /// Resource 26 and ING_PROF 27. Inserting a member before them renumbers every later one. The
    /// upper-case and alternate names are aliases with no value of their own. Enum.Parse accepts
    /// them, but ToString on a shared value may return any one of its names.
    /// </summary>
    public enum Elements
    {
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
        // a clip on a server, published through its asset item
        Resource,
        // an ingest profile of the Remote Installer
        ING_PROF,

        // The same kinds under the names the other parts use.
        ASSET_ITEM = Asset_Item,
        AssetItem = Asset_Item,
        AssetItems = Asset_Item,
        CLIP = Asset_Item,
        Clip = Asset_Item,
        ePublish = Asset_Item,
        ASSET = Asset,
        AssetList = Asset,
        PLAYLIST = Playlist,
        BIN = Bin,
        CLIP_BIN = Bin,
        PLAYLIST_BIN = Bin,
        LS = Event,
        eLogsheets = Event,
        LOG = Log,
        CONFIG = Console,
        KEYWORD = Keyword,
        KEYWORDS = Keyword,
        KEYWORD_CATEGORY = Keyword,
        KLG = KeywordGrid,
        DICO = Dictionary,
        TARGET = Target,
        LAYOUT = Layout,
        TOOLBARS = ToolBar,
        TIMELINE = TimeLine,
        TIMELINE_ANNOTATION = TimeLine,
        BINLIST = SavedFilter,
        RESTORE = XtOperation,
        MEDIA = MediaMgmt,
        AutomationRollConfClient = ABRoll,
        EDIT = Edit,
        DubbingClient = Production,
    }

    public interface IPublicationNotificationTarget
    {
        /// <summary>
        /// _type compares equal whichever alias name the caller used, because aliases share the
        /// underlying number.
        /// </summary>
        void ElementPublished(Elements _type, int _id, int[] _groupIDs);
    }
	
	/// <summary>
	/// These actions are consecutive codes from 1 to 7, not bits, so they must not be combined with
	/// |: MODIFY (3) equals VIEW | DELETE. Each alias below equals either MODIFY or VIEW.
	/// </summary>
	public enum ASSET : byte
    {
        VIEW = (byte)1,   
        DELETE = (byte)2,   
        MODIFY = (byte)3,  
        PUBLISH = (byte)4,   
        SEND_TO = (byte)5,
        SEND_TO_SHORT = (byte)6,
        SEND_VIDEO = (byte)7,
        // the names other parts use
        ARCHIVE_ASSET = MODIFY, EDIT = MODIFY, IPASSET_CHANGE_HIGHLEVEL_INFO = MODIFY, LINK = MODIFY, LOGSHEET = MODIFY, PROTECT_ON_AIR = MODIFY, UNLINK = MODIFY, UPDATE = MODIFY,
        CANI_ASSET_CAN_BE_DISPLAYED = VIEW, GRP_CLIP_READ = VIEW, READ = VIEW,
    };

    /// <summary>
    /// Eight single-bit actions that use every bit of the byte, so a mask can hold any combination
    /// but leaves no free bit for another action.
    /// </summary>
    public enum ASSET_ITEM : byte
    {
        CREATE = (byte)1,   
        MODIFY = (byte)2,   
        DELETE = (byte)4,
        MOVE = (byte)8,   
        COPY = (byte)16,
        PUBLISH = (byte)32,   
        VIEW = (byte)64,   
        SEND_TO = (byte)128,
        // the names other parts use
        OP_LSM_CLONE_MODE = COPY, REMOTE_COPY = COPY,
        ADD = CREATE, CREATE_CLIP_FROM_ASSETITEMS = CREATE,
        ACTION_DELETE = DELETE, ASSET_ITEM_DELETE = DELETE,
        ALTER = MODIFY, ARCHIVE = MODIFY, EDIT = MODIFY, I_MODIFY_TC_ON_ASSET = MODIFY, LINK = MODIFY, MODIFY_NAME = MODIFY, RUSH = MODIFY, SET_IN_OUT = MODIFY, UNLINK = MODIFY, UPDATE = MODIFY,
        ASSETITEM_MOVE = MOVE, MOVE_TO_ANOTHER_ASSET = MOVE,
        ASSETITEM_PUBLISH = PUBLISH,
        ASSETITEM_SEND_TO = SEND_TO,
        CANI_ASSET_ITEM_CAN_BE_DISPLAYED = VIEW, READ = VIEW, RIGHT_READ = VIEW,
        ASSETITEM_DUPLICATE = COPY, CREATION = CREATE, PLAY = VIEW,
    };

    /// <summary>
    /// The values 1 to 32 are single bits. 33, 34 and 35 are VIEW_BINTREE plus 1, 2 and 3, so as
    /// masks they also contain CREATE_BIN, MODIFY_BIN or both.
    /// </summary>
    public enum BIN : byte
    {
        CREATE_BIN = (byte)1,   
        MODIFY_BIN = (byte)2,   
        DELETE_BIN = (byte)4,   
        PUBLISH_BIN = (byte)8,   
        VIEW_BIN = (byte)16,
        VIEW_BINTREE = (byte)32,
        DELETE_BINTREE = (byte)33,
        MODIFY_BINTREE = (byte)34,
        PUBLISH_BINTREE = (byte)35,
        // the names other parts use
        ADD = CREATE_BIN, CREATE_CLIPBIN = CREATE_BIN, CREATE_CLIPBINTHREE = CREATE_BIN, INSERT = CREATE_BIN, INSERT_CLIP = CREATE_BIN, INSERT_INTO = CREATE_BIN,
        DELETE = DELETE_BIN, DELETE_CLIPBIN = DELETE_BIN, DELETE_CLIPBINTHREE = DELETE_BIN, RECYCLE = DELETE_BIN, REMOVE = DELETE_BIN,
        BIN_WRITE = MODIFY_BIN, CLI_SEND_TO_FOLDER = MODIFY_BIN, MODIFY = MODIFY_BIN, MODIFY_CLIPBIN = MODIFY_BIN,
        PUBLISH = PUBLISH_BIN,
        BIN_READ = VIEW_BIN, CANI_BIN_CAN_BE_DISPLAYED = VIEW_BIN, OPEN_CLIPBIN = VIEW_BIN, OPEN_PLBIN = VIEW_BIN,
    };

    public enum LOG : byte
    {
        CREATE_LOG = (byte)1,  
        MODIFY_LOG = (byte)2,   
        DELETE_LOG = (byte)4,
        VIEW_LOG = (byte)8,
        // the names other parts use
        Delete = DELETE_LOG, EDIT_DELETE_LOG_EVENT = DELETE_LOG,
        Execute = MODIFY_LOG, Modify = MODIFY_LOG,
        CANI_LOG_CAN_BE_DISPLAYED = VIEW_LOG,
    };

    /// <summary>
    /// Seven single-bit actions from 1 to 64, which leaves the 128 bit unused.
    /// </summary>
    public enum EVENT : byte
    {
        CREATE_EVENT = (byte)1,   
        MODIFY_EVENT = (byte)2,   
        DELETE_EVENT = (byte)4,  
        IMPORT_EVENT = (byte)8,
        EXPORT_EVENT = (byte)16,
        VIEW_EVENT = (byte)32,   
        PUBLISH_EVENT = (byte)64,
        // the names other parts use
        CREATE = CREATE_EVENT, CREATE_LOGSHEET = CREATE_EVENT, eCCreateDirecty = CREATE_EVENT, eCCreatePackage = CREATE_EVENT,
        eCDeleteDirecty = DELETE_EVENT,
        eCExport = EXPORT_EVENT,
        LINK = MODIFY_EVENT, LOGGING_LOGSHEET_UPDATE = MODIFY_EVENT, LOGSHEET_UPDATE = MODIFY_EVENT, TransferLSFiles = MODIFY_EVENT, eCRenameDirecty = MODIFY_EVENT,
        CANI_EVENT_CAN_BE_DISPLAYED = VIEW_EVENT,
    };

    public enum KEYWORD : byte
    {
        CREATE_KEYWORD = (byte)1,   
        MODIFY_KEYWORD = (byte)2,   
        DELETE_KEYWORD = (byte)4,   
        EXPORT_KEYWORD = (byte)8,
        // the names other parts use
        ADD_KEYWORD = CREATE_KEYWORD, NEW = CREATE_KEYWORD,
        EDIT = MODIFY_KEYWORD, KEYWORD_UPDATE = MODIFY_KEYWORD, RENAME = MODIFY_KEYWORD, UPDATE = MODIFY_KEYWORD,
    };

    public enum KEYWORDGRID : byte
    {
        CREATE_KEYWORDGRID = (byte)1,   
        MODIFY_KEYWORDGRID = (byte)2,   
        DELETE_KEYWORDGRID = (byte)4,   
        PUBLISH_KEYWORDGRID = (byte)8,
        VIEW_KEYWORDGRID = (byte)16,
        IMPORT_KEYWORDGRID = (byte)32,
        EXPORT_KEYWORDGRID = (byte)64,
        
        
        // the names other parts use for the values above
        CREATE = CREATE_KEYWORDGRID,
        /// <summary>
        /// ACCESS is the same value as VIEW_KEYWORDGRID (16), and KEYWORDGRID_DELETEGRID the same
        /// as DELETE_KEYWORDGRID (4).
        /// </summary>
        ACCESS = VIEW_KEYWORDGRID, KEYWORDGRID_DELETEGRID = DELETE_KEYWORDGRID,
    };


    public enum CONSOLE : byte
    {
        CONSOLE_VERSION = (byte)1,
        CONSOLE_CONFIG = (byte)2,
        CONSOLE_DATABASE = (byte)4,
        CONSOLE_USERMANAGER = (byte)8
    };

    /// <summary>
    /// These are codes, not bits: MANAGE_PROFILE (3) equals CHANGE_SESSION | CHANGE_PROFILE.
    /// </summary>
    public enum METADATA : byte
    {
        CHANGE_SESSION = (byte)1,
        CHANGE_PROFILE = (byte)2,
        MANAGE_PROFILE = (byte)3,
    };

    public enum DICTIONARY : byte
    {
        CREATE_DICTIONARY = (byte)1,   
        MODIFY_DICTIONARY = (byte)2,   
        DELETE_DICTIONARY = (byte)4,  
        PUBLISH_DICTIONARY = (byte)8,
        VIEW_DICTIONARY = (byte)16,
        IMPORT_DICTIONARY = (byte)32,
        EXPORT_DICTIONARY = (byte)64,
        // the names other parts use
        NEW = CREATE_DICTIONARY,
        DELETE = DELETE_DICTIONARY,
        EXPORT = EXPORT_DICTIONARY,
        IMPORT = IMPORT_DICTIONARY,
        EDIT = MODIFY_DICTIONARY,
        PUBLICATION = PUBLISH_DICTIONARY,
        OPEN = VIEW_DICTIONARY,
    };

    public enum LAYOUT : byte
    {
        CREATE_LAYOUT = (byte)1,   
        MODIFY_LAYOUT = (byte)2,   
        DELETE_LAYOUT = (byte)4,   
        COPY_LAYOUT = (byte)8,   
        PUBLISH_LAYOUT = (byte)16,   
        VIEW_LAYOUT = (byte)32   
    };

    /// <summary>
    /// Like ASSET_ITEM, these actions fill all eight bits of the byte.
    /// </summary>
    public enum EDIT : byte
    {
        CREATE_EDIT = (byte)1,   
        MODIFY_EDIT = (byte)2,   
        DELETE_EDIT = (byte)4,  
        PUBLISH_EDIT = (byte)8,
        VIEW_EDIT = (byte)16,
        SEND_TO = (byte)32,
        EXPORT_EDIT = (byte)64,
        IMPORT_EDIT = (byte)128
    };

    public enum MEDIAMGMT : byte
    {
        CAN_DELETE_FILE = (byte)1,
        CAN_VIEW_MEDIA_MGMT_VIEWS = (byte)2,
        CAN_CREATE_LIGHT_ASSETS = (byte)4,
    };

    public enum ABROLL : byte
    {
        CONFIG_CH = (byte)1,
        CONTROL_CH = (byte)2
    };

    /// <summary>
    /// READ and WRITE are separate bits, so a mask of 3 holds both. The two aliases add no new
    /// values.
    /// </summary>
    public enum DIRECTORYOp : byte
    {
        READ = (byte)1,
        WRITE = (byte)2,
        // the names other parts use for the values above
        OP_DIRCTORY_WRITE = WRITE,
        VIEW = READ,
    };
}
