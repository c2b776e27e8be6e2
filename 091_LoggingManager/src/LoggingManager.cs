using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using TorvoLinErrorManager = TorvoLinReturnCode.General.Default;

using RenlaNix;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

using IpdConnection;
using IpdDataObject;
using CLog = Log.CLog;

using UserManager;

using IpdUtilities;

using IpdDataGridControl;
using IpdContextMenu;

using XFileManager;
using CIpDbParamManager;
using MetadataII;
using ZensaRo = TORVOLINMessageBox.ZensaRo;


namespace LoggingManager
{
    public partial class LoggingManager : IDisposable
    {
        /// <summary>
        /// User Manager
        /// </summary>
        private UserManager.CUserManager m_UserManager;

        public UserManager.CUserManager UserManager
        {
            // When no user manager was passed in, as with the private constructor, the shared
            // CUserManager.UserManager is used, so this property never depends on m_UserManager
            // being set.
            get { return m_UserManager == null ? CUserManager.UserManager : m_UserManager; }
        }

        private readonly int m_LogType = 29;

        private const int m_MIN_TIME_BETWEEN_HIERARCHY_REFRESH = 10;

        public Dictionary<Control, Point> WindowLocation { get { return m_WindowLocation; } }

        NestedSetTree<Logsheet> m_LogHierarchy;
        public NestedSetTree<Logsheet> LogHierarchy
        {
            get { return m_LogHierarchy; }
        }

        public static int RangeForSearch
        {
            get { return s_RangeForSearch; }
            set { s_RangeForSearch = value; }
        }

        public event HierarchyChangedHandler HierarchyChanged;

        public event RelevantRecorderChangedHandler RelevantRecorderChanged;

        public event EventHandler m_EventLogsheetUpdatedAPI;

        public event EventHandler m_EventLogsheetUpdatedAPIError;

        /// <summary>
        /// Flag set when a hierarchy refresh is occuring so that refreshes are not done
        /// simultaneously by competing refresh tasks. It is also an object that can be locked for the same purpose
        /// </summary>
        private bool m_isRefreshingHierarchy;
        /// <summary>
        /// Shared guard object for hierarchy refreshes. Any code that reads or sets
        /// m_isRefreshingHierarchy should lock on this object so that two refresh tasks cannot both
        /// see the flag as false.
        /// </summary>
        private object m_lockRefreshingHierarchy = new object();

        /// <summary>
        /// Length of KeyWordValue.  Initialize to 0 so that the InitKeywordLength below is only done once per session.
        /// </summary>
        int m_KEYWORD_VALUE_MAX_LENGTH;

        IpdConnection.IpdConnection m_IPDConnection;

        internal IpdConnection.IpdConnection IPDConnection
        {
            get { return m_IPDConnection; }
        }

        public int KEYWORD_VALUE_MAX_LENGTH
        {
            get { return m_KEYWORD_VALUE_MAX_LENGTH; }
        }

        private Dictionary<uint, int> m_aBackupTrains = new Dictionary<uint, int>();

        /// <summary>
        /// Use static since The Hierarchy could be controlled by any LM
        /// </summary>
        private static System.Windows.Forms.Timer m_RefreshHierachyChangedTimer;

        private string m_LastDirectory = "";

