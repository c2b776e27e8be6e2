/*
 * Gives each playlist controller a handle on one main playlist, and runs insert and remove
 * operations across every playlist ganged with it. A single static PlaylistList is shared by all
 * instances: linking, unlinking and looking up playlists all go through it, with the instance
 * passed as owner and m_MainPlaylist passed by reference so the list can set or clear it. A
 * GangedPlaylistManager built from a playlist ID supplies the linked playlists and the
 * per-playlist actions, and each operation is then applied to every PlaylistXT the shared list
 * returns. Destroy waits for running operations before unlinking. Public methods catch and log
 * exceptions, returning false, -1 or what was collected so far.
 */
using System;
using System.Collections.Generic;
using CLog = Log.CLog;
using MonitoringManager;
using ErrorManager;
using TORVOLINMessageBox;
using TimeLineObjects;
using ScreenManager;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.CUtilities;
using CIpRemoteDb;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using ShuttlePro;
using UserManager;
using LicenceMgr;
using IpdContextMenu;
using IPClipManager;
using MagicManager;
using UndoManager;
using LorviDor;
using VirtuelPlaylistElemManager;
using ComponentManager;

namespace PlaylistControler
{
    public partial class PlaylistsXT : IMonitorable
    {
        #region Multipleton - access_instance_by_id
        /// <summary>
        /// Shared by every instance; each link, unlink and GetPlaylist call goes through this one
        /// list with the calling instance as owner.
        /// </summary>
        internal static PlaylistList s_PlaylistList;
        #endregion Multipleton - access_instance_by_id

        /// <summary>
        /// Default instance built by the static constructor with no controller; it is also the
        /// instance registered with MonitorManager.
        /// </summary>
        internal static PlaylistsXT s_PlaylistsXT = null;
        /// <summary>
        /// Set by the constructor, which accepts null, and cleared by Destroy.
        /// </summary>
        internal CPlaylistControler m_PlaylistControler = null;
        /// <summary>
        /// Non-null means linked. Besides the MainPlaylist setter, it is written only by the shared
        /// list through the ref arguments in the link and unlink calls.
        /// </summary>
        private PlaylistXT m_MainPlaylist = null;
        /// <summary>
        /// Log category passed to every CLog call made by instance members; the static constructor
        /// logs under its own category.
        /// </summary>
        private int m_LogType = 38;
        /// <summary>
        /// Built lazily by the GangManager getter from the main playlist ID, and replaced by
        /// LinkToPlaylist and ReloadGangManager.
        /// </summary>
        private GangedPlaylistManager m_GangManager = null;
        internal Int32 m_CurrentPlaylistItemID;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. It builds
        /// the shared list first, then the default instance, then registers that instance with
        /// MonitorManager; a failure in the last two steps is logged and swallowed, so type
        /// initialization still completes.
        /// </summary>
        static PlaylistsXT()
        {
            // Created outside the try, so the shared list exists even when building or registering
            // the default instance fails.
            s_PlaylistList = new PlaylistList();
            
            try
            {
                // Assigned before registration, so if RegisterMe throws, the field still holds an
                // instance that is not registered.
                s_PlaylistsXT = new PlaylistsXT(null);

                //enregistrement de l'objet PlaylistController pour les notifications Multiples (Cascading destroy)
          
                MonitorManager.Instance.RegisterMe(s_PlaylistsXT);
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(117, e_Exception);
            }
        }

        /// <summary>
        /// Only stores the controller; linking to a playlist is a separate step through
        /// LinkToPlaylist or LinkToNewPlaylist.
        /// </summary>
        public PlaylistsXT(CPlaylistControler _PlaylistControler)
        {
            try
            {
                this.m_PlaylistControler = _PlaylistControler;
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }
        }

        #region accesseurs
        /// <summary>
        /// Link methods test this to decide whether to Unlink first, and Unlink tests it to skip
        /// the shared-list call.
        /// </summary>
        public bool IsLinkedToPlaylist
        {
            get
            {
                return (this.m_MainPlaylist != null ? true : false);
            }
        }

        /// <summary>
        /// The setter writes the field directly: it does not unlink the previous playlist, notify
        /// the shared list or rebuild the gang manager.
        /// </summary>
        public PlaylistXT MainPlaylist
        {
            get
            {
                return this.m_MainPlaylist;
            }
            set
            {
                this.m_MainPlaylist = value;
            }
        }

        /// <summary>
        /// The getter needs a linked main playlist, because it reads its item ID; with
        /// m_MainPlaylist null the build throws, and callers here catch and log that. The getter
        /// either returns an instance or throws, and setting null only makes the next read rebuild
        /// it.
        /// </summary>
        internal GangedPlaylistManager GangManager
        {
            get
            {
                if (this.m_GangManager == null)
                {
                    // Built once and then cached: it keeps the ID read at this moment until the
                    // manager is replaced.
                    this.m_GangManager = new GangedPlaylistManager(this.m_MainPlaylist.PlaylistItem.ID.Value);
                }
                return this.m_GangManager;
            }
            set
            {
                this.m_GangManager = value;
            }
        }

