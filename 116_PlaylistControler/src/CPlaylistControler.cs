/*
 * Partial class holding the private state, outbound events and read-through properties of a
 * playlist controller attached to one player controller. Each event has a private backing event, a
 * public add/remove wrapper and a protected raise method that logs any exception from subscribers
 * instead of propagating it. Most channel properties read from the player controller's current
 * channel info and fall back to -1 when the player is not linked to PGM. Static locks, the
 * thumbnail cache and its purge timestamp are shared by every controller instance, while the
 * append, check-position and browse queues each sit beside their own thread field.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using System.Management;
using System.Collections;
using System.Runtime.Remoting;
using Log;
using Log.CLog;
using MonitoringManager;
using ErrorManager;
using IpdDataObject;
using PlayerControler;
using RemoteManager;
using XFileManager;
using IpdContextMenu;
using IPClipManager;
using MetadataII;
using IpdUtilities;
using EdlManager;
using MetadataManager;
using QuickFilterManager;
using VirtuelPlaylistElemManager;
using UndoManager;
using System.Collections.ObjectModel;
using TimeLineObjects;
using ScreenManager;
using UserManager;
using MacroCommandes;
using LorviDor;
using JalreDor;
using PlayerControler;
using CIpRemoteCom;
using ZaltaRel;
using System.Collections.Concurrent;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region Variables Privées
        /// <summary>
        /// Fixed position 16, paired with the constant below, marking the bounds of the effect
        /// entries inside a tag parameter array.
        /// </summary>
        public const int c_FirstIndexForEffectInTagParam = 16;
        /// <summary>
        /// Fixed position 17; callers indexing between this and the previous constant depend on
        /// both values staying in step with the tag parameter layout.
        /// </summary>
        public const int c_LastIndexForEffectInTagParam = 17;
        /// <summary>
        /// Expected element count of an audio levels parameter block, 19 entries.
        /// </summary>
        public const int AUDIOLEVELSPARAMSIZE = 19;
        /// <summary>
        /// Resolved once when the type initializes, so every instance writes its log lines under
        /// the same type id.
        /// </summary>
        private static int m_LogType = Log.CLog.Log.GetTypeId("Playlist.PlaylistControler");
        private PlaylistsXT m_PlaylistsXT;
        private UserManager.CUserManager m_UserManager = null;
        private Thread m_UndoRedoThread = null;
        private bool m_OldElemPlaylistLoaded = false;
        private PlayerControler.CPlayerControler m_PlayerControler;
        private IPlaylistView m_View;
        private bool m_AlreadyWakeUp = false;
        private bool m_ChannelLoaded;
        private bool m_oldLoopMode;
        private Rectangle m_dragBoxFromMouseDown;
        private uint m_InternalLoopidOnAir;
        private ushort m_InternalLoopNbRunOnAir;
        /// <summary>
        /// Created unsignaled, so any wait on it blocks until some code calls Set; it sits beside
        /// the times thread field.
        /// </summary>
        private ManualResetEvent m_TimesThreadReset = new ManualResetEvent(false);
        private Thread m_TimesThread = null;
        /// <summary>
        /// Public field rather than a property, so outside code can replace the settings object
        /// directly.
        /// </summary>
        public PlayListSettings.CSettings m_PlSetting;
        private bool m_MustRecuePlAfterMakeOnline;
        private IpdDataObject.PlaylistItem m_tempPlaylistItem;
        private bool m_MustRecuePlAfterPlUpdated = false;
        private Thread m_RefreshTimerThread = null;
        private bool m_NeedOneRefresh;
        private bool m_NeedSomeRefresh = false;
        private short m_LastPlayListcurSpeedN;
        private bool m_LastLoop;
        private ushort m_LastPlayListcurSpeedD;
        private bool m_OldIsPgmPrvMode = true;
        private bool m_OldIsEndOFPlaylist = false;
        /// <summary>
        /// Zero until an element number is recorded for the element on air.
        /// </summary>
        private uint m_CurrentElemNumOnAir = 0;
        /// <summary>
        /// Zero until the next element number is recorded, like the field above.
        /// </summary>
        private uint m_NextElemNumOnAir = 0;
        private TagList m_taglistForm = null;
        private bool m_IsMouseOverTag = false;
        private int m_LoopDuration;
        private uint tempfieldRef;
        private IpdDataObject.PlayerItem m_LastPlayerLoaded = null;
        /// <summary>
        /// Starts null so that no recue is assumed pending until one is requested.
        /// </summary>
        RecuePlaylistIdentifiants m_waitingForRecuePlID = null;
        /// <summary>
        /// Plain Queue of pending append requests; Queue&lt;T&gt; is not thread-safe, so producers
        /// and any consumer thread must synchronize access themselves.
        /// </summary>
        Queue<AppendElementParameters> m_QueueAppend = new Queue<AppendElementParameters>();
        /// <summary>
        /// Pending position-check requests, with the same synchronization rule as the append queue.
        /// </summary>
        Queue<CheckPositionParameters> m_QueueCheckPosition = new Queue<CheckPositionParameters>();
        Thread m_ThreadUpdateTrain = null;
        Thread m_ThreadCheckPosition = null;
        private bool m_DoDragDropRunning = false;
        private bool m_IsAPIController = false;
        /// <summary>
        /// Pending remote browse requests, paired with the browse thread field below.
        /// </summary>
        Queue<BrowseParameters> m_QueueBrowseRemoteB = new Queue<BrowseParameters>();
        Thread m_ThreadBrowse = null;
        private bool m_RefreshThumbnails = true;
        /// <summary>
        /// Static, so setting on-air times is serialized across all controller instances and
        /// channels, not only within one controller.
        /// </summary>
        private static object s_LockSetOnAirTimes = new object();
        private bool m_NewPlaylistIsOpen = false;
        /// <summary>
        /// Static like the lock above, so position coherence checks from different controllers also
        /// exclude one another.
        /// </summary>
        private static object s_LockCheckPlaylistPositionCoherence = new object();
        /// <summary>
        /// Thumbnail cache shared by every instance and keyed by string; a plain Dictionary, so
        /// concurrent readers and writers need a lock around it.
        /// </summary>
        private static Dictionary<string, ThumbnailObject> s_Thumbnails = new Dictionary<string, ThumbnailObject>();
        /// <summary>
        /// new DateTime(DateTime.Now.Ticks) gives the current local time with Kind Unspecified,
        /// stamped once when the type initializes and used as the starting point for thumbnail
        /// purge timing.
        /// </summary>
        private static DateTime s_ThumbnailsLastPurge = new DateTime(DateTime.Now.Ticks);
        #endregion
        #region Events

        #region NewPlaylistLinked

        /// <summary>
        /// IPDirector Creator or modifier have changed current Playlist ( editing Item updated)
        /// </summary>
        private event NewPlaylistLinkedEventHandler m_NewPlaylistLinked;
        /// <summary>
        /// see m_NewPlaylistLinked
        /// </summary>
        public event NewPlaylistLinkedEventHandler eNewPlaylistLinked { add { m_NewPlaylistLinked += value; } remove { m_NewPlaylistLinked -= value; } }
        /// <summary>
        /// see m_NewPlaylistLinked
        /// </summary>
        protected void PerformeNewPlaylistLinked(IpdDataObject.PlaylistItem _PlaylistItem)
        {
            // Catching here means a subscriber that throws is logged under m_LogType and never
            // reaches the caller; a throw inside one handler still stops the handlers registered
            // after it.
            try
            {
                // A backing event with no subscribers is null, so the check skips raising it in
                // that case.
                if (m_NewPlaylistLinked != null)
                    m_NewPlaylistLinked(this, _PlaylistItem);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region MakeOnlineDone

        /// <summary>
        /// Backing event for a completed make-online; the public eMakeOnlineDone accessor only
        /// forwards add and remove to it.
        /// </summary>
        private event MakeOnlineDoneEventHandler m_MakeOnlineDone;
        /// <summary>
        /// see m_MakeOnlineDone
        /// </summary>
        public event MakeOnlineDoneEventHandler eMakeOnlineDone { add { m_MakeOnlineDone += value; } remove { m_MakeOnlineDone -= value; } }
        /// <summary>
        /// see m_MakeOnlineDone
        /// </summary>
        protected void PerformeMakeOnlineDone(IpdDataObject.PlaylistItem _PlaylistItem, int _OldPlaylistID)
        {
            // Same raise pattern as the other events: subscribers receive the playlist and its
            // previous ID, and any exception is logged.
            try
            {
                if (m_MakeOnlineDone != null)
                    m_MakeOnlineDone(this, _PlaylistItem, _OldPlaylistID);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region MakeOnlineFailed

        /// <summary>
        /// Backing event for a failed make-online, carrying the playlist and an error message.
        /// </summary>
        private event MakeOnlineFailedEventHandler m_MakeOnlineFailed;
        /// <summary>
        /// see m_MakeOnlineFailed
        /// </summary>
        public event MakeOnlineFailedEventHandler eMakeOnlineFailed { add { m_MakeOnlineFailed += value; } remove { m_MakeOnlineFailed -= value; } }
        /// <summary>
        /// see m_MakeOnlineFailed
        /// </summary>
        protected void PerformeMakeOnlineFailed(IpdDataObject.PlaylistItem _PlaylistItem, string _ErrorMessage)
        {
            // Exceptions thrown by failure subscribers are logged rather than rethrown, so
            // reporting a failure cannot add a second one.
            try
            {
                if (m_MakeOnlineFailed != null)
                    m_MakeOnlineFailed(this, _PlaylistItem, _ErrorMessage);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistDeleted

        /// <summary>
        /// Backing event raised with only the deleted playlist's numeric ID.
        /// </summary>
        private event PlaylistDeletedEventHandler m_PlaylistDeleted;
        /// <summary>
        /// see m_PlaylistDeleted
        /// </summary>
        public event PlaylistDeletedEventHandler ePlaylistDeleted { add { m_PlaylistDeleted += value; } remove { m_PlaylistDeleted -= value; } }
        /// <summary>
        /// see m_PlaylistDeleted
        /// </summary>
        protected void PerformePlaylistDeleted(int _PlaylistItemID)
        {
            try
            {
                if (m_PlaylistDeleted != null)
                    m_PlaylistDeleted(this, _PlaylistItemID);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistDeleteFailed

        /// <summary>
        /// Backing event for a failed playlist deletion, carrying the ID and an error message.
        /// </summary>
        private event PlaylistDeleteFailedEventHandler m_PlaylistDeleteFailed;
        /// <summary>
        /// see m_PlaylistDeleteFailed
        /// </summary>
        public event PlaylistDeleteFailedEventHandler ePlaylistDeleteFailed { add { m_PlaylistDeleteFailed += value; } remove { m_PlaylistDeleteFailed -= value; } }
        /// <summary>
        /// see m_PlaylistDeleteFailed
        /// </summary>
        protected void PerformePlaylistDeleteFailed(int _PlaylistItemID, string _ErrorMessage)
        {
            try
            {
                if (m_PlaylistDeleteFailed != null)
                    m_PlaylistDeleteFailed(this, _PlaylistItemID, _ErrorMessage);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistUpdated

        /// <summary>
        /// IPDirector Creator or modifier have changed current Playlist ( editing Item updated)
        /// </summary>
        private event PlaylistUpdatedEventHandler m_PlaylistUpdated;
        /// <summary>
        /// see m_PlaylistUpdated
        /// </summary>
        public event PlaylistUpdatedEventHandler ePlaylistUpdated { add { m_PlaylistUpdated += value; } remove { m_PlaylistUpdated -= value; } }
        /// <summary>
        /// see m_PlaylistUpdated
        /// </summary>
        protected void PerformePlaylistUpdated(IpdDataObject.PlaylistItem _PlaylistItem)
        {
            // Subscribers receive the whole playlist item, not just its ID.
            try
            {
                if (m_PlaylistUpdated != null)
                    m_PlaylistUpdated(this, _PlaylistItem);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistElemInserted

        /// <summary>
        /// Backing event for an inserted element, identified by playlist ID and element ID.
        /// </summary>
        private event PlaylistElemInsertedEventHandler m_PlaylistElemInserted;
        /// <summary>
        /// see m_PlaylistElemInserted
        /// </summary>
        public event PlaylistElemInsertedEventHandler ePlaylistElemInserted { add { m_PlaylistElemInserted += value; } remove { m_PlaylistElemInserted -= value; } }
        /// <summary>
        /// see m_PlaylistElemInserted
        /// </summary>
        protected void PerformePlaylistElemInserted(int _PlaylistItemID, int _PlaylistElemID)
        {
            try
            {
                if (m_PlaylistElemInserted != null)
                    m_PlaylistElemInserted(this, _PlaylistItemID, _PlaylistElemID);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistElemUpdated

        /// <summary>
        /// Backing event for an updated element, using the same two IDs as insertion.
        /// </summary>
        private event PlaylistElemUpdatedEventHandler m_PlaylistElemUpdated;
        /// <summary>
        /// see m_PlaylistElemUpdated
        /// </summary>
        public event PlaylistElemUpdatedEventHandler ePlaylistElemUpdated { add { m_PlaylistElemUpdated += value; } remove { m_PlaylistElemUpdated -= value; } }
        /// <summary>
        /// see m_PlaylistElemUpdated
        /// </summary>
        protected void PerformePlaylistElemUpdated(int _PlaylistItemID, int _PlaylistElemID)
        {
            try
            {
                if (m_PlaylistElemUpdated != null)
                    m_PlaylistElemUpdated(this, _PlaylistItemID, _PlaylistElemID);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistElemDeleted

        /// <summary>
        /// Backing event for a deleted element; it also carries the element Guid, alongside the
        /// numeric IDs.
        /// </summary>
        private event PlaylistElemDeletedEventHandler m_PlaylistElemDeleted;
        /// <summary>
        /// see m_PlaylistElemDeleted
        /// </summary>
        public event PlaylistElemDeletedEventHandler ePlaylistElemDeleted { add { m_PlaylistElemDeleted += value; } remove { m_PlaylistElemDeleted -= value; } }
        /// <summary>
        /// see m_PlaylistElemDeleted
        /// </summary>
        protected void PerformePlaylistElemDeleted(int _PlaylistItemID, int _PlaylistElemID, Guid _PlaylistElemGuid)
        {
            // Handlers receive playlist ID, element ID and Guid in that order.
            try
            {
                if (m_PlaylistElemDeleted != null)
                    m_PlaylistElemDeleted(this, _PlaylistItemID, _PlaylistElemID, _PlaylistElemGuid);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistElemMoved

        /// <summary>
        /// Backing event for moved elements; only the playlist ID is passed, so subscribers must
        /// reread the order themselves.
        /// </summary>
        private event PlaylistElemMovedEventHandler m_PlaylistElemMoved;
        /// <summary>
        /// see m_PlaylistElemMoved
        /// </summary>
        public event PlaylistElemMovedEventHandler ePlaylistElemMoved { add { m_PlaylistElemMoved += value; } remove { m_PlaylistElemMoved -= value; } }
        /// <summary>
        /// see m_PlaylistElemMoved
        /// </summary>
        protected void PerformePlaylistElemMoved(int _PlaylistItemID)
        {
            try
            {
                if (m_PlaylistElemMoved != null)
                    m_PlaylistElemMoved(this, _PlaylistItemID);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistElemGrouped

        /// <summary>
        /// Backing event for grouping, carrying the start, stop and group element Guids.
        /// </summary>
        private event PlaylistElemGroupedEventHandler m_PlaylistElemGrouped;
        /// <summary>
        /// see m_PlaylistElemGrouped
        /// </summary>
        public event PlaylistElemGroupedEventHandler ePlaylistElemGrouped { add { m_PlaylistElemGrouped += value; } remove { m_PlaylistElemGrouped -= value; } }
        /// <summary>
        /// see m_PlaylistElemGrouped
        /// </summary>
        protected void PerformePlaylistElemGrouped(int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemStop, Guid _PlaylistElemGroup)
        {
            // The arguments go to subscribers in the order start, stop, group.
            try
            {
                if (m_PlaylistElemGrouped != null)
                    m_PlaylistElemGrouped(this, _PlaylistItemID, _PlaylistElemStart, _PlaylistElemStop, _PlaylistElemGroup);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region NoMoreOperationPending

        /// <summary>
        /// Backing event carrying only the sender, raised by PerformNoMoreOperationPending.
        /// </summary>
        private event NoMoreOperationPendingEventHandler m_NoMoreOperationPending;
        /// <summary>
        /// see m_NoMoreOperationPending
        /// </summary>
        public event NoMoreOperationPendingEventHandler eNoMoreOperationPending { add { m_NoMoreOperationPending += value; } remove { m_NoMoreOperationPending -= value; } }
        /// <summary>
        /// see m_NoMoreOperationPending
        /// </summary>
        protected void PerformNoMoreOperationPending()
        {
            // Same logging catch as the other raise methods; there is no payload to pass.
            try
            {
                if (m_NoMoreOperationPending != null)
                    m_NoMoreOperationPending(this);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region PlaylistNACK

        /// <summary>
        /// Backing event for a negative acknowledgement, carrying only an error message.
        /// </summary>
        private event PlaylistNACKEventHandler m_PlaylistNACK;
        /// <summary>
        /// see m_PlaylistNACK
        /// </summary>
        public event PlaylistNACKEventHandler ePlaylistNACK { add { m_PlaylistNACK += value; } remove { m_PlaylistNACK -= value; } }
        /// <summary>
        /// see m_PlaylistNACK
        /// </summary>
        protected void PerformePlaylistNACK(string _ErrorMessage)
        {
            try
            {
                if (m_PlaylistNACK != null)
                    m_PlaylistNACK(this, _ErrorMessage);
            }
            catch (System.Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Plain pass-through to m_TagSizePixels with no validation of the value.
        /// </summary>
        public int TagSizePixels
        {
            get
            {
                return m_TagSizePixels;
            }
            set
            {
                m_TagSizePixels = value;
            }
        }
        /// <summary>
        /// Plain flag with no side effects when it is set.
        /// </summary>
        public bool IsAPIController
        {
            get
            {
                return m_IsAPIController;
            }
            set
            {
                m_IsAPIController = value;
            }
        }
        /// <summary>
        /// Manageur d'utilisateurs
        /// </summary>
        public CUserManager UserManager
        {
            // Falls back to the static CUserManager.UserManager when no manager was injected;
            // assigning null brings the fallback back.
            get
            {
                if (m_UserManager == null)
                    return CUserManager.UserManager;
                else
                    return m_UserManager;
            }
            set
            {
                m_UserManager = value;
            }
        }
        
        /// <summary>
        /// Num GPI of the loop
        /// </summary>
        public int LoopGPINum
        {
            // Direct pass-through to m_LoopGPINum.
            get { return m_LoopGPINum; }
            set { m_LoopGPINum = value; }
        }
        /// <summary>
        /// Valeur mit a true lors du demarage du serveur s'il existe au minimum une playlist en execution a ce moment
        /// </summary>
        public bool ExistAsap
        {
            // Direct pass-through to m_ExistAsap; setting it triggers nothing.
            get { return m_ExistAsap; }
            set { m_ExistAsap = value; }
        }
        /// <summary>
        /// Retourne la référence sur le DataObject* de l'élément en cours sur le Player
        /// </summary>
        public IpdDataObject.PlaylistCtrlPlaylistElem ElemOnAir
        {
            get
            {
                // Returns the stored reference as is, so callers see later changes to that same
                // object.
                return m_elemOnAir;
            }
        }
        /// <summary>
        /// Retourne la référence sur la vue associée au controleur
        /// </summary>
        public IPlaylistView View
        {
            get { return m_View; }
        }
        /// <summary>
        /// Retourn la Collection d'éléments afficher par le controleur
        /// </summary>
        internal ClonableList<DataObject<IpdDataObject.PlaylistCtrlPlaylistElem>> PlaylistElem
        {
            get
            {
                // Dereferences m_PlaylistItem, so it needs a current playlist to be set.
                return m_PlaylistItem.PlaylistElems;
            }
        }
        /// <summary>
        /// Retourne la Playlist courante du controleur
        /// </summary>
        public IpdDataObject.PlaylistItem PlaylistItem
        {
            get
            {
                return m_PlaylistItem;
            }
        }
        internal bool IsLinkedToPlaylist
        {
            get
            {
                // False when there is no main playlist, so callers need no separate null check.
                return (m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.IsLinkedToPlaylist);
            }

        }

        public bool LicencedPlaylistActivated
        {
            // Reads the licence state from the shared PlaylistElemMgr instance, not from this
            // controller.
            get { return PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated; }
        }
        /// <summary>
        /// Retourne le routage machine envoyé par lsmCtrl du player. Retourne -1 si n'existe pas
        /// </summary>
        public int GetRoutageMachineNum
        {
            get
            {
                // Returns -1 when not linked to PGM; otherwise casts RoutageMachineNum to int.
                // Like the other -1 fallbacks it dereferences m_PlayerControler, so a player
                // controller must already be assigned.
                if (m_PlayerControler.IsLinkedToPGM)
                    return (int)m_PlayerControler.CurrentChannelInfo.RoutageMachineNum;
                else
                    return -1;
            }
        }
        public int GetPlayerNumUser
        {
            get
            {
                // Same -1 fallback as the routing number when the player is not linked.
                if (m_PlayerControler.IsLinkedToPGM)
                    return m_PlayerControler.CurrentChannelInfo.NumUser;
                else
                    return -1;
            }
        }
        public int LsmSerialNumber
        {
            get
            {
                // -1 means not linked, not a real serial number.
                if (m_PlayerControler.IsLinkedToPGM)
                    return m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                else
                    return -1;
            }
        }

        public bool WorkstationChannel
        {
            // Checks for null first, so it returns false before any player controller is assigned,
            // unlike the -1 getters, which require one.
            get { return (m_PlayerControler != null && m_PlayerControler.IsWorkstationChannel); }
        }

        public PlayerControler.enumStatePlayer StatePlayer
        {
            // No null check, so it needs m_PlayerControler to be set.
            get { return m_PlayerControler.StatePlayer; }
        }

        public bool IsLinkedToPgm
        {
            get
            {
                // Returns the player's link state directly, with no null check.
                return m_PlayerControler.IsLinkedToPGM;
            }
        }
        public bool IsPRV
        {
            get
            {
                // True only when a player exists, is linked to PGM, and its current channel info
                // reports a PRV channel.
                return (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo.IsPrvChannel());
            }
        }
        public int ChannelNum
        {
            get
            {
                // -1 when unlinked; callers should test for it before using the value as a channel
                // number.
                if (m_PlayerControler.IsLinkedToPGM)
                    return m_PlayerControler.CurrentChannelInfo.ChannelNum;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Retourne le controleur du Player sur lequel le controleur courant est connecté
        /// </summary>
        public PlayerControler.CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
            // Swapping the player controller changes what every channel property above reads,
            // starting with the next call.
            set { m_PlayerControler = value; }
        }
        public bool IsPlaying
        {
            get
            {
                // Not linked or no player means not playing, whatever state is left over.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    // All three conditions must hold: an on-air element ID above 0, that element
                    // belonging to this controller's playlist by ID, and a nonzero speed
                    // numerator. For example, a paused player with SpeedN 0 returns false even
                    // when this playlist's element is on air.
                    if (m_PlayerControler.CurrentElemIDONAIR > 0 && m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value == m_PlaylistItem.ID.Value && m_PlayerControler.InfoPlayer.SpeedN != 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        #endregion
    }
}