        /// <summary>
        /// Do not call this constructor unless you are sure LoggingManager was opened on another thread
        /// </summary>
        private LoggingManager()
        {
            try
            {
                // m_UserManager stays null on this path, so every UserManager call below goes
                // through the shared instance.
                InitializaConstructors();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public LoggingManager(UserManager.CUserManager _UserManager)
        {
            try
            {
                m_UserManager = _UserManager;
                InitializaConstructors();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void InitializaConstructors()
        {
            try
            {
                InitKeywordLength();
                // These handlers are attached to static events. They keep this instance reachable
                // for as long as those events exist, so each new LoggingManager adds another set
                // of subscriptions.
                CAVSP.IpClientLoggingNotify.Event_DataReceived += new EventHandler(IpClientLoggingNotify_Event_DataReceived);
                IPClipManager.CIPClipManager.m_EventClipMaked += CIPClipManager_m_EventClipMaked;
                IPClipManager.CIPClipManager.m_EventClipMakedError += CIPClipManager_m_EventClipMakedError;
                IPClipManager.CIPClipManager.m_EventNACKReceived += CIPClipManager_m_EventNACKReceived;
				
                // This call uses the UserManager property, so a private construction subscribes to
                // the shared user manager.
                UserManager.UserHasChanged += UserManager_UserHasChanged;

                m_IPDConnection = new IpdConnection.IpdConnection(m_LogType);
                // The hierarchy is limited to the logsheets the current user can see. Ordering by
                // [Left] returns the nested-set rows in pre-order, so every parent comes before
                // its children.
                m_LogHierarchy = new NestedSetTree<Logsheet>("SELECT Logsheet.* FROM Logsheet WHERE " + this.UserManager.LogsheetClause + " ORDER BY Logsheet.[Left] ");
                
                // The refresh runs right after the tree is built, so LogHierarchy holds data
                // before any caller can reach this instance.
                this.RefreshHierarchy();

                // The timer is static, so each construction replaces the timer that any earlier
                // instance created. The interval is in milliseconds, so it ticks once a second. It
                // is not started here.
                m_RefreshHierachyChangedTimer = new System.Windows.Forms.Timer();
                m_RefreshHierachyChangedTimer.Interval = 1000;
                m_RefreshHierachyChangedTimer.Tick += m_RefreshHierachyChangedTimer_Tick;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This method is called when we want to edit a log and we have not loaded it yet, this is when we 
        /// double click the log in the thumbnails page or when we click the 'edit log' button in the log page
        /// </summary>
        /// <param name="_logID"></param>
        /// <param name="_ParentControl"></param>
        public void DoEditLog(int _logID, Control _ParentControl, PlayerControler.CPlayerControler _playerControler, MetadataController _metadatactrl)
        {
            try
            {
                //Add for Catalyst
                DoEditLog(_logID, _ParentControl, _playerControler, _metadatactrl, null);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DoEditLog(int _logID, Control _ParentControl, PlayerControler.CPlayerControler _playerControler, MetadataController _metadatactrl, Logsheet _Logsheet)
        {
            try
            {
                IpdDataObject.Log log = new IpdDataObject.Log();
                log.ID.Value = _logID;
                if (log.LoadFromDBEx(false))
                {
                    //Modify for Catalyst
                    EditLog(log, _playerControler, _ParentControl, _metadatactrl, null, _Logsheet);//OPL - Specify ColorSetting
                }
                else
                    CLog.Log.AddError(m_LogType, "Unable to load log with logID = " + _logID.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


		/// <summary>
        /// This method is called when we have loaded the log and want to edit it
        /// </summary>
        /// <param name="_log"></param>
        /// <param name="_ParentControl"></param>
		internal void NewLog(IpdDataObject.Log _log, PlayerControler.CPlayerControler _player, Control _ParentControl, MetadataController _metadatactrl, LogColorSetting _logColorSetting, Logsheet _Logsheet)
		{
			 try
            {
				// The open edit window commits its pending changes before EditLog closes it and
				// replaces it with the new log.
				if (m_frmEditLog != null)
                {
                    m_frmEditLog.DoUpdateClick();
                }
				//Modify for Catalyst
                EditLog(_log, _player, _ParentControl, _metadatactrl, _logColorSetting, _Logsheet);//OPL - Specify ColorSetting
			}
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
		}

        frmEditLog m_frmEditLog;
        Dictionary<Control, Point> m_WindowLocation = new Dictionary<Control, Point>(); 
        internal void EditLog(IpdDataObject.Log _log, PlayerControler.CPlayerControler _player, Control _ParentControl, MetadataController _metadatactrl, LogColorSetting _logColorSetting, Logsheet _Logsheet)
        {
            Control oFormValToUse = null;
            try
            {
                if (m_frmEditLog != null)
                {
                    // Closing the form raises m_frmEditLog_FormClosed while m_frmEditLog still
                    // points at it. That handler saves the window position for the parent and
                    // clears the field before the new form is assigned below.
                    m_frmEditLog.Close();
                }

                //Modify for Catalyst
                m_frmEditLog = new frmEditLog(_log, _player, _metadatactrl, _logColorSetting, _Logsheet);//OPL - Specify ColorSetting
                // A UserControl is mapped to its ParentForm, so the saved location is keyed per
                // form rather than per embedded control. ParentForm can be null if the control is
                // not on a form.
                if (_ParentControl is UserControl)
                {
                    oFormValToUse = ((UserControl)_ParentControl).ParentForm;
                }
                else
                {
                    oFormValToUse = _ParentControl;
                }
                m_frmEditLog.ParentControl = oFormValToUse;
                // With no parent control, the form keeps its default start position. Because
                // ParentControl is then null, its location is also never stored on close.
                if (_ParentControl != null)
                {
                    // A position saved from an earlier edit window on this parent wins over any
                    // computed placement. Manual start position is needed or Windows Forms would
                    // ignore Location.
                    if (m_frmEditLog.ParentControl != null && m_WindowLocation.ContainsKey(m_frmEditLog.ParentControl))
                    {
                        m_frmEditLog.Location = m_WindowLocation[m_frmEditLog.ParentControl];
                        m_frmEditLog.StartPosition = FormStartPosition.Manual;
                    }
                    else if (_ParentControl.Parent != null && _ParentControl.Parent.Parent is IpdGridView)
                    {
                        // The log screen gets instantiated based from the content menu in the thumbnail gridview so we use 
                        // _ParentControl.Parent.Parent as the parent control to compute the initial screen position.
                        ScreenManager.ScreenManager.SetFormLocation(m_frmEditLog, ((IpdGridView)_ParentControl.Parent.Parent).GridParentForm);
                    }
                    else if (_ParentControl is IpdGridView)
                    {
                        // By this code is can be determined that LM is from other apps (i.e. TRM, BAS, SPH, PTM) beside from TXO itself.         
                        ScreenManager.ScreenManager.SetFormLocation(m_frmEditLog, ((IpdGridView)_ParentControl).GridParentForm);
                    }
                    else
                    {
                        // By this code is can be determined that LM is from Wizard -> Asset MGMT V2 from TXO.
                        ScreenManager.ScreenManager.SetFormLocation(m_frmEditLog, _ParentControl);
                    }
                }

                // The handler is removed again in m_frmEditLog_FormClosed. That keeps exactly one
                // subscription per form.
                m_frmEditLog.FormClosed += new FormClosedEventHandler(m_frmEditLog_FormClosed);
                m_frmEditLog.Show();
                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        void m_frmEditLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_frmEditLog != null)
                {
                    if (m_frmEditLog.ParentControl != null)
                    {
                        if (m_WindowLocation.ContainsKey(m_frmEditLog.ParentControl))
                        {
                            // The entry is overwritten on every close, so the next window for this
                            // parent reopens where the last one was left.
                            m_WindowLocation[m_frmEditLog.ParentControl] = m_frmEditLog.Location;
                        }
                        else
                        {
                            m_WindowLocation.Add(m_frmEditLog.ParentControl, m_frmEditLog.Location);
                        }
                        // Focus goes back to the parent window once the editor closes.
                        m_frmEditLog.ParentControl.Focus();
                    }
                    m_frmEditLog.FormClosed -= new FormClosedEventHandler(m_frmEditLog_FormClosed);
                    // Clearing the field tells NewLog and EditLog that no editor is open.
                    m_frmEditLog = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DoMultiEditLog(List<int> _ListID, Control _ParentControl, PlayerControler.CPlayerControler _playerControler)
        {
            try
            {
                // A null or empty id list does nothing; no window opens.
                if (_ListID != null && _ListID.Count > 0)
                {
                    EditMultiLog(_ListID, _ParentControl, _playerControler);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void EditMultiLog(List<int> _ListID, Control _ParentControl, PlayerControler.CPlayerControler _playerControler)
        {
            try
            {
                int iProfileId = -1;
                // iProfileId keeps -1 unless CheckLogsAsSameProfile sets it. The profile is loaded
                // only for a positive id; otherwise the form gets a null metadata controller.
                CheckLogsAsSameProfile(_ListID, out iProfileId);

                MetadataController metadatatcontroller = null;

                if (iProfileId > 0)
                {
                    metadatatcontroller = new MetadataController();
                    metadatatcontroller.LoadProfile(iProfileId, CIPRemoteConstants.ProfileType.PROFILE_LOG);
                }
                
                // This form is not stored in m_frmEditLog and no location is saved for it on
                // close. Several multi-edit windows can therefore be open at once, and each one is
                // always placed through ScreenManager.
                frmEditLog mfrmEditLog = new frmEditLog(_ListID, _playerControler, metadatatcontroller,null);
                if (_ParentControl != null)
                {
                    if (_ParentControl is IpdGridView)
                    {
                        ScreenManager.ScreenManager.SetFormLocation(mfrmEditLog, ((IpdGridView)_ParentControl).GridParentForm);
                    }
                    else
                    {
                        ScreenManager.ScreenManager.SetFormLocation(mfrmEditLog, _ParentControl);
                    }
                }
                mfrmEditLog.Show();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DoEditAndViewLog(int _logID, PlayerControler.CPlayerControler _player, Control _ParentControl, MetadataController _metadatactrl)
        {
            try
            {
                DoEditAndViewLog(_logID, _player, _ParentControl, _metadatactrl, null);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DoEditAndViewLog(int _logID, PlayerControler.CPlayerControler _player, Control _ParentControl, MetadataController _metadatactrl, Logsheet _Logsheet)
        {
            try
            {
                IpdDataObject.Log log = new IpdDataObject.Log();
                log.ID.Value = _logID;
                // If the log cannot be loaded, neither the editor nor the player is touched, and
                // only an error line is logged.
                if (log.LoadFromDBEx(false))
                {
                    //Modify for Catalyst
                    EditLog(log, _player, _ParentControl, _metadatactrl, null, _Logsheet);//OPL - Specify ColorSetting
                    // The editor opens first, then the player loads media for the same log.
                    ViewLog(log, _player);
                }
                else
                    CLog.Log.AddError(m_LogType, "Unable to load log with logID = " + _logID.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DoViewLog(int _logID, PlayerControler.CPlayerControler _player)
        {
            try
            {
                IpdDataObject.Log log = new IpdDataObject.Log();
                log.ID.Value = _logID;
                // A log that fails to load is skipped without any error entry, unlike the edit
                // paths.
                if (log.LoadFromDBEx(false))
                {
                    ViewLog(log, _player);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DoViewLog(int _logID, int _AssetID, PlayerControler.CPlayerControler _player)
        {
            try
            {
                IpdDataObject.Log log = new IpdDataObject.Log();
                log.ID.Value = _logID;
                if (log.LoadFromDBEx(false))
                {
                    ViewLog(log, _AssetID, _player);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Time code at which a log is played on one of its assets, with the time-code source it
        /// refers to: the log's primary time code and primary type; a log without a primary time
        /// code falls back to its time-of-day, then its user time code.
        /// </summary>
        private void GetPreloadTypes(IpdDataObject.Log _log, int _AssetID, out TimeCode _PlayableStart, out CIPRemoteConstants.TC_PRIMARY _TcSource)
        {
            _TcSource = _log.PrimaryType.IsNull ? CIPRemoteConstants.TC_PRIMARY.NONE : _log.PrimaryType.Value;
            if (!_log.TimeCodePrimary.IsNull)
                _PlayableStart = _log.TimeCodePrimary.Value;
            else if (!_log.TimeCodeTod.IsNull)
                _PlayableStart = _log.TimeCodeTod.Value;
            else
                _PlayableStart = _log.TimeCodeUser.IsNull ? new TimeCode() : _log.TimeCodeUser.Value;
        }

        public void ViewLog(IpdDataObject.Log _log, int _AssetID, PlayerControler.CPlayerControler _player)
        {
            try
            {
                TimeCode playableStart;
                CIPRemoteConstants.TC_PRIMARY playableStartTcSource;
                // Works out the timecode to start playing from and which timecode source it refers
                // to. The asset is then loaded at that point.
                GetPreloadTypes(_log, _AssetID, out playableStart, out playableStartTcSource);
                _player.LoadAsset(_AssetID, playableStart, playableStartTcSource);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ViewLog(IpdDataObject.Log _log, PlayerControler.CPlayerControler _player)
        {
            try
            {
                TimeCode playableStart;
                CIPRemoteConstants.TC_PRIMARY playableStartTcSource;

                // The list is in the priority order that GetItemsToPreload builds. The code below
                // only ever loads one item from it.
                List<AssetItem> assetItemsToPreload = GetItemsToPreload(_log.ID.Value);

                // If no item matched any rule, the player is left unchanged.
                if (assetItemsToPreload.Count > 0)
                {
                    if (_player.IsLoResPlayer)
                    {
                        /**
                         * At this point, if there are several assets preloaded at the same player, the first located in LOW-RES
                         * is loaded in the player. So, none of the LowResItems that contains keywords information at MXF can be actually
                         * loaded unless they are associated to an HiRes Item.
                         */
                        GetPreloadTypes(_log, assetItemsToPreload[0].AssetID.Value, out playableStart, out playableStartTcSource);
                        // A lo-res player always takes the first item in the list, whatever
                        // machine or network that item is on.
                        _player.LoadAsset(assetItemsToPreload[0].AssetID.Value, playableStart, playableStartTcSource);
                    }
                    else
                    {
                        foreach (AssetItem oAssetItem in assetItemsToPreload)
                        {
                            // A hi-res player takes the first item, in priority order, that is on
                            // the same physical network as the player's machine. If none is on
                            // that network, nothing is loaded.
                            if (JalreDor.SdtiNetworkClient.Instance.IsOnSamePhysicalNetwork(_player.MachineID, (uint)oAssetItem.LsmSerialNum.Value))
                            {
                                GetPreloadTypes(_log, oAssetItem.AssetID.Value, out playableStart, out playableStartTcSource);
                                _player.LoadAsset(oAssetItem.AssetID.Value, playableStart, playableStartTcSource);
                                // Stop after the first load so that a lower-priority item never
                                // replaces it.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// This method returns the asset items to preload when viewing a log. It uses the list of priority rules shown below
        /// </summary>
        /// <param name="_logID">Log Id to preload</param>
        /// <returns></returns>
        public List<IpdDataObject.AssetItem> GetItemsToPreload(int _logID)
        {
            // The results of every rule are appended in order and never merged or deduplicated. An
            // item that matches more than one rule shows up more than once, and its first position
            // is the one that counts for callers that take the earliest match.
            List<IpdDataObject.AssetItem> lstPreviewFoundAssetItems = new List<IpdDataObject.AssetItem>();
            List<IpdDataObject.AssetItem> queryAssetItems = new List<IpdDataObject.AssetItem>();

            string query;
            try
            {
                IpdDataObject.AssetItem assetItem = new IpdDataObject.AssetItem();

                /**
                 * NEVER ADD AssetItem.SourceLouthID=MediaItem.LouthID TO THE QUERIES BECAUSE THE QUERIES MAY TURN INTO UNEFFICIENT!!!
                 */

                /* 1.- Finds the best match between assets associated to the logsheet and low-res items with preview flag. If multiple items
                 * meet the 1st rule, then a.- hi-res items get the priority and b.- items with greater duration are preloaded first. */
                query = "select AssetItem.* " +
                        "FROM AssetItem, Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND AssetItem.Online=@2 " +
                            "AND AssetID IN  ( " +
                            "	SELECT LogsheetAsset.AssetID " +
                                "FROM LogsheetAsset,LogsheetRelevantMedia, LogAsset, Asset " +
                                "WHERE LogsheetRelevantMedia.ID= LogsheetAsset.LogsheetRelevantMediaID " +
                                    "AND LogAsset.AssetID=LogsheetAsset.AssetID " +
                                    "AND Asset.ID=LogsheetAsset.AssetID " +
                                    "AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                                    "AND LogAsset.LogID = @1 " +
                                    "AND IsPreview = 1 " +
                                    "AND Exists(SELECT 0 FROM AssetItem WHERE SourceLouthID IN (SELECT LouthID FROM MediaItem WHERE MediaID=LogsheetRelevantMedia.MediaID AND MediaItem.LouthID is not null) AND Type=@3 AND LsmID=0 AND Online=@2 AND " + this.UserManager.AssetItemClause + ") " +
                                   ")" +
                            " AND " + this.UserManager.AssetItemClause +
                        " ORDER BY LimitDuration DESC";

                // Parameters bind by position: @1 is the log id, @2 the online state and @3 the
                // hi-res type. Rules 1 and 2 differ only in Exists versus not Exists on the same
                // subquery. A preview asset therefore falls under exactly one of them, depending
                // on whether an online hi-res item with LsmID=0 exists for its logsheet media.
                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.HIRES }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);

                /* 2.- Finds the best match between assets associated to the logsheet and hi-res items with preview flag. If multiple items
                 * meet the 1st rule and have the same limitDuration, then items with greater duration are preloaded first. */
                query = "select AssetItem.* " +
                        "FROM AssetItem, Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND AssetItem.Online=@2 " +
                            "AND AssetID IN  ( " +
                            "	SELECT LogsheetAsset.AssetID " +
                                "FROM LogsheetAsset,LogsheetRelevantMedia, LogAsset, Asset " +
                                "WHERE LogsheetRelevantMedia.ID= LogsheetAsset.LogsheetRelevantMediaID " +
                                    "AND LogAsset.AssetID=LogsheetAsset.AssetID " +
                                    "AND Asset.ID=LogsheetAsset.AssetID " +
                                    "AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                                    "AND LogAsset.LogID = @1 " +
                                    "AND IsPreview = 1 " +
                                    "AND not Exists(SELECT 0 FROM AssetItem WHERE SourceLouthID IN (SELECT LouthID FROM MediaItem WHERE MediaID=LogsheetRelevantMedia.MediaID AND MediaItem.LouthID is not null) AND Type=@3 AND LsmID=0 AND Online=@2 AND " + this.UserManager.AssetItemClause + ") " +
                                   ")" +
                            " AND " + this.UserManager.AssetItemClause +
                        " ORDER BY LimitDuration DESC";

                // Same parameters and order as rule 1, because the query text uses @2 and @3 the
                // same way.
                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.HIRES }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);

                /* 3.- Operator still can't select battery-less items as preview items to trigger them. That's why rules 3 and 5 rely upon
                 * 2.3+ items (there may be battery items at 2.3 column pointing to the same battery-less item). 
                 * 
                 * Here the 2.3+ items with preview flag associated to the logsheet as a whole are preloaded first */
                query = "SELECT AssetItem.* " +
                        "FROM LogsheetRelevantMedia, MediaItem, AssetItem, Log, Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND MediaItem.LouthID = AssetItem.SourceLouthID " +
                            "AND AssetItem.Type=@2 AND AssetItem.Online=@3 AND AssetItem.LsmID=0 " +
                            "AND LogsheetRelevantMedia.LogsheetID=Log.LogSheetID " +
                            "AND Log.ID=@1 " +
                            "AND AssetItem.AssetItemTodLimitIn<=Log.TimeCodeTod " +
                            "AND IsPreview = 1" +
                            "  AND " + this.UserManager.AssetItemClause +
                     " ORDER BY LimitDuration DESC";

                // In this query @2 is the item type and @3 the online state, which is the reverse
                // of rules 1 and 2. The array order has to follow that.
                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.HIRES, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);

                /* 4.- Here battery-less items that are associated to the online asset are preloaded */
                query = "SELECT AssetItem.* " +
                        "FROM LogsheetRelevantMedia, MediaItem, AssetItem, Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND AssetItem.SourceLouthID=MediaItem.LouthID " +
                            "AND AssetItem.Online=@2 " +
                            "AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                            "AND EXISTS (SELECT 0 FROM LogAsset WHERE LogID=@1 AND LogAsset.AssetID=AssetItem.AssetID AND ProtectedMediaID is NULL) " +
                            "AND IsPreview = 1 " +
                            " AND " + this.UserManager.AssetItemClause +
                         " ORDER BY LimitDuration DESC";

                // Only two parameters are bound, because this query uses @1 and @2 only.
                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);

                /* 5.- Then are preloaded the rest of items belonging to the assets associated to the logsheet without paying attention to their preview flags. Same rules as before.*/
                #region rest of items belonging to the assets associated to the logsheet

                /* 5.1.- Finds the best match between assets associated to the logsheet and low-res items with or without preview flag. If multiple items
                 * meet the 1st rule, then a.- hi-res items get the priority and b.- items with greater duration are preloaded first. */
                query = "select AssetItem.* " +
                        "FROM AssetItem, Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND AssetItem.Online=@2 " +
                            "AND AssetID IN  ( " +
                            "	SELECT LogsheetAsset.AssetID " +
                                "FROM LogsheetAsset,LogsheetRelevantMedia, LogAsset, Asset " +
                                "WHERE LogsheetRelevantMedia.ID= LogsheetAsset.LogsheetRelevantMediaID " +
                                    "AND LogAsset.AssetID=LogsheetAsset.AssetID " +
                                    "AND Asset.ID=LogsheetAsset.AssetID " +
                                    "AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                                    "AND LogAsset.LogID = @1 " +
                                    "AND IsPreview = 0 " +
                                   ")" +
                            " AND " + this.UserManager.AssetItemClause +
                        " ORDER BY LimitDuration DESC";

                // Unlike rule 1, this query has no Exists test on hi-res items. Every online item
                // of a non-preview logsheet asset tied to the log is returned.
                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);
                /* 5.2.- Finds the best match between assets associated to the logsheet and hi-res items with or without preview flag. If multiple items
                 * meet the 1st rule and have the same limitDuration, then items with greater duration are preloaded first. */
                query = "SELECT AssetItem.* " +
                        "FROM LogsheetRelevantMedia, MediaItem, AssetItem, Log, Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND MediaItem.LouthID = AssetItem.SourceLouthID " +
                            "AND AssetItem.Type=@2 AND AssetItem.Online=@3 AND AssetItem.LsmID=0 " +
                            "AND LogsheetRelevantMedia.LogsheetID=Log.LogSheetID " +
                            "AND Log.ID=@1 " +
                            "AND AssetItem.AssetItemTodLimitIn<=Log.TimeCodeTod " +
                            "AND IsPreview = 0 AND " + this.UserManager.AssetItemClause;

                // The parameter order matches rule 3: @2 is the type and @3 the online state.
                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.HIRES, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);
                /* 5.3.- Here battery-less online items are preloaded */
                query = "SELECT AssetItem.* " +
                        "FROM LogsheetRelevantMedia, MediaItem, AssetItem , Asset " +
                        "WHERE AssetItem.AssetID = Asset.ID " +
                            "AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND AssetItem.SourceLouthID=MediaItem.LouthID " +
                            "AND AssetItem.Online=@2 " +
                            "AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                            "AND EXISTS (SELECT 0 FROM LogAsset WHERE LogID=@1 AND LogAsset.AssetID=AssetItem.AssetID AND ProtectedMediaID is NULL) " +
                            "AND IsPreview = 0 " +
                            " AND " + this.UserManager.AssetItemClause +
                         " ORDER BY LimitDuration DESC";

                assetItem.SelectFromDB<IpdDataObject.AssetItem>(query, new object[] { _logID, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE }, false, out queryAssetItems);

                if (queryAssetItems != null && queryAssetItems.Count > 0)
                    lstPreviewFoundAssetItems.AddRange(queryAssetItems);

                #endregion rest of items

            }
            catch (Exception e)
            {
                // An exception in any query skips every rule after it. Items already collected are
                // still logged and returned, so callers can get a partial list but never null.
                CLog.Log.AddException(m_LogType, e);
            }

            #region Viewing Log Logs
            try
            {
                // The chosen order is written to the log, one line per item with its name and
                // serial number, to help trace why a given item was loaded.
                CLog.Log.AddLog(m_LogType, "@@@ Preload logID " + _logID + " will be : ");

                for (Int32 iIndex = 0; iIndex < lstPreviewFoundAssetItems.Count; iIndex++)
                {
                    CLog.Log.AddLog(m_LogType, "'" + lstPreviewFoundAssetItems[iIndex].Name.Value + "' on " + lstPreviewFoundAssetItems[iIndex].LsmSerialNum.Value);
                }

                CLog.Log.AddLog(m_LogType, "@@@@@@@@@@@@@@@@@@@@@@@");

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            #endregion Viewing Log Logs

            return lstPreviewFoundAssetItems;
        }

        public static LoggingManager Instance
        {
            get { return m_Instance; }
        }


        /// <summary>
        /// this method is called when we want to view an associated clip, the associated clip is the one that has been imported/recorded from the log
        /// so the one that is logged already. We do not need to associate a clip, we just need to find the associated one, and move the player and the clip
        /// list to the corrected location (tape)
        /// </summary>
        /// <param name="_logID"></param>
        public void DoViewLogAssociatedClip(int _logID, int _AssetID, PlayerControler.CPlayerControler _player)
        {
            // The same connection is used both to load the log and to run the scalar query, so
            // both read from one session.
            CIpRemoteDb.CIpRemoteDb myDB = null;
            try
            {
                myDB = new CIpRemoteDb.CIpRemoteDb("DoViewLogAssociatedClip", m_LogType);
                IpdDataObject.Log myLog = new IpdDataObject.Log();
                myLog.ID.Value = _logID;

                if (myLog.LoadFromDB(myDB, false))
                {
                    CIPRemoteConstants.AssociationType type = CIPRemoteConstants.AssociationType.NOT_VALID;
                    object result = null;

                    // The association type is read only when the query returns OK and a value.
                    // Otherwise type stays NOT_VALID.
                    if (myDB.Scalar(ref result,
                        "SELECT TOP 1 LogsheetRelevantMedia.AssociationType " +
                        "FROM  AssetItem JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID " +
                        "JOIN LogsheetRelevantMedia ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID " +
                        "WHERE LogsheetRelevantMedia.LogsheetID =  @1 " +
                        "AND AssetItem.AssetID = @2", myLog.LogsheetID.Value, _AssetID) == TorvoLinErrorManager.OK && result != null)
                    {
                        // The scalar comes back as an object. The cast only works if the boxed
                        // value's type matches the enum's underlying type.
                        type = (CIPRemoteConstants.AssociationType)result;

                        switch (type)
                        {
                            case CIPRemoteConstants.AssociationType.VIDEO_RANGE:
                            case CIPRemoteConstants.AssociationType.VIDEO_START_POINT:
                            case CIPRemoteConstants.AssociationType.VIDEO_STOP_POINT:
                            case CIPRemoteConstants.AssociationType.MARK_IN:
                            case CIPRemoteConstants.AssociationType.MARK_OUT:
                            case CIPRemoteConstants.AssociationType.AUDIO_TRACK:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