        /// <summary>
        /// Rebuilds the gang manager from the current main playlist even when one is cached. Call
        /// it after the main playlist changes by a path that leaves m_GangManager alone, such as
        /// LinkToNewPlaylist or the MainPlaylist setter. With no playlist linked, the exception is
        /// logged and the old manager stays.
        /// </summary>
        internal void ReloadGangManager()
        {
            try
            {
                this.m_GangManager = new GangedPlaylistManager(this.m_MainPlaylist.PlaylistItem.ID.Value);
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }
        }

        #endregion accesseurs


        #region Destroy
        /// <summary>
        /// Blocks the calling thread while the main playlist reports an operation running or
        /// pending, polling every 500 ms up to 100 times, so for at most about 50 seconds. It logs
        /// whether the wait ended or timed out, then unlinks and drops the controller, even after a
        /// timeout.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // Counts completed sleeps. For example, if the operations end after three polls,
                // the log reports counter = 3; a timeout leaves it at 100.
                int l_Increment = 0;
                while (l_Increment < 100 && this.m_MainPlaylist != null && (this.m_MainPlaylist.OperationInProgress || this.m_MainPlaylist.OperationPendingInProgress))
                {
                    l_Increment++;
                    System.Threading.Thread.Sleep(500);
                }

                // Re-checks the same condition to tell a timeout from completion. With no main
                // playlist, the else branch runs and logs the counter, which is then 0.
                if (this.m_MainPlaylist != null && (this.m_MainPlaylist.OperationInProgress || this.m_MainPlaylist.OperationPendingInProgress))
                {
                    CLog.Log.AddError(this.m_LogType, "Count Reached with any OperationInProgress from " + CUtil.GetStackTrace());
                }
                else
                {
                    CLog.Log.AddLog(this.m_LogType, "No More OperationInProgress at counter = " + l_Increment + " from " + CUtil.GetStackTrace());
                }

