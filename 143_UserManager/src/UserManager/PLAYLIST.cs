/*
 * Each right of the permission enums for playlists, productions, targets, timelines, toolbars and
 * XT operations is its own bit of a byte, so several rights can be or-ed into one mask and tested
 * with a bitwise and. Aliases add no bits; each repeats an existing value. RightLevel, UsersStatus
 * and UsersType are plain ordinals from zero, not masks.
 */
namespace UserManager
{
    /// <summary>
    /// Eight single-bit rights fill the byte, from 1 to 128; all eight together make 255.
    /// </summary>
    public enum PLAYLIST : byte
    {
        CREATE_PLAYLIST = 1,
        MODIFY_PLAYLIST = 2,
        DELETE_PLAYLIST = 4,
        MOVE_PLAYLIST = 8,
        PUBLISH_PLAYLIST = 16,
        VIEW_PLAYLIST = 32,
        SEND_TO = 64,
        EXPORT_PLAYLIST = 128,
        // not a bit of the byte (all eight are taken): CUser.CanI answers it with CRights.CanImportPlaylist
        IMPORT_PLAYLIST = 129,
        // the names other parts use
        CREATE = CREATE_PLAYLIST, CREATEONLY = CREATE_PLAYLIST, INSERT_CLIP = CREATE_PLAYLIST, INSERT_INTO = CREATE_PLAYLIST, PLAYLIST_ADD = CREATE_PLAYLIST, PLAYLIST_CREATE = CREATE_PLAYLIST, ePLAYLIST_CREATE = CREATE_PLAYLIST,
        PLAYLIST_DELETE_FROM_PLIST = DELETE_PLAYLIST,
        PLAYLIST_EXPORT = EXPORT_PLAYLIST,
        PLAYLIST_IMPORT = IMPORT_PLAYLIST,
        /// <summary>
        /// Since many names share one value, ToString on such a value may show any of them.
        /// </summary>
        ALTER = MODIFY_PLAYLIST, CAN_UPDATE_PLAYLIST = MODIFY_PLAYLIST, CHANGE_CONTENT = MODIFY_PLAYLIST, CONFIGURE = MODIFY_PLAYLIST, CONVERT_PLAYLIST = MODIFY_PLAYLIST, DO_LOAD_CLIP = MODIFY_PLAYLIST, EDIT = MODIFY_PLAYLIST, EDIT_PLAYLIST = MODIFY_PLAYLIST, INSTANCIATE = MODIFY_PLAYLIST, MANIP_TC = MODIFY_PLAYLIST, MODIFY = MODIFY_PLAYLIST, PLAYLIST_DISPATCH = MODIFY_PLAYLIST, PLAYLIST_FCT_EDIT_DURATION_FX = MODIFY_PLAYLIST, PLAYLIST_LOAD = MODIFY_PLAYLIST, PLAYLIST_MODIFY = MODIFY_PLAYLIST, SELECT = MODIFY_PLAYLIST, UPDATE = MODIFY_PLAYLIST, UpdatePlaylist = MODIFY_PLAYLIST, WRITE = MODIFY_PLAYLIST, _OPERATE_FEATURE_LOADCLIP = MODIFY_PLAYLIST,
        CAN_COPYMOVE_PLAYLIST = MOVE_PLAYLIST, MOVE = MOVE_PLAYLIST,
        PLAYLIST_PUBLISH = PUBLISH_PLAYLIST,
        CLI_SEND_TO_PLAYLIST = SEND_TO,
        CANI_PLAYLIST_CAN_BE_DISPLAYED = VIEW_PLAYLIST, CAN_VIEW = VIEW_PLAYLIST, MENU = VIEW_PLAYLIST, READ = VIEW_PLAYLIST, VIEW = VIEW_PLAYLIST,
    }

    /// <summary>
    /// Six bits from 1 to 32; the top two stay unused, so a full mask is 63.
    /// </summary>
    public enum PRODUCTION : byte
    {
        CREATE_PRODUCTION = 1,
        MODIFY_PRODUCTION = 2,
        DELETE_PRODUCTION = 4,
        PUBLISH_PRODUCTION = 8,
        VIEW_PRODUCTION = 16,
        MODIFY_SETTINGS_PRODUCTION = 32,
    }

    /// <summary>
    /// One level is stored, never a combination: values run 0 to 3.
    /// </summary>
    public enum RightLevel
    {
        All = 0,
        Group = 1,
        User = 2,
        None = 3,
        // the names of the rights editor
        ignoreUser = All,
        forAGroup = Group,
        forAUser = User,
    }

    /// <summary>
    /// Four bits, full mask 15; ADD and CREATE both equal 1.
    /// </summary>
    public enum TARGET : byte
    {
        CREATE_TARGET = 1,
        MODIFY_TARGET = 2,
        DELETE_TARGET = 4,
        VIEW_TARGET = 8,
        // the names other parts use for the values above
        CREATE = CREATE_TARGET,
        ADD = CREATE_TARGET,
    }

    /// <summary>
    /// No member has value 8, so all five rights make 1+2+4+16+32 = 55.
    /// </summary>
    public enum TIMELINE : byte
    {
        CREATE_TIMELINE = 1,
        MODIFY_TIMELINE = 2,
        DELETE_TIMELINE = 4,
        PUBLISH_TIMELINE = 16,
        VIEW_TIMELINE = 32,
        // the names other parts use
        CREATE = CREATE_TIMELINE, LD_TIMELINE_CREATE = CREATE_TIMELINE,
        DEL = DELETE_TIMELINE, DELETE = DELETE_TIMELINE,
        ACTION = MODIFY_TIMELINE, COLLABORATIVE = MODIFY_TIMELINE, EDIT = MODIFY_TIMELINE, MODIFY = MODIFY_TIMELINE, PUSH_TO_AIR = MODIFY_TIMELINE, SEND = MODIFY_TIMELINE, TIMELINE = MODIFY_TIMELINE, TIMELINE_LOAD = MODIFY_TIMELINE, TIMELINE_MIX = MODIFY_TIMELINE, TIMELINE_SAVE = MODIFY_TIMELINE, WRITE = MODIFY_TIMELINE,
        MENU = VIEW_TIMELINE, USE = VIEW_TIMELINE,
    }

    public enum TOOLBAR : byte
    {
        CREATE_TOOLBAR = 1,
        MODIFY_TOOLBAR = 2,
        DELETE_TOOLBAR = 4,
        COPY_TOOLBAR = 8,
        PUBLISH_TOOLBAR = 16,
        VIEW_TOOLBAR = 32,
    }

    /// <summary>
    /// default(UsersStatus) is Active (0).
    /// </summary>
    public enum UsersStatus
    {
        Active = 0,
        Inactive = 1,
        Deleted = 2,
    }

    /// <summary>
    /// default(UsersType) is Group (0).
    /// </summary>
    public enum UsersType
    {
        Group = 0,
        User = 1,
        Profile = 2,
        SettingsProfile = 3,
    }

    /// <summary>
    /// RESTORE is the only bit; each alias below equals 1.
    /// </summary>
    public enum XTOPERATION : byte
    {
        RESTORE = 1,
        // the names other parts use
        EXTRACT_TO_XT = RESTORE, OP_XT_CLONE_MODE = RESTORE, XT_TRANSFER = RESTORE, eXTOPERATION_RESTORE = RESTORE,
    }
}
