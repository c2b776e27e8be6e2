/*
 * Manages which playlist this controller is linked to and passes playlist notifications on to it.
 * Link, create, edit and unlink requests are checked and prepared here, then handed to
 * m_PlaylistsXT, which does the actual linking. m_PlaylistItem is refreshed when a link succeeds
 * and cleared when an unlink succeeds. FillLsmSerialNumList builds the list of machine serial
 * numbers sent with a link or creation request, using the channel linked through
 * m_PlayerControler. Incoming notifications are filtered by the main playlist ID and forwarded to
 * the matching Performe* handlers; position and Guid notifications are queued instead. The
 * constructor builds the helpers and queues before WakeUp, and Destroy tears them down, so Destroy
 * must be the last call.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CAVSP;
using RenlaNix;
using static RenlaNix.CUtilities;
using ErrorManager;
using IpdDataObject;
using CLog = Log.CLog;
using MagicManager;
using MetadataII;
using MonitoringManager;
using PlayerControler;
using StatusPollingII;

namespace PlaylistControler
{
    /// <summary>
    /// Controler of Playlist Window
    /// </summary>
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region Members & Properties
        readonly int PLAYLIST_SPEED_DENOM = 300; 

        int m_TagSizePixels = 29;
        List<MyHiTestInfo> m_rowsIndexFromMouseDown = new List<MyHiTestInfo>(); 
        /// <summary>
        /// Element the controller holds as on air; IsPaused compares its ID and its primary video
        /// TC-in against the live player state.
        /// </summary>
        PlaylistCtrlPlaylistElem m_elemOnAir = new PlaylistCtrlPlaylistElem();
        PlaylistCtrlPlaylistElem m_elemCued = new PlaylistCtrlPlaylistElem();
        CTimeTransition m_timeTransition = new CTimeTransition();
        enumStatePlayer m_oldStatePlayer = enumStatePlayer.StateStop;
        PlaylistItem m_PlaylistItem = new PlaylistItem();
        /// <summary>
        /// Copy of the previously linked playlist item, taken by LinkToPlaylist before
        /// m_PlaylistItem is replaced, and only when the old item had an ID above zero.
        /// </summary>
        private PlaylistItem m_LastPlaylistItemLoaded = new PlaylistItem();
        /// <summary>
        /// Stamped with DateTime.Now in the constructor; no other code in this part of the class
        /// changes it.
        /// </summary>
        DateTime m_LastEventsReceived = new DateTime();
        ManualResetEvent m_RefreshTimerThreadManualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Reset to TimeCode.Empty whenever PlaylistUpdated accepts an update for the main
        /// playlist.
        /// </summary>
        TimeCode m_LastCommandPlaylistOnAirTime = TimeCode.Empty;
        bool m_ExistAsap = true;
        TimeCode m_TcRefForLoop = new TimeCode();
        Point m_LastPointForMouseMove = new Point();
        Point m_LastLocationOfView = new Point();
        DateTime m_LastTimeMouseOutOfTagWindow = new DateTime();

        /// <summary>
        /// True only when all four conditions hold: the player is linked to PGM, its on-air element
        /// ID equals m_elemOnAir's ID, its speed numerator is zero, and its primary timecode is
        /// strictly past the element's TC-in. Example: a stopped player sitting exactly on TC-in
        /// gives false, and one frame later gives true.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_PlayerControler.CurrentElemIDONAIR == m_elemOnAir.ID.Value && m_PlayerControler.InfoPlayer.SpeedN == 0 && m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value > m_elemOnAir.VideoTCInPrimary.Value)
                        return true;
                    else
                        return false;
                }
                return false;
            }
        }

        object lockGPI = new object();
        private int m_LoopGPINum = -1;
        Dictionary<uint, ushort> m_LastNbRunForLastCommandReceivedDico = new Dictionary<uint, ushort>();
        /// <summary>
        /// The setter pushes a new value to the main playlist only when it differs from the stored
        /// one. The field is written even if that push throws, because the exception is caught and
        /// logged first. The stored value is also passed to every later LinkToPlaylist call, so a
        /// newly linked playlist takes it on.
        /// </summary>
        public bool RefreshThumbnails
        {
            get
            {
                return m_RefreshThumbnails;
            }
            set
            {
                try
                {
                    if (m_RefreshThumbnails != value)
                    {
                        m_PlaylistsXT.MainPlaylist.RefreshThumbnails = value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                m_RefreshThumbnails = value;
            }
        }

        /// <summary>
        /// Number of operations still pending on the main playlist, or 0 when there is no
        /// PlaylistsXT or no main playlist.
        /// </summary>
        public int OperationPending
        {
            get
            {
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    return m_PlaylistsXT.MainPlaylist.OperationPending.Count;
                return 0;
            }
        }
        private ApplyAll m_ApplyAll = ApplyAll.None;

        string m_LastUsedGrbPath = "";

        object thisLock = new Object();
        /// <summary>
        /// Signals that go with the append, check-position and browse queues created in the
        /// constructor; all three start unsignalled.
        /// </summary>
        ManualResetEvent m_ManualResetEventAppendQueue = new ManualResetEvent(false);
        ManualResetEvent m_ManualResetEventCheckPosition = new ManualResetEvent(false);
        ManualResetEvent m_ManualResetEventBrowseRemoteB = new ManualResetEvent(false);
        List<int> m_idElemsSkipped = new List<int>();

        /// <summary>
        /// Returns the manager held by m_PlaylistsXT. If m_PlaylistsXT is null or reading it
        /// throws, a new GangedPlaylistManager keyed on the current playlist item ID is built
        /// instead. That fallback is a fresh instance on every call, so it keeps no state between
        /// calls.
        /// </summary>
        public MagicManager.GangedPlaylistManager GangManager
        {
            get
            {
                try
                {
                    if (m_PlaylistsXT != null)
                    {
                        return m_PlaylistsXT.GangManager;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                return new GangedPlaylistManager(m_PlaylistItem.ID.Value);
            }
        }

        System.Guid m_currentImportOperationGuid = System.Guid.Empty;
        private object lockobject = new object();

        #endregion

        #region Ctor & Dtor
        /// <summary>
        /// Constructeur
        /// </summary>
        public CPlaylistControler(IPlaylistView _View)
        {
            try
            {
                // Both helpers are given this controller so they can call back into its
                // notification methods. They are created before the view is stored and before
                // WakeUp runs.
                m_PlaylistsXT = new PlaylistsXT(this);
                m_PlayerControler = new CPlayerControler(this);
                m_View = _View;
                
                m_LastEventsReceived = DateTime.Now;
                
                // The three work queues must exist before WakeUp. The position notifications below
                // lock the queue object itself, so any code that reads a queue must take the same
                // lock.
                m_QueueAppend = new Queue<AppendElementParameters>();
                m_QueueCheckPosition = new Queue<CheckPositionParameters>();
                m_QueueBrowseRemoteB = new Queue<BrowseParameters>();

                // Runs last, after every queue exists. If any earlier step throws, the exception
                // is logged, WakeUp is skipped, and the object is left partly built.
                WakeUp();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The static constructor runs once, before the first instance or static access, and
        /// initialises the PlaylistSurvivor singleton. A failure is logged under log type 38 rather
        /// than m_LogType.
        /// </summary>
        static CPlaylistControler()
        {
            try
            {
                PlaylistSurvivor.Instance.Init();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(38, e);
            }
        }
        /// <summary>
        /// Destruction de l'objet
        /// </summary>
        public void Destroy()
        {
            // Teardown order matters: the channel is unlinked while m_PlayerControler still
            // exists, and the helpers are destroyed only after the events are unsubscribed.
            // Afterwards m_PlayerControler, m_PlaylistsXT and m_View are null, so a later call
            // such as LinkToPlaylist throws inside its try block, logs the exception and returns
            // false.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                    UnLinkChannel();
                if (m_taglistForm != null)
                {
                    m_taglistForm.Dispose();
                    m_taglistForm = null;
                }
                RenlaNix.CUtilities.CUtil.StopThread(m_RefreshTimerThread);
                m_RefreshTimerThread = null;

                // These are static events, which keep a reference to this instance until the
                // handlers are removed. Removing a newly built delegate works because delegates
                // compare equal when they have the same target and method.
                StatusPollingII.StatusPollingClient.playerPropertyChanged_OnAirChanged -= new EventHandler(StatusPollingClient_playerPropertyChanged_OnAirChanged);
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                global::PlayerControler.CPlayerControler.ElemPlaylistLoadedChanged -= new CPlayerControler.ElemPlaylistLoadedChangedHandler(CPlayerControler_ElemPlaylistLoadedChanged);
                PlaylistElemManager.PlaylistGangFillKeyStatusChanged -= new PlaylistElemManager.PlaylistGangFillKeyStatusChangedHandler(PlaylistElemManager_PlaylistGangFillKeyStatusChanged);
                CAVSP.MulticamGPIRespond.Event_DataReceived -= new EventHandler(Event_MulticamGPIRespond);
                
                this.m_PlaylistsXT.Destroy();
                this.m_PlaylistsXT = null;
                this.m_PlayerControler.Destroy();
                this.m_PlayerControler = null;

                MonitorManager.Instance.UnRegisterMe(this);
                
                if (m_TimesThread != null)
                {
                    CUtil.StopThread(m_TimesThread);
                    m_TimesThread = null;
                }

                // Only the append queue is cleared; the check-position and browse queues keep
                // their contents.
                m_QueueAppend.Clear();
                
                // On the normal path m_RefreshTimerThread is already null from the earlier stop,
                // so this block is skipped.
                if (m_RefreshTimerThread != null)
                {
                    CUtil.StopThread(m_RefreshTimerThread);
                    m_RefreshTimerThread = null;
                }

                if (m_ThreadUpdateTrain != null)
                {
                    CUtil.StopThread(m_ThreadUpdateTrain);
                    m_ThreadUpdateTrain = null;
                }

                if (m_ThreadCheckPosition != null)
                {
                    CUtil.StopThread(m_ThreadCheckPosition);
                    m_ThreadCheckPosition = null;
                }

                if (m_ThreadBrowse != null)
                {
                    CUtil.StopThread(m_ThreadBrowse);
                    m_ThreadBrowse = null;
                }
                m_View = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Lie à une Playlist dont on connait l'identifiant
        /// </summary>
        /// <param name="_PlaylistID">ID Playlist</param>
        public bool LinkToPlaylist(int _PlaylistID)
        {
            // The overloads fill in defaults step by step: CheckLsmSN true, no recue callback, no
            // parent form.
            return LinkToPlaylist(_PlaylistID, true);
        }

        public bool LinkToPlaylist(int _PlaylistID, bool CheckLsmSN)
        {
            return LinkToPlaylist(_PlaylistID, CheckLsmSN, null);
        }

        public bool LinkToPlaylist(int _PlaylistID, bool CheckLsmSN, DelegateRecue _callBackRecue)
        {
            return LinkToPlaylist(_PlaylistID, CheckLsmSN, _callBackRecue, null);
        }

        /// <summary>
        /// Lie à une Playlist dont on connait l'identifiant
        /// </summary>
        /// <param name="_PlaylistID">ID Playlist</param>
        /// <returns>retour du succes</returns>
        public bool LinkToPlaylist(int _PlaylistID, bool CheckLsmSN, DelegateRecue _callBackRecue, Control _ParentForm)
        {
            bool ret = false;
            // A value of -1 tells FillLsmSerialNumList to use the serial number of the current
            // channel.
            int machineId = -1;
            try
            {
                // The online progress bar is reset to zero before linking starts, but only when a
                // view is attached.
                if (m_View != null)
                    m_View.setOnlineProgressBar(0);

                List<int> listLsmSerialNum = new List<int>();
                
                // The snapshot is taken only for a real playlist (ID above zero), so linking from
                // an empty state keeps the earlier snapshot.
                if (m_PlaylistItem != null && m_PlaylistItem.ID.Value > 0)
                    m_LastPlaylistItemLoaded = (PlaylistItem)m_PlaylistItem.Clone();
                
                // The serial list is filled only when CheckLsmSN is set and the player is not
                // lo-res; otherwise PlaylistsXT receives an empty list.
                if (CheckLsmSN && !m_PlayerControler.IsLoResPlayer)
                    FillLsmSerialNumList(listLsmSerialNum, GetPlaylistFillKeyType(_PlaylistID), machineId, _PlaylistID);

                ret = m_PlaylistsXT.LinkToPlaylist(_PlaylistID, listLsmSerialNum, _callBackRecue, m_IsAPIController, m_RefreshThumbnails, _ParentForm);
                
                // m_PlaylistItem is replaced with the Clone() of the main playlist's item only on
                // success. On failure the previous item stays.
                if (ret)
                    m_PlaylistItem = (PlaylistItem)m_PlaylistsXT.MainPlaylist.PlaylistItem.Clone();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Lie à une nouvelle Playlist 
        /// </summary>
        public void LinkToNewPlaylist()
        {

            // m_View is cast through object to Control. A view that is not a Control throws
            // InvalidCastException, and this overload has no try block to catch it; a null view
            // gives a null control.
            LinkToNewPlaylist("", (Control)(object)m_View);
        }

        public void LinkToNewPlaylist(string _name)
        {
            LinkToNewPlaylist(_name, (Control)(object)m_View);
        }

        public void LinkToNewPlaylist(Control _control)
        {
            LinkToNewPlaylist("", _control);
        }

        public void LinkToNewPlaylist(string _name, Control _control)
        {
            NewPlaylist dlg = null;
            try
            {
                int machineId = -1;
                int userID = -1;

                // User and machine IDs come from the channel only when it is linked to PGM and has
                // channel info; otherwise both stay -1.
                if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo != null)
                {
                    userID = m_PlayerControler.CurrentChannelInfo.NumUser;
                    machineId = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                }

                // Shortcuts stay deactivated while the dialog is open. The creating
                // LinkToNewPlaylist overload reactivates them.
                StaticMatrixFunction.matrix.DeactivateShortcut();
                // Cleared by DoClosingNewPlaylistWindow about 500 ms after
                // ClosingNewPlaylistWindow is called.
                m_NewPlaylistIsOpen = true;

                dlg = new NewPlaylist(_control, userID, -1, machineId, this, false, _name);
                // The dialog is shown modeless, so this method returns straight away.
                dlg.Show(_control);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ClosingNewPlaylistWindow()
        {
            try
            {
                // A new thread with a 10240-byte maximum stack clears the flag, so the caller is
                // not blocked by the delay.
                new Thread(new ThreadStart(DoClosingNewPlaylistWindow), 10240).Start();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DoClosingNewPlaylistWindow()
        {
            try
            {
                // The open flag stays true for 500 ms after closing is requested.
                Thread.Sleep(500);
                m_NewPlaylistIsOpen = false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public bool LinkToNewPlaylist(FillKeyNameType _plnameType,
                                      string _plName,
                                      CIPRemoteConstants.FillAndKeyType _plFillKeyType,
                                      int _lsmSerialNum,
                                      int[] _binIds,
                                      int _KW1,
                                      int _KW2,
                                      int _KW3,
                                      int _KW4,
                                      int _KW5,
                                      MetadataController _metadataController,
                                      bool _setAsDef,
                                      int _LsmPlaylistNum,
                                      String _tapeId,
                                      int[] _publishGroupID,
                                      String _varID,
                                      out int _NewPlaylistItemID)
        {
            // Forwards with _editRecPl set to false.
            return LinkToNewPlaylist(_plnameType, _plName, _plFillKeyType, _lsmSerialNum, _binIds, _KW1, _KW2, _KW3, _KW4, _KW5, _metadataController, _setAsDef, _LsmPlaylistNum, _tapeId, _publishGroupID, _varID, false, out _NewPlaylistItemID);
        }

        /// <summary>
        /// Lie à une nouvelle Playlist 
        /// </summary>
        public bool LinkToNewPlaylist(FillKeyNameType _plnameType,
                                      string _plName,
                                      CIPRemoteConstants.FillAndKeyType _plFillKeyType,
                                      int _lsmSerialNum,
                                      int[] _binIds,
                                      int _KW1,
                                      int _KW2,
                                      int _KW3,
                                      int _KW4,
                                      int _KW5,
                                      MetadataController _metadataController,
                                      bool _setAsDef,
                                      int _LsmPlaylistNum,
                                      String _tapeId,
                                      int[] _publishGroupID,
                                      String _varID,
                                      bool _editRecPl,
                                      out int _NewPlaylistItemID)
        {
            bool ret = false;
            _NewPlaylistItemID = -1;
            List<int> machineId = new List<int>();
            try
            {
                // For Fill playlists the serial list is computed with no existing playlist (ID
                // -1), so the target count defaults to 2. Any other type sends just the given
                // serial number.
                if (_plFillKeyType == CIPRemoteConstants.FillAndKeyType.Fill)
                {
                    FillLsmSerialNumList(machineId, _plFillKeyType, _lsmSerialNum, -1);
                }
                else
                {
                    machineId.Add(_lsmSerialNum);
                }

                // When a lo-res player is linked to PGM, the flag is set so the playlist is recued
                // after it is updated.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && m_PlayerControler.IsLoResPlayer)
                    m_MustRecuePlAfterPlUpdated = true;

                // Reactivated before the creation attempt, so shortcuts come back whether creation
                // succeeds or fails.
                StaticMatrixFunction.matrix.ActivateShortcut();

                ret = m_PlaylistsXT.LinkToNewPlaylist(_plnameType, _plName, _plFillKeyType, machineId, _binIds, _KW1, _KW2, _KW3, _KW4, _KW5, _metadataController, _setAsDef, _LsmPlaylistNum, _tapeId, _publishGroupID, _varID, _editRecPl, out _NewPlaylistItemID);
                // On failure an error with key PLAYLIST_ERROR_COULDNOTCREATENEWPL is reported. On
                // success the view's transition is reset; if m_View is null that call throws and
                // the exception is logged, but ret is already true.
                if (!ret)
                {
                    CErrorManager.ErrorManager.AddError((Form)null, "PLAYLIST_ERROR_COULDNOTCREATENEWPL", new object[0]);
                }
                else
                {
                    m_View.ResetPlaylistTransition();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Lie à une nouvelle Playlist 
        /// </summary>
        public bool CreateNewPlaylistForAPI(String _Name, int _LsmSerialNum, int _LsmPlaylistNum,
                                    String _TapeID, String _VarID,
                                    int _KW1, int _KW2, int _KW3, int _KW4, int _KW5, MetadataController _MetadataController, out int _NewPLItemID)
        {
            // Creates a playlist for the API without touching the view or shortcuts. It uses the
            // Normal name type, fill/key type 0, one serial number, no bins and no publish groups,
            // setAsDef false, and passes the UserManager.
            bool ret = false;
            List<int> machineId = new List<int>();
            _NewPLItemID = -1;
            try
            {
                machineId.Add(_LsmSerialNum);

                ret = m_PlaylistsXT.LinkToNewPlaylist(FillKeyNameType.Normal, _Name, 0, machineId, new int[0], _KW1, _KW2, _KW3, _KW4, _KW5,
                    _MetadataController,
                    false, _LsmPlaylistNum, _TapeID, new int[0], _VarID, this.UserManager, out _NewPLItemID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Deconnecte de la playlist 
        /// </summary>
        public void Unlink()
        {
            try
            {
                if (m_PlaylistsXT != null)
                {
                    // m_PlaylistItem is reset only when PlaylistsXT reports that it is no longer
                    // linked afterwards. The blank item then goes through PlaylistUpdated, whose
                    // ID filter decides whether the update is processed.
                    m_PlaylistsXT.Unlink();

                    if (!m_PlaylistsXT.IsLinkedToPlaylist)
                    {
                        m_PlaylistItem = new PlaylistItem();
                        PlaylistUpdated(m_PlaylistItem);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Appends serial numbers to _LsmSerialNums and never clears it, so callers pass an empty
        /// list. The target count is the number of playlists ganged with _PlaylistItemId when that
        /// ID is positive, otherwise 2 unless the type is Asynchronous, in which case it is 1.
        /// Example: a new Fill playlist with serial 12 and no PGM link has a target of 2, no ganged
        /// playlists and an empty list, so padding yields [12, 12].
        /// </summary>
        private void FillLsmSerialNumList(List<int> _LsmSerialNums, CIPRemoteConstants.FillAndKeyType _plFillKeyType, int _lsmSerialNum, int _PlaylistItemId)
        {
            try
            {
                List<PlaylistItem> enslavedPlaylistV2 = new List<PlaylistItem>();
                int fillKeyCount = 1;
                if (_PlaylistItemId > 0)
                {
                    GangedPlaylistManager gangManager = new GangedPlaylistManager(_PlaylistItemId);
                    enslavedPlaylistV2 = gangManager.GetAllLinkedPlaylistss();
                    fillKeyCount = enslavedPlaylistV2.Count;
                }
                else if (_plFillKeyType != CIPRemoteConstants.FillAndKeyType.Asynchronous)
                {
                    fillKeyCount = 2;
                }

                // Reading the channel's serial number requires CurrentChannelInfo. If it is null,
                // the exception is logged and the list is left as it was.
                if (_lsmSerialNum == -1)
                {
                    _lsmSerialNum = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                }

                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // Linked players are examined only when the channel has a non-zero fill/key
                    // type or an MSListID above zero.
                    if ((int)m_PlayerControler.CurrentChannelInfo.FillKeyType != 0 || (m_PlayerControler.CurrentChannelInfo.MSListID > 0))
                    {
                        var playersNotGanged = new List<int>();
                        for (int idxItem = 0; idxItem < m_PlayerControler.GetAllLinkedPlayerItems.Count; idxItem++)
                        {
                            Player playerItem = new Player();
                            playerItem.ID.Value = m_PlayerControler.GetAllLinkedPlayerItems[idxItem].PlayerID.Value;
                            playerItem.LoadFromDB(false);

                            // A non-Asynchronous request takes a player with a non-zero fill/key
                            // type only when the ganged playlist at the same index matches it by
                            // serial number or by fill/key type. Players that do not match are
                            // held back and appended after all the matches.
                            if (_plFillKeyType != CIPRemoteConstants.FillAndKeyType.Asynchronous && playerItem.FillKeyType.Value != 0)
                            {
                                if (enslavedPlaylistV2.Count > 0
                                    && enslavedPlaylistV2.Count > idxItem
                                    && (enslavedPlaylistV2[idxItem].LsmSerialNum.Value == m_PlayerControler.GetAllLinkedPlayerItems[idxItem].LsmSerialNum.Value
                                        || enslavedPlaylistV2[idxItem].Playlist.FillKeyType.Value == playerItem.FillKeyType.Value))
                                    _LsmSerialNums.Add(m_PlayerControler.GetAllLinkedPlayerItems[idxItem].LsmSerialNum.Value);
                                else
                                    playersNotGanged.Add(m_PlayerControler.GetAllLinkedPlayerItems[idxItem].LsmSerialNum.Value);
                            }
                            else if (_plFillKeyType == CIPRemoteConstants.FillAndKeyType.Asynchronous && playerItem.MSListID.Value > 0)
                            {
                                _LsmSerialNums.Add(m_PlayerControler.GetAllLinkedPlayerItems[idxItem].LsmSerialNum.Value);
                            }
                        }
                        _LsmSerialNums.AddRange(playersNotGanged);
                    }
                }

                int nbGangedPls = 0;
                if (enslavedPlaylistV2 != null)
                {
                    foreach (var playlistItem in enslavedPlaylistV2)
                    {
                        // Counts ganged playlists, other than the requested one, that already have
                        // an MSListID; each one lowers the number of padding entries by one.
                        if (playlistItem.Playlist.MSListID.Value > 0 && playlistItem.ID.Value != _PlaylistItemId)
                        {
                            nbGangedPls++;
                        }
                    }
                }

                // The list is padded with copies of _lsmSerialNum up to the target count minus the
                // ganged playlists. Example: a target of 3, one ganged playlist and one collected
                // serial gives one padding entry. Nothing is added when the serial number is not
                // positive.
                if (fillKeyCount - nbGangedPls > _LsmSerialNums.Count && _lsmSerialNum > 0)
                {
                    for (int i = fillKeyCount - nbGangedPls - _LsmSerialNums.Count; i > 0; --i)
                    {
                        _LsmSerialNums.Add(_lsmSerialNum);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region internal notify
        /// <summary>
        /// Methode appelee lorsqu'une operation est en cours sur la playlist 
        /// </summary>
        /// <param name="_playlistItem"></param>
        public void SomeOperationPending(PlaylistItem _playlistItem)
        {
            try
            {
                // The waiting icon is shown only for the playlist this controller holds; a null
                // m_PlaylistItem is logged as an error instead.
                if (m_PlaylistItem == null)
                    CLog.Log.AddError(m_LogType, "SomeOperationPending> m_PlaylistItem is null !!!!!");
                else if (m_PlaylistItem.ID.Value == _playlistItem.ID.Value && m_View != null)
                    m_View.WaitingIconeSatusChanged(true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Methode appelee lorsqu'il n'y a plus d'opration en cours
        /// </summary>
        /// <param name="_playlistItem"></param>
        public void NoMoreOperationPending(PlaylistItem _playlistItem)
        {
            try
            {
                // There is no null check here: a null m_PlaylistItem throws, is logged, and
                // PerformNoMoreOperationPending is skipped. When the playlist ID does not match,
                // only the icon update is skipped; PerformNoMoreOperationPending still runs.
                if (m_PlaylistItem.ID.Value == _playlistItem.ID.Value && m_View != null)
                    m_View.WaitingIconeSatusChanged(false);
                PerformNoMoreOperationPending();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region External Command

        public void EditPlaylist()
        {
            try
            {
                EditPlaylist((Control)(object)m_View);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void EditPlaylist(Control _control)
        {
            // Filled from the channel's NumUser when the channel is linked to PGM; otherwise it
            // stays -1.
            int playerItemID = -1;
            int machineId = -1;
            NewPlaylist dlg = null;
            try
            {
                if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo != null)
                {
                    playerItemID = m_PlayerControler.CurrentChannelInfo.NumUser;
                    machineId = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                }

                StaticMatrixFunction.matrix.DeactivateShortcut();
                // Opens the same dialog as creation, but passes the current PlaylistItem so the
                // dialog edits it.
                dlg = new NewPlaylist(_control, playerItemID, -1, machineId, this, PlaylistItem, false);
                dlg.Show(_control);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void UpdatePlaylist(FillKeyNameType _nameType,
                                    string _name,
                                    int _kw1,
                                    int _kw2,
                                    int _kw3,
                                    int _kw4,
                                    int _kw5,
                                    MetadataController _MetadataController,
                                    CIPRemoteConstants.FillAndKeyType _type,
                                    bool _setAsDef,
                                    String _tapeID,
                                    int[] _PublishGroupID,
                                    String _varID,
                                    int[] _binIds)
        {
            try
            {
                try
                {
                    // Ticket uint.MaxValue marks this update as a pending operation. The finally
                    // block closes the same ticket whether or not the update throws, as long as
                    // the main playlist still exists.
                    m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdatePlaylist");
                    m_PlaylistsXT.UpdatePlaylist(_nameType, _name, _kw1, _kw2, _kw3, _kw4, _kw5, _MetadataController, _type, _setAsDef, _tapeID, _PublishGroupID, _varID, _binIds);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion

        #region Interface ISpmlMonitorable

        public void NewPlaylistLinked(PlaylistItem _PlaylistItem)
        {
            try
            {
                if (m_View != null)
                {
                    m_View.NewPlaylistLinked(_PlaylistItem);
                }
                // doStartUpdate is handed to StaticMatrixFunction.DoBeginInvoke rather than called
                // directly. PerformeNewPlaylistLinked then runs on the calling thread.
                DelegateStartUpdate del = new DelegateStartUpdate(doStartUpdate);
                StaticMatrixFunction.DoBeginInvoke(del, new object[] { _PlaylistItem });

                PerformeNewPlaylistLinked(_PlaylistItem);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistCopied(int _newPlaylistID, int _OldPlaylistID)
        {
            try
            {
                // Reacts only when the copy's source is the playlist this controller holds.
                if (m_PlaylistItem.ID.Value == _OldPlaylistID)
                {
                    int mytLsmsNUM = 0;
                    if (m_PlayerControler.CurrentChannelInfo != null)
                        mytLsmsNUM = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;

                    // A CRollControler view supplies its own MachineID in place of the channel's
                    // serial number.
                    if (m_View != null && m_View is RollControler.CRollControler)
                        mytLsmsNUM = m_View.MachineID;

                    int newPlayoutMachineID = getPlaylistSerialNum(_newPlaylistID);

                    // The controller relinks to the copy only when the copy plays out on the same
                    // machine. The relink passes an empty serial list, and m_PlaylistItem keeps
                    // the blank item set by Unlink.
                    if (mytLsmsNUM == newPlayoutMachineID)
                    {
                        Unlink();
                        m_PlaylistsXT.LinkToPlaylist(_newPlaylistID, new List<int>(), m_RefreshThumbnails);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistUpdated(PlaylistItem _playlistItem)
        {
            try
            {
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && _playlistItem != null)
                {
                    // An update is accepted when it matches the main playlist's ID, or when the
                    // main playlist has no real ID (zero or below). A null item is ignored.
                    if (_playlistItem.ID.Value == m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value || m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value <= 0)
                    {
                        PerformePlaylistUpdated(_playlistItem);
                        m_LastCommandPlaylistOnAirTime = TimeCode.Empty;
                        DelegateStartUpdate del = new DelegateStartUpdate(doStartUpdate);
                        StaticMatrixFunction.DoBeginInvoke(del, new object[] { _playlistItem });
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistElemInserted(int _PlaylistItemID, int _PlaylistElemID)
        {
            try
            {
                CLog.Log.AddLog(-999, "PlaylistElemInserted elemID : " + _PlaylistItemID.ToString() + " # _PlaylistElemID : " + _PlaylistElemID.ToString());
                // Element notifications for any playlist other than the main one are dropped.
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value == _PlaylistItemID)
                {
                    PerformePlaylistElemInserted(_PlaylistItemID, _PlaylistElemID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistElemUpdated(int _PlaylistItemID, int _PlaylistElemID)
        {
            try
            {
                CLog.Log.AddLog(-999, "PlaylistElemUpdated elemID : " + _PlaylistItemID.ToString() + " # _PlaylistElemID : " + _PlaylistElemID.ToString());
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value == _PlaylistItemID)
                {
                    PerformePlaylistElemUpdated(_PlaylistItemID, _PlaylistElemID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistElemDeleted(int _PlaylistItemID, int _PlaylistElemID, Guid _PlaylistElemGuid)
        {
            try
            {
                CLog.Log.AddLog(-999, "PlaylistElemDeleted elemID : " + _PlaylistItemID.ToString() + " # _PlaylistElemID : " + _PlaylistElemID.ToString());
                // The delete path also checks MainPlaylist.PlaylistItem for null before comparing
                // IDs.
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.PlaylistItem != null && m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value == _PlaylistItemID)
                {
                    PerformePlaylistElemDeleted(_PlaylistItemID, _PlaylistElemID, _PlaylistElemGuid);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// To be called by ipd StaticPlaylist in instance independant mode
        /// </summary>
        /// <param name="_PlaylistItemID">The playlist ID that was moved</param>
        public void PlaylistElemMoved(int _PlaylistItemID)
        {
            try
            {
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value == _PlaylistItemID)
                {
                    PerformePlaylistElemMoved(_PlaylistItemID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistElemGrouped(int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemStop, Guid _PlaylistElemGroup)
        {
            try
            {
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.PlaylistItem.ID.Value == _PlaylistItemID)
                {
                    PerformePlaylistElemGrouped(_PlaylistItemID, _PlaylistElemStart, _PlaylistElemStop, _PlaylistElemGroup);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistNACK(string _ErrorMessage)
        {
            try
            {
                // Forwarded whichever playlist the error concerns.
                PerformePlaylistNACK(_ErrorMessage);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PlaylistMoveToOffline(int _PlaylistItemID)
        {
            try
            {
                if (m_PlaylistItem != null)
                {
                    // Uses the ID of the current m_PlaylistItem, not the _PlaylistItemID argument.
                    PerformePlaylistDeleted(m_PlaylistItem.ID.Value);
                }
                // The controller fully unlinks when there is no view, or when a non-lo-res player
                // is linked to PGM. Otherwise the else branch, where m_View is known to be
                // non-null, only repaints the clip list.
                if (m_View == null || (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && !m_PlayerControler.IsLoResPlayer))
                {
                    Unlink();
                    if (m_View != null)
                        m_View.PlaylistDeleted();
                }
                else
                    m_View.repaintClipList(m_PlaylistItem);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// To be called by ipd StaticPlaylist in instance independant mode
        /// </summary>
        /// <param name="_PlaylistItemID">The playlist ID that was moved, deleted or received a playlist elem</param>
        /// <param name="_IpdPosition">The playlist element position that was inserted, deleted or moved</param>
        public void PlaylistElemMovedDeletedOrInsertByIpdPosition(int _PlaylistItemID, int _IpdPosition)
        {
            try
            {
                // Guid.Empty marks this entry as position-based.
                lock (m_QueueCheckPosition)
                    m_QueueCheckPosition.Enqueue(new CheckPositionParameters(System.Guid.Empty, _IpdPosition, _PlaylistItemID));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// To be called by ipd StaticPlaylist in instance independant mode
        /// </summary>
        /// <param name="_PlaylistItemID">The playlist ID that was received a playlist elem</param>
        /// <param name="_ElemGuid">The playlist element that was moved or deleted</param>
        public void PlaylistElemMovedDeletedOrInsertByGuid(int _PlaylistItemID, Guid _ElemGuid)
        {
            try
            {
                // A position of -1 marks this entry as Guid-based.
                lock (m_QueueCheckPosition)
                    m_QueueCheckPosition.Enqueue(new CheckPositionParameters(_ElemGuid, -1, _PlaylistItemID));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
