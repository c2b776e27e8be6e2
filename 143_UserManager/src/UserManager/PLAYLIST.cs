namespace UserManager
{
    /// <summary>
    /// Each value is one bit of a byte, so several rights can be combined with bitwise OR into a
    /// single byte per user.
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
        IMPORT_PLAYLIST = 129,
    }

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
    /// Stored as int; the numeric values order the levels from All at 0 to None at 3.
    /// </summary>
    public enum RightLevel
    {
        All = 0,
        Group = 1,
        User = 2,
        None = 3,
    }

    /// <summary>
    /// Four single-bit rights; the byte's upper bits are unused here.
    /// </summary>
    public enum TARGET : byte
    {
        CREATE_TARGET = 1,
        MODIFY_TARGET = 2,
        DELETE_TARGET = 4,
        VIEW_TARGET = 8,
    }

    public enum TIMELINE : byte
    {
        CREATE_TIMELINE = 1,
        MODIFY_TIMELINE = 2,
        DELETE_TIMELINE = 4,
        PUBLISH_TIMELINE = 16,
        VIEW_TIMELINE = 32,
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
    /// The numeric values are the stored status codes, so they must not be renumbered.
    /// </summary>
    public enum UsersStatus
    {
        Active = 0,
        Inactive = 1,
        Deleted = 2,
    }

    public enum UsersType
    {
        Group = 0,
        User = 1,
        Profile = 2,
        SettingsProfile = 3,
    }

    public enum XTOPERATION : byte
    {
        RESTORE = 1,
    }
}
