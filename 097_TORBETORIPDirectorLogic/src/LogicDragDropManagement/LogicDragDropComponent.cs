namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    /// <summary>
    /// Names the panel a drag starts from or ends on; values are implicit, so inserting one in the
    /// middle shifts every later value.
    /// </summary>
    internal enum LogicDragDropComponent
    {
        Undefined,
        ClientDBGrid,
        ClientDBTree,
        ClientDBNearline,
        ClientDBXT,
        ClientDBAssetRoot,
        ClientDBAssetItemRoot,
        ClientDBMediaRoot,
        ClientDBMedia,
        ClientDBBin,
        ClientDBLogger,
        ControlPanel,
        IngestScheduler,
        ClientDBXTRoot,
        ClientDBNearlineRoot,
        TimelinePlayer,
        TimelineEdit,
        ClipGroupingPanel,
        ClipGroupingList,
        PlaylistPanel,
        PlaylistDataGrid,
        PlaylistAuxClip,
        PlaylistAppendZone,
        RecorderPanel,
        VtrPanel,
        Logger,
        VtrBatchList,
        ChannelExplorer,
        OrganizeColumn,
        KeywordGrid,
        KeywordList,
        KeywordTree,
        ClientDBPlaylistRoot,
		ClientDBPlaylist,
        ClientDBTimelineRoot,
		ClientDBTimeline,
        MetadataNewProfile,
		MetadataNewUF,
        DirectorsCutProduction,
        DirectorsCutProductionTree,
    }
}
