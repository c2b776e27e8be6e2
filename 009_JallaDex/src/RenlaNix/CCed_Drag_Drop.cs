/*
 * Defines the shared vocabulary for dragging items between panels. IDragDropManager starts a drag
 * from a source panel with a CExchangeObjects payload and handles the DragOver and DragDrop events
 * on a destination. IDragDropProvider is passed in as the controller of either side, so its
 * getters can supply that panel's controllers and IDs. The two enums name what is carried and
 * which panel takes part, and both give several names to one value, so a switch can list only one
 * name per value and ToString on such a value may return any of its names.
 */
using static RenlaNix.CUtilities;
using System.Windows.Forms;
using JallaDex;

namespace RenlaNix
{
    public interface IDragDropManager
    {
        /// <summary>
        /// Shortest way to start a drag: only the source panel, the payload and the allowed
        /// effects, with no source controller or tree node type.
        /// </summary>
        DragDropEffects DoDragDrop(Control _Sender, DragDropComponent _SourceComponent, CExchangeObjects _ExchangeObject, DragDropEffects _AllowedEffects);

        /// <summary>
        /// Full start of a drag, which also hands the manager the source's provider and its tree
        /// node type.
        /// </summary>
        DragDropEffects DoDragDrop(Control _Sender, DragDropComponent _SourceComponent, IDragDropProvider _SourceController, CIPRemoteConstants.ClientDBTreeNodeType _SourceNodeType, CExchangeObjects _ExchangeObject, DragDropEffects _AllowedEffects);

        void DragOver(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, DragEventArgs _Arg, Form _ParentForm);
        void DragOver(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, DragEventArgs _Arg, Form _ParentForm);
        /// <summary>
        /// The ref byte lets the implementation read the caller's highlight mode and hand back a
        /// changed one; DragDrop has the same three overloads below.
        /// </summary>
        void DragOver(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, DragEventArgs _Arg, Form _ParentForm, ref byte _HighlightMode);

        void DragDrop(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, DragEventArgs _Arg, Form _ParentForm);
        void DragDrop(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, DragEventArgs _Arg, Form _ParentForm);
        void DragDrop(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, DragEventArgs _Arg, Form _ParentForm, ref byte _HighlightMode);
    }

    /// <summary>
    /// Undefined is 0, so a default or never-set value reads as Undefined; each following member is
    /// the previous value plus one, so inserting one mid-list renumbers every later kind and
    /// changes the meaning of any number already stored or serialized.
    /// </summary>
    public enum ExchangeObjectType : int
    {
        Undefined = 0,
        NONE = Undefined,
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
        Keyword,
        Vtr,
        CleanEditTL,
        Timeline,
        TimelineElem,
        UFProfileDefinition,       
        UFComboFieldValue,
        Group,
        RemoteViewItem,
        Story,
        TYPE_PROGRAM,
        TransfertMonitoring,
        Virtual,
        AMW_ASSET_ITEM,
        CManagedClip,
        ClipFragment,
        ClipList,
        ClipsFromHistoric,
        ClipsFromSources,
        DraftClipMonitoring,
        IPClip,
        IPClipMoniker,
        TYPE_CLIP,
        XTClipSourcesItem,
        PrimaryKey_CleanEditTimeline,
        SINGLE_LOG,
        Essence,
        FILES_BIN,
        NearlineContent,
        MediaItemGrid,
        Channel,
        EOT_Player,
        PlayerChannel,
        PlayerItem,
        bin01_serveur_channel,
        dotChannelPlayer,
        PLAYLIST_II,
        PlayListList,
        PlaylistItem,
        PlaylistItems,
        PlaylistOnDitto,
        CPlayListItem,
        ELEMENTGRID_COPYCUT,
        PLAYLIST_II_ITEM,
        TYPE_TIMELINEITEM,
        Timeline_Element,
        PLAYLIST_METADATA_UF,
        /// <summary>
        /// Last implicitly numbered kind; the alias lines below set explicit values, so a member
        /// added after them without its own value would take its predecessor plus one (after
        /// Library_Archive = ClipFragment it would equal ClipList) and collide, so new kinds go
        /// here or get an explicit value.
        /// </summary>
        UF_PROFILE,
        // the names other parts use for the kinds above
        ASSET = Asset, CAsset = Asset, ASSETITEM = AssetItem, ASSET_ITEM = AssetItem, ExchangeByType_Media = Media, MEDIA = Media, ExchangeByType_Playlist = Playlist, PlayList = Playlist, TYPE_PLAYLIST = Playlist, PlayListElem = PlaylistElem, RECORDER = Recorder, TYPE_RECORDER = Recorder, TYPE_SOURCE = Source, CTimeLine = Timeline, ExchangeByType_Timeline = Timeline, TYPE_TIMELINE = Timeline, None = Undefined,
        // the clips that the playlist takes (116 AllowDragOver): the explorer grid's assets and the Control Panel's asset items
        ClipsFromLibrary = Asset, ClipOrTrainFromControlPanel = AssetItem,
        // the clips that 045's copy puts on the clipboard (ClipFragment) and its paste into a bin takes
        Library_Archive = ClipFragment,
    }

