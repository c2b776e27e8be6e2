/*
 * Keeps one shared playlist manager, created by the static constructor, and appends clips, assets
 * and live segments to playlists. The instance constructor creates a licence manager, starts its
 * automatic check, and subscribes to playlist, NACK and asset-item notifications. Each append
 * opens a PlaylistsXT linked to the target playlist, gets the ganged GUIDs for it, inserts through
 * that link, then calls Unlink and Destroy. The list-based clip and asset appends run on a new
 * thread per call; the element and live appends run on the caller's thread and insert a live
 * segment only when the licence flag allows it. Remembered "last selected" values are exposed as
 * plain properties, and exceptions are logged under m_LogType instead of being thrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CAVSP;
using RenlaNix;
using CIpRemoteCom;
using ZaltaRel;
using IPClipManager;
using IpdDataObject;
using LicenceMgr;
using Log;
using MagicManager;
using MonitoringManager;
using PlayerControler;
using UserManager;


namespace PlaylistControler
{
    /// <summary>
    /// Management of the view and the actions for playlist
    /// </summary>
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// Created in the constructor, which also starts its automatic verification; licence
        /// changes arrive through the static CLicenceMgr.Event_LicenceStatusChange.
        /// </summary>
        private CLicenceMgr m_LicenceMgr;
        /// <summary>
        /// Raw licence flag. LicencedPlaylistActivated ORs it with a disabled check, but
        /// AppenLiveToPlaylist reads this field directly, so there a disabled check does not allow
        /// live insertion.
        /// </summary>
        private bool m_LicencedPlaylistActivated;
        private int m_LastExportType;
        private byte m_lastRegenMode;
        private int m_lastSelectedXT;
        private CIPRemoteConstants.BoundariesMode m_LastSelectedBoundariesMode;
        private CIPRemoteConstants.ConvertTimeLineMode m_LastSelectedConvertTimeLineMode;

        /// <summary>
        /// Unique instance of the manager
        /// </summary>
        public static PlaylistElemManager PlaylistElemMgr;

        private Thread m_ThreadDeletePlAndClips;

        /// <summary>
        /// Category passed to every AddException call in this file.
        /// </summary>
        private int m_LogType = 38;
        private string m_LastIEDirectory = "";
        private string m_CSVDelimiterForAsWillRunLog = "";
        /// <summary>
        /// These remembered values start empty, or at the defaults below, and keep whatever their
        /// property setters last wrote for as long as the instance lives.
        /// </summary>
        private List<int> m_lastSelectedBin = new List<int>();
        private TimeCode m_lastRegenTCRef = TimeCode.Empty;
        private bool m_InfinteLoopSelected = true;
        private List<int> m_lastSelectedPublishGroup = new List<int>();
        private string m_LastTapeID = "";
        private CIPRemoteConstants.ConvertTimeLineTrackConfig m_LastSelectedConvertTimeLineTrackConfig = CIPRemoteConstants.ConvertTimeLineTrackConfig.AllTracks;
        private Dictionary<int, int> m_PendingMakeOnlineFromImport = new Dictionary<int, int>();
        private Dictionary<int, CPlayerControler> m_PendingMakeOnlineFromPreloadPl = new Dictionary<int, CPlayerControler>();
        private Dictionary<Guid, PendingMakeOnlineFromPreloadPlLinked> m_PendingMakeOnlineFromPreloadPlLinked = new Dictionary<Guid, PendingMakeOnlineFromPreloadPlLinked>();
        private bool m_DoCheckPlaylistLicence = true;
        private readonly int PLAYLIST_SPEED_DENOM = 300;
        private int m_playlistItemId = -1;
        private List<ThreadDeletePlClipsObject> m_plTodelete = new List<ThreadDeletePlClipsObject>();
        /// <summary>
        /// Each tag keeps its surrounding double quotes as part of the string, so a text compared
        /// with it must contain the quotes as well.
        /// </summary>
        private string m_PlaylistNameTag = "\"PLAYLIST_NAME\"";
        private string m_PlaylistDescriptionTag = "\"PLAYLIST_DESCRIPTION\"";
        private string m_PlaylistLsmIDTag = "\"PLAYLIST_LSMID\"";
        private string m_PlaylistVideoFormatTag = "\"PLAYLIST_VIDEO_FORMAT\"";
        private string m_PlaylistDurationTag = "\"PLAYLIST_DURATION\"";
        private string m_PlaylistClipCountTag = "\"PLAYLIST_CLIP_COUNT\"";
        private string m_PlaylistAuxiliaryClipTag = "\"PLAYLIST_AUXILIARY_CLIP\"";
        private string m_PlaylistOwnerTag = "\"PLAYLIST_OWNER\"";
        private string m_PlaylistCreationDateTag = "\"PLAYLIST_CREATION_DATE\"";

        /// <summary>
        /// Last selected XT
        /// </summary>
        public int LastSelectedXT
        {
            get { return m_lastSelectedXT; }
            set { m_lastSelectedXT = value; }
        }

        /// <summary>
        /// Last selected boundaries mode
        /// </summary>
        public CIPRemoteConstants.BoundariesMode LastSelectedBoundariesMode
        {
            get { return m_LastSelectedBoundariesMode; }
            set { m_LastSelectedBoundariesMode = value; }
        }

        /// <summary>
        /// Last selected timeline conversion mode
        /// </summary>
        public CIPRemoteConstants.ConvertTimeLineMode LastSelectedConvertTimeLineMode
        {
            get { return m_LastSelectedConvertTimeLineMode; }
            set { m_LastSelectedConvertTimeLineMode = value; }
        }

        /// <summary>
        /// Last selected timeline conversion track configuration
        /// </summary>
        public CIPRemoteConstants.ConvertTimeLineTrackConfig LastSelectedConvertTimeLineTrackConfig
        {
            get { return m_LastSelectedConvertTimeLineTrackConfig; }
            set { m_LastSelectedConvertTimeLineTrackConfig = value; }
        }

        /// <summary>
        /// Infinite loop selected
        /// </summary>
        public bool InfinteLoopSelected
        {
            get { return m_InfinteLoopSelected; }
            set { m_InfinteLoopSelected = value; }
        }

        /// <summary>
        /// Last regeneration TC reference
        /// </summary>
        public TimeCode LastRegenTCRef
        {
            get { return m_lastRegenTCRef; }
            set { m_lastRegenTCRef = value; }
        }

        /// <summary>
        /// Last regeneration mode
        /// </summary>
        public byte LastRegenMode
        {
            get { return m_lastRegenMode; }
            set { m_lastRegenMode = value; }
        }

        /// <summary>
        /// Last selected bins
        /// </summary>
        public List<int> lastSelectedBin
        {
            // The getter hands out the stored list itself, so a caller that adds to it changes
            // this state directly; the setter replaces the reference.
            get { return m_lastSelectedBin; }
            set { m_lastSelectedBin = value; }
        }

        /// <summary>
        /// Last tape ID
        /// </summary>
        public string LastTapeID
        {
            get { return m_LastTapeID; }
            set { m_LastTapeID = value; }
        }

        /// <summary>
        /// Last selected publish groups
        /// </summary>
        public List<int> lastSelectedPublishGroup
        {
            get { return m_lastSelectedPublishGroup; }
            set { m_lastSelectedPublishGroup = value; }
        }

        /// <summary>
        /// True if the playlist licence is activated or not checked
        /// </summary>
        public bool LicencedPlaylistActivated
        {
            // When m_DoCheckPlaylistLicence is false this always reads true, whatever the stored
            // flag; the setter only writes the stored flag. Example: check disabled, set false,
            // and the getter still returns true.
            get { return !m_DoCheckPlaylistLicence || m_LicencedPlaylistActivated; }
            set { m_LicencedPlaylistActivated = value; }
        }

        /// <summary>
        /// Private backing field; subscribers reach it only through the accessor below, which
        /// refuses duplicates.
        /// </summary>
        private static event LicencePlaylistStatusChangedHandler eLicencePlaylistStatusChanged;

        /// <summary>
        /// Raised when the playlist licence status changes
        /// </summary>
        public static event LicencePlaylistStatusChangedHandler LicencePlaylistStatusChanged
        {
            // The handler is added only when it is not already in the invocation list.
            add
            {
                if (eLicencePlaylistStatusChanged == null || Array.IndexOf(eLicencePlaylistStatusChanged.GetInvocationList(), value) < 0)
                    eLicencePlaylistStatusChanged += value;
            }
            remove
            {
                // Removing a handler that is not subscribed leaves the invocation list unchanged.
                eLicencePlaylistStatusChanged -= value;
            }
        }

        /// <summary>
        /// Unlike the other backing events this one is public, so code can subscribe to it directly
        /// and skip the duplicate test in the accessor below.
        /// </summary>
        public static event PlaylistGangFillKeyStatusChangedHandler ePlaylistGangFillKeyStatusChanged;

        /// <summary>
        /// Raised when the gang fill/key status of a playlist changes
        /// </summary>
        public static event PlaylistGangFillKeyStatusChangedHandler PlaylistGangFillKeyStatusChanged
        {
            add
            {
                // A delegate already in the invocation list is not added a second time.
                if (ePlaylistGangFillKeyStatusChanged == null || Array.IndexOf(ePlaylistGangFillKeyStatusChanged.GetInvocationList(), value) < 0)
                    ePlaylistGangFillKeyStatusChanged += value;
            }
            remove
            {
                ePlaylistGangFillKeyStatusChanged -= value;
            }
        }

        private static event ImportProgressHandler eImportProgress;

        /// <summary>
        /// Raised on import progress
        /// </summary>
        public static event ImportProgressHandler ImportProgress
        {
            add
            {
                // Same duplicate rule: one subscription per distinct delegate.
                if (eImportProgress == null || Array.IndexOf(eImportProgress.GetInvocationList(), value) < 0)
                    eImportProgress += value;
            }
            remove
            {
                eImportProgress -= value;
            }
        }

        private static event ImportDoneHandler eImportDone;

        /// <summary>
        /// Raised when an import is done
        /// </summary>
        public static event ImportDoneHandler ImportDone
        {
            add
            {
                // Same duplicate rule: one subscription per distinct delegate.
                if (eImportDone == null || Array.IndexOf(eImportDone.GetInvocationList(), value) < 0)
                    eImportDone += value;
            }
            remove
            {
                eImportDone -= value;
            }
        }

        /// <summary>
        /// Runs once, before the type is first used. The instance constructor, with its event
        /// subscriptions, completes before PlaylistSurvivor.Instance.Init is called.
        /// </summary>
        static PlaylistElemManager()
        {
            PlaylistElemMgr = new PlaylistElemManager();
            PlaylistSurvivor.Instance.Init();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PlaylistElemManager()
        {
            try
            {
                // The status-change handler is attached before StartAutoVerif, so changes reported
                // after verification starts reach this instance. Any further instance built with
                // the public constructor adds its own handlers to these static events.
                m_LicenceMgr = new CLicenceMgr();
                CLicenceMgr.Event_LicenceStatusChange += new EventHandler(Event_LicenceStatusChange);
                m_LicenceMgr.StartAutoVerif();
                IpClientPlaylistNotify.Event_DataReceived += new EventHandler(Event_ClipListNotifyDataReceived);
                NACKRespond.Event_DataReceived += new EventHandler(NACKRespond_Event_DataReceived);
                IpClientAssetItemNotify.Event_DataReceived += new EventHandler(IpClientAssetItemNotify_Event_DataReceived);
            }
            catch (Exception ex)
            {
                // A failure here stops the remaining subscriptions; the exception is only logged
                // and the object is still created.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        // playlist management
#region AppenClipToPlaylist
        /// <summary>
        /// Append aseetitem to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_assetItemIDs">id of the assetitem to insert</param>
        public void AppenClipToPlaylist(int _playlistID, List<int> _assetItemIDs)
        {
            try
            {
                // Returns at once: each call starts its own thread, with the display flag set to
                // true, and nothing waits for it. Two calls for the same playlist can therefore
                // insert concurrently.
                ThreadAppendClipToPlObject ThreadObject = new ThreadAppendClipToPlObject(_playlistID,_assetItemIDs, true);
                Thread Thread = new Thread(new ParameterizedThreadStart(DoAppenClipToPlaylist));
                Thread.Start(ThreadObject);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Append aseetitem to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_assetItemIDs">id of the assetitem to insert</param>
        public void AppenClipToPlaylist(int _playlistID, int _assetItemIDs)
        {
            try
            {
                // Wraps the single id in a one-element list so that it takes the threaded path
                // above.
                List<int> assetItemIDs = new List<int>();
                assetItemIDs.Add(_assetItemIDs);
                AppenClipToPlaylist(_playlistID, assetItemIDs);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Effectively Append assetitem to the playlist
        /// </summary>
        /// <param name="_param"></param>
        public void DoAppenClipToPlaylist(Object _param)
        {
            try
            {
                // Any other parameter type is ignored without logging.
                if (_param is ThreadAppendClipToPlObject)
                {
                    int _playlistID = ((ThreadAppendClipToPlObject)_param).m_playlistItemID;
                    List<int> _assetItemIDs = ((ThreadAppendClipToPlObject)_param).m_AssetItemIDs;

                    CIPRemoteConstants.ActionRestoreForElemPlaylist actrestore = CIPRemoteConstants.ActionRestoreForElemPlaylist.DontRestore;
                    PlaylistsXT PlaylistData = new PlaylistsXT(null);
                    // All inserts in this method go through this link until Unlink and Destroy at
                    // the end. An exception before them goes straight to the catch and skips both
                    // calls.
                    PlaylistData.LinkToPlaylist(false, _playlistID, new List<int>());
                    if (_assetItemIDs != null)
                    {
                        foreach (int _assetItemID in _assetItemIDs)
                        {
                            int asitID = 0;

                            // The ganged GUIDs are recomputed for each asset item inside the loop
                            // rather than once per call.
                            GangedPlaylistManager ganagedMgr = new GangedPlaylistManager(_playlistID);
                            Dictionary<int, Guid> GangedGuids = ganagedMgr.GetCorrespondingGUIDForAllPlaylist(PlaylistData.MainPlaylist.PlaylistItem, -1, Guid.Empty);

                            // When insertion as-is is refused, the replacement id returned in
                            // asitID is inserted if it is positive; otherwise this item is
                            // skipped. When it is accepted, the original id is inserted and asitID
                            // is not used.
                            if (CPlaylistControler.CanIInsertAssetItem(_assetItemID, PlaylistData.MainPlaylist.PlaylistItem, null, out asitID) == false)
                            {
                                if (asitID > 0)
                                    PlaylistData.InsertAssetItem(asitID, GangedGuids, 0, false, 0, Guid.NewGuid(), actrestore);
                            }
                            else
                            {
                                PlaylistData.InsertAssetItem(_assetItemID, GangedGuids, 0, false, 0, Guid.NewGuid(), actrestore);
                            }
                        }
                    }
                    // Unlink comes before Destroy.
                    PlaylistData.Unlink();
                    PlaylistData.Destroy();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Append ElemPlaylist to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_elem">id of the Elem to insert</param>
        public void AppenClipToPlaylist(int _playlistID, PlaylistCtrlPlaylistElem _elem)
        {
            // Defaults _fromSoftwarePlayer to false.
            AppenClipToPlaylist(_playlistID, _elem, false);
        }

        /// <summary>
        /// Append ElemPlaylist to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_elem">id of the Elem to insert</param>
        /// <param name="_fromSoftwarePlayer"></param>
        public void AppenClipToPlaylist(int _playlistID, PlaylistCtrlPlaylistElem _elem, bool _fromSoftwarePlayer)
        {
            try
            {
                // Starts at DontRestore; GetAssetItemIDFromAsset may change it through ref, and
                // the result is passed to the insert calls below.
                CIPRemoteConstants.ActionRestoreForElemPlaylist actrestore = CIPRemoteConstants.ActionRestoreForElemPlaylist.DontRestore;
                PlaylistsXT PlaylistData = new PlaylistsXT(null);
                PlaylistData.LinkToPlaylist(false, _playlistID, new List<int>());
                int asitID = 0;
                bool isHdMaterial = false;

                GangedPlaylistManager ganagedMgr = new GangedPlaylistManager(_playlistID);
                Dictionary<int, Guid> GangedGuids = ganagedMgr.GetCorrespondingGUIDForAllPlaylist(PlaylistData.MainPlaylist.PlaylistItem, -1, Guid.Empty);
                // Goes from the element's asset item to its asset, then asks for the asset item to
                // use in this playlist; isHdMaterial is filled in but not read afterwards.
                int _assetItemID = CPlaylistControler.GetAssetItemIDFromAsset(
                    CPlaylistControler.GetAssetIDFromAssetItemID(_elem.AssetItemID.Value),
                    PlaylistData.MainPlaylist.PlaylistItem,
                    ref actrestore,
                    StaticMatrixFunction.FormMatrix,
                    ref isHdMaterial,
                    false);


                // Three outcomes: refused, so a clone with a new GUID and the replacement id is
                // inserted if one exists; a plain clip or black, so a clone is inserted; a train
                // with the licence active, so a live segment is inserted. A train without the
                // licence inserts nothing.
                if (CPlaylistControler.CanIInsertAssetItem(_assetItemID, PlaylistData.MainPlaylist.PlaylistItem, _elem, out asitID) == false)
                {
                    //ce clip ne peux pas etre insérer tel quel dans le playlist --> on l'insère en tant que clip... 
                    //J'ai besoin d'un nouveau guid pour dire que c'est une nouveau clip
                    PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_elem.Clone();

                    // A zero or negative replacement id means nothing is inserted for this
                    // element.
                    if (asitID > 0)
                    {
                        newElem.ElemGuid.Value = System.Guid.NewGuid();
                        newElem.AssetItemID.Value = asitID;
                        CPlaylistControler.GetCorrespondingElem(newElem, asitID, false);
                        PlaylistData.InsertElemPlaylist(newElem, GangedGuids, 0, false, 0, Guid.NewGuid(), actrestore);
                    }
                }
                else if (CPlaylistControler.ClipIsATrain(_elem.AssetItemID.Value) == false || _elem.IsBlackClip.Value == true)
                {
                    // if true so it's a clip or a black

                    //J'ai besoin d'un nouveau guid, parceque le clip est null part
                    PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_elem.Clone();

                    // The replacement id is applied only when it is positive and differs from the
                    // element's own item; otherwise the clone keeps the source asset item.
                    if(asitID > 0 && asitID != _elem.AssetItemID.Value)
                    {
                        newElem.ElemGuid.Value = System.Guid.NewGuid();
                        newElem.AssetItemID.Value = asitID;
                        CPlaylistControler.GetCorrespondingElem(newElem, asitID, false);
                    }
                    // Always set, so the inserted element never shares the source element's GUID,
                    // even when no replacement was applied.
                    newElem.ElemGuid.Value = System.Guid.NewGuid();

                    PlaylistData.InsertElemPlaylist(newElem, GangedGuids, 0, false, 0, Guid.NewGuid(), actrestore);
                }
		        else if(PlaylistElemMgr.LicencedPlaylistActivated == true)
                {
                    // if false so it's a train
                    // le clip est modifier avec une partie du sous clip contenu dans le train 
                    // on gère l'aliasing à ce niveau
                    if (asitID > 0 && asitID != _elem.AssetItemID.Value)
                    {
                        // This branch changes the caller's _elem, not a clone, so the caller sees
                        // the new asset item id and bounds after the call.
                        _elem.AssetItemID.Value = asitID;
                        AssetItem clipEntire = new AssetItem();

                        // on line avec la clip qu'on insere
                        clipEntire.ID.Value = asitID;
                        // Loads the replacement clip from the database to get its camera, LSM
                        // serial number and asset id, which the time-code conversions below need.
                        clipEntire.LoadFromDB(false);

                        CIPRemoteConstants.TC_PRIMARY type = CPlaylistControler.GetPrimaryType(clipEntire.AssetID.Value);

                        // Primary time codes become field positions relative to the replacement
                        // clip's camera and serial number, using that asset's primary time-code
                        // type.
                        _elem.VideoBorneIn.Value = CPlaylistControler.ConvertTCToField(clipEntire.Camera.Value, clipEntire.LsmSerialNum.Value, _elem.VideoTCInPrimary, type);
                        _elem.VideoBorneOut.Value = CPlaylistControler.ConvertTCToField(clipEntire.Camera.Value, clipEntire.LsmSerialNum.Value, _elem.VideoTCOutPrimary, type);

                        // Audio bounds are converted separately only when they differ from the
                        // video time codes; otherwise they copy the video field that was just
                        // computed.
                        if (_elem.VideoTCInPrimary != _elem.AudioTCInPrimary.Value)
                            _elem.AudioBorneIn.Value = CPlaylistControler.ConvertTCToField(clipEntire.Camera.Value, clipEntire.LsmSerialNum.Value, _elem.AudioTCInPrimary, type);
                        else
                            _elem.AudioBorneIn.Value = _elem.VideoBorneIn.Value;

                        if (_elem.VideoTCOutPrimary != _elem.AudioTCOutPrimary.Value)
                            _elem.AudioBorneOut.Value = CPlaylistControler.ConvertTCToField(clipEntire.Camera.Value, clipEntire.LsmSerialNum.Value, _elem.AudioTCOutPrimary, type);
                        else
                            _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;
                    }

                    // Default delay, used only when the element has no positive video field in and
                    // no positive stored TrainDelay.
                    TimeCode trainDelay = new TimeCode();
                    trainDelay.SetDateTime(0, 0, 2, 0);

                    // The field forms stay at uint.MaxValue whenever the time-code form is used
                    // instead; InsertLive receives both forms.
                    uint trainDelayField = uint.MaxValue;
                    uint ttrainDelayDuration = uint.MaxValue;


                    TimeCode ttrainDelayDuration1 = new TimeCode();
                    
                    // Example: VideoBorneIn = 5000 with TrainDelay null gives field 5000 and an
                    // empty delay. VideoBorneIn = 0 with TrainDelay = 120 gives field
                    // uint.MaxValue and a delay set by SetIRQ(120). With both unset, the
                    // SetDateTime default is kept.
                    if (_elem.VideoBorneIn.Value>0 && ( _elem.TrainDelay.IsNull || _elem.TrainDelay.Value == 0))
                    {
                        trainDelayField = _elem.VideoBorneIn.Value;
                        trainDelay = TimeCode.Empty;
                    }
                    else
                    {
                        trainDelayField = uint.MaxValue;
                        
                        if(!_elem.TrainDelay.IsNull && _elem.TrainDelay.Value > 0)
                            trainDelay.SetIRQ(_elem.TrainDelay.Value);
                    }
                    
                    // Same rule for the out side. Without a positive video field out or a stored
                    // TrainDelayDuration, the duration stays a fresh TimeCode rather than
                    // TimeCode.Empty, and the field stays uint.MaxValue.
                    if (_elem.VideoBorneOut.Value > 0 && (_elem.TrainDelayDuration.IsNull || _elem.TrainDelayDuration.Value == 0))
                    {
                        ttrainDelayDuration = _elem.VideoBorneOut.Value;
                        ttrainDelayDuration1 = TimeCode.Empty;

                    }
                    else
                    {
                        if( !_elem.TrainDelayDuration.IsNull && _elem.TrainDelayDuration.Value > 0)
                            ttrainDelayDuration1.SetIRQ(_elem.TrainDelayDuration.Value);

                    }

                    // The train is identified by the value getTrainLouthIDFromClipID returns for
                    // the element's asset item, which may by now be the replacement id.
                    PlaylistData.InsertLive(CPlaylistControler.getTrainLouthIDFromClipID(_elem.AssetItemID.Value),
                        trainDelay, ttrainDelayDuration1, trainDelayField, ttrainDelayDuration, GangedGuids, 0, false, Guid.NewGuid());
                }
               
                // Reached after every branch, including the case where nothing was inserted.
                PlaylistData.Unlink();
                PlaylistData.Destroy();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

#endregion AppenClipToPlaylist

#region AppenAssetToPlaylist
        /// <summary>
        /// Append asset to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_assetIDs">id of the asset to insert</param>
        public void AppenAssetToPlaylist(int _playlistID, List<int> _assetIDs)
        {
            try
            {
                // This overload always passes true as the display flag.
                ThreadAppendClipToPlObject ThreadObject = new ThreadAppendClipToPlObject(_playlistID, _assetIDs, true);
                Thread Thread = new Thread(new ParameterizedThreadStart(DoAppenAssetToPlaylist));
                Thread.Start(ThreadObject);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Append asset to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_assetIDs">id of the asset to insert</param>
        /// <param name="_displayMsg"></param>
        public void AppenAssetToPlaylist(int _playlistID, List<int> _assetIDs, bool _displayMsg)
        {
            try
            {
                // Same threaded path as above, with the caller's display flag.
                ThreadAppendClipToPlObject ThreadObject = new ThreadAppendClipToPlObject(_playlistID, _assetIDs, _displayMsg);
                Thread Thread = new Thread(new ParameterizedThreadStart(DoAppenAssetToPlaylist));
                Thread.Start(ThreadObject);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Effectively Append asset to the playlist
        /// </summary>
        /// <param name="_param"></param>
        public void DoAppenAssetToPlaylist(Object _param)
        {
            try
            {
                if (_param is ThreadAppendClipToPlObject)
                {
                    int _playlistID = ((ThreadAppendClipToPlObject)_param).m_playlistItemID;
                    List<int> _assetIDs = ((ThreadAppendClipToPlObject)_param).m_AssetItemIDs;
                    // Read from the thread object and then passed by ref to each lookup below.
                    bool _displayMsg = ((ThreadAppendClipToPlObject)_param).m_displayMsg;

                    PlaylistsXT PlaylistData = new PlaylistsXT(null);
                    PlaylistData.LinkToPlaylist(false, _playlistID, new List<int>());
                    if (_assetIDs != null)
                    {
                        foreach (int _assetID in _assetIDs)
                        {
                            // Assets the current user may not read are skipped without a message.
                            if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.GRP_CLIP_READ, _assetID) == true)
                            {
                                CIPRemoteConstants.ActionRestoreForElemPlaylist actrestore = CIPRemoteConstants.ActionRestoreForElemPlaylist.DontRestore;
                                bool isHdMaterial = false;
                                // _displayMsg is passed by ref and is the same local variable on
                                // every pass of the loop, so a change made during one asset
                                // applies to all later assets.
                                int _assetItemID = CPlaylistControler.GetAssetItemIDFromAsset(_assetID, PlaylistData.MainPlaylist.PlaylistItem, ref actrestore, StaticMatrixFunction.FormMatrix, ref isHdMaterial,false, ref _displayMsg);

                                GangedPlaylistManager ganagedMgr = new GangedPlaylistManager(_playlistID);
                                Dictionary<int, Guid> GangedGuids = ganagedMgr.GetCorrespondingGUIDForAllPlaylist(PlaylistData.MainPlaylist.PlaylistItem, -1, Guid.Empty);

                                // A zero or negative id means no usable asset item was found, and
                                // the asset is skipped.
                                if (_assetItemID > 0)
                                {
                                    PlaylistData.InsertAssetItem(_assetItemID, GangedGuids, 0, false, 0, Guid.NewGuid(), actrestore);
                                }
                            }
                        }
                    }
                    PlaylistData.Unlink();
                    PlaylistData.Destroy();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Append asset to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_assetID">id of the asset to insert</param>
        public void AppenAssetToPlaylist(int _playlistID, int _assetID)
        {
            try
            {
                List<int> assetIDs = new List<int>();
                assetIDs.Add(_assetID);
                AppenAssetToPlaylist(_playlistID, assetIDs);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Append asset to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_assetID">id of the asset to insert</param>
        /// <param name="_displayMsg"></param>
        public void AppenAssetToPlaylist(int _playlistID, int _assetID, bool _displayMsg)
        {
            try
            {
                List<int> assetIDs = new List<int>();
                assetIDs.Add(_assetID);
                AppenAssetToPlaylist(_playlistID, assetIDs, _displayMsg);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Append live to the playlist
        /// </summary>
        /// <param name="_playlistID">id of the playlist to match</param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_serialNum">serial number of the lsm</param>
        /// <param name="_cam">camera of the lsm</param>
        /// <param name="_delay">delay</param>
        /// <param name="_delayDuration">delay duration</param>
        /// <param name="_fieldIn">field in</param>
        /// <param name="_fieldOut">field out</param>
        /// <param name="_tcIn"></param>
        /// <param name="_tcOut"></param>
        /// <param name="_OperationGroupGuid"></param>
        public void AppenLiveToPlaylist(int _playlistID, int _AssetItemID, int _serialNum, char _cam, TimeCode _delay, TimeCode _delayDuration, uint _fieldIn, uint _fieldOut, TimeCode _tcIn, TimeCode _tcOut, System.Guid _OperationGroupGuid)
        {
            try
            {
                // Reads the raw field, not LicencedPlaylistActivated, so this method inserts
                // nothing when the flag is false, even if the licence check is disabled.
                if(m_LicencedPlaylistActivated == true)
                {
                    CIPRemoteConstants.ActionRestoreForElemPlaylist actrestore = CIPRemoteConstants.ActionRestoreForElemPlaylist.DontRestore;
                    PlaylistsXT PlaylistData = new PlaylistsXT(null);
                    PlaylistData.LinkToPlaylist(false, _playlistID, new List<int>());
                    bool hdmaterial = false;

                    int addedAssetItemID = -1;

                    GangedPlaylistManager ganagedMgr = new GangedPlaylistManager(_playlistID);
                    Dictionary<int, Guid> GangedGuids = ganagedMgr.GetCorrespondingGUIDForAllPlaylist(PlaylistData.MainPlaylist.PlaylistItem, -1, Guid.Empty);
                    int _assetItemID = CPlaylistControler.GetAssetItemIDFromAsset(
                        CPlaylistControler.GetAssetIDFromAssetItemID(_AssetItemID),
                            PlaylistData.MainPlaylist.PlaylistItem,
                            ref actrestore,
                            StaticMatrixFunction.FormMatrix,
                            ref hdmaterial,
                            false);

                    // Unlike the element path, a refused insertion or a non-positive replacement
                    // id means nothing is inserted at all.
                    if(CPlaylistControler.CanIInsertAssetItem(_assetItemID, PlaylistData.MainPlaylist.PlaylistItem, null, out addedAssetItemID)
                        && addedAssetItemID>0) 
                    {
                        // Only a replacement clip that is a train has its bounds recomputed from
                        // _tcIn and _tcOut, and takes over its serial number and camera; otherwise
                        // the caller's field and source values are used unchanged.
                        if (addedAssetItemID != _AssetItemID)
                        {
                            AssetItem clipEntire = new AssetItem();

                            // on line avec la clip qu'on insere
                            clipEntire.ID.Value = addedAssetItemID;
                            clipEntire.LoadFromDB(false);

                            if (clipEntire.IsTrain == true)
                            {
                                CIPRemoteConstants.TC_PRIMARY type = CPlaylistControler.GetPrimaryType(clipEntire.AssetID.Value);
                                _fieldIn = CPlaylistControler.ConvertTCToField(clipEntire.Camera.Value, clipEntire.LsmSerialNum.Value, _tcIn, type);
                                _fieldOut = CPlaylistControler.ConvertTCToField(clipEntire.Camera.Value, clipEntire.LsmSerialNum.Value, _tcOut, type);
                                _serialNum = clipEntire.LsmSerialNum.Value;
                                _cam = clipEntire.Camera.Value;
                            }
                        }

                        // Uses the caller's operation group GUID rather than a new one, so several
                        // calls can share one group.
                        PlaylistData.InsertLive(_serialNum, _cam, _delay, _delayDuration, _fieldIn, _fieldOut, GangedGuids, 0, false, _OperationGroupGuid);
                    }
                    PlaylistData.Unlink();
                    PlaylistData.Destroy();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
#endregion AppenAssetToPlaylist
#region UpdateElemPl
        /// <summary>
        /// begin edition mode for clip
        /// </summary>
        /// <param name="ElemPlID">ElemPlaylistID that you would like to open</param>
        /// <param name="_fieldIn">in as a field (uint)</param>
        /// <param name="_fieldOut">out as a field (uint)</param>
        public void UpdateElemPl(int ElemPlID, uint _fieldIn, uint _fieldOut)
        {
            // Calls the four-argument overload with false as its last argument.
            UpdateElemPl(ElemPlID, _fieldIn, _fieldOut, false);
        }
#endregion
    }
}