                // Unlinking comes after the wait, so the shared list releases the playlist only
                // once nothing reports an operation in progress, or after the timeout.
                this.Unlink();
                this.m_PlaylistControler = null;

            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }


        }
        #endregion

        #region Link/Unlink to new PlaylistID
        /// <summary>
        /// Convenience overload. It fills empty gang and fill/key GUIDs, fromImport false and a
        /// null owner, then goes through the owner overload, which adds the default
        /// CUserManager.UserManager and editRec false. The cast makes the null bind to the string
        /// owner parameter.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType,
                             String plName,
                             CIPRemoteConstants.FillAndKeyType _FillKeyType,
                             List<Int32> _LsmSerialNums,
                             int[] _binIds,
                             int _kw1,
                             int _kw2,
                             int _kw3,
                             int _kw4,
                             int _kw5,
                             MetadataII.MetadataController _metadataController,
                             bool _setAsDef,
                             int _LsmPlaylistNum,
                             string _tapeId,
                             int[] _publishGroupID,
                             string _varID,
                             out int _NewPlaylistItemID)
        {
            return this.LinkToNewPlaylist(_plnameType,
                             plName,
                             _FillKeyType,
                             _LsmSerialNums,
                             _binIds,
                             _kw1,
                             _kw2,
                             _kw3,
                             _kw4,
                             _kw5,
                             _metadataController,
                             _setAsDef,
                             _LsmPlaylistNum,
                             _tapeId,
                             _publishGroupID,
                             _varID,
                             Guid.Empty,
                             Guid.Empty,
                             false,
                             (string)null,
                             out _NewPlaylistItemID);
        }

        /// <summary>
        /// Same defaults as the overload above, but the caller's editRec is kept; it routes through
        /// the owner-and-editRec overload.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType,
                             String plName,
                             CIPRemoteConstants.FillAndKeyType _FillKeyType,
                             List<Int32> _LsmSerialNums,
                             int[] _binIds,
                             int _kw1,
                             int _kw2,
                             int _kw3,
                             int _kw4,
                             int _kw5,
                             MetadataII.MetadataController _metadataController,
                             bool _setAsDef,
                             int _LsmPlaylistNum,
                             string _tapeId,
                             int[] _publishGroupID,
                             string _varID,
                             bool _editRec,
                             out int _NewPlaylistItemID)
        {
            return this.LinkToNewPlaylist(_plnameType,
                             plName,
                             _FillKeyType,
                             _LsmSerialNums,
                             _binIds,
                             _kw1,
                             _kw2,
                             _kw3,
                             _kw4,
                             _kw5,
                             _metadataController,
                             _setAsDef,
                             _LsmPlaylistNum,
                             _tapeId,
                             _publishGroupID,
                             _varID,
                             Guid.Empty,
                             Guid.Empty,
                             false,
                             (string)null,
                             _editRec,
                             out _NewPlaylistItemID);
        }

        /// <summary>
        /// Takes an explicit user manager and calls the full overload directly, with empty GUIDs,
        /// fromImport false, a null owner and editRec false.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType,
                             String plName,
                             CIPRemoteConstants.FillAndKeyType _FillKeyType,
                             List<Int32> _LsmSerialNums,
                             int[] _binIds,
                             int _kw1,
                             int _kw2,
                             int _kw3,
                             int _kw4,
                             int _kw5,
                             MetadataII.MetadataController _metadataController,
                             bool _setAsDef,
                             int _LsmPlaylistNum,
                             string _tapeId,
                             int[] _publishGroupID,
                             string _varID,
                             UserManager.CUserManager _UserManager,
                             out int _NewPlaylistItemID)
        {
            return this.LinkToNewPlaylist(_plnameType,
                             plName,
                             _FillKeyType,
                             _LsmSerialNums,
                             _binIds,
                             _kw1,
                             _kw2,
                             _kw3,
                             _kw4,
                             _kw5,
                             _metadataController,
                             _setAsDef,
                             _LsmPlaylistNum,
                             _tapeId,
                             _publishGroupID,
                             _varID,
                             Guid.Empty,
                             Guid.Empty,
                             false,
                             _UserManager,
                             null,
                             false,
                             out _NewPlaylistItemID);
        }

        /// <summary>
        /// Supplies the static CUserManager.UserManager and editRec false, then calls the full
        /// overload.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType,
                             String plName,
                             CIPRemoteConstants.FillAndKeyType _FillKeyType,
                             List<Int32> _LsmSerialNums,
                             int[] _binIds,
                             int _kw1,
                             int _kw2,
                             int _kw3,
                             int _kw4,
                             int _kw5,
                             MetadataII.MetadataController _metadataController,
                             bool _setAsDef,
                             int _LsmPlaylistNum,
                             string _tapeId,
                             int[] _publishGroupID,
                             string _varID,
                             Guid _gangGuid,
                             Guid _fillKeyGuid,
                             bool _fromImport,
                             string _owner,
                             out int _NewPlaylistItemID)
        {
            return LinkToNewPlaylist(_plnameType,
                plName,
                _FillKeyType,
                _LsmSerialNums,
                _binIds,
                _kw1,
                _kw2,
                _kw3,
                _kw4,
                _kw5,
                _metadataController,
                _setAsDef,
                _LsmPlaylistNum,
                _tapeId,
                _publishGroupID,
                _varID,
                _gangGuid,
                _fillKeyGuid,
                _fromImport,
                CUserManager.UserManager,
                _owner,
                false,
                out _NewPlaylistItemID);
        }

        /// <summary>
        /// Like the overload above, but the caller's editRec is passed through instead of false.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType,
                             String plName,
                             CIPRemoteConstants.FillAndKeyType _FillKeyType,
                             List<Int32> _LsmSerialNums,
                             int[] _binIds,
                             int _kw1,
                             int _kw2,
                             int _kw3,
                             int _kw4,
                             int _kw5,
                             MetadataII.MetadataController _metadataController,
                             bool _setAsDef,
                            int _LsmPlaylistNum,
                             string _tapeId,
                             int[] _publishGroupID,
                             string _varID,
                             Guid _gangGuid,
                             Guid _fillKeyGuid,
                             bool _fromImport,
                             string _owner,
                             bool _editRec,
                             out int _NewPlaylistItemID)
        {
            return LinkToNewPlaylist(_plnameType,
                plName,
                _FillKeyType,
                _LsmSerialNums,
                _binIds,
                _kw1,
                _kw2,
                _kw3,
                _kw4,
                _kw5,
                _metadataController,
                _setAsDef,
                _LsmPlaylistNum,
                _tapeId,
                _publishGroupID,
                _varID,
                _gangGuid,
                _fillKeyGuid,
                _fromImport,
                CUserManager.UserManager,
                _owner,
                _editRec,
                out _NewPlaylistItemID);
        }

        /// <summary>
        /// Full form that every LinkToNewPlaylist overload ends in. It unlinks any current
        /// playlist, asks the shared list to create and link a new one with m_MainPlaylist passed
        /// by reference, and on success calls NotifyPlaylistCreated on it. It leaves m_GangManager
        /// as it was; ReloadGangManager rebuilds it.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType,
                             String plName,
                             CIPRemoteConstants.FillAndKeyType _FillKeyType,
                             List<Int32> _LsmSerialNums,
                             int[] _binIds,
                             int _kw1,
                             int _kw2,
                             int _kw3,
                             int _kw4,
                             int _kw5,
                             MetadataII.MetadataController _metadataController,
                             bool _setAsDef,
                            int _LsmPlaylistNum,
                             string _tapeId,
                             int[] _publishGroupID,
                             string _varID,
                             Guid _gangGuid,
                             Guid _fillKeyGuid,
                             bool _fromImport,
                             UserManager.CUserManager _UserManager,
                             string _owner,
                             bool _editRec,
                             out int _NewPlaylistItemID)
        {
            // Stays -1 when an exception is thrown before the shared list assigns the new item ID.
            _NewPlaylistItemID = -1;
            bool l_res = false;
            try
            {
                // The previous playlist is released before the same field is handed to the shared
                // list for the new one.
                if (this.IsLinkedToPlaylist)
                {
                    this.Unlink();
                }
                l_res = PlaylistsXT.s_PlaylistList.LinkToNewPlaylist(_plnameType,
                    this,
                    ref this.m_MainPlaylist,
                    plName,
                    _FillKeyType,
                    _LsmSerialNums,
                    _binIds,
                    _kw1,
                    _kw2,
                    _kw3,
                    _kw4,
                    _kw5,
                    _metadataController,
                    _setAsDef,
                    _LsmPlaylistNum,
                    _tapeId,
                    _publishGroupID,
                    _varID,
                    _gangGuid,
                    _fillKeyGuid,
                    _fromImport,
                    _UserManager,
                    _owner,
                    _editRec,
                    out _NewPlaylistItemID);

                //if true => new playlist created
                if (l_res)
                {
                    // Runs only when the shared list reports success, and uses the m_MainPlaylist
                    // value left by the ref argument.
                    this.m_MainPlaylist.NotifyPlaylistCreated();
                }
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }

            return l_res;
        }
        #endregion

        #region Link/Unlink for PlaylistId

        /// <summary>
        /// The LinkToPlaylist overloads fill defaults and end in the full form: ForceSendEvents
        /// true, LsmPlaylistNum -1, no rescue callback, IsAPIController false, no thumbnail refresh
        /// and no parent control, unless the caller gives them.
        /// </summary>
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController)
        {
            return this.LinkToPlaylist(true, _PlaylistID, _LsmSerialNums, -1, _callBackRecue, _IsAPIController, false);
        }
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, bool _RefreshThumbnails)
        {
            return this.LinkToPlaylist(_PlaylistID, _LsmSerialNums, _callBackRecue, _IsAPIController, _RefreshThumbnails, null);
        }
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, bool _RefreshThumbnails, Control _ParentForm)
        {
            return this.LinkToPlaylist(true, _PlaylistID, _LsmSerialNums, -1, _callBackRecue, _IsAPIController, _RefreshThumbnails, _ParentForm);
        }
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums, CPlaylistControler.DelegateRecue _callBackRecue)
        {
            return this.LinkToPlaylist(true, _PlaylistID, _LsmSerialNums, -1, _callBackRecue, false);
        }
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums)
        {
            return this.LinkToPlaylist(true, _PlaylistID, _LsmSerialNums, -1, null, false);
        }
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums, bool _RefreshThumbnails)
        {
            return this.LinkToPlaylist(true, _PlaylistID, _LsmSerialNums, -1, null, false, _RefreshThumbnails);
        }

        /// <summary>
        /// The only short overload that passes a caller-given LSM playlist number instead of -1.
        /// </summary>
        public bool LinkToPlaylist(Int32 _PlaylistID, List<Int32> _LsmSerialNums, Int32 _LsmPlaylistNum)
        {
            return this.LinkToPlaylist(true, _PlaylistID, _LsmSerialNums, _LsmPlaylistNum, null, false);
        }

        /// <summary>
        /// Lets the caller turn off ForceSendEvents; the other values take their defaults.
        /// </summary>
        public bool LinkToPlaylist(bool _ForceSendEvents, Int32 _PlaylistID, List<Int32> _LsmSerialNums)
        {
            return this.LinkToPlaylist(_ForceSendEvents, _PlaylistID, _LsmSerialNums, -1, null, false);
        }
        public bool LinkToPlaylist(bool _ForceSendEvents, Int32 _PlaylistID, List<Int32> _LsmSerialNums, Int32 _LsmPlaylistNum, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController)
        {
            return this.LinkToPlaylist(_ForceSendEvents, _PlaylistID, _LsmSerialNums, _LsmPlaylistNum, _callBackRecue, _IsAPIController, false);
        }
        public bool LinkToPlaylist(bool _ForceSendEvents, Int32 _PlaylistID, List<Int32> _LsmSerialNums, Int32 _LsmPlaylistNum, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, bool _RefreshThumbnails)
        {
            return this.LinkToPlaylist(_ForceSendEvents, _PlaylistID, _LsmSerialNums, _LsmPlaylistNum, _callBackRecue, _IsAPIController, _RefreshThumbnails, null);
        }
        /// <summary>
        /// Full form of LinkToPlaylist. It unlinks any current playlist and replaces the gang
        /// manager with one for the requested ID. It then passes that manager's linked playlists,
        /// the ID and the ref to m_MainPlaylist to the shared list and returns its result, or false
        /// when an exception is logged.
        /// </summary>
        public bool LinkToPlaylist(bool _ForceSendEvents, Int32 _PlaylistID, List<Int32> _LsmSerialNums, Int32 _LsmPlaylistNum, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, bool _RefreshThumbnails, Control _ParentForm)
        {
            bool l_res = false;
            try
            {
                if (this.IsLinkedToPlaylist)
                {
                    this.Unlink();
                }
                // Built from the requested ID because m_MainPlaylist is only filled by the call
                // below. The cached manager is replaced even if that call then fails, so it
                // already points at the requested ID.
                m_GangManager = new GangedPlaylistManager(_PlaylistID);

                // The shared list receives the whole set of playlists ganged with the requested
                // one, together with the requested ID.
                l_res = PlaylistsXT.s_PlaylistList.LinkToPlaylist(_ForceSendEvents, m_GangManager.GetAllLinkedPlaylistss(),
                    this,
                    _PlaylistID,
                    ref this.m_MainPlaylist,
                    _LsmSerialNums,
                    _LsmPlaylistNum,
                    false,
                    _callBackRecue,
                    _IsAPIController,
                    _RefreshThumbnails,
                    _ParentForm
                    );
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }
            return l_res;
        }

        /// <summary>
        /// Returns false without calling the shared list when nothing is linked. Otherwise it
        /// returns the list's result, and the list gets m_MainPlaylist by reference. The cached
        /// gang manager is kept.
        /// </summary>
        public bool Unlink()
        {
            bool l_res = false;
            try
            {
                if (this.IsLinkedToPlaylist)
                {
                    l_res = PlaylistsXT.s_PlaylistList.Unlink(this, ref this.m_MainPlaylist);
                }
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }
            return l_res;
        }
        #endregion

        #region Insert Asset Command function

        /// <summary>
        /// Defaults: not from a replace by linked clip, and the operation is marked as coming from
        /// IP.
        /// </summary>
        internal bool InsertAssetItem(Int32 _AssetItemID, Dictionary<Int32, Guid> _ElemGuidDestDico, Int32 _AppendGroupID, bool _appendInLoop, Int32 _appendLoopID, Guid _OperationGroupGuid, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            return InsertAssetItem(_AssetItemID, _ElemGuidDestDico, _AppendGroupID, _appendInLoop, _appendLoopID, _OperationGroupGuid, false, _ActionRestoreForElemPlaylist, true);
        }
       
        /// <summary>
        /// Passes the caller's origin flag through and keeps the replace flag false.
        /// </summary>
        internal bool InsertAssetItem(Int32 _AssetItemID, Dictionary<Int32, Guid> _ElemGuidDestDico, Int32 _AppendGroupID, bool _appendInLoop, Int32 _appendLoopID, Guid _OperationGroupGuid, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _OperationComeFromIP)
        {
            return InsertAssetItem(_AssetItemID, _ElemGuidDestDico, _AppendGroupID, _appendInLoop, _appendLoopID, _OperationGroupGuid, false, _ActionRestoreForElemPlaylist, _OperationComeFromIP);
        }

        /// <summary>
        /// Fills the third-party ID and the six custom fields with empty strings.
        /// </summary>
        internal bool InsertAssetItem(Int32 _AssetItemID, Dictionary<Int32, Guid> _ElemGuidDestDico, Int32 _AppendGroupID, bool _appendInLoop, Int32 _appendLoopID, Guid _OperationGroupGuid, bool _IsFromReplaceByLinkedClip, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _OperationComeFromIP)
        {
            return InsertAssetItem(_AssetItemID, _ElemGuidDestDico, _AppendGroupID, _appendInLoop, _appendLoopID, _OperationGroupGuid, _IsFromReplaceByLinkedClip, _ActionRestoreForElemPlaylist, _OperationComeFromIP,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Full insert across the gang. The gang manager turns one insert on the main playlist into
        /// one action per linked playlist: Insert, InsertBlackClip or DoNothing. For each playlist
        /// the method maps the append group ID, works out the loop the new element should join,
        /// then runs the action. Every playlist in the action list must have an entry in
        /// _ElemGuidDestDico; a missing key throws, and the catch ends the whole loop.
        /// </summary>
        internal bool InsertAssetItem(Int32 _AssetItemID, Dictionary<Int32, Guid> _ElemGuidDestDico, Int32 _AppendGroupID, bool _appendInLoop, Int32 _appendLoopID, Guid _OperationGroupGuid, bool _IsFromReplaceByLinkedClip, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, 
            bool _OperationComeFromIP, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            // Reset to -1 before each map lookup below, so a playlist never reuses the previous
            // playlist's group ID.
            Int32 l_CorrectingGroupID = -1;
            bool l_res = false;
            bool l_AllInserted = true;
            // Zero means no loop, and every loop ID tested below is compared against greater than
            // zero. This value is reset for each playlist, so no playlist inherits the loop ID
            // found in the one before it.
            UInt32 l_InsertAfterLoopID = 0;
            Guid l_LoopElemGuid = Guid.Empty;
            // Starts as a fresh GUID. When replacing by linked clip on a main playlist whose LSM
            // serial number is above zero, it takes the main playlist's destination GUID. The same
            // value is passed to the insert for every playlist.
            Guid l_LinkedVirtualClipParentElemGuid = System.Guid.NewGuid();

            try
            {
                if (this.GangManager != null)
                {
                    // The main playlist's own insert request, which the gang manager expands
                    // below.
                    GangedPlaylistManager.PlaylistElemAction l_currentAction = new GangedPlaylistManager.PlaylistElemAction(this.m_MainPlaylist.PlaylistItem, GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Insert, _AssetItemID, _ElemGuidDestDico);
                    // The third argument is ReplaceByLinkedClip when the call comes from a
                    // replace, DoNothing otherwise; the last argument is false.
                    List<GangedPlaylistManager.PlaylistElemAction> l_actionList = GangManager.GetActionsForPlaylistElem(l_currentAction, null, _IsFromReplaceByLinkedClip ? GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.ReplaceByLinkedClip : GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.DoNothing, false);


                    // Black clips are inserted with the original asset ID, whereas Insert actions
                    // use the element ID carried by each action.
                    int _UniqueAssetItemId = _AssetItemID;

                    //adaptation du groupId al'esclave corrspondant
                    Dictionary<Int32, Int32> _PlaylistAppendGroupIDDict = GangManager.GetCorrespondingGroupIDForAllPlaylist(CPlaylistControler.GetPlaylistElemGuid(_AppendGroupID), _AppendGroupID);


                    // The serial number test means the GUID is replaced only when the main
                    // playlist has an LSM serial number above zero.
                    if (_IsFromReplaceByLinkedClip && this.m_MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0)
                    {
                        _ElemGuidDestDico.TryGetValue(this.m_MainPlaylist.PlaylistItem.ID.Value, out l_LinkedVirtualClipParentElemGuid);
                    }

                    // Each action targets one playlist; its PlaylistXT is looked up in the shared
                    // list with this instance as owner.
                    foreach (GangedPlaylistManager.PlaylistElemAction l_playAction in l_actionList)
                    {
                        PlaylistXT l_playXT = PlaylistsXT.s_PlaylistList.GetPlaylist(l_playAction.Playlist.ID.Value, this);
                        l_InsertAfterLoopID = 0;

                        //nouveau code gere l'insertion en boucle
                        bool l_ElemGuidDestExistsInPlaylist = false;
                        // Scans every element for the destination GUID and lets the match decide
                        // l_InsertAfterLoopID. Example: A(loop 0) B(5) C(5) D(0). Destination B
                        // gives 5, because B and the next element are both in a loop. Destination
                        // C with appendInLoop and _appendLoopID 5 gives 5 by the loop-ID match;
                        // with _appendLoopID 7 it gives 5 through the previous element B.
                        // Destination D with appendInLoop gives 5 through C. Without appendInLoop,
                        // C and D give 0.
                        for (int loop = 0; loop < l_playXT.PlaylistItem.PlaylistElems.Count; loop++)
                        {
                            if (_ElemGuidDestDico[l_playAction.Playlist.ID.Value] == (((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).ElemGuid.Value))
                            {
                                l_ElemGuidDestExistsInPlaylist = true;
                                //Loop found ?
                                if (((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value > 0 && loop + 1 < l_playXT.PlaylistItem.PlaylistElems.Count && ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop + 1].Value).IDLoop.Value > 0)
                                {
                                    l_InsertAfterLoopID = ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value;
                                }
                                else if (_appendInLoop)
                                {

                                    if (((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value > 0)
                                    {
                                        // Matches when the destination's loop is the requested
                                        // one, or when its GUID is the one remembered on an
                                        // earlier match. l_LoopElemGuid is not reset between
                                        // playlists, so a GUID remembered in one playlist can
                                        // match in a later one.
                                        if ((_appendLoopID == ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value) || (l_LoopElemGuid != Guid.Empty && l_LoopElemGuid == ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).ElemGuid.Value && ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value > 0))
                                        {
                                            l_InsertAfterLoopID = ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value;
                                            // A match only through the remembered GUID takes the
                                            // loop ID but leaves the remembered GUID as it is.
                                            if (_appendLoopID != ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).IDLoop.Value)
                                            {
                                                continue;
                                            }
                                            l_LoopElemGuid = ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop].Value).ElemGuid.Value;
                                            continue;
                                        }
                                    }
                                    // The destination did not match the requested loop. If the
                                    // element before it is in a loop, the new element joins that
                                    // loop; the first element has no predecessor and keeps 0.
                                    if (loop > 0)
                                    {
                                        if (((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop - 1].Value).IDLoop.Value > 0)
                                        {
                                            l_InsertAfterLoopID = ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[loop - 1].Value).IDLoop.Value;
                                        }
                                    }
                                }
                            }
                        }

                        // The destination GUID is not in this playlist. When appending into a loop
                        // and the last element is in one, the new element joins that last loop; an
                        // empty playlist keeps 0.
                        if (!l_ElemGuidDestExistsInPlaylist)
                        {
                            if (_appendInLoop)
                            {
                                if (l_playXT.PlaylistItem.PlaylistElems.Count > 0 && ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[l_playXT.PlaylistItem.PlaylistElems.Count - 1].Value).IDLoop.Value > 0)
                                {
                                    l_InsertAfterLoopID = ((PlaylistElem)l_playXT.PlaylistItem.PlaylistElems[l_playXT.PlaylistItem.PlaylistElems.Count - 1].Value).IDLoop.Value;
                                }
                            }
                        }

                        switch (l_playAction.Operation)
                        {
                            // Inserts the asset carried by the action, using this playlist's
                            // mapped group ID and destination GUID and the loop worked out above.
                            case GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Insert:
                                //adaptation du groupId a l'esclave corresspondant
                                l_CorrectingGroupID = -1;
                                _PlaylistAppendGroupIDDict.TryGetValue(l_playAction.Playlist.ID.Value, out l_CorrectingGroupID);

                                // A failure in any linked playlist makes the result false.
                                l_res = l_playXT.InsertAssetItem(((AssetItem)l_playAction.Element).ID.Value, l_LinkedVirtualClipParentElemGuid, _ElemGuidDestDico[l_playAction.Playlist.ID.Value], PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated, l_CorrectingGroupID, l_InsertAfterLoopID, _OperationGroupGuid, _ActionRestoreForElemPlaylist, _OperationComeFromIP, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                                l_AllInserted &= l_res;
                                break;

                            // Inserts a black clip with the original asset ID instead of the
                            // action's element, using the same group, destination and loop values.
                            case GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.InsertBlackClip:
                                //adaptation du groupId a l'esclave corresspondant
                                l_CorrectingGroupID = -1;
                                _PlaylistAppendGroupIDDict.TryGetValue(l_playAction.Playlist.ID.Value, out l_CorrectingGroupID);

                                l_res = l_playXT.InsertBlackClip(_UniqueAssetItemId, l_LinkedVirtualClipParentElemGuid, _ElemGuidDestDico[l_playAction.Playlist.ID.Value], PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated, l_CorrectingGroupID, l_InsertAfterLoopID, _OperationGroupGuid, null);
                                l_AllInserted &= l_res;
                                break;

                            // Nothing is inserted here, but a NullCommand under
                            // _OperationGroupGuid still goes into this playlist's undo manager, so
                            // the playlist gets an entry for the operation group.
                            case GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.DoNothing:
                                l_playXT.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                break;
                        }
                    }

                }
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }
            // True only if at least one Insert or InsertBlackClip ran and none failed; an action
            // list with only DoNothing entries, or none at all, gives false.
            return l_res && l_AllInserted;
        }

        #endregion

        #region Remove Playlist Asset item command functions

        /// <summary>
        /// Same as the full form; the extra API flag is passed as false.
        /// </summary>
        internal List<RemoveAssetItemCommand> BuildRemoveAssetItemCommand(Dictionary<Int32, Guid> _ElemGuidFirst, Dictionary<Int32, Guid> _ElemGuidLast, Guid _OperationGroupGuid)
        {
            return BuildRemoveAssetItemCommand(_ElemGuidFirst, _ElemGuidLast, _OperationGroupGuid, false);
        }

        /// <summary>
        /// Builds, without running them, one remove command per linked playlist found in the shared
        /// list that has both a first and a last GUID in the maps. Playlists without them, and null
        /// commands, are skipped. Commands built before an exception are still returned, and the
        /// result is never null.
        /// </summary>
        internal List<RemoveAssetItemCommand> BuildRemoveAssetItemCommand(Dictionary<Int32, Guid> _ElemGuidFirst, Dictionary<Int32, Guid> _ElemGuidLast, Guid _OperationGroupGuid, bool _IsAPI)
        {
            List<RemoveAssetItemCommand> l_RetCommandLists = new List<RemoveAssetItemCommand>();
            RemoveAssetItemCommand l_RetCommmand = null;
            Guid l_ElemGuid = Guid.Empty;

            try
            {
                if (this.GangManager != null)
                {
                    List<PlaylistItem> l_PlayListItems = this.GangManager.GetAllLinkedPlaylistss();

                    if (l_PlayListItems != null)
                    {
                        foreach (PlaylistItem l_playItem in l_PlayListItems)
                        {
                            PlaylistXT l_playXT = PlaylistsXT.s_PlaylistList.GetPlaylist(l_playItem.ID.Value, this);
                            if (l_playXT != null)
                            {
                                // TryGetValue is used only to check that both keys exist; the out
                                // value is overwritten, and the GUIDs are read again by indexer.
                                if (_ElemGuidFirst.TryGetValue(l_playItem.ID.Value, out l_ElemGuid) && _ElemGuidLast.TryGetValue(l_playItem.ID.Value, out l_ElemGuid))
                                {
                                    l_RetCommmand = l_playXT.BuildRemoveAssetItemCommand(_ElemGuidFirst[l_playItem.ID.Value], _ElemGuidLast[l_playItem.ID.Value], _OperationGroupGuid);

                                    if (l_RetCommmand != null)
                                    {
                                        l_RetCommandLists.Add(l_RetCommmand);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }

            return l_RetCommandLists;
        }

        /// <summary>
        /// Default form: the linked playlists come from the plain GetAllLinkedPlaylistss, not the
        /// replace-by-linked-clip one.
        /// </summary>
        internal bool RemoveAssetItem(Dictionary<Int32, Guid> _ElemGuidFirst, Dictionary<Int32, Guid> _ElemGuidLast, Guid _OperationGroupGuid)
        {
            return this.RemoveAssetItem(_ElemGuidFirst, _ElemGuidLast, _OperationGroupGuid, false);
        }

        /// <summary>
        /// Removes the range from first to last GUID in each linked playlist. It does nothing and
        /// returns false unless both maps are non-empty. In a replace by linked clip, the gang
        /// manager is asked for the playlists that take part in that operation.
        /// </summary>
        internal bool RemoveAssetItem(Dictionary<Int32, Guid> _ElemGuidFirst, Dictionary<Int32, Guid> _ElemGuidLast, Guid _OperationGroupGuid, bool _IsFromReplaceByLinkedClip)
        {
            Guid l_ElemGuid = Guid.Empty;

            bool l_res = false;
            try
            {
                if (this.GangManager != null && _ElemGuidFirst.Count > 0 && _ElemGuidLast.Count > 0)
                {
                    List<PlaylistItem> l_PlayListItems;
                    if (_IsFromReplaceByLinkedClip)
                    {
                        l_PlayListItems = this.GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.ReplaceByLinkedClip);
                    }
                    else
                    {
                        l_PlayListItems = this.GangManager.GetAllLinkedPlaylistss();
                    }
                    if (l_PlayListItems != null)
                    {
                        foreach (PlaylistItem l_playItem in l_PlayListItems)
                        {
                            PlaylistXT l_playXT = PlaylistsXT.s_PlaylistList.GetPlaylist(l_playItem.ID.Value, this);

                            if (l_playXT != null)
                            {
                                if (_ElemGuidFirst.TryGetValue(l_playItem.ID.Value, out l_ElemGuid) && _ElemGuidLast.TryGetValue(l_playItem.ID.Value, out l_ElemGuid))
                                {
                                    // l_res is overwritten on each pass, so it holds the result of
                                    // the most recent removal call.
                                    l_res = l_playXT.RemoveAssetItem(_ElemGuidFirst[l_playItem.ID.Value], _ElemGuidLast[l_playItem.ID.Value], _OperationGroupGuid);
                                }
                                else
                                {
                                    // In a gang of two or more, a playlist without both GUIDs
                                    // reports the unsynchronised error and gets a NullCommand
                                    // under the group GUID. A lone playlist without them just
                                    // leaves the result false.
                                    if (l_PlayListItems.Count > 1)
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                        l_playXT.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e_Exception)
            {
                CLog.Log.AddException(this.m_LogType, e_Exception);
            }


            // False when no removal ran; otherwise the result of the last playlist whose removal
            // was called.
            return l_res;
        }
        #endregion Fin
    }
}
