namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    /// <summary>
    /// Values are implicit, so new kinds should be added at the end to keep the existing numbers.
    /// </summary>
    internal enum LogicExchangeObjectType
    {
        Undefined,
        Asset,
        AssetItem,
        Source,
        SourceItem,
        Storage,
        Media,
        MediaItem,
        Bin,
        Playlist,
        Log,
        Logsheet,
        PlaylistElem,
        Player,
        Recorder,
        Vtr,
        CleanEditTL,
        Timeline,
        TimelineElem,
        UFProfileDefinition,
        UFComboFieldValue,
        VtrBatchItem,
        PlaylistColumn,
        ClientDBColumn,
        KeywordGridElems,
        KeywordTreeElem,
        Keyword,
        Edit,
        MetadataProfileUserField,
        DCProduction,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        BIN = Bin,
        BINNODE = 30,
        BINROOT = 31,
    }
}
