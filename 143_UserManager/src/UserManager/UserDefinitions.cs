using System;

namespace UserManager
{
    // Codes of the Users table and of the rights bytes that the user manager's SQL and rights
    // checks use. Users.Type and Users.Status follow the user store's codes (027's DAUsersType and
    // DAUsersStatus); a right is the action bit of its element in CRights.CanDo (the action enums
    // of CUserMgrAPI.cs and PLAYLIST.cs).

    public enum TorvoLinUserType : byte { Group = 0, User = 1 }
    public enum TorvoLinUserStatus : byte { Enabled = 0, Deleted = 2 }
    public enum ENTITY_STATUS : byte { DELETED_STATUS = 2 }

    public class CDefinitionUser
    {
        public enum UserType : byte { Group = 0, Standard = 1 }
        public enum UserStatus : byte { Active = 0 }
    }

    public partial class CUser
    {
        public enum Enum_Type : byte { Utilisateur = 1 }
        public enum Enum_Status : byte { Active = 0 }
    }

    /// <summary>Group kinds; CUserManager passes the playlist one where a byte of video standard is expected, and it is not read.</summary>
    public static class CDefinitionGroup
    {
        public enum GroupType : short { PlayList = 0 }
    }

    /// <summary>Special user IDs of the settings tables: the default settings, and the user logged in.</summary>
    public static class CUserType
    {
        public const int Type_DefaultUser = -1;
        public const int Type_CurrentUser = 0;
    }

    /// <summary>CIpRemoteDb.Status values (CIpRemoteDb.EnumStatus) under the names the user code uses.</summary>
    public static class CConnection
    {
        public static class CStatus
        {
            public const int NotConnected = (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.NOT_CONNECTED;
            public const int Connected = (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED;
            public const int BadVersion = (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.BAD_DB_VERSION;
            public const int BadParameter = (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.INCORRECT_DB_PARAM;
        }
    }

    /// <summary>The rights that the visibility clauses of CUser test, as action bits of their element.</summary>
    public enum Right : byte
    {
        ASSET_ITEM_PUBLISH = ASSET_ITEM.PUBLISH,
        ASSET_ITEM_SHEET = ASSET_ITEM.VIEW,
        PLAYLIST_SHEET_TOOLS = PLAYLIST.VIEW_PLAYLIST,
        TIMELINE_SHEET_TOOLS = TIMELINE.VIEW_TIMELINE,
        BIN_SHEET_TOOLS = BIN.VIEW_BIN,
        BIN_SHEET_DELETE = BIN.DELETE_BIN,
        EVT_SHEET_TOOLS = EVENT.VIEW_EVENT,
        EVT_LOGSHEET_TOGGLE_OPEN = EVENT.MODIFY_EVENT,
        TARGET_SHEET_TOOLS = TARGET.VIEW_TARGET,
        TARGET_SHEET_DELETE = TARGET.DELETE_TARGET,
        DICTIONARY_SHEET_TOOLS = DICTIONARY.VIEW_DICTIONARY,
        DICTIONARY_SHEET_DELETE = DICTIONARY.DELETE_DICTIONARY,
        LAYOUT_SHEET_TOOLS = LAYOUT.VIEW_LAYOUT,
        LAYOUT_DELETE_INSTANCE = LAYOUT.DELETE_LAYOUT,
    }

    /// <summary>The delete bit of the playlist and timeline rights.</summary>
    public enum RIGHTTYPE : byte { COF = PLAYLIST.DELETE_PLAYLIST }

    /// <summary>The view bit of each element, which GetVisibility tests.</summary>
    public enum UserTypes : byte
    {
        Bin = BIN.VIEW_BIN,
        CompleteClip = ASSET_ITEM.VIEW,
        Keyword = DICTIONARY.VIEW_DICTIONARY,
        Logsheet = EVENT.VIEW_EVENT,
        Playlist = PLAYLIST.VIEW_PLAYLIST,
        Timeline = TIMELINE.VIEW_TIMELINE,
        BackUp = TARGET.VIEW_TARGET,
    }

    /// <summary>Toolbar rights: search (view) and delete.</summary>
    public static class AccessRight
    {
        public enum Type : byte { Search = TOOLBAR.VIEW_TOOLBAR, Del = TOOLBAR.DELETE_TOOLBAR }
    }

    /// <summary>AssetItem.Type of a plain (non-server) item, visible whatever its LsmID.</summary>
    public enum ASSETITEM_TYPE : byte { ITEM = 2 }
}
