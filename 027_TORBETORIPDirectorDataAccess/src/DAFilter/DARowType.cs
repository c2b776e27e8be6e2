namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Each state is its own bit, so one row can hold several at once, e.g. Selected | Cursor =
    /// 0x30. Null (0) means no state is set.
    /// </summary>
    enum DARowType
    {
        Null = 0x0,
        Train = 0x1,
        LogComment = 0x2,
        CurrentLoadedClip = 0x4,
        NextLoadedClip = 0x8,
        Selected = 0x10,
        Cursor = 0x20,
        Father = 0x40,
        Expended = 0x080,
        SpecificColor = 0x100,
        Offline = 0x200,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        drtOnline = 0x400,
        Empty = Null,
        OFFLINE = Offline,
        ROW_HIGHLIGHT_COLOR = SpecificColor,
        TRAIN = Train,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DARowTypeViewAlwaysOff = 0x800,
        DARowTypeViewArchive = 0x1000,
        DARowTypeViewAssetItem = 0x2000,
        DARowTypeViewBrowse = 0x4000,
        DARowTypeViewCustomOrderSearch = 0x8000,
        DARowTypeViewPlaylist = 0x10000,
        DARowTypeViewPurge = 0x20000,
        DARowTypeViewSearch = 0x40000,
        DARowTypeViewSearchBar = 0x80000,
        DARowTypeViewStandardOrderSearch = 0x100000,
    }
}