    public enum DragDropComponent : int
    {
        Undefined = 0,
        ClientDBGrid,
        ClientDBTree,
        ClientDBNearline,
        ClientDBXT,
        ClientDBAssetRoot,//_AssetRoot
        ClientDBAssetItemRoot,//_AssetItemRoot
        ClientDBMediaRoot,
        ClientDBMedia,
        ClientDBBin,
        ClientDBLogger,
        ControlPanel,
        IngestScheduler,
        ClientDBXTRoot,
        ClientDBNearlineRoot,
        CaptureRef,
        CaptureList,
        Playlist,
        PlaylistCtrl,
        APPLICATION,
        PLAYLIST_METADATA,
        PUTATIVETARGET,
        LOGGER,
        /// <summary>
        /// Last implicitly numbered panel; as with ExchangeObjectType, a new panel belongs above
        /// the aliases below or needs an explicit value.
        /// </summary>
        CORE,

        // The same panels under the names the other parts use.
        None = Undefined,
        NONE = Undefined,
        ddcNONE = Undefined,
        eUnknown = Undefined,
        Default = Undefined,
        NEAR_LINE = ClientDBNearline,
        NearlineVirtual = ClientDBNearline,
        NEAR_LINE_ROOT = ClientDBNearlineRoot,
        NearlinePhysic = ClientDBNearlineRoot,
        CLIP = ClientDBXT,
        XtendedVirtual = ClientDBXT,
        CLIPDB_XT = ClientDBXTRoot,
        XtendedPhysic = ClientDBXTRoot,
        CLIPDB_ASSET = ClientDBAssetRoot,
        CLIPDB_ASSET_ROOT = ClientDBAssetItemRoot,
        MEDIA = ClientDBMedia,
        PRIMARY_MEDIA = ClientDBMediaRoot,
        BIN = ClientDBBin,
        Bin = ClientDBBin,
        BinNormal = ClientDBBin,
        DBClient_Bin = ClientDBBin,
        Log = ClientDBLogger,
        LogRef = ClientDBLogger,
        DBClient_Log = ClientDBLogger,
        PLAYLIST_II = Playlist,
    }

    /// <summary>
    /// Controller getters return object, so callers cast to the type they expect; the int getters
    /// give that panel's XT, bin, event, logsheet and directory identifiers.
    /// </summary>
    public interface IDragDropProvider
    {
        object GetPlayerControler();
        object GetXFileManager();
        object GetRecorderPanel();
        object GetRecorderControler();
        object GetVtrControler();
        object GetPlaylistControler();
        object GetTimelineController();
        object GetIpdGridTreeController();
        object GetIpdGridTreeView();
        object GetIPClipManager();

        int GetXTNetwork();
        int GetXTID();
        int GetXTPage();
        int GetXTBank();

        int GetBinID();
        int GetBinDirectoryID();

        int GetEventID();

        int GetLogsheetID();

        int GetMediaDirectoryID();
        int GetNearlineDirectoryID();
        CIPRemoteConstants.GridElementType GetCurrentElemType();
        int GetCurrentElemID();

    }
}
