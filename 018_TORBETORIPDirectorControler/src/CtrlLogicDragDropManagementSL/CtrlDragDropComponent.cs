/*
 * Identifies the user interface part a drag starts from or drops onto; a drag-drop argument holds
 * one of these values as its source and another as its destination.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
    /// <summary>
    /// Every member has an explicit number, and the values run from 0 to 83 with no gaps;
    /// renumbering would change what any integer cast to this enum means.
    /// </summary>
    internal enum CtrlDragDropComponent
    {
        /// <summary>
        /// Because it is zero, Undefined is the enum's default value, and it is also the default
        /// component of the player's drag-drop request methods.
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
        /// None (40) and NONE (67) are separate members with different values because names are
        /// case-sensitive, so a test against one never matches the other.
        /// </summary>
        None = 40, //for CtrlDragDropComponent only
        DirectorsCutProduction = 41,
        DirectorsCutProductionTree = 42,
        ControlPanelGangedTab = 43,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ALM_ALARM = 44,
        /// <summary>
        /// From ALM_ALARM (44) onward the members use upper-case names and the numbering continues
        /// one by one up to 83.
        /// </summary>
        ALM_EQUIPEMENT = 45,
        ALM_LIST = 46,
        ALM_PROCEDURE = 47,
        ASSET_MANAGEMENT = 48,
        BACKGROUND_WORK = 49,
        CENTRAL_NOTES = 50,
        CLIPPER = 51,
        DUSTBIN = 52,
        EDIT_PLAYLIST = 53,
        EDIT_PLAYLIST_CLIP = 54,
        EDIT_PLAYLIST_EVENT = 55,
        EDIT_PLAYLIST_MC = 56,
        HISTORY = 57,
        INFO_TREE = 58,
        LAST_AV_SOURCE = 59,
        LAST_CLIPPER = 60,
        LAST_PLAYLIST = 61,
        LAST_SEARCH = 62,
        LIVE = 63,
        LIVE_EVENT = 64,
        LOCAL_DRIVE_VIEW = 65,
        MEDIA_CREATION_CLIP = 66,
        NONE = 67,
        PLAYLIST = 68,
        PLAYLIST_ASSET = 69,
        PLAYLIST_EVENT = 70,
        PREVIEW_MON = 71,
        RUN_LIST = 72,
        RUSHES_GROUP_NOTES = 73,
        RUSHES_NOTES = 74,
        SEARCH = 75,
        SPORTS = 76,
        STORYBOX = 77,
        SUBCLIP_NOTES = 78,
        SYNC_ID_WORKSPACE = 79,
        TAG_LIST = 80,
        TITLE_GROUP = 81,
        TITLE_SEQUENCE = 82,
        USER_REQUIREMENT = 83,
    };

}
