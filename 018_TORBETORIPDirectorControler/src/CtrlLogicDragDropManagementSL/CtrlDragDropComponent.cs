namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
    /// <summary>
    /// Identifies the source and destination panels of a drag and drop. The numbers are explicit,
    /// so changing an existing value changes what stored or compared values mean.
    /// </summary>
    internal enum CtrlDragDropComponent
    {
        /// <summary>
        /// Undefined is zero, so it is the default of any unset field of this type. It also stands
        /// for "no destination".
        /// </summary>
        Undefined = 0, //also used as "None for DestComp"
        ClientDBGrid = 1, 
        ClientDBTree = 2, 
        ClientDBNearline = 3, 
        ClientDBXT = 4, 
        ClientDBAssetRoot = 5,
        ClientDBAssetItemRoot = 6,
        ClientDBMediaRoot = 7, 
        ClientDBMedia = 8, 
        ClientDBBin = 9, 
        ClientDBLogger = 10, // Offline Medias Logger
        ControlPanel = 11, 
        IngestScheduler = 12,
        ClientDBXTRoot = 13, 
        ClientDBNearlineRoot = 14, 
        TimelinePlayer = 15, 
        TimelineEdit = 16, 
        ClipGroupingPanel = 17,
        ClipGroupingList = 18, 
        PlaylistPanel = 19,
        PlaylistDataGrid = 20,
        PlaylistAuxClip = 21,
        PlaylistAppendZone = 22,
        RecorderPanel = 23,
        VtrPanel = 24,
        Logger = 25, // Online Medias Logger
        VtrBatchList = 26,
        ChannelExplorer = 27,
        OrganizeColumn = 28, 
        KeywordGrid = 29, 
        KeywordList = 30, 
        KeywordTree = 31,
        ClientDBPlaylistRoot = 32,
        ClientDBPlaylist = 33,
        ClientDBTimelineRoot = 34,
        ClientDBTimeline = 35,
        MetadataNewProfile = 36,
        MetadataNewUF = 37,
        RemoteManager = 38,
        ClipList = 39, //this element is for mainwindow playlist
        /// <summary>
        /// None is separate from Undefined. Keep the two apart when comparing components.
        /// </summary>
        None = 40, //for CtrlDragDropComponent only
        DirectorsCutProduction = 41,
        DirectorsCutProductionTree = 42,
        ControlPanelGangedTab = 43
    };

}
