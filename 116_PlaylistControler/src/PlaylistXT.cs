/*
 * Holds the state of a playlist controller (worker threads, operation tickets, undo manager,
 * settings and refresh flags) and exposes it through status properties and a set of notification
 * events. Most properties just read their fields. OperationInProgress is the exception: it can
 * start a background check thread when no tickets are pending and no refresh has been made yet.
 * RefreshThumbnails signals a reset event when it is switched on. Every public event forwards to a
 * private backing event through accessors that skip handlers already subscribed and log, rather
 * than rethrow, any exception, so outside code can subscribe and unsubscribe but only the class
 * itself can raise them.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Threading;

using IpdDataObject;
using IpdConnection;
using IpdUtilities;
using Log.CLog;
using System.Windows.Forms;
using CIpRemoteCom;
using System.Collections;
using LorviDor;
using TimeLineObjects;
using UndoManager;
using MetadataII;
using CAVSP;
using PlayListSettings;
using DragDropManager;
using MetadataUI;
using IPClipManager;
using MacroCommandes;
using IpdContextMenu;



namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        /// <summary>
        /// Set by the OperationInProgress getter, which creates a thread only while this field is
        /// null, so the getter cannot start a second check thread while a reference is still held
        /// here.
        /// </summary>
        private Thread m_CheckOperationInProgressThread;
        private CAVSP.CAVSP m_AVSP;
        public PlayListSettings.CSettings m_PlSetting;
        internal UndoManager.CUndoManager m_undoManager;
        private uint m_LastDeletePlaylistTicket;
        private uint m_MakeOnlineticket;
        private uint m_MakeOnlineticketForCopy;
        private Thread m_ThreadUpdateTrain;
        private Queue<UpdateTrainThreadParameters> m_QueueUpdateTrain;
        private InsertClipListCommand m_lastInsertPLCmd;
        private PlaylistItem m_lastPlayListToInsert;
        private Thread m_ThreadUpdatePlaylist;
        private bool m_OperationPendingInProgress;
        internal bool m_NeedToUPdate;
        private uint m_lastTicketForApi;
        private bool m_NextCommandIsUndoRedo;
        private bool m_LoadProgressRestoreStatus;
        /// <summary>
        /// Backing value for RefreshThumbnails; only a change from false to true signals
        /// m_ManualResetEventPlaylistUpdate, other assignments just store the value.
        /// </summary>
        private bool m_RefreshThumbnails;
        private CPlaylistControler.DelegateRecue m_CallBackRecue;
        private bool m_IsAPIController;
        private Thread m_ThreadRefreshProgressStatus;
        /// <summary>
        /// Read and written unchanged through NbElemToUpdate, which applies no range check, so any
        /// int value, including zero or a negative one, is stored as given.
        /// </summary>
        private int m_NbElemToUpdate;

        #region Properties
        public PlaylistItem PlaylistItem
        {
            get { return m_PlaylistItem; }
        }

        /// <summary>
        /// Linked means the playlist item carries an ID that is not null; an item whose ID reports
        /// IsNull gives false here.
        /// </summary>
        public bool IsLinkedToPlaylist
        {
            get { return !m_PlaylistItem.ID.IsNull; }
        }

        /// <summary>
        /// Counts only the operations waiting to be executed, which are kept apart from the ticket
        /// dictionary, so a ticket can still be pending while this returns false.
        /// </summary>
        public bool ExistsPendingOperationToExecute
        {
            get { return m_PendingOperationToExecute.Count > 0; }
        }

        /// <summary>
        /// Returns the dictionary keyed by ticket itself, not a copy, so anything a caller adds or
        /// removes through it changes this controller's pending state directly.
        /// </summary>
        public Dictionary<uint, OperationDataInProgress> OperationPending
        {
            get { return m_OperationPendingTickets; }
        }

        /// <summary>
        /// Hands out the list field itself, so callers see tickets as they are recorded and any
        /// change they make to the list is seen by the controller too.
        /// </summary>
        public List<uint> ListTicketReceived
        {
            get { return m_ListTicketReceived; }
        }

        /// <summary>
        /// Reports true while any of three things is unfinished: tickets awaiting an answer,
        /// operations waiting to execute, or a refresh still owed to linked playlists. Reading it
        /// can also start the background check thread, so this getter has a side effect and is not
        /// a pure query.
        /// </summary>
        public bool OperationInProgress
        {
            get
            {
                // The check thread is started only when no tickets remain, the refresh after
                // pending operations has not been made yet, and no thread is referenced in the
                // field; if any of the three fails, the getter just computes its result.
                if (m_OperationPendingTickets.Count == 0 && !m_RefreshHasBeenMadeAfterOperationPending && m_CheckOperationInProgressThread == null)
                {
                    // The second argument is the maximum stack size in bytes, so the check thread
                    // runs with a small 10240-byte stack; CheckOperationInProgress must stay
                    // within it.
                    m_CheckOperationInProgressThread = new Thread(new ThreadStart(CheckOperationInProgress), 10240);
                    m_CheckOperationInProgressThread.Start();
                }
                // Example: no tickets, nothing to execute, refresh not yet made and two linked
                // playlists gives true; once the refresh has been made the same state gives false,
                // and with no linked playlists the refresh flag alone never makes it true.
                return m_OperationPendingTickets.Count != 0
                    || m_PendingOperationToExecute.Count != 0
                    || (!m_RefreshHasBeenMadeAfterOperationPending && i_PlaylistsXTLinkedToThisPlaylist.Count > 0);
            }
        }

        /// <summary>
        /// Read-only view of m_OperationPendingInProgress; it reads a separate flag and is not
        /// derived from the ticket or execute counts.
        /// </summary>
        public bool OperationPendingInProgress
        {
            get { return m_OperationPendingInProgress; }
        }

        /// <summary>
        /// Counts tickets only, so it can be 0 while OperationInProgress is still true because
        /// operations wait to execute or a linked refresh is owed.
        /// </summary>
        public int OperationInProgressCount
        {
            get { return m_OperationPendingTickets.Count; }
        }

        public int NbElemToUpdate
        {
            get { return m_NbElemToUpdate; }
            set { m_NbElemToUpdate = value; }
        }

        /// <summary>
        /// Plain flag with no side effect on set; whatever reads it decides what being the API
        /// controller changes.
        /// </summary>
        public bool IsAPIController
        {
            get { return m_IsAPIController; }
            set { m_IsAPIController = value; }
        }

        /// <summary>
        /// Setting this to true wakes anything waiting on m_ManualResetEventPlaylistUpdate; the
        /// value is stored whatever happens in the signalling step.
        /// </summary>
        public bool RefreshThumbnails
        {
            get { return m_RefreshThumbnails; }
            set
            {
                try
                {
                    // Comparing with the stored value first means repeated assignments of the same
                    // value do nothing beyond the store; for example true then true signals once,
                    // not twice.
                    if (m_RefreshThumbnails != value)
                    {
                        // Only the switch on signals; going from true to false stores false
                        // without touching the event, so a waiter already released is not reset
                        // here.
                        if (value)
                        {
                            m_ManualResetEventPlaylistUpdate.Set();
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure while signalling is logged under m_LogType and swallowed, so the
                    // assignment never throws to the caller.
                    CLog.Log.AddException(m_LogType, e);
                }
                // Kept outside the try so the new value is recorded even when signalling the event
                // threw.
                m_RefreshThumbnails = value;
            }
        }
        #endregion

        #region RemoteB Events
        /// <summary>
        /// Handlers receive the playlist item ID and an int position for the element that was
        /// moved, deleted or inserted.
        /// </summary>
        public delegate void PlaylistElemMovedDeletedOrInsertByIpdPositionHandler(int _PlaylistItemID, int _IpdPosition);
        /// <summary>
        /// Event PlaylistElemMovedDeletedOrInsert to listen the modification of a playlist element in the current playlist controler
        /// </summary>
        public event PlaylistElemMovedDeletedOrInsertByIpdPositionHandler PlaylistElemMovedDeletedOrInsertByIpdPosition
        {
            // Array.IndexOf compares with Equals, and two single delegates are equal when they
            // point at the same method on the same object, so subscribing obj.OnMoved twice, even
            // as two separate delegate instances, leaves one entry.
            add
            {
                try
                {
                    // The handler is added only when it is not already in the invocation list, so
                    // it never runs twice per event. The same rule holds for every add accessor below.
                    if (ePlaylistElemMovedDeletedOrInsertByIpdPosition == null || Array.IndexOf(ePlaylistElemMovedDeletedOrInsertByIpdPosition.GetInvocationList(), value) < 0)
                    {
                        ePlaylistElemMovedDeletedOrInsertByIpdPosition += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Removing a handler that was never added leaves the list unchanged, and removing the
            // last one sets the backing field back to null, so the next add takes the null branch
            // without calling GetInvocationList.
            remove
            {
                try
                {
                    ePlaylistElemMovedDeletedOrInsertByIpdPosition -= value;

                }
                catch (Exception e)
                {
                    // Any exception during removal is logged and swallowed, so unsubscribing never
                    // throws to the caller.
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        /// <summary>
        /// Private backing event that only code inside the class can raise; it is null whenever no
        /// handler is subscribed, which is why every add accessor tests for null before reading the
        /// invocation list.
        /// </summary>
        private event PlaylistElemMovedDeletedOrInsertByIpdPositionHandler ePlaylistElemMovedDeletedOrInsertByIpdPosition;

        /// <summary>
        /// Same notification as the position variant, but it identifies the element by its Guid
        /// instead of by an int position.
        /// </summary>
        public delegate void PlaylistElemMovedDeletedOrInsertByGuidHandler(int _PlaylistItemID, Guid _ElemGuid);
        /// <summary>
        /// Event PlaylistElemMovedDeletedOrInsert to listen the modification of a playlist element in the current playlist controler
        /// </summary>
        public event PlaylistElemMovedDeletedOrInsertByGuidHandler PlaylistElemMovedDeletedOrInsertByGuid
        {
            add
            {
                try
                {
                    // A combined multicast delegate passed as value never equals any single entry
                    // in the list, so it is always appended, even if its parts are already
                    // subscribed.
                    if (ePlaylistElemMovedDeletedOrInsertByGuid == null || Array.IndexOf(ePlaylistElemMovedDeletedOrInsertByGuid.GetInvocationList(), value) < 0)
                    {
                        ePlaylistElemMovedDeletedOrInsertByGuid += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistElemMovedDeletedOrInsertByGuid -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        /// <summary>
        /// Backing event for the Guid variant; it is kept separate from the position event, so each
        /// one has its own set of subscribers.
        /// </summary>
        private event PlaylistElemMovedDeletedOrInsertByGuidHandler ePlaylistElemMovedDeletedOrInsertByGuid;



        /// <summary>
        /// Handlers receive the PlaylistItem that was modified, so one handler can serve several
        /// controllers and still tell them apart.
        /// </summary>
        public delegate void PlaylistUpdatedHandler(PlaylistItem _PlaylistItem);
        /// <summary>
        /// Event when a playlist is modified
        /// </summary>
        public event PlaylistUpdatedHandler PlaylistUpdated
        {
            add
            {
                try
                {
                    if (ePlaylistUpdated == null || Array.IndexOf(ePlaylistUpdated.GetInvocationList(), value) < 0)
                    {
                        ePlaylistUpdated += value;
                    }
                }
                catch (Exception e)
                {
                    // Logged under the controller's m_LogType, so subscription failures appear
                    // alongside the controller's other log entries instead of reaching the
                    // subscriber.
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistUpdated -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistUpdatedHandler ePlaylistUpdated;

        /// <summary>
        /// Handlers receive the PlaylistItem that has just been linked to this controller.
        /// </summary>
        public delegate void NewPlaylistLinkedHandler(PlaylistItem _PlaylistItem);
        /// <summary>
        /// Event when a new playlist is linked
        /// </summary>
        public event NewPlaylistLinkedHandler NewPlaylistLinked
        {
            add
            {
                try
                {
                    if (eNewPlaylistLinked == null || Array.IndexOf(eNewPlaylistLinked.GetInvocationList(), value) < 0)
                    {
                        eNewPlaylistLinked += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eNewPlaylistLinked -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event NewPlaylistLinkedHandler eNewPlaylistLinked;

        /// <summary>
        /// Handlers receive the item together with the error text describing why making it online
        /// failed.
        /// </summary>
        public delegate void MakeOnlineFailedHandler(PlaylistItem _PlaylistItem, string _ErrorMessage);
        /// <summary>
        /// Event when make online fail
        /// </summary>
        public event MakeOnlineFailedHandler MakeOnlineFailed
        {
            add
            {
                try
                {
                    if (eMakeOnlineFailed == null || Array.IndexOf(eMakeOnlineFailed.GetInvocationList(), value) < 0)
                    {
                        eMakeOnlineFailed += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eMakeOnlineFailed -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event MakeOnlineFailedHandler eMakeOnlineFailed;

        /// <summary>
        /// The argument is typed object, so any value can be passed and each handler must check and
        /// cast it itself.
        /// </summary>
        public delegate void MakeOnlineProgressingHandler(object _ClipMode);
        /// <summary>
        /// Event when make online progressing
        /// </summary>
        public event MakeOnlineProgressingHandler MakeOnlineProgressing
        {
            add
            {
                try
                {
                    if (eMakeOnlineProgressing == null || Array.IndexOf(eMakeOnlineProgressing.GetInvocationList(), value) < 0)
                    {
                        eMakeOnlineProgressing += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eMakeOnlineProgressing -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event MakeOnlineProgressingHandler eMakeOnlineProgressing;

        /// <summary>
        /// Handlers receive the item and an int playlist ID tied to the make online step, as two
        /// separate arguments.
        /// </summary>
        public delegate void PlaylistIDChangedHandler(PlaylistItem _PlaylistItem, int _PlaylistIDMakeOnline);
        /// <summary>
        /// Event when the playlist ID changes
        /// </summary>
        public event PlaylistIDChangedHandler PlaylistIDChanged
        {
            add
            {
                try
                {
                    if (ePlaylistIDChanged == null || Array.IndexOf(ePlaylistIDChanged.GetInvocationList(), value) < 0)
                    {
                        ePlaylistIDChanged += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistIDChanged -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistIDChangedHandler ePlaylistIDChanged;

        /// <summary>
        /// Carries only the new playlist ID, with no item, so handlers must find anything else they
        /// need themselves.
        /// </summary>
        public delegate void UpdateMagicManagerHandler(int _newPlaylistID);
        /// <summary>
        /// Update the magic manager to have a correct cross reference
        /// </summary>
        public event UpdateMagicManagerHandler UpdateMagicManager
        {
            add
            {
                try
                {
                    if (eUpdateMagicManager == null || Array.IndexOf(eUpdateMagicManager.GetInvocationList(), value) < 0)
                    {
                        eUpdateMagicManager += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eUpdateMagicManager -= value;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event UpdateMagicManagerHandler eUpdateMagicManager;

        /// <summary>
        /// Same arguments as PlaylistIDChanged, but it is a separate event, so subscribing to one
        /// does not deliver the other.
        /// </summary>
        public delegate void MakeOnlineOnALinkedPlaylistHandler(PlaylistItem _PlaylistItem, int _PlaylistIDMakeOnline);
        /// <summary>
        /// Event when make online is done on a linked playlist
        /// </summary>
        public event MakeOnlineOnALinkedPlaylistHandler MakeOnlineOnALinkedPlaylist
        {
            add
            {
                try
                {
                    if (eMakeOnlineOnALinkedPlaylist == null || Array.IndexOf(eMakeOnlineOnALinkedPlaylist.GetInvocationList(), value) < 0)
                    {
                        eMakeOnlineOnALinkedPlaylist += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eMakeOnlineOnALinkedPlaylist -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event MakeOnlineOnALinkedPlaylistHandler eMakeOnlineOnALinkedPlaylist;

        /// <summary>
        /// Argument order is new ID first, old ID second; a handler written as (old, new) would
        /// silently swap them, since both are int.
        /// </summary>
        public delegate void PlaylistCopiedChangedHandler(int _newPlaylistID, int _OldPlaylistID);
        /// <summary>
        /// Event when the playlist copy changes
        /// </summary>
        public event PlaylistCopiedChangedHandler PlaylistCopiedChanged
        {
            add
            {
                try
                {
                    if (ePlaylistCopiedChanged == null || Array.IndexOf(ePlaylistCopiedChanged.GetInvocationList(), value) < 0)
                    {
                        ePlaylistCopiedChanged += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistCopiedChanged -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistCopiedChangedHandler ePlaylistCopiedChanged;

        /// <summary>
        /// Handlers receive the PlaylistItem whose operations became pending.
        /// </summary>
        public delegate void PlaylistOperationPendingChangedHandler(PlaylistItem _PlaylistItem);
        /// <summary>
        /// Event when some operation is pending
        /// </summary>
        public event PlaylistOperationPendingChangedHandler SomeOperationPending
        {
            add
            {
                try
                {
                    if (eSomeOperationPending == null || Array.IndexOf(eSomeOperationPending.GetInvocationList(), value) < 0)
                    {
                        eSomeOperationPending += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eSomeOperationPending -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistOperationPendingChangedHandler eSomeOperationPending;

        /// <summary>
        /// Counterpart of SomeOperationPending, with the same single PlaylistItem argument.
        /// </summary>
        public delegate void PlaylistNoMoreOperationPendingChangedHandler(PlaylistItem _PlaylistItem);
        /// <summary>
        /// Event when no more operation is pending
        /// </summary>
        public event PlaylistNoMoreOperationPendingChangedHandler NoMoreOperationPending
        {
            add
            {
                try
                {
                    if (eNoMoreOperationPending == null || Array.IndexOf(eNoMoreOperationPending.GetInvocationList(), value) < 0)
                    {
                        eNoMoreOperationPending += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eNoMoreOperationPending -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistNoMoreOperationPendingChangedHandler eNoMoreOperationPending;

        public delegate void PlaylistNoMoreOperationToExecuteChangedHandler(PlaylistItem _PlaylistItem);
        /// <summary>
        /// Event when no more operation is to execute
        /// </summary>
        public event PlaylistNoMoreOperationPendingChangedHandler NoMoreOperationToExecute
        {
            add
            {
                try
                {
                    if (eNoMoreOperationToExecute == null || Array.IndexOf(eNoMoreOperationToExecute.GetInvocationList(), value) < 0)
                    {
                        eNoMoreOperationToExecute += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eNoMoreOperationToExecute -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistNoMoreOperationPendingChangedHandler eNoMoreOperationToExecute;

        /// <summary>
        /// Takes no arguments, so a handler learns only that a deletion happened, not which
        /// playlist or element was involved.
        /// </summary>
        public delegate void PlaylistDeletedHandler();
        /// <summary>
        /// Event when a playlist is deleted
        /// </summary>
        public event PlaylistDeletedHandler PlaylistDeleted
        {
            add
            {
                try
                {
                    if (ePlaylistDeleted == null || Array.IndexOf(ePlaylistDeleted.GetInvocationList(), value) < 0)
                    {
                        ePlaylistDeleted += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistDeleted -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistDeletedHandler ePlaylistDeleted;

        /// <summary>
        /// Carries only the int ID of the playlist item being moved offline.
        /// </summary>
        public delegate void PlaylistMoveToOfflineHandler(int _PlaylistItemID);
        /// <summary>
        /// Event when a playlist is moved to offline
        /// </summary>
        public event PlaylistMoveToOfflineHandler MovePlaylistToOffline
        {
            add
            {
                try
                {
                    if (eMovePlaylistToOffline == null || Array.IndexOf(eMovePlaylistToOffline.GetInvocationList(), value) < 0)
                    {
                        eMovePlaylistToOffline += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eMovePlaylistToOffline -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistMoveToOfflineHandler eMovePlaylistToOffline;

        /// <summary>
        /// Carries only the error text, with no playlist or item ID.
        /// </summary>
        public delegate void PlaylistDeleteFailedHandler(string _ErrorMessage);
        /// <summary>
        /// Event when playlist deletion fail
        /// </summary>
        public event PlaylistDeleteFailedHandler PlaylistDeleteFailed
        {
            add
            {
                try
                {
                    if (ePlaylistDeleteFailed == null || Array.IndexOf(ePlaylistDeleteFailed.GetInvocationList(), value) < 0)
                    {
                        ePlaylistDeleteFailed += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistDeleteFailed -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistDeleteFailedHandler ePlaylistDeleteFailed;

        /// <summary>
        /// Shared by PlaylistElemLOCK; handlers receive the playlist item ID and the element's int
        /// ID.
        /// </summary>
        public delegate void PlaylistElemHandler(int _PlaylistItemID, int _PlaylistElemID);
        /// <summary>
        /// Event playlist element LOCK 
        /// </summary>
        public event PlaylistElemHandler PlaylistElemLOCK
        {
            add
            {
                try
                {
                    if (ePlaylistElemLOCK == null || Array.IndexOf(ePlaylistElemLOCK.GetInvocationList(), value) < 0)
                    {
                        ePlaylistElemLOCK += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistElemLOCK -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistElemHandler ePlaylistElemLOCK;

        /// <summary>
        /// Handlers receive the element both as an int ID and as a Guid, along with the playlist
        /// item ID.
        /// </summary>
        public delegate void PlaylistElemDeletedHandler(int _PlaylistItemID, int _PlaylistElemID, Guid _PlaylistElemGuid);
        /// <summary>
        /// to listen the modification of a playlist element in the current playlist controler
        /// </summary>
        public event PlaylistElemDeletedHandler PlaylistElemDeleted
        {
            add
            {
                try
                {
                    if (ePlaylistElemDeleted == null || Array.IndexOf(ePlaylistElemDeleted.GetInvocationList(), value) < 0)
                    {
                        ePlaylistElemDeleted += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistElemDeleted -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistElemDeletedHandler ePlaylistElemDeleted;

        /// <summary>
        /// Carries only the playlist item ID, not which element moved or where it went.
        /// </summary>
        public delegate void PlaylistElemMovedHandler(int _PlaylistItemID);
        /// <summary>
        /// to listen the modification of a playlist element in the current playlist controler
        /// </summary>
        public event PlaylistElemMovedHandler PlaylistElemMoved
        {
            add
            {
                try
                {
                    if (ePlaylistElemMoved == null || Array.IndexOf(ePlaylistElemMoved.GetInvocationList(), value) < 0)
                    {
                        ePlaylistElemMoved += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistElemMoved -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistElemMovedHandler ePlaylistElemMoved;

        /// <summary>
        /// Handlers receive the playlist item ID and three Guids: the start element, the stop
        /// element and the group element. The same event reports both grouping and ungrouping, and
        /// the signature has no flag telling the two apart.
        /// </summary>
        public delegate void PlaylistElemGroupedEventHandler(int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemStop, Guid _PlaylistElemGroup);
        /// <summary>
        /// Event when playlistElem grouped or ungrouped
        /// </summary>
        public event PlaylistElemGroupedEventHandler PlaylistElemGrouppedOrUngroupped
        {
            add
            {
                try
                {
                    if (ePlaylistElemGrouppedOrUngroupped == null || Array.IndexOf(ePlaylistElemGrouppedOrUngroupped.GetInvocationList(), value) < 0)
                    {
                        ePlaylistElemGrouppedOrUngroupped += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistElemGrouppedOrUngroupped -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        private event PlaylistElemGroupedEventHandler ePlaylistElemGrouppedOrUngroupped;

        /// <summary>
        /// Carries only the error text of the negative acknowledgement.
        /// </summary>
        public delegate void PlaylistNACKHandler(string _ErrorMessage);
        /// <summary>
        /// to listen the modification of a playlist element in the current playlist controler
        /// </summary>
        public event PlaylistNACKHandler PlaylistNACK
        {
            add
            {
                try
                {
                    if (ePlaylistNACK == null || Array.IndexOf(ePlaylistNACK.GetInvocationList(), value) < 0)
                    {
                        ePlaylistNACK += value;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    ePlaylistNACK -= value;

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        /// <summary>
        /// Like every backing event here, it is null until the first handler is added and becomes
        /// null again after the last one is removed.
        /// </summary>
        private event PlaylistNACKHandler ePlaylistNACK;
        #endregion
    }
}
