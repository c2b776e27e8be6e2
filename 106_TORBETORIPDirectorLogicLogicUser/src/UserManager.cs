/*
 * Holds the signed-in user's profile, rights, default bin, playlist and player, keyboard shortcuts
 * and publish operations for the logic layer. Most properties read through DAUserManager, which
 * uses the shared DAStatic.Instance.UserManager until a dedicated data object is stored in
 * m_DAUserManager. The default bin, playlist and player are wrapped into logic objects on first
 * read and cached here, and the bin cache is tied to the current UserID. The publish methods open
 * frmPublish, apply the chosen groups through ApplyPublish and broadcast refreshes over
 * IpdpStatic. Nearly every public method catches and logs its exceptions, so failures show up as a
 * null result, NOT_OK or no effect rather than as a throw.
 */
using System;
using TORBETOR.IPDirector.Logic;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using System.Threading;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    partial class UserManager : MngtActionBase, ILogicUserManagerPrivate, ILogicUserManagerInternal, ILogicUserManager
    {
        #region Events

        /// <summary>
        /// Each public event only forwards add and remove to the private IPEvent field with the
        /// same suffix, so handlers are stored in that field's eEvent.
        /// </summary>
        public event IPEvent<ILogicUserManager, int>.IPEventEventHandler eUserHasChanged { add { m_UserHasChanged.eEvent += value; } remove { m_UserHasChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, ILogicBin>.IPEventEventHandler eDefaultBinChanged { add { m_DefaultBinChanged.eEvent += value; } remove { m_DefaultBinChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, ILogicIpdBasedPlaylistItem>.IPEventEventHandler eDefaultPlaylistChanged { add { m_DefaultPlaylistChanged.eEvent += value; } remove { m_DefaultPlaylistChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, ILogicPlayerItem>.IPEventEventHandler eDefaultPlayerChanged { add { m_DefaultPlayerChanged.eEvent += value; } remove { m_DefaultPlayerChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicInfoGPIIns>>.IPEventEventHandler eInfoGPIInsChanged { add { m_InfoGPIInsChanged.eEvent += value; } remove { m_InfoGPIInsChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicInfoGPIOuts>>.IPEventEventHandler eInfoGPIOutsChanged { add { m_InfoGPIOutsChanged.eEvent += value; } remove { m_InfoGPIOutsChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, KeyValuePair<UInt32, LogicConfigAuxClipOutput>>.IPEventEventHandler eConfigAuxClipOutputsChanged { add { m_ConfigAuxClipOutputsChanged.eEvent += value; } remove { m_ConfigAuxClipOutputsChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, KeyValuePair<UInt32, LogicGpiTTL>>.IPEventEventHandler eGpiTTLChanged { add { m_GpiTTLChanged.eEvent += value; } remove { m_GpiTTLChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicPLOSDConfig>>.IPEventEventHandler ePLOSDConfigChanged { add { m_PLOSDConfigChanged.eEvent += value; } remove { m_PLOSDConfigChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, EventArgs>.IPEventEventHandler eSettingsChanged { add { m_SettingsChanged.eEvent += value; } remove { m_SettingsChanged.eEvent -= value; } }
        public event IPEvent<ILogicUserManager, int>.IPEventEventHandler eNbClipsChanged { add { m_NbClipsChanged.eEvent += value; } remove { m_NbClipsChanged.eEvent -= value; } }

        #endregion
        #region Members

        /// <summary>
        /// Backing stores for the events above, created with the instance so handlers can be
        /// attached as soon as the constructor runs.
        /// </summary>
        private IPEvent<ILogicUserManager, int> m_UserHasChanged = new IPEvent<ILogicUserManager, int>(false);
        private IPEvent<ILogicUserManager, ILogicBin> m_DefaultBinChanged = new IPEvent<ILogicUserManager, ILogicBin>(false);
        private IPEvent<ILogicUserManager, ILogicIpdBasedPlaylistItem> m_DefaultPlaylistChanged = new IPEvent<ILogicUserManager, ILogicIpdBasedPlaylistItem>(false);
        private IPEvent<ILogicUserManager, ILogicPlayerItem> m_DefaultPlayerChanged = new IPEvent<ILogicUserManager, ILogicPlayerItem>(false);
        private IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicInfoGPIIns>> m_InfoGPIInsChanged = new IPEvent<ILogicUserManager, KeyValuePair<uint, ILogicInfoGPIIns>>(false);
        private IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicInfoGPIOuts>> m_InfoGPIOutsChanged = new IPEvent<ILogicUserManager, KeyValuePair<uint, ILogicInfoGPIOuts>>(false);
        private IPEvent<ILogicUserManager, KeyValuePair<uint, LogicConfigAuxClipOutput>> m_ConfigAuxClipOutputsChanged = new IPEvent<ILogicUserManager, KeyValuePair<uint, LogicConfigAuxClipOutput>>(false);
        private IPEvent<ILogicUserManager, KeyValuePair<uint, LogicGpiTTL>> m_GpiTTLChanged = new IPEvent<ILogicUserManager, KeyValuePair<uint, LogicGpiTTL>>(false);
        private IPEvent<ILogicUserManager, KeyValuePair<UInt32, ILogicPLOSDConfig>> m_PLOSDConfigChanged = new IPEvent<ILogicUserManager, KeyValuePair<uint, ILogicPLOSDConfig>>(false);
        private IPEvent<ILogicUserManager, EventArgs> m_SettingsChanged = new IPEvent<ILogicUserManager, EventArgs>(false);
        private IPEvent<ILogicUserManager, int> m_NbClipsChanged = new IPEvent<ILogicUserManager, int>(false);

        /// <summary>
        /// Category passed to Log.AddException by every catch block in this class.
        /// </summary>
        protected string m_LogType = "LogicUserManager";
        // Lock or synchronization
        private object oLock = new object();
        // $$Private members$$
        private ILogicUser m_currentUser = null;
        /// <summary>
        /// Created unsignalled, so the LogicUserShortcuts getter and setter block in Wait until
        /// this event is set, and m_UserShortCut must be assigned by then.
        /// </summary>
        private ManualResetEventSlim m_UserShortCutResetEvent = new ManualResetEventSlim();
        /// <summary>
        /// Guards reads and writes of m_UserShortCut.UserShortcuts once the reset event has let the
        /// caller through.
        /// </summary>
        private Object m_UserShortCutLock = new Object();
        /// <summary>
        /// Single lock for both right-level dictionaries; ClearBinHistory and RemoveBinHistory take
        /// it so that both dictionaries change together.
        /// </summary>
        private object m_BinRightLevelHistoryLock = new object();
        private List<int> m_AssetCountOwnerList = new List<int>();
        /// <summary>
        /// Right levels cached per bin, one dictionary for the with-control case and one for
        /// without. RemoveBinHistory looks entries up by new IntBool(_BinID), so removal depends on
        /// IntBool's equality matching the keys stored here.
        /// </summary>
        private Dictionary<IntBool, DARightLevel> m_BinRightLevelHistoryWithControl = new Dictionary<IntBool, DARightLevel>();
        private Dictionary<IntBool, DARightLevel> m_BinRightLevelHistoryWithoutControl = new Dictionary<IntBool, DARightLevel>();
        private Dictionary<int, CIPRemoteConstants.BinType> m_BinTypeHistory = new Dictionary<int, CIPRemoteConstants.BinType>();
        /// <summary>
        /// Logic wrappers cached by the DefaultPlaylist and DefaultPlayer getters; null means
        /// nothing has been wrapped yet.
        /// </summary>
        private ILogicIpdBasedPlaylistItem m_DefaultPlaylist = null;
        private ILogicPlayerItem m_DefaultPlayer = null;
        // Data Access Object
        /// <summary>DA Object</summary>
        private IDAUserManager m_DAUserManager = null;

        protected Boolean m_IsAPI = false;

        #endregion
        #region Properties

        public string UserLogin  { get { return DAUserManager.UserLogin; } }
        public string UserName { get { return DAUserManager.UserName; } }
        public string UserSurname { get { return DAUserManager.UserSurname; } }
        public Boolean IsAdmin { get { return DAUserManager.IsUserAdmin; } }
        public Boolean IsUserAuthentified { get { return DAUserManager.IsUserAuthentified; } }
        public Int32 MaxBrowseSpeed { get { return DAUserManager.MaxBrowseSpeed; } }

        /// <summary>
        /// Every forwarding property below goes through this getter, so while m_DAUserManager is
        /// null they all read and write the shared DAStatic.Instance.UserManager.
        /// </summary>
        public IDAUserManager DAUserManager
        {
            get
            {
                if (m_DAUserManager == null)
                    return DAStatic.Instance.UserManager;

                return m_DAUserManager;
            }
        }

        public Int32 UserID { get { return DAUserManager.UserID; } }
        public CIPRemoteConstants.Mode ClipMode { get { return DAUserManager.ClipMode; } }
        public Int32 NbMaxClip { get { return DAUserManager.NbMaxClip; } }
        public TimeSpan MaxClipDurationInTimeSpan { get { return DAUserManager.MaxClipDurationInTimeSpan; } }
        public Int32 MaxClipDurationInSecond { get { return DAUserManager.MaxClipDurationInSec; } }
        public Int32 NbMaxSecondToTransfert { get { return DAUserManager.NbMaxSecondToTransfert; } }
        public TimeSpan NbMaxTimeSpanToTransfert { get { return DAUserManager.NbMaxTimeSpanToTransfert; } }
        /// <summary>
        /// Unlike its neighbours this is not read from the data layer; it returns the local
        /// m_AssetCountOwner counter, which starts at 0.
        /// </summary>
        public Int32 NbClips { get { return m_AssetCountOwner; } }

        /// <summary>
        /// Rights are read from DAUserManager.Rights on every access and are not cached here, so a
        /// change in the data layer shows up on the next read.
        /// </summary>
        public bool CanImportPlaylist { get { return DAUserManager.Rights.CanImportPlaylist; } }
        public bool ViewAllRec { get { return DAUserManager.Rights.ViewAllRec; } }
        public bool ContAllRec { get { return DAUserManager.Rights.ContAllRec; } }
        public bool ViewAllPlay { get { return DAUserManager.Rights.ViewAllPlay; } }
        public bool ContAllPlay { get { return DAUserManager.Rights.ContAllPlay; } }
        public bool UseLocalChannels { get { return DAUserManager.Rights.UseLocalChannels; } }
        public bool ViewAllIngesRec { get { return DAUserManager.Rights.ViewAllIngestRec; } }
        public bool CanConfigureAllServers { get { return DAUserManager.Rights.CanConfigureAllServers; } }
        public bool CanImportEdit { get { return DAUserManager.Rights.CanImportEdit; } }

        /// <summary>
        /// The constructor writes 10 here before calling InitDAUserManager, so that write goes to
        /// whatever DAUserManager returns at that moment, which is the shared instance while
        /// m_DAUserManager is still null.
        /// </summary>
        public Int32 RangeForSearch { get { return DAUserManager.RangeForSearch; } set { DAUserManager.RangeForSearch = value; } }

        /// <summary>
        /// The first read loads the user row for the current UserID and wraps it; later reads
        /// return that same object whatever UserID has become, because the field is never reset in
        /// this class.
        /// </summary>
        public ILogicUser CurrentLogicUser
        {
            get
            {
                if (m_currentUser == null)
                {
                    IDAUsers user = DAFactory.Instance.CreateIDAUsers("usermanager");
                    user.ID.Value = UserID;
                    user.LoadFromDB(false);
                    m_currentUser = LogicFactoryInternal.Instance.CreateILogicUser("usermanager", user);
                }
                return m_currentUser;
            }
        }

        /// <summary>
        /// Cache state for DefaultBin: m_DefaultBinUserID records which user the cached bin belongs
        /// to, and -1 marks the cache as invalid.
        /// </summary>
        private object oLockDefaultBin = new object();
        private int m_DefaultBinUserID = -1;
        private ILogicBin m_DefaultBinCached;
        public ILogicBin DefaultBin
        {
            get
            {
                // Double-checked reload: the outer test keeps reads cheap while the user is
                // unchanged, and the second test inside the lock stops a second thread from
                // reloading again. Example: the cache holds user 5, UserID becomes 7, the first
                // reader reloads and stores 7, and the other waiting readers see 7 and skip.
                if (UserID != m_DefaultBinUserID)
                {
                    lock (oLockDefaultBin)
                    {
                        if (UserID != m_DefaultBinUserID)
                        {
                            // A missing bin is cached as null with the user ID still recorded, so
                            // a user without a default bin does not query the data layer on every
                            // read.
                            IDABin Bin = DAUserManager.DefaultBin;
                            if (Bin != null)
                                m_DefaultBinCached = LogicFactoryInternal.Instance.CreateILogicBin("DefaultBin", Bin);
                            else
                                m_DefaultBinCached = null;
                            m_DefaultBinUserID = UserID;
                        }
                    }
                }
                return m_DefaultBinCached;
            }
            // The setter writes straight to the data layer, then resets m_DefaultBinUserID so the
            // next read reloads the bin. Passing null clears the user's default bin. A non-null value
            // must be an ILogicInternalBin that converts to IDABin.
            set { IDABin Bin = null; if (value != null) Bin = ((value as ILogicInternalBin) as IConvertible<IDABin>).To(); DAUserManager.DefaultBin = Bin; lock (oLockDefaultBin) { m_DefaultBinUserID = -1; } }
        }

        private IDARights Rights { get { return DAUserManager.Rights; } }

        public int LatestLayoutID { get { return DAUserManager.LatestLayoutID; } set { DAUserManager.LatestLayoutID = value; } }
        public int AutoSaveLayoutID { get { return DAUserManager.AutoSaveLayoutID; } set { DAUserManager.AutoSaveLayoutID = value; } }

        /// <summary>
        /// The cache is filled only when the data layer returns a playlist, so while the user has
        /// none each read asks the data layer again; this cache is not tied to UserID.
        /// </summary>
        public ILogicIpdBasedPlaylistItem DefaultPlaylist
        {
            get
            {
                if (null != m_DefaultPlaylist)
                    return m_DefaultPlaylist;
                // Get IDAIpdBasedPlaylistItem from DataAccess
                IDAIpdBasedPlaylistItem playlist = DAUserManager.DefaultPlayList;

                if (null != playlist)
                    m_DefaultPlaylist = LogicFactoryInternal.Instance.CreateILogicIpdBasedPlaylistItem("DefaultPlaylist", playlist);
                return m_DefaultPlaylist;
            }
            set
            {
                // The data layer keeps the default and raises DefaultPlaylistChanged, which
                // clears the cached item.
                IConvertible<IDAIpdBasedPlaylistItem> playlist = value as IConvertible<IDAIpdBasedPlaylistItem>;
                // A value that is not IConvertible<IDAIpdBasedPlaylistItem>, including null, is
                // sent to the data layer as null.
                DAUserManager.DefaultPlayList = playlist == null ? null : playlist.To();
            }
        }

        /// <summary>
        /// Same pattern as DefaultPlaylist: wrapped once when non-null, and re-queried on each read
        /// while the data layer has no player.
        /// </summary>
        public ILogicPlayerItem DefaultPlayer
        {
            get
            {
                if (null != m_DefaultPlayer)
                    return m_DefaultPlayer;

                // Get IDAPlayerItem from DataAccess
                IDAPlayerItem dataAccessItem = DAUserManager.DefaultPlayer;

                if (null != dataAccessItem)
                    m_DefaultPlayer = LogicFactoryInternal.Instance.CreateILogicPlayerItem("DefaultPlayer", dataAccessItem);

                return m_DefaultPlayer;
            }
            set
            {
                // A value that is not ILogicPlayerItemInternal, including null, is written to the
                // data layer as null.
                ILogicPlayerItemInternal player = value as ILogicPlayerItemInternal;
                DAUserManager.DefaultPlayer = player == null ? null : player.To();
            }
        }

        public string UserLanguage
        {
            get
            {
                return DAUserManager.UserLanguage;
            }
            set
            {
                // The language is stored and the resource strings switched only when it differs,
                // so setting the same value does no work; the data layer is written before the
                // display language is changed.
                if (value != DAUserManager.UserLanguage)
                {
                    DAUserManager.UserLanguage = value;
                    InfraStaticPublic.Instance.RessourceStringManagement.SetLanguage(value);
                }
            }
        }

        #endregion
        #region Logic messages

        /// <summary>
        /// Constructor
        /// </summary>
        public UserManager()
        {
            // Any exception is only logged, so the object is still built; if a step throws, the
            // later steps do not run, for example the notify subscriptions.
            try
            {
                RangeForSearch = 10;

                InitDAUserManager(false);

                // add a listener on ClipListNotify events
                LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientPlaylistNotify, ILogicEventData>.IPEventEventHandler(Event_ClipListNotifyDataReceived);

                // These handlers are attached to static notify objects, which therefore keep this
                // manager reachable while they exist.
                LogicStaticInternal.Instance.IpClientBinNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientBinNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientBinNotify);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region Logic Functions

        /// <summary>
        /// Add and Get pass session parameters straight through to the data layer's
        /// SessionParameter store.
        /// </summary>
        public void Add(CIPRemoteConstants.SessionTagType _sessionTagType, object _value)
        {
            DAUserManager.SessionParameter.Add(_sessionTagType, _value);
        }
        public object Get(CIPRemoteConstants.SessionTagType _sessionTagType)
        {
            return DAUserManager.SessionParameter.Get(_sessionTagType);
        }

        /// <summary>
        /// Only the return code of the request is handed back; the count of awaited answers from
        /// the out parameter is dropped, and GetPLOSDConfig works the same way.
        /// </summary>
        public ReturnCode GetGpiTTL(uint _serialNumber)
        {
            UInt32 waitAnwser = 0;
            return LogicStaticInternal.Instance.IpdpStatic.MulticamGPICommand.GetTtlGpi(_serialNumber, LogicSocketStaticType.Url, out waitAnwser);
        }

        public ReturnCode GetPLOSDConfig(uint _serialNumber)
        {
            UInt32 nbAnwserWaited = 0;

            return LogicStaticInternal.Instance.IpdpStatic.MulticamSystemCommand.GetPLOSD(_serialNumber, LogicSocketStaticType.Url, out nbAnwserWaited);
        }

        /// <summary>
        /// Weak-keyed table, so the stored Guids do not keep closed controls alive; each Guid is
        /// kept boxed as object.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, object> s_ControlGuids = new System.Runtime.CompilerServices.ConditionalWeakTable<Control, object>();

        /// <summary>
        /// The error source of a control: one Guid per window, so the errors of one window share it.
        /// </summary>
        private static Guid ControlToGuid(Control _control)
        {
            if (_control == null)
                return Guid.Empty;
            // Controls share the Guid of their TopLevelControl. Example: two buttons on the same
            // form map to one Guid, a control with no top-level parent keys on itself, and a null
            // control yields Guid.Empty.
            return (Guid)s_ControlGuids.GetValue(_control.TopLevelControl ?? _control, c => Guid.NewGuid());
        }

        /// <summary>
        /// Open Publish dialog
        /// </summary>
        /// <returns>Groups Infos saved</returns>
        public int[] PublishWithSave(Control _Sender, DAElements _Element, int _ElementID)
        {
            // Stays null for playlists and playlist details, when the dialog is cancelled, and
            // when an exception is logged; otherwise it holds the groups chosen in the dialog.
            int[] publishedGroups = null;
            try
            {
                if ((_Element != DAElements.Playlist) && (_Element != DAElements.PlaylistDetail))
                {
                    frmPublish dialog = new frmPublish(_Element, _ElementID);
                    try
                    {
                    ScreenManager.SetFormLocation(dialog, _Sender);
                    // Groups are applied only on OK, through the overload that passes true as its
                    // extra flag.
                    if (dialog.ShowDialog(_Sender) == DialogResult.OK)
                    {
                        publishedGroups = dialog.GroupIDs;
                        ApplyPublish(_Sender, _Element, publishedGroups, _ElementID);
                        // Refresh broadcasts are skipped when IpdpStatic is null. An asset detail
                        // refreshes each asset item ID returned for the element, an asset
                        // refreshes its own ID, any other element sends -1 with false, and bins
                        // and bin details also broadcast that a bin was published.
                        if (LogicStaticInternal.Instance.IpdpStatic != null)
                        {
                            if (_Element == DAElements.Assetdetail)
                            {
                                foreach (int assetItemID in DAUserManager.GetAssetItemIDs(_ElementID))
                                {
                                    LogicStaticInternal.Instance.IpdpStatic.IpClientAssetItemNotify.BroadCastRefreshGrid(assetItemID, 0, true);
                                }
                            }
                            else if (_Element == DAElements.Asset)
                            {
                                LogicStaticInternal.Instance.IpdpStatic.IpClientAssetItemNotify.BroadCastRefreshGrid(_ElementID, 0, true);
                            }
                            else
                            {
                                LogicStaticInternal.Instance.IpdpStatic.IpClientAssetItemNotify.BroadCastRefreshGrid(-1, 0, false);
                            }
                            if ((_Element == DAElements.Bin) || (_Element == DAElements.BinDetail))
                            {
                                // broadcast command
                                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinPublished();
                            }
                        }
                    }
                    }
                    finally
                    {
                        // The dialog is disposed whether it was confirmed, cancelled, or an
                        // exception was thrown.
                        if (dialog != null)
                            dialog.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return publishedGroups;
        }

        /// <summary>
        /// The multi-element variant opens the dialog only if CheckPublishedGroups accepts the set;
        /// otherwise it reports GENERAL_ERROR_PUBLISHMULTISAMEGROUPS under the sender window's
        /// Guid. It returns nothing and sends no refresh broadcasts.
        /// </summary>
        public void PublishWithSave(Control _Sender, DAElements _Element, int[] _ElementsIDs)
        {
            try
            {
                if ((_Element != DAElements.Playlist) && (_Element != DAElements.PlaylistDetail))
                {
                    if (DAUserManager.CheckPublishedGroups(_Element, _ElementsIDs))
                    {
                        frmPublish dialog = new frmPublish(_Element, _ElementsIDs);
                        try
                        {
                        ScreenManager.SetFormLocation(dialog, _Sender);
                        if (dialog.ShowDialog(_Sender) == DialogResult.OK)
                        {
                            int[] publishedGroups = dialog.GroupIDs;
                            ApplyPublish(_Sender, _Element, publishedGroups, _ElementsIDs);
                        }
                        }
                        finally
                        {
                            if (dialog != null)
                                dialog.Dispose();
                        }
                    }
                    else
                    {
                        LogicStatic.Instance.ErrorServer.AddError(ControlToGuid(_Sender), "GENERAL_ERROR_PUBLISHMULTISAMEGROUPS", new object[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only DAElements.Asset is handled: the asset item ID is resolved from serial number, LSM
        /// ID and camera, and the single-ID overload then publishes with Element Asset, so its
        /// broadcast refreshes that asset item ID. Other element kinds do nothing.
        /// </summary>
        public void PublishWithSave(Control _Sender, DAElements _Element, IDAIDLSMEx _CIDLSMEx)
        {
            int assetItemID = -1;
            try
            {
                if (_Element == DAElements.Asset)
                {
                    assetItemID = DAUserManager.GetAssetItemID(_CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, _CIDLSMEx.Camera.Value);
                    PublishWithSave(_Sender, _Element, assetItemID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Empties both right-level caches under their lock; m_BinTypeHistory is left as it is.
        /// </summary>
        internal void ClearBinHistory()
        {
            try
            {
                lock (m_BinRightLevelHistoryLock)
                {
                    m_BinRightLevelHistoryWithControl.Clear();
                    m_BinRightLevelHistoryWithoutControl.Clear();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        internal void RemoveBinHistory(int _BinID)
        {
            try
            {
                lock (m_BinRightLevelHistoryLock)
                {
                    IntBool _temp = new IntBool(_BinID);
                    m_BinRightLevelHistoryWithControl.Remove(_temp);
                    m_BinRightLevelHistoryWithoutControl.Remove(_temp);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// _Sender is not used; the call goes on to the overload without a control.
        /// </summary>
        public void ApplyPublish(Control _Sender, DAElements _Element, IDAIDLSMEx _CIDLSMEx, int[] _GroupsPublished)
        {
            ApplyPublish(_Element, _CIDLSMEx, _GroupsPublished);
        }

        /// <summary>
        /// Like the IDAIDLSMEx PublishWithSave, only assets are handled; the asset item ID is
        /// resolved first and any other element kind is ignored.
        /// </summary>
        public void ApplyPublish(DAElements _Element, IDAIDLSMEx _CIDLSMEx, int[] _GroupsPublished)
        {
            int assetItemID = -1;
            try
            {
                if (_Element == DAElements.Asset)
                {
                    assetItemID = DAUserManager.GetAssetItemID(_CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, _CIDLSMEx.Camera.Value);
                    ApplyPublish(_Element, _GroupsPublished, assetItemID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The element kind is converted to DAElements and applied with a null sender and the flag
        /// true. OK means only that no exception reached this method.
        /// </summary>
        public ReturnCode ApplyPublishBinRuleInThread(LogicElements _Element, int[] _GroupsPublished, params int[] _ElementIDs)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                ApplyPublishBinRuleInThread(null, LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicElements(_Element), _GroupsPublished, true, _ElementIDs);
                returnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnCode;
        }

        /// <summary>
        /// Converts the element kind and forwards it; the result is OK unless the forwarded call
        /// throws, in which case it is logged and NOT_OK is returned.
        /// </summary>
        public ReturnCode ApplyPublish(LogicElements _Element, int[] _GroupsPublished, params int[] _ElementIDs)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                ApplyPublish(LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicElements(_Element), _GroupsPublished, _ElementIDs);
                returnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnCode;
        }

        /// <summary>
        /// Forwards with true as the extra flag; the overload taking IDAIDLSMEx and a Control
        /// reaches the control-less path instead.
        /// </summary>
        public void ApplyPublish(Control _Sender, DAElements _Element, int[] _GroupsPublished, params int[] _ElementIDs)
        {
            ApplyPublish(_Sender, _Element, _GroupsPublished, true, _ElementIDs);
        }



        #endregion


        #region ILogicUserManager Members

        /// <summary>
        /// Null until assigned; the shortcut accessors dereference it after the reset event is set.
        /// </summary>
        private ILogicUserShortCut m_UserShortCut = null;
        /// <summary>
        /// Starts as EditingApplication and is a plain stored value with no notification when
        /// changed.
        /// </summary>
        private LogicShortcutApplicationTarget m_GlobalShortcutApplicationTarget = LogicShortcutApplicationTarget.EditingApplication;

        public LogicShortcutApplicationTarget GlobalShortcutApplicationTarget
        {
            get
            {
                return m_GlobalShortcutApplicationTarget;
            }
            set
            {
                m_GlobalShortcutApplicationTarget = value;
            }
        }

        /// <summary>
        /// Both accessors wait on the reset event first and then use the lock, so no caller reaches
        /// m_UserShortCut before the event is set.
        /// </summary>
        public ILogicUserShortcuts LogicUserShortcuts
        {
            get
            {
                // Wait while is is not done
                m_UserShortCutResetEvent.Wait();
                ILogicUserShortcuts retval;
                lock (m_UserShortCutLock)
                {
                    retval = m_UserShortCut.UserShortcuts;
                }

                return retval;
            }
            set
            {
                m_UserShortCutResetEvent.Wait();
                lock (m_UserShortCutLock)
                {
                    m_UserShortCut.UserShortcuts = value;
                }
            }
        }

        #endregion

        #region user Setting
        private ILogicUserSetting m_UserSetting = null;

        #endregion

        /// <summary>
        /// Backing value for NbClips; nothing shown here changes it from 0.
        /// </summary>
        private int m_AssetCountOwner = 0;

    }
}
