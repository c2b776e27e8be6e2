using System;
using System.Collections.Generic;

namespace UserManager
{
    /// <summary>
    /// Kinds of element that rights and publication notifications refer to. The numeric values
    /// follow declaration order from 0, so members must not be reordered or removed. That is why
    /// the unused slots keep their place.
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
        Production
    }

    public interface IPublicationNotificationTarget
    {
        /// <summary>
        /// Called when an element of the given kind and id is published to the listed group ids.
        /// </summary>
        void ElementPublished(Elements _type, int _id, int[] _groupIDs);
    }
	
	/// <summary>
	/// Unlike most enums in this file, these values are consecutive numbers, not single bits.
	/// MODIFY (3) equals VIEW | DELETE, so these values cannot be combined as flags.
	/// </summary>
	public enum ASSET : byte
    {
        VIEW = (byte)1,   
        DELETE = (byte)2,   
        MODIFY = (byte)3,  
        PUBLISH = (byte)4,   
        SEND_TO = (byte)5,
        SEND_TO_SHORT = (byte)6
    };

    /// <summary>
    /// Each right is a separate bit, so a byte can hold any combination of rights, e.g. CREATE |
    /// VIEW = 65.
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
        SEND_TO = (byte)128
    };

    /// <summary>
    /// The first six values are single bits. Values 33–35 reuse bit 32 together with bits 1 and 2,
    /// so they overlap with VIEW_BINTREE, CREATE_BIN and MODIFY_BIN when tested as bits.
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
        PUBLISH_BINTREE = (byte)35
    };

    public enum LOG : byte
    {
        CREATE_LOG = (byte)1,  
        MODIFY_LOG = (byte)2,   
        DELETE_LOG = (byte)4,
        VIEW_LOG = (byte)8
    };

    public enum EVENT : byte
    {
        CREATE_EVENT = (byte)1,   
        MODIFY_EVENT = (byte)2,   
        DELETE_EVENT = (byte)4,  
        IMPORT_EVENT = (byte)8,
        EXPORT_EVENT = (byte)16,
        VIEW_EVENT = (byte)32,   
        PUBLISH_EVENT = (byte)64
    };

    public enum KEYWORD : byte
    {
        CREATE_KEYWORD = (byte)1,   
        MODIFY_KEYWORD = (byte)2,   
        DELETE_KEYWORD = (byte)4,   
        EXPORT_KEYWORD = (byte)8   
    };

    public enum KEYWORDGRID : byte
    {
        CREATE_KEYWORDGRID = (byte)1,   
        MODIFY_KEYWORDGRID = (byte)2,   
        DELETE_KEYWORDGRID = (byte)4,   
        PUBLISH_KEYWORDGRID = (byte)8,
        VIEW_KEYWORDGRID = (byte)16,
        IMPORT_KEYWORDGRID = (byte)32,
        EXPORT_KEYWORDGRID = (byte)64
    };


    public enum CONSOLE : byte
    {
        CONSOLE_VERSION = (byte)1,
        CONSOLE_CONFIG = (byte)2,
        CONSOLE_DATABASE = (byte)4,
        CONSOLE_USERMANAGER = (byte)8
    };

    /// <summary>
    /// MANAGE_PROFILE (3) has the same bits as CHANGE_SESSION | CHANGE_PROFILE.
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
        EXPORT_DICTIONARY = (byte)64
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
    /// Read and write access as separate bits. Both together make 3.
    /// </summary>
    public enum DIRECTORYOp : byte
    {
        READ = (byte)1,
        WRITE = (byte)2
    };
}
