/*
 * Binds a roll group of playout channels, one player controller per channel, to a single playlist
 * and turns operator actions into commands sent through m_AVSP. It also keeps m_OnAirElems, a
 * per-player map of which playlist element each roll player holds, what comes next and how much
 * time is left. WakeUp must run first: it builds the playlist controller, the refresh queue, the
 * reset event and the worker thread, and it subscribes to the status-polling events. Destroy, also
 * reached through Sleep, undoes all of that. Status events either relink or unlink the playlist,
 * or update the on-air map directly or through the queue that doRefreshAbRollInfo drains. Ripple
 * assigns channel letters by walking the playlist from a position and cycling normal clips through
 * the group's player numbers, starting at the smallest one, with one SQL update per letter.
 */
namespace RollControler
{
    #region Imports
    using General = TorvoLinReturnCode.General;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using CAVSP;
    using JallaDex;
    using TORVOLINMessageBox;
    using TorvoLinReturnCode;
    using TorvoLinReturnCode.TorvoLinReturnDefinition;
    using RenlaNix;
    using CIpRemoteDb;
    using ErrorManager;
    using IpdDataObject;
    using LorviDor;
    using CLog = Log.CLog;
    using MonitoringManager;
    using PlaylistControler;
    using PlayerControler;
    using System.Threading;
    using StatusPollingII;
    using UserManager;
    #endregion

    public partial class CRollControler : IMonitorable, IPlaylistView
    {
        #region Member
        /// <summary>
        /// Owns the linked playlist and its elements. It is created fresh in each WakeUp and
        /// destroyed in Destroy, so any member that reaches through it before WakeUp throws inside
        /// its try block and only logs.
        /// </summary>
        PlaylistControler.CPlaylistControler m_PlaylistControler;
        /// <summary>
        /// Routes grid double-clicks, mouse-downs and context-menu openings to the playlist
        /// controller it wraps. It is built on m_PlaylistControler in WakeUp and set to null in
        /// Destroy.
        /// </summary>
        PlaylistEventCatcher m_PlaylistEventCatcher;
        /// <summary>
        /// The view this controller paints into. It is also cast to Control to own message boxes,
        /// dialogs and the new-playlist form, so the object passed to the constructor must also be
        /// a Control for those casts to succeed.
        /// </summary>
        IMPlaylistView m_View = null;
        /// <summary>
        /// Command object for the roll engine: Next, Cue, Reset, Check, SetIPDirectorZalneVel and
        /// the playlist broadcasts. Destroy disposes it and sets it to null.
        /// </summary>
        CAVSP m_AVSP;
        /// <summary>
        /// Thread running doRefreshAbRollInfo. Destroy stops it through
        /// CUtilities.CUtil.StopThread.
        /// </summary>
        Thread m_ThreadRefreshAbRollInfo;
        /// <summary>
        /// Refresh requests that wait until a playlist is linked. The playlist-number handler
        /// enqueues them and the worker dequeues them, both under a lock on the queue object
        /// itself.
        /// </summary>
        Queue<CRefreshInfo> m_QueueRefreshInfo;
        /// <summary>
        /// One controller per channel of the linked roll group, in the order they were linked.
        /// Index 0 supplies the machine serial and the user number used by most engine calls and by
        /// the layout string.
        /// </summary>
        private List<PlayerControler.CPlayerControler> m_PlayerControlerList = new List<PlayerControler.CPlayerControler>();
        /// <summary>
        /// One entry per roll player that currently holds an element. It records which element that
        /// is, its row position in the linked playlist, its status byte, the element announced as
        /// next and the time left on the current one.
        /// </summary>
        public class COnAirElem
        {
            /// <summary>
            /// Row position of IDElem in the linked playlist. It is -1 when the element is not in
            /// that playlist, as returned by getElemIpdPosition.
            /// </summary>
            short m_IpdPosition;

            public short IpdPosition
            {
                get { return m_IpdPosition; }
                set { m_IpdPosition = value; }
            }
            /// <summary>
            /// Status byte reported for the player. It is cast to
            /// CIPRemoteConstants.ABRollElemStatus for display and by GetElemStatus, and
            /// GetFirstPlayedElemIpdPos compares it with 2.
            /// </summary>
            byte m_ABRollElemStatus;

            public byte ABRollElemStatus
            {
                get { return m_ABRollElemStatus; }
                set { m_ABRollElemStatus = value; }
            }
            int m_IDElem;

            public int IDElem
            {
                get { return m_IDElem; }
                set { m_IDElem = value; }
            }
            /// <summary>
            /// Element announced as next on this player. int.MaxValue means none, and
            /// ElemCanBeUpdated skips such entries.
            /// </summary>
            int m_IDElemNext;

            public int IDElemNext
            {
                get { return m_IDElemNext; }
                set { m_IDElemNext = value; }
            }
            /// <summary>
            /// Time left on the current element, copied in from the player by CapacityChanged and
            /// refreshOnAirElem. Once it drops to one second or less, ElemCanBeUpdated stops Ripple
            /// from renumbering the next element.
            /// </summary>
            TimeCode m_RemainingTime;

            public TimeCode RemainingTime
            {
                get { return m_RemainingTime; }
                set { m_RemainingTime = value; }
            }

            /// <summary>
            /// Used when a status refresh adds a new entry. The remaining time starts as a default
            /// TimeCode until the player reports one.
            /// </summary>
            public COnAirElem(short _IpdPosition, byte _ABRollElemStatus, int _IDElem, int _IDElemNext)
            {
                m_IpdPosition = _IpdPosition;
                m_ABRollElemStatus = _ABRollElemStatus;
                m_IDElem = _IDElem;
                m_IDElemNext = _IDElemNext;
                m_RemainingTime = new TimeCode();
            }
            /// <summary>
            /// Variant for callers that already know the remaining time.
            /// </summary>
            public COnAirElem(short _IpdPosition, byte _ABRollElemStatus, int _IDElem, int _IDElemNext, TimeCode _RemainingTime)
            {
                m_IpdPosition = _IpdPosition;
                m_ABRollElemStatus = _ABRollElemStatus;
                m_IDElem = _IDElem;
                m_IDElemNext = _IDElemNext;
                m_RemainingTime = _RemainingTime;
            }
        }
        /// <summary>
        /// On-air map keyed by roll player number, which is the _PlayerNum passed to
        /// RefreshABRollInfo. Ripple, the view queries and GetData read it, and every unlink path
        /// clears it.
        /// </summary>
        Dictionary<int, COnAirElem> m_OnAirElems = new Dictionary<int, COnAirElem>();
        Dictionary<short, COnAirElem> m_OnAirElemsByIpdPosition = new Dictionary<short, COnAirElem>();
        /// <summary>
        /// Pairs each player controller with the CChannelView created for it in LinkToRollGroupID.
        /// It is cleared whenever the players are replaced or destroyed.
        /// </summary>
        internal Dictionary<CPlayerControler, CChannelView> m_PlayerControlerViews = new Dictionary<CPlayerControler, CChannelView>();
        /// <summary>
        /// Roll group the players were linked through, and the group byte sent with every Next,
        /// Cue, Reset and Check. Both 0 and 255 count as no group, as IsLinkToRollPlayer shows.
        /// </summary>
        byte m_RollGroupID = (byte)255;
        /// <summary>
        /// Playlist ID for which repaintClipList last ran its reset. -1 forces the next repaint of
        /// a matching playlist to push the playlist number and reset the letters. The event path of
        /// LinkToMPlaylist presets it to the new ID so that reset is skipped.
        /// </summary>
        int m_OldPlaylistItemID = -1;
        #endregion

        #region Properties/Constructors/Destructors
        /// <summary>
        /// Only stores the view. All other state is created by WakeUp, which must be called before
        /// any other member is used.
        /// </summary>
        public CRollControler(IMPlaylistView _View)
        {
            try
            {
                m_View = _View;
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public bool IsLinkToRollPlayer
        {
            get
            {
                // True only for a roll group ID from 1 to 254.
                return m_RollGroupID > 0 && m_RollGroupID != (byte)255;
            }
        }
        /// <summary>
        /// Same range test as IsLinkToRollPlayer, but returns -1 instead of false outside 1 to 254.
        /// </summary>
        public int CurrentRollGroupID
        {
            get
            {
                if (m_RollGroupID > 0 && m_RollGroupID != (byte)255)
                {
                    return m_RollGroupID;
                }
                return -1;
            }
        }

        /// <summary>
        /// Total video duration of the linked playlist, reloaded by repaintClipList from
        /// GetPlaylistDuration. LinkToMPlaylist sets it back to 0 before each link attempt.
        /// </summary>
        int m_PlaylistDuration = 0;
        public int PlaylistDuration
        {
            get { return m_PlaylistDuration; }
            set { m_PlaylistDuration = value; }
        }
        public int GetPlayerNumUSer
        {
            get
            {
                // Returns -1 with no linked player or before the first player has channel info.
                if(m_PlayerControlerList.Count>0 && m_PlayerControlerList[0].CurrentChannelInfo!=null)
                {
                    return m_PlayerControlerList[0].CurrentChannelInfo.NumUser;
                }
                return -1;
            }
        }

        public bool RefreshThumbnails
        {
            get
            {
                try
                {
                    // Before WakeUp creates the controller, this dereference throws and the getter
                    // returns false through the catch.
                    return m_PlaylistControler.RefreshThumbnails;
                }
                catch(Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
                return false;
            }
            set
            {
                try
                {
                    m_PlaylistControler.RefreshThumbnails = value;
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
            }
        }
        #endregion

        #region Public Methods
        public void ClearOperationPending()
        {
            try
            {
                // Forwarded to the playlist controller with no extra checks.
                m_PlaylistControler.ClearOperationPending();
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Builds the runtime state in dependency order. The playlist controller comes before the
        /// event catcher that wraps it. The queue and the reset event exist before the worker
        /// starts, because doRefreshAbRollInfo waits on the event and reads the queue immediately.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                m_PlaylistControler = new PlaylistControler.CPlaylistControler(this);
                m_PlaylistEventCatcher = new PlaylistEventCatcher(m_PlaylistControler);
                m_QueueRefreshInfo = new Queue<CRefreshInfo>();
                // Engine command object built with fixed constructor arguments. Destroy disposes
                // it.
                m_AVSP = new CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 1, 4, 6 });

                m_ManualResetEventRefreshAbRollInfo = new ManualResetEvent(false);
                // The second argument is the worker's maximum stack size in bytes.
                m_ThreadRefreshAbRollInfo = new Thread(new ThreadStart(doRefreshAbRollInfo), 10240);
                m_ThreadRefreshAbRollInfo.Start();

                // Registration exposes GetData and GetName to the monitoring manager. Destroy
                // unregisters.
                MonitorManager.Instance.RegisterMe(this);

                // The five status handlers attached below read m_PlaylistControler.PlaylistItem,
                // so they are hooked only after the controller is awake. Destroy removes the same
                // five handlers.
                m_PlaylistControler.WakeUp();
                StatusPollingClient.ipDirectorZalneVelChanged_RollGroup += new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_RollGroup);
                StatusPollingClient.playerPropertyChanged_RollNextElemPlNumChanged += new EventHandler(StatusPollingClient_playerPropertyChanged_RollNextElemPlNum);
                StatusPollingClient.playerPropertyChanged_RollPaylistNumChanged += new EventHandler(StatusPollingClient_playerPropertyChanged_RollPaylistNumChanged);
                StatusPollingClient.playerPropertyChanged_RollElemPlNumChanged += new EventHandler(StatusPollingClient_playerPropertyChanged_RollElemPlNumChanged);
                StatusPollingClient.playerPropertyChanged_RollModePlayingChanged += new EventHandler(StatusPollingClient_playerPropertyChanged_RollModePlayingChanged);
                // Raised by the playlist controller when a playlist gets linked. Its handler is
                // the only place that wakes the refresh worker.
                m_PlaylistControler.eNewPlaylistLinked += new CPlaylistControler.NewPlaylistLinkedEventHandler(m_PlaylistControler_eNewPlaylistLinked);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// When the newly linked playlist is the current one and still has no elements, it is made
        /// online on the first player's machine, the playlist number is pushed to the channels and
        /// the grid is repainted. If that branch runs with no linked player,
        /// m_PlayerControlerList[0] throws, the exception is logged and the worker is not woken.
        /// </summary>
        void m_PlaylistControler_eNewPlaylistLinked(CPlaylistControler _Sender, PlaylistItem _PlaylistItem)
        {
            try
            {
                if (m_PlaylistControler.PlaylistItem.ID.Value == _PlaylistItem.ID.Value && _PlaylistItem.PlaylistElems.Count==0)
                {
                    int MachineID = m_PlayerControlerList[0].CurrentChannelInfo.LsmSerialNumber;
                    m_PlaylistControler.MakeOnlineTobeDone(MachineID);
                    // from doc : ELM - 3 reset pgm of channels with playlist num
                    SetPlaylistNumOnIpDirectorZalneVel();
                    m_View.RepaintMPlaylist(m_PlaylistControler.PlaylistItem);
                }
                // Wakes the worker so it drains the refreshes that the playlist-number handler
                // queued for this link.
                m_ManualResetEventRefreshAbRollInfo.Set();
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Handles a change of roll playing mode. objParameters holds the channel at 0, a machine
        /// byte at 1, the element ID at 2, the status byte at 3 and the next element ID at 4. Only
        /// the first player whose serial and channel number match acts, and the machine byte
        /// becomes the on-air map key.
        /// </summary>
        void StatusPollingClient_playerPropertyChanged_RollModePlayingChanged(object sender, EventArgs e)
        {
            try
            {
                CEventData args = (CEventData)e;
                if (args != null && args.objParameters.Length > 0)
                {
                    DragDropChannel _channel = (DragDropChannel)args.objParameters[0];
                    byte _machineid = (byte)args.objParameters[1];
                    // The loop only confirms that the channel belongs to this group. The refresh
                    // itself uses the event's values, not the matched controller.
                    foreach (CPlayerControler _control in m_PlayerControlerList)
                    {
                        if (_control.CurrentChannelInfo.LsmSerialNumber == _channel.RoutageMachineNum && _control.CurrentChannelInfo.ChannelNum == _channel.ChannelNum)
                        {
                            RefreshABRollInfo((int)args.objParameters[2], _machineid, (byte)args.objParameters[3], (int)args.objParameters[4]);
                            break;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Same parameter layout and handling as the playing-mode handler, raised when a player's
        /// current roll element changes.
        /// </summary>
        void StatusPollingClient_playerPropertyChanged_RollElemPlNumChanged(object sender, EventArgs e)
        {
            try
            {
                CEventData args = (CEventData)e;
                if (args != null && args.objParameters.Length > 0)
                {
                    DragDropChannel _channel = (DragDropChannel)args.objParameters[0];
                    byte _machineid = (byte)args.objParameters[1];
                    foreach (CPlayerControler _control in m_PlayerControlerList)
                    {
                        if (_control.CurrentChannelInfo.LsmSerialNumber == _channel.RoutageMachineNum && _control.CurrentChannelInfo.ChannelNum == _channel.ChannelNum)
                        {
                            RefreshABRollInfo((int)args.objParameters[2], _machineid, (byte)args.objParameters[3], (int)args.objParameters[4]);
                            break;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Handles a change of the roll playlist number on a channel. The playlist ID is at index
        /// 1, the machine byte at 2, the element ID at 3, the status byte at 4 and the next element
        /// at 5.
        /// </summary>
        void StatusPollingClient_playerPropertyChanged_RollPaylistNumChanged(object sender, EventArgs e)
        {
            try
            {
                CEventData args = (CEventData)e;
                if (args != null && args.objParameters.Length > 0)
                {
                    DragDropChannel _channel = (DragDropChannel)args.objParameters[0];
                    byte _machineid = (byte)args.objParameters[2];
                    foreach (CPlayerControler _control in m_PlayerControlerList)
                    {
                        if (_control.CurrentChannelInfo.LsmSerialNumber == _channel.RoutageMachineNum && _control.CurrentChannelInfo.ChannelNum == _channel.ChannelNum)
                        {
                            // A valid ID, above 0 and not int.MaxValue, that differs from the
                            // linked playlist relinks through the event path. That path asks for
                            // no confirmation and makes repaintClipList skip its reset.
                            if ((int)args.objParameters[1] > 0 && (int)args.objParameters[1] != int.MaxValue)
                            {
                                if (m_PlaylistControler.PlaylistItem.ID.Value != (int)args.objParameters[1])
                                {
                                    LinkToMPlaylist((int)args.objParameters[1], true);
                                    // The refresh is queued instead of applied here. The worker
                                    // drains it only after the eNewPlaylistLinked handler sets the
                                    // reset event, and only while a playlist is linked.
                                    lock (m_QueueRefreshInfo)
                                    {
                                        m_QueueRefreshInfo.Enqueue(new CRefreshInfo(_machineid, (byte)args.objParameters[4], (int)args.objParameters[3], (int)args.objParameters[5]));
                                    }
                                }
                            }
                            else if(m_PlaylistControler.PlaylistItem.ID.Value > 0)
                            {
                                // A channel reporting no playlist (0, negative or int.MaxValue)
                                // while one is linked tears everything down. That covers the
                                // playlist link, every player controller, the roll group, the
                                // on-air map, the view pairs, the view's playlist and its player
                                // list.
                                m_PlaylistControler.Unlink();
                                m_OldPlaylistItemID = -1;
                                UnlinkPlayers();
                                m_RollGroupID = 0;
                                m_OnAirElems.Clear();
                                m_PlayerControlerViews.Clear();
                                m_View.RemovePlaylistFromView();
                                m_View.LinkedPlayerChanged(null);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        
        /// <summary>
        /// Handles a change of the next roll element. It uses the same layout as the
        /// playlist-number event (machine byte at 2, element at 3, status at 4, next at 5) but
        /// applies the refresh directly.
        /// </summary>
        void StatusPollingClient_playerPropertyChanged_RollNextElemPlNum(object sender, EventArgs e)
        {
            try
            {
                CEventData args = (CEventData)e;
                if (args != null && args.objParameters.Length > 0)
                {
                    DragDropChannel _channel = (DragDropChannel)args.objParameters[0];
                    byte _machineid = (byte)args.objParameters[2];
                    foreach (CPlayerControler _control in m_PlayerControlerList)
                    {
                        if (_control.CurrentChannelInfo.LsmSerialNumber == _channel.RoutageMachineNum && _control.CurrentChannelInfo.ChannelNum == _channel.ChannelNum)
                        {
                            RefreshABRollInfo((int)args.objParameters[3], _machineid, (byte)args.objParameters[4], (int)args.objParameters[5]);
                            break;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Handles a roll group change for a channel. Index 0 holds the zero-based channel index,
        /// hence the comparison with ChannelNum minus one. Index 2 holds the new group byte and
        /// index 3 the machine serial as a uint.
        /// </summary>
        void StatusPollingClient_ipDirectorZalneVelChanged_RollGroup(object sender, EventArgs e)
        {
            bool unlink = false;
            try
            {
                CEventData args = (CEventData)e;
                if (args != null && args.objParameters.Length > 0)
                {
                    uint _machineid = (uint)args.objParameters[3];
                    int _channelIndex = (int)args.objParameters[0];
                    byte _rollGroup = (byte)args.objParameters[2];
                    foreach (CPlayerControler _control in m_PlayerControlerList)
                    {
                        if (_control.CurrentChannelInfo.LsmSerialNumber == _machineid && _control.CurrentChannelInfo.ChannelNum == _channelIndex + 1)
                        {
                            // A matching channel leaving its group (0 or 255) causes an unlink
                            // only when no playlist is linked. With a linked playlist the players
                            // stay. The search stops at the first matching channel whose new group
                            // is 0 or 255.
                            if (_rollGroup == 255 || _rollGroup == 0)
                            {
                                if (m_PlaylistControler == null || m_PlaylistControler.PlaylistItem == null || m_PlaylistControler.PlaylistItem.ID.Value <= 0)
                                {
                                    unlink = true;
                                }
                                break;
                            }
                        }
                    }
                    // Same teardown as in the playlist-number handler, except that the view's
                    // playlist is not removed.
                    if (unlink)
                    {
                        m_PlaylistControler.Unlink();
                        m_OldPlaylistItemID = -1;
                        UnlinkPlayers();
                        m_RollGroupID = 0;
                        m_OnAirElems.Clear();
                        m_PlayerControlerViews.Clear();
                        m_View.LinkedPlayerChanged(null);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Tears down everything that WakeUp and the linking methods built. Linked players are
        /// unlinked from PGM and every player is destroyed, the playlist is unlinked and destroyed,
        /// and the handlers are removed. The engine object is disposed, monitoring is unregistered,
        /// the worker is stopped, its event is closed and the view is cleared. WakeUp can run again
        /// afterwards because it recreates each piece.
        /// </summary>
        public void Destroy()
        {
            //end All thread
            try
            {
                foreach (PlayerControler.CPlayerControler pc in m_PlayerControlerList)
                {
                    if (pc.IsLinkedToPGM)
                    {
                        pc.UnLink();
                    }
                    pc.Destroy();
                }
                // The view pairs are cleared together with the list, because both refer to the
                // destroyed controllers.
                m_PlayerControlerList.Clear();
                m_PlayerControlerViews.Clear();

                m_PlaylistEventCatcher = null;
                m_OldPlaylistItemID = -1;
                m_RollGroupID =0;
                if (m_PlaylistControler != null)
                {
                    m_PlaylistControler.Unlink();
                    m_PlaylistControler.Destroy();
                }
                // Removing a new delegate instance works because delegate equality compares the
                // target and the method, so it matches the handler added in WakeUp.
                StatusPollingClient.ipDirectorZalneVelChanged_RollGroup -= new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_RollGroup);
                StatusPollingClient.playerPropertyChanged_RollNextElemPlNumChanged -= new EventHandler(StatusPollingClient_playerPropertyChanged_RollNextElemPlNum);
                StatusPollingClient.playerPropertyChanged_RollPaylistNumChanged -= new EventHandler(StatusPollingClient_playerPropertyChanged_RollPaylistNumChanged);
                StatusPollingClient.playerPropertyChanged_RollElemPlNumChanged -= new EventHandler(StatusPollingClient_playerPropertyChanged_RollElemPlNumChanged);
                StatusPollingClient.playerPropertyChanged_RollModePlayingChanged -= new EventHandler(StatusPollingClient_playerPropertyChanged_RollModePlayingChanged);
                if (m_AVSP != null)
                {
                    m_AVSP.Dispose();
                    m_AVSP = null;
                }
                MonitorManager.Instance.UnRegisterMe(this);
                // The worker's loop exits only on ThreadAbortException, so it keeps running until
                // this stop.
                if (m_ThreadRefreshAbRollInfo != null)
                {
                    CUtilities.CUtil.StopThread(m_ThreadRefreshAbRollInfo);
                    m_ThreadRefreshAbRollInfo = null;
                }
                if (m_ManualResetEventRefreshAbRollInfo != null)
                {
                    // Closed only after the worker is stopped, since the worker blocks in WaitOne
                    // on this event.
                    m_ManualResetEventRefreshAbRollInfo.Close();
                }
                m_View.LinkedPlayerChanged(null);
                m_View.RemovePlaylistFromView();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void Sleep()
        {
            try
            {
                // Sleeping releases everything, and a later WakeUp rebuilds it from scratch.
                Destroy();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Does nothing, without a message, while any player holds an element (RollElemPlNum above
        /// 0) with RollModeIsPlaying equal to 2. LoadPlaylistBasedOnPlLsmID uses the same guard,
        /// and Reset uses it with a message.
        /// </summary>
        public void LoadPlaylistBasedOnName(string _plName)
        {
            bool warn = false;
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    for (int i = 0; i < m_PlayerControlerList.Count; i++)
                    {
                        if (m_PlayerControlerList[i].InfoPlayer.RollElemPlNum.Value > 0 && m_PlayerControlerList[i].InfoPlayer.RollModeIsPlaying.Value == (byte)2)
                        {
                            warn = true;
                        }
                    }
                }
                if (!warn)
                {
                    m_PlaylistControler.LoadPlaylistBasedOnName(_plName);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Same playing guard as LoadPlaylistBasedOnName. The controller reports the found
        /// playlist's ID through _plid, and a positive ID is linked through the manual path of
        /// LinkToMPlaylist, which may ask the user. Returns the controller's load result, or false
        /// when guarded or on an exception.
        /// </summary>
        public bool LoadPlaylistBasedOnPlLsmID(int _plLsmID, int _numUser)
        {
            bool warn = false;
            bool isLoaded=false;
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    for (int i = 0; i < m_PlayerControlerList.Count; i++)
                    {
                        if (m_PlayerControlerList[i].InfoPlayer.RollElemPlNum.Value > 0 && m_PlayerControlerList[i].InfoPlayer.RollModeIsPlaying.Value == (byte)2)
                        {
                            warn = true;
                        }
                    }
                }
                if (!warn)
                {
                    int _plid =-1;
                    // The last argument is passed as false, and the link is done here afterwards
                    // rather than by the controller.
                    isLoaded = m_PlaylistControler.LoadPlaylistBasedOnPlLsmID(_plLsmID, _numUser, ref _plid, false);
                    if (_plid > 0)
                    {
                        LinkToMPlaylist(_plid);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return isLoaded;
        }

        public void PlaylistUpdated(PlaylistItem _playlistItem)
        {
        }

        /// <summary>
        /// Manual link: the confirmations, the online transfer and the playlist-number push all
        /// apply.
        /// </summary>
        public void LinkToMPlaylist(int _PlaylistID)
        {
            try
            {
                LinkToMPlaylist(_PlaylistID, false);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Links the roll group to _PlaylistID. It does nothing without linked players or when that
        /// playlist is already linked. Manual links may be refused or need a yes, then make the
        /// playlist online on the first player's machine and push the playlist number. Links raised
        /// from a channel's playlist-number report skip all of that.
        /// </summary>
        public void LinkToMPlaylist(int _PlaylistID, bool _fromEvent)
        {
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    if (m_PlaylistControler == null || m_PlaylistControler.PlaylistItem.ID.Value !=_PlaylistID)
                    {
                        int MachineID = m_PlayerControlerList[0].CurrentChannelInfo.LsmSerialNumber;
                        string plName, varID;
                        CIPRemoteConstants.SQLStatus status;
                        if (!_fromEvent)
                        {
                            plName = "";
                            varID = "";
                            status = CIPRemoteConstants.SQLStatus.ST_Undefined;
                            // A playlist playing on any channel blocks a manual link. The user
                            // sees its name and varID and nothing changes.
                            int alreadyOpenPLID = IsPlaylistPlayingOnChannel();
                            if (alreadyOpenPLID > 0)
                            {
                                GetPlaylistNameAndVarID(alreadyOpenPLID, out plName, out varID, out status);
                                ZensaRo.MessageBox.Show((Control)this.m_View, JallaDex.RsxMgr.GetString("ROLL_PL_PLAYING", plName, varID), JallaDex.RsxMgr.GetString("ROLL_OPEN_PL"), MessageBoxButtons.OK);
                                return;
                            }
                            else if (m_PlaylistControler.PlaylistItem.ID.Value > 0)
                            {
                                // Replacing an already linked playlist needs a yes from the user.
                                // The exception is a target whose SQL status is ST_InTransfer or
                                // ST_InLocalCopy, which proceeds without asking.
                                GetPlaylistNameAndVarID(_PlaylistID, out plName, out varID, out status);
                                switch (status)
                                {
                                    case CIPRemoteConstants.SQLStatus.ST_InTransfer:
                                    case CIPRemoteConstants.SQLStatus.ST_InLocalCopy:
                                        break;
                                    default:
                                        if (ZensaRo.MessageBox.Show((Control)this.m_View, JallaDex.RsxMgr.GetString("ABROLL_LINK_PL", m_PlaylistControler.PlaylistItem.Name.Value.Trim(), m_PlaylistControler.PlaylistItem.VarID.Value.Trim(),plName,varID), JallaDex.RsxMgr.GetString("ROLL_OPEN_PL"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            break;
                                        }
                                        return;
                                }
                            }
                        }
                        else
                        {
                            // Recording the ID here makes repaintClipList skip its playlist-number
                            // push and reset for this playlist.
                            m_OldPlaylistItemID = _PlaylistID;
                        }
                        // The duration is recomputed by repaintClipList once the new playlist is
                        // painted.
                        m_PlaylistDuration = 0;
                        // The rest runs only when the playlist controller reports a successful
                        // link.
                        if (m_PlaylistControler.LinkToPlaylist(_PlaylistID))
                        {
                            bool specTransfert = false;
                            if (!_fromEvent)
                            {
                                // The controller sets specTransfert. When it is true, both the
                                // repaint and the playlist-number push below are skipped.
                                m_PlaylistControler.MakeOnlineTobeDone(MachineID, out specTransfert);
                                // A playlist using loops, GPIs, special start modes, effects,
                                // black clips, tags or a non-default speed is reported to the
                                // error manager. The link itself is kept.
                                if(CheckMPlaylistContainsPlaylistFonction())
                                {
                                    CErrorManager.ErrorManager.AddError(null, "MPLAYLIST_CONTAINS_PL_FONCTIONS", m_PlaylistControler.PlaylistItem.Name.Value.Trim());
                                }
                            }
                            if (!specTransfert)
                            {
                                m_View.RepaintMPlaylist(m_PlaylistControler.PlaylistItem);
                                if (!_fromEvent)
                                {
                                    SetPlaylistNumOnIpDirectorZalneVel();
                                }
                            }

                            // Loop modes are removed from the players after every successful link,
                            // even when the repaint was skipped.
                            CheckLoopOnCanal();
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Clears clip or playlist looping on each player that has either one set, with one
        /// RemoveLoopMode call per such player.
        /// </summary>
        internal void CheckLoopOnCanal()
        {
            try
            {
                // Check Loop on canal and advertize not do to on roll engine
                if (m_PlayerControlerList.Count > 0)
                {
                    foreach (CPlayerControler playerControler in m_PlayerControlerList)
                    {
                        if (playerControler.InfoPlayer.ClipLoopType != (byte)CIPRemoteConstants.LOOPTYPE.LOOPTYPE_NONE
                            || playerControler.InfoPlayer.LoopPlaylist.Value)
                        {
                            playerControler.RemoveLoopMode();
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Returns the roll playlist ID of the last player, in list order, whose RollPaylistNum is
        /// valid (above 0, not int.MaxValue) and whose RollModeIsPlaying is 2. Returns 0 when no
        /// player matches.
        /// </summary>
        public int IsPlaylistPlayingOnChannel()
        {
            int playlistID = 0;
            try
            {
                foreach (CPlayerControler _control in m_PlayerControlerList)
                {
                    if (_control.InfoPlayer.RollPaylistNum.Value > 0 && _control.InfoPlayer.RollPaylistNum.Value != int.MaxValue && _control.InfoPlayer.RollModeIsPlaying.Value == (byte)2)
                    {
                        playlistID = _control.InfoPlayer.RollPaylistNum.Value;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return playlistID;
        }

        /// <summary>
        /// Opens the new-playlist form only when no playlist is playing on the group. Matrix
        /// shortcuts are deactivated first, and the form is shown modeless, owned by the view and
        /// set to the first player's machine serial.
        /// </summary>
        public void NewPlaylist()
        {
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    string plName = "";
                    string varID = "";
                    CIPRemoteConstants.SQLStatus status = CIPRemoteConstants.SQLStatus.ST_Undefined;
                    int alreadyOpenPLID = IsPlaylistPlayingOnChannel();
                    if (alreadyOpenPLID>0)
                    {
                        GetPlaylistNameAndVarID(alreadyOpenPLID, out plName, out varID, out status);
                        ZensaRo.MessageBox.Show((Control)this.m_View, JallaDex.RsxMgr.GetString("ROLL_PL_PLAYING", plName, varID), JallaDex.RsxMgr.GetString("ROLL_OPEN_PL"), MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                        NewPlaylist frmNewPl = new NewPlaylist(this.m_View, -1, -1, m_PlayerControlerList[0].CurrentChannelInfo.LsmSerialNumber, m_PlaylistControler, false, "", true);
                        frmNewPl.Show((Control)this.m_View);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void CopyClipLocally(bool _CopyLong)
        {
            try
            {
                if (_CopyLong)
                {
                    // The -1 argument is passed through unchanged to CopyLong, and likewise to
                    // CopyShort below.
                    m_PlaylistControler.CopyLong(-1);
                }
                else
                {
                    m_PlaylistControler.CopyShort(-1);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void Publish()
        {
            try
            {
                m_PlaylistControler.Publish((Control)this.m_View);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void Edit()
        {
            try
            {
                m_PlaylistControler.EditPlaylist((Control)this.m_View);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void Properties()
        {
            try
            {
                m_PlaylistControler.ShowProperties();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Deletion is refused while the first player's roll playlist number equals the linked
        /// playlist. Only the first player is checked.
        /// </summary>
        public void DeletePlaylist()
        {
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    if (m_PlayerControlerList[0].InfoPlayer.RollPaylistNum.Value != m_PlaylistControler.PlaylistItem.ID.Value)
                    {
                        m_PlaylistControler.DeletePlaylist(-1);
                    }
                    else
                    {
                        string channelName="" ;
                        for(int i=0;i<m_PlayerControlerList.Count;i++)
                        {
                            channelName +=m_PlayerControlerList[i].CurrentChannelInfo.ChannelName.Trim()+", ";
                        }
                        // Drops the trailing separator: "A, B, " becomes "A, B". The list is never
                        // empty here because the player count was checked above.
                        channelName = channelName.Substring(0, channelName.Length - 2);
                        CErrorManager.ErrorManager.AddError(null, "MPLAYLIST_CANNOT_DELETE_PL", m_PlaylistControler.PlaylistItem.Name.Value.Trim(), channelName);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void SetAsDefault()
        {
            try
            {
                m_PlaylistControler.SetAsDefaultPL();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void RemoveFromBin()
        {
            try
            {
                m_PlaylistControler.RemoveFromBin();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void DragDrop(CExchangeObjects _ddObjects, int X, int Y, HightLightTracker _hightLightTracker, DataGridView.HitTestInfo hitest)
        {
            try
            {
                m_PlaylistControler.DragDrop(_ddObjects, hitest, false, false, (Control)this.m_View, _hightLightTracker);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// No Insert Allowed in Roll Control
        /// </summary>
        /// <param name="_Position"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AppendGroupID"></param>
        /// <param name="_AppendLoop"></param>
        /// <param name="_AppendLoopID"></param>
        /// <param name="_ActionRestoreForElemPlaylist"></param>
        /// <returns></returns>
        public bool InsertElem(int _Position,
                                int _AssetItemID,
                                int _AppendGroupID,
                                bool _AppendLoop,
                                int _AppendLoopID,
                                CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            bool retour = false;
            return retour;
        }
        /// <summary>
        /// Returns the controller's error text, or an empty string when the controller throws.
        /// </summary>
        public string MoveElem(int _PlaylistElemID, int _NewPosition, bool _AppendToGroup, bool _AppendLoop, Guid _OperationGroupGuid)
        {
            string errorText = "";
            try
            {
                errorText = m_PlaylistControler.MoveElemForRollControler(_PlaylistElemID, _NewPosition, _AppendToGroup, _AppendLoop, _OperationGroupGuid);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return errorText;
        }
        /// <summary>
        /// Acts only on a single selected row. The row's element is not deleted when its player
        /// currently holds it with RollModeIsPlaying 2, and the error then names the element's
        /// VarID and the player's letter. Otherwise the action is logged with user and playlist
        /// before the controller deletes the selection.
        /// </summary>
        public void DeleteElem()
        {
            try
            {
                if (m_View.getClipListSelectedRows().Count == 1)
                {
                    int _IndexDatagrid = m_View.getClipListSelectedRows()[0];
                    CPlayerControler _controler = this.GetPlayerControlerConcerned(_IndexDatagrid);
                    if (_controler != null && _controler.InfoPlayer.RollElemPlNum.Value > 0 && _controler.InfoPlayer.RollModeIsPlaying.Value == (byte)2 && _controler.InfoPlayer.RollElemPlNum.Value == m_PlaylistControler.PlaylistItem.PlaylistElems[_IndexDatagrid].Value.ID.Value)
                    {
                        CErrorManager.ErrorManager.AddError((Control)this.m_View, "ABROLL_DELETE_ELEM_PLAYING", m_PlaylistControler.PlaylistItem.PlaylistElems[_IndexDatagrid].Value.VarID.Value, CUtilities.GetLetterForChannelMPlaylist(_controler.InfoPlayer.RollPlayerNum.Value));
                    }
                    else
                    {
                        CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                        " Pressed on Delete elem. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                        + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim()
                                                        + " Elem position concerned : " + m_View.getClipListSelectedRows()[0]);
                        m_PlaylistControler.DeleteElem(false);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// API variant: the element is found by ID through getElemIpdPosition, yet the call still
        /// requires exactly one selected row in the view. Returns true only when DeleteElemForAPI
        /// reports the deletion. An element that its player holds with RollModeIsPlaying 2 is left
        /// alone and false is returned.
        /// </summary>
        public bool DeleteElem(int _idElem)
        {
            bool isDeleted = false;
            try
            {
                if (m_View.getClipListSelectedRows().Count == 1)
                {
                    int _IndexDatagrid = getElemIpdPosition(_idElem);
                    CPlayerControler _controler = this.GetPlayerControlerConcerned(_IndexDatagrid);
                    if (_controler == null || _controler.InfoPlayer.RollElemPlNum.Value <= 0 || _controler.InfoPlayer.RollModeIsPlaying.Value != (byte)2 || _controler.InfoPlayer.RollElemPlNum.Value != _idElem)
                    {
                        isDeleted = m_PlaylistControler.DeleteElemForAPI(_idElem);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return isDeleted;
        }
        public void MouseMove(int X, int Y, MouseButtons _mouseButton)
        {
            try
            {
                m_PlaylistControler.MouseMove(X, Y, _mouseButton);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                m_PlaylistEventCatcher.clipListDataGrid_CellDoubleClick(sender, e);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                m_PlaylistEventCatcher.clipListDataGrid_MouseDown(sender, e);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Undo 1 Command
        /// </summary>
        public void Undo()
        {
            try
            {
                m_PlaylistControler.Undo();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Redo 1 Command
        /// </summary>
        public void Redo()
        {
            try
            {
                m_PlaylistControler.Redo();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        public void ClearUndoRedoCommandes()
        {
            try
            {
                m_PlaylistControler.ClearUndoRedoCommandes();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        #region NO Used
        public void FocusOnPlaylistPanel()
        {
            try
            {
                this.m_View.ActivateView();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void ForceRedrawLockForm()
        {/* NOT USED */}

        public bool GetLicencePlActivate()
        {/* NOT USED */
            return false;
        }

        public Point GetMousePosition()
        {/* NOT USED */
            return new Point();
        }

        public bool IsActiveControl()
        {/* NOT USED */
            return false;
        }

        public bool IsLinkedToShuttle
        {
            get
            {/* NOT USED */
                return false;
            }
            set
            {/* NOT USED */
            }
        }

        public void LockChanged(LockType _LockType)
        {/* NOT USED */}

        public void LockClipListDataGrid(bool _status)
        {/* NOT USED */}

        public void LockClipListPanel(bool _LockState)
        {/* NOT USED */}

        /// <summary>
        /// Returns the first player's machine ID only when the linked playlist has no serial (0 or
        /// less) or a different one. It returns 0 when the serials match or no player is linked,
        /// and -1 on an exception.
        /// </summary>
        public int MachineID
        {
            get
            {/* NOT USED */
                try
                {
                    int machineID = 0;
                    if (m_PlayerControlerList.Count > 0)
                    {
                        if (m_PlaylistControler.PlaylistItem.LsmSerialNum.Value <= 0 || m_PlaylistControler.PlaylistItem.LsmSerialNum.Value != (int)m_PlayerControlerList[0].MachineID)
                        {
                            machineID = (int)m_PlayerControlerList[0].MachineID;
                        }
                    }
                    return machineID;
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                    return -1;
                }
            }
        }

        public void MaximiseMinimiseLoop(int _rowIndex)
        {/* NOT USED */}

        public DialogResult MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {/* NOT USED */
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Shows a message box owned by the view. If showing it throws, the result is
        /// DialogResult.No.
        /// </summary>
        public DialogResult MessageBoxYesNo(string _texte, string _caption, MessageBoxButtons _button)
        {/* NOT USED */
            try
            {
                return TORVOLINMessageBox.ZensaRo.MessageBox.Show((Control)m_View, _texte, _caption, _button);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
                return DialogResult.No;
            }
        }

        public void OnAirChanged(bool _OnAirState)
        {/* NOT USED */}

        public DataGridView OnAirDataGrid
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public Form ParentForm
        {
            get { return null; }
        }

        public int PlayerIndex
        {
            get { return 0; }
        }

        public void PlayerInfoChanged(PlayerControler.CChannelInfos _ChannelInfo)
        {/* NOT USED */}

        public void PlaylistDeleted()
        {/* NOT USED */
            try
            {
                m_View.RemovePlaylistFromView();
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items)
        {/* NOT USED */}

        public void Reinit(bool _AlsoChannelName)
        {/* NOT USED */}

        public void RemoveOldOnAirRow(uint _ElemId)
        {/* NOT USED */}

        public List<int> ReorderSelectedItems(List<int> _Selectedrows)
        {/* NOT USED */
            return null;
        }

        public void ResetPlaylistTransition()
        {/* NOT USED */}

        public int ScrollValue
        {
            get
            {/* NOT USED */
                return -1;
            }
        }

        public void SetAsActivePlaylistTitleBar()
        {/* NOT USED */}

        public void SetAsInActivePlaylistTitleBar()
        {/* NOT USED */}

        public void SetLoopMenu()
        {
            try
            {
                m_View.SetLoopMenu();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public bool UnlinkchannelForSpecificTab(int _TabIndex, Control _parent)
        {/* NOT USED */
            return false;
        }

        public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber)
        {/* NOT USED */
            return -1;
        }
        
        public void WaitingIconeSatusChanged(bool _Running)
        {/* NOT USED */
            try
            {
                // Nothing is forwarded when no view is set.
                if(m_View!=null)
                {
                    m_View.WaitingIconeSatusChanged(_Running);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        #endregion
        #endregion

        #region Shared Methods
        #region Monitoring
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {/* NOT USED */}

        /// <summary>
        /// Fills the monitoring output. The grid gets one line per on-air entry with element ID,
        /// position, channel letter and status name. The list gets two rows per player: the first
        /// from InfoPlayer, the second from IPDirectorZalneVel, which carries no IdNextClip value.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                if (m_OnAirElems.Count > 0)
                {
                    Dictionary<int, COnAirElem>.Enumerator simpEnum = m_OnAirElems.GetEnumerator();
                    while (simpEnum.MoveNext())
                    {
                        _Grid.AddValue("Elem ID: ", simpEnum.Current.Value.IDElem + " IpdPosition: " + simpEnum.Current.Value.IpdPosition +" on channel "+ CUtilities.GetLetterForChannelMPlaylist(simpEnum.Current.Key) + " is " + ((CIPRemoteConstants.ABRollElemStatus)simpEnum.Current.Value.ABRollElemStatus).ToString());
                    }
                }

                // Column order must match the order of values in each AddRow below.
                List lst = new List(0, "Player Controller");
                lst.AddColumn("ChannelName");
                lst.AddColumn("RollElemPlNum");
                lst.AddColumn("RollGroup");
                lst.AddColumn("RollIrqDelay");
                lst.AddColumn("RollModeIsPlaying");
                lst.AddColumn("RollNextElemPlNum");
                lst.AddColumn("RollPaylistNum");
                lst.AddColumn("RollPlayerNum");
                lst.AddColumn("IdNextClip");
                foreach(CPlayerControler _pc in m_PlayerControlerList)
                {
                    lst.AddRow(new string[] { _pc.CurrentChannelInfo.ChannelName+" InfoPlayer", _pc.InfoPlayer.RollElemPlNum.Value.ToString(), _pc.InfoPlayer.RollGroup.Value.ToString(), _pc.InfoPlayer.RollIrqDelay.Value.ToString(), _pc.InfoPlayer.RollModeIsPlaying.Value.ToString(), _pc.InfoPlayer.RollNextElemPlNum.Value.ToString(), _pc.InfoPlayer.RollPaylistNum.Value.ToString(), _pc.InfoPlayer.RollPlayerNum.Value.ToString(), _pc.InfoPlayer.IdNextClip.Value.ToString() });
                }
                foreach (CPlayerControler _pc in m_PlayerControlerList)
                {
                    lst.AddRow(new string[] { _pc.CurrentChannelInfo.ChannelName+" IPDirectorZalneVel", _pc.IPDirectorZalneVel.RollElemPlNum.Value.ToString(), _pc.IPDirectorZalneVel.RollGroup.Value.ToString(), _pc.IPDirectorZalneVel.RollIrqDelay.Value.ToString(), _pc.IPDirectorZalneVel.RollModeIsPlaying.Value.ToString(), _pc.IPDirectorZalneVel.RollNextElemPlNum.Value.ToString(), _pc.IPDirectorZalneVel.RollPaylistNum.Value.ToString(), _pc.IPDirectorZalneVel.RollPlayerNum.Value.ToString() });
                }
                _List.AddList(lst);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public string GetName()
        {
            return "RollControler";
        }
        #endregion
        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {/* NOT USED */}
        public void LinkedChannelChanged()
        {/* NOT USED */ }
        public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem)
        {/* NOT USED */ }
        public void AddItemToPopupChannel(List<ToolStripItem> _Items)
        {/* NOT USED */ }
        public void CancelEditDatagrid()
        {/* NOT USED */ }

        public void ChangeCreationDate(DateTime _DateTime)
        {/* NOT USED */ }

        public void ChangeDuration(int _DurationValue, byte _VideoFormat)
        {/* NOT USED */ }

        public void ChangeEffectMenuStrip(bool _PGMPRV)
        {/* NOT USED */ }

        public void ChangeEndTime(TimeCode _TC, byte _videoFormat)
        {/* NOT USED */ }

        public void ChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {/* NOT USED */ }

        public void ChangeLoopButtonState(byte _LoopMode)
        {/* NOT USED */ }

        public void ChangePasteState(bool _PasteState)
        {/* NOT USED */ }

        public void ChangeStartTime(TimeCode _TC, byte _videoFormat)
        {/* NOT USED */ }

        public void ChangeStateEndCueZone(byte _status, string _duration)
        {/* NOT USED */ }

        public void ChangeStateGotoButtons(bool _GotoSate)
        {/* NOT USED */ }

        public void ChangeStateMenuEndCue(bool _activated)
        {/* NOT USED */ }

        public void ChangeStateMenuPostRoll(bool _activated, string _duration)
        {/* NOT USED */ }

        public void ChangeStatePauseButton(bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {/* NOT USED */ }

        public void ChangeStatePlayButton(bool _PlayState)
        {/* NOT USED */ }

        public void ChangeStatePostRollZone(byte _status, string _duration)
        {/* NOT USED */ }

        public void ChangeStatePreviewTransitionButton(bool _PreviewState)
        {/* NOT USED */ }

        public void ChangeStateSkipButton(bool _SkipSate)
        {/* NOT USED */ }

        public void CheckLockState()
        {/* NOT USED */ }

        public void ClearAllPopupChannel()
        {/* NOT USED */ }

        public void ClearClipBoard()
        {/* NOT USED */ }

        public void ClearLinkedClips()
        {/* NOT USED */ }

        public IpdDataGridView ClipListDataGrid
        {
            get
            {/* NOT USED */
                return this.m_View.MPlaylistDataGrid;
            }
        }

        public void DisableEffectButton()
        {/* NOT USED */ }

        public void DisableEndCueMenu()
        {/* NOT USED */ }

        public void DisablePostRollMenu()
        {/* NOT USED */ }

        public void EffectIsEnable(bool _EffectSate)
        {/* NOT USED */ }

        public void EnableEffectButton()
        {/* NOT USED */ }

        public void EnableOnAirClipList()
        {/* NOT USED */ }

        public void EnterEditModeGoToTC()
        {/* NOT USED */ }

        public void EnterEditModeTimeUntilTransition()
        {/* NOT USED */ }
        /// <summary>
        /// Restores the grid's column layout from UserParams.MPlaylistGridParams for the current
        /// user. Nothing happens when the connection Status is not 1 or the stored value is null,
        /// DBNull or blank. The temporary connection is destroyed in finally on every path.
        /// </summary>
        public void InitMPlaylistGrid()
        {
            CIpRemoteDb localDBTmp = null;

            try
            {
                localDBTmp = new CIpRemoteDb(" MPLaylist InitLayout", m_LogType);
                if (localDBTmp.Status == 1)
                {
                    object _value=null;
                    localDBTmp.Scalar(ref _value, "SELECT MPlaylistGridParams FROM UserParams WHERE UserID=@1", CUserManager.UserManager.UserID);
                    if (_value != null && _value != DBNull.Value && ((string)_value).Trim() != "")
                    {
                        m_View.InitColumnMPlaylistDatagrid((string)_value);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            finally
            {
                try
                {
                    if (localDBTmp != null)
                    {
                        localDBTmp.Destroy();
                        localDBTmp = null;
                    }
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
            }
        }
        /// <summary>
        /// Writes the layout string to the same column that InitMPlaylistGrid reads. A non-OK
        /// result is only logged.
        /// </summary>
        public void SaveColumnGridState(string _info_column)
        {
            CIpRemoteDb localDBTmp = null;
            try
            {
                localDBTmp = new CIpRemoteDb(" SaveColumnMPlaylistGridState", m_LogType);
                string requete = "UPDATE UserParams SET MPlaylistGridParams=@1 WHERE UserID=@2";
                if (localDBTmp.Status == 1)
                {
                    int affectedRow = 0;

                    if (localDBTmp.Update(out affectedRow, requete, _info_column, CUserManager.UserManager.UserID) != (TorvoLinCode)General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Update failed in SaveColumnMPlaylistGridState");
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            finally
            {
                try
                {
                    if (localDBTmp != null)
                    {
                        localDBTmp.Destroy();
                        localDBTmp = null;
                    }
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
            }
        }

        public void NewPlaylistLinked(PlaylistItem _playlistItem)
        {/* NOT USED */ }

        public void playingPostRoll(bool _isPlaying)
        {/* NOT USED */ }

        public void refreshAuxClip(string _clipinfo)
        {/* NOT USED */ }

        /// <summary>
        /// Runs only for a playlist whose serial is positive and equals the first player's machine
        /// ID. That ID is 0 with no players, so nothing happens then. Each matching repaint reloads
        /// the total duration, re-resolves the on-air positions and repaints the grid.
        /// </summary>
        public void repaintClipList(PlaylistItem _playlistItem)
        {
            try
            {
                int MachingID = 0;
                if (m_PlayerControlerList.Count > 0)
                {
                    MachingID = (int)m_PlayerControlerList[0].MachineID;
                }
                if (_playlistItem.LsmSerialNum.Value > 0 && _playlistItem.LsmSerialNum.Value == MachingID)
                {
                    // from doc : ELM - 3 reset pgm of channels with playlist num
                    if (m_OldPlaylistItemID != _playlistItem.ID.Value)
                    {
                        m_OldPlaylistItemID = _playlistItem.ID.Value;
                        if(m_PlayerControlerList.Count>0 && m_PlayerControlerList[0].InfoPlayer.RollPaylistNum.Value !=_playlistItem.ID.Value)
                        {
                            SetPlaylistNumOnIpDirectorZalneVel();
                            Thread.Sleep(500);
                        }
                        RippleAndCue(0, true);
                    }
                    m_PlaylistDuration = GetPlaylistDuration(_playlistItem.ID.Value);
                    CheckElemOnAirPosition();
                    m_View.RepaintMPlaylist(_playlistItem);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void resetAllClipListItemsColors()
        {/* NOT USED */ }

        public void resetMenu(int _SelectedColumnIndex, bool _DisplayInsertLive)
        {
            try
            {
                m_View.ResetMenu(_SelectedColumnIndex, _DisplayInsertLive);
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void resetOnAirTimes()
        {/* NOT USED */ }

        public void setAsRunLog(bool _stateAsRunLog)
        {/* NOT USED */ }

        public void setClipListItemsColor(int _Index, int _ItemPosition)
        {/* NOT USED */ }

        public void setConnectedChannel(string _Channel)
        {/* NOT USED */ }

        public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition)
        {/* NOT USED */ }

        /// <summary>
        /// set progress Bar when update elements on Roll Players
        /// </summary>
        /// <param name="_percentage"></param>
        public void setOnlineProgressBar(int _percentage)
        {
            try
            {
                m_View.setOnlineProgressBar(_percentage);
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void setProgressBarVisible(bool _State)
        {/* NOT USED */ }

        public void setTcBreakBox(TimeCode _value)
        {/* NOT USED */ }

        public void setTcCurtransitionBox(TimeCode _Value)
        {/* NOT USED */ }

        public void setTcNexttranstionBox(TimeCode _Value)
        {/* NOT USED */ }

        public void updateValueModeEdit(bool _EditMode)
        {/* NOT USED */ }
        #endregion

        /// <summary>
        /// Reacts only to the linked playlist and only when the element at _IpdPosition is a clip.
        /// PlaylistElems is indexed by the IPD position here, as in Play, Cue and Pause, so
        /// positions and list indexes are taken to coincide.
        /// </summary>
        public void CheckPlaylistAtThisPosition(int _PlaylistItemID, int _IpdPosition)
        {
            try
            {
                if (_PlaylistItemID == m_PlaylistControler.PlaylistItem.ID.Value)
                {
                    if (m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP)
                    {
                        CheckElemOnAirPosition();
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// A refresh deferred until a playlist is linked. IndexChannel carries the byte that
        /// becomes the on-air map key, and the other fields map one to one onto RefreshABRollInfo's
        /// arguments.
        /// </summary>
        public class CRefreshInfo
        {
            int m_IndexChannel;

            public int IndexChannel
            {
                get { return m_IndexChannel; }
                set { m_IndexChannel = value; }
            }
            byte m_ABRollElemStatus;

            public byte ABRollElemStatus
            {
                get { return m_ABRollElemStatus; }
                set { m_ABRollElemStatus = value; }
            }
            int m_IDElem;

            public int IDElem
            {
                get { return m_IDElem; }
                set { m_IDElem = value; }
            }
            int m_IDElemNext;

            public int IDElemNext
            {
                get { return m_IDElemNext; }
                set { m_IDElemNext = value; }
            }
            public CRefreshInfo(int _IndexChannel, byte _ABRollElemStatus, int _IDElem, int _IDElemNext)
            {
                m_IndexChannel = _IndexChannel;
                m_ABRollElemStatus = _ABRollElemStatus;
                m_IDElem = _IDElem;
                m_IDElemNext = _IDElemNext;
            }
        }

        /// <summary>
        /// Wakes the worker. The eNewPlaylistLinked handler sets it, WakeUp creates it and Destroy
        /// closes it.
        /// </summary>
        ManualResetEvent m_ManualResetEventRefreshAbRollInfo = null;

        /// <summary>
        /// Worker loop: wait for the event, reset it, then drain the queue while a playlist is
        /// linked. Requests present while the playlist ID is 0 stay queued until the next wake-up.
        /// </summary>
        void doRefreshAbRollInfo()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        m_ManualResetEventRefreshAbRollInfo.WaitOne();
                        m_ManualResetEventRefreshAbRollInfo.Reset();
                        while (m_QueueRefreshInfo.Count > 0 && m_PlaylistControler.PlaylistItem.ID.Value > 0)
                        {
                            // Declared inside the loop body, so each queued delegate captures its
                            // own request instead of whichever one was dequeued last.
                            CRefreshInfo _refreshInfo;
                            lock (m_QueueRefreshInfo)
                            {
                                _refreshInfo = m_QueueRefreshInfo.Dequeue();
                            }
                            // Applied on the main window's thread, where the view reads the
                            // on-air map.
                            StaticMatrixFunction.DoInvoke(new MethodInvoker(delegate
                            {
                                RefreshABRollInfo(_refreshInfo.IDElem, _refreshInfo.IndexChannel, _refreshInfo.ABRollElemStatus, _refreshInfo.IDElemNext);
                            }));
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // The only way out of the loop. Any other exception is logged and the
                        // worker goes back to waiting.
                        break;
                    }
                    catch (Exception _error)
                    {
                        CLog.Log.AddException(m_LogType, _error);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Applies one player's state to m_OnAirElems. An element ID of 0 or int.MaxValue means the
        /// player holds nothing, so its entry is removed and the grid repainted, or nothing happens
        /// if there was no entry.
        /// </summary>
        void RefreshABRollInfo(int _RollElemPlNum, int _PlayerNum, byte _ABRollElemStatus, int _RollElemNextPlNum)
        {
            try
            {
                // The worker and the status events both update the map, each from its own
                // thread, so the update runs under the map's lock.
                lock (m_OnAirElems)
                {
                    if (_RollElemPlNum == 0 || _RollElemPlNum == int.MaxValue)
                    {
                        if (m_OnAirElems.ContainsKey(_PlayerNum))
                        {
                            m_OnAirElems.Remove(_PlayerNum);
                            m_View.RepaintMPlaylist(m_PlaylistControler.PlaylistItem);
                        }
                    }
                    else
                    {
                        // -1 when the element is not in the linked playlist. The entry is still
                        // stored with that position.
                        short _ipdPosition = getElemIpdPosition(_RollElemPlNum);

                        if (m_OnAirElems.ContainsKey(_PlayerNum))
                        {
                            m_OnAirElems[_PlayerNum].IDElem = _RollElemPlNum;
                            m_OnAirElems[_PlayerNum].IpdPosition = _ipdPosition;
                            m_OnAirElems[_PlayerNum].ABRollElemStatus = _ABRollElemStatus;
                            m_OnAirElems[_PlayerNum].IDElemNext = _RollElemNextPlNum;
                            // A changed element starts without a known remaining time until the
                            // player reports one.
                            m_OnAirElems[_PlayerNum].RemainingTime = TimeCode.Empty;
                        }
                        else
                        {
                            m_OnAirElems.Add(_PlayerNum, new COnAirElem(_ipdPosition, _ABRollElemStatus, _RollElemPlNum, _RollElemNextPlNum));
                        }
                        m_View.RepaintMPlaylist(m_PlaylistControler.PlaylistItem);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Linear search of the linked playlist for _idElem. Returns that element's stored
        /// IpdPosition, or -1 when it is absent or the search throws.
        /// </summary>
        private short getElemIpdPosition(int _idElem)
        {
            short res=-1;
            try
            {
                for(int i=0;i<this.m_PlaylistControler.PlaylistItem.PlaylistElems.Count;i++)
                {
                    if(this.m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ID.Value==_idElem)
                    {
                        res = this.m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value;
                        break;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return res;
        }
        /// <summary>
        /// Logs the press, then asks the roll engine to advance the player that owns row pos.
        /// Nothing is sent when pos is past the end, when no synchro handle exists for the
        /// playlist's serial, or when no player owns the row.
        /// </summary>
        public void Next(int pos)
        {
            uint handle = uint.MaxValue;
            try
            {
                CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                " Pressed on NEXT button. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim()
                                                + " Elem position concerned : " + pos);
                if(pos< this.m_PlaylistControler.PlaylistItem.PlaylistElems.Count)
                {
                    if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistControler.PlaylistItem.LsmSerialNum.Value, out handle) && handle >= 0)
                    {
                        CPlayerControler _controler = this.GetPlayerControlerConcerned(pos);
                        if (_controler != null)
                        {
                            // Identifies the player by its RollPlayerNum within m_RollGroupID, not
                            // by its channel number.
                            m_AVSP.IpClientPlayCommand.Next(handle, (byte)StatusPollingClient.IDPollingClient, m_RollGroupID, _controler.InfoPlayer.RollPlayerNum.Value);
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Pushes the linked playlist ID to each channel whose IPDirectorZalneVel does not already
        /// show it. The element and next element are set to int.MaxValue, the value the status
        /// handlers treat as no element, and the mode is set to 0.
        /// </summary>
        private void SetPlaylistNumOnIpDirectorZalneVel()
        {
            uint handle = 0;
            ushort channelMask;
            IPDirectorZalneVel zalneVel = new IPDirectorZalneVel();
            try
            {
                CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                " SetPlaylistNumOnIpDirectorZalneVel. Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim());
                zalneVel.RollPaylistNum.Value = m_PlaylistControler.PlaylistItem.ID.Value;
                zalneVel.RollElemPlNum.Value = int.MaxValue;
                zalneVel.RollNextElemPlNum.Value = int.MaxValue;
                zalneVel.RollModeIsPlaying.Value = (byte)0;
                for (int i = 0; i < m_PlayerControlerList.Count; i++)
                {
                    // One bit per channel, at bit ChannelNum minus one: channel 3 gives 1 << 2 =
                    // 4. ChannelNum must be 1 to 16 for Convert.ToUInt16 to accept the value.
                    // Outside that range it throws, and the remaining channels are skipped.
                    channelMask = Convert.ToUInt16(1 << (m_PlayerControlerList[i].CurrentChannelInfo.ChannelNum - 1));
                    if (m_PlayerControlerList[i].IPDirectorZalneVel.RollPaylistNum.Value != m_PlaylistControler.PlaylistItem.ID.Value)
                    {
                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel((uint)m_PlayerControlerList[i].CurrentChannelInfo.LsmSerialNumber, (byte)1, channelMask, zalneVel, out handle);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Must call ExecuteCommandChannel of PlayerControler
        /// </summary>
        /// <param name="pos"></param>
        public void Play(int _IpdPosition)
        {
            // Plays the element at row _IpdPosition on the player that owns it, using a speed in
            // percent. Nothing happens when no player owns the row.
            try
            {
                CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                " Pressed on PLAY button. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim()
                                                + " Elem position concerned : " + _IpdPosition);
                CPlayerControler _controler = this.GetPlayerControlerConcerned(_IpdPosition);
                if (_controler != null)
                {
                    short speed = 100;
                    bool founded = false;
                    // The speed comes from SpeedN/SpeedD times 100, so 1 and 2 give 50. An element
                    // with SpeedD 0 takes the ratio of the nearest earlier clip with SpeedD above
                    // 0. Failing that, it takes the player's own speed when the player's SpeedN is
                    // above 0, and otherwise stays at 100.
                    if (this.m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.SpeedD.Value == 0)
                    {
                        if (_IpdPosition > 0)
                        {
                            for (int i = _IpdPosition - 1; i >= 0; i--)
                            {
                                if (this.m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP && this.m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.SpeedD.Value > 0)
                                {
                                    speed = (short)((float)this.m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.SpeedN.Value / (float)this.m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.SpeedD.Value * 100);
                                    founded = true;
                                    break;
                                }
                            }
                        }
                        if (!founded && _controler.InfoPlayer.SpeedN.Value > 0)
                        {
                            speed = (short)((float)(_controler.InfoPlayer.SpeedN.Value / _controler.InfoPlayer.SpeedD.Value * 100));
                        }
                    }
                    else
                    {
                        speed = (short)((float)this.m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.SpeedN.Value / (float)this.m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.SpeedD.Value * 100);
                    }
                    // Play only resumes the element the player already holds. Any other element is
                    // cued with preload-and-play set, so the computed speed is not used on that
                    // path.
                    if (_controler.InfoPlayer.RollElemPlNum.Value == this.m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.ID.Value)
                    {
                        _controler.Play(speed);
                    }
                    else
                    {
                        Cue(_IpdPosition, true);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void Cue(int _IpdPosition)
        {

            // Cue without preload-and-play.
            Cue(_IpdPosition, false);
        }
        /// <summary>
        /// Sends a cue for the row's element with mode byte 0 and the element's own IpdPosition.
        /// RippleAndCue sends the same command with ABROLL_CUE and without preload. Elements whose
        /// ClipLouthID equals CUtilities.s_VirtualClipLouthID are refused with an error.
        /// </summary>
        public void Cue(int _IpdPosition, bool _preloadAndPlay)
        {
            uint handle = uint.MaxValue;
            try
            {
                CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                " Pressed on CUE button. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim()
                                                + " Elem position concerned : " + _IpdPosition);
                if (this.m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                {
                    CErrorManager.ErrorManager.AddError(null, "MPLAYLIST_CANNOT_VIRTU_ELEM");
                }
                else
                {
                    CPlayerControler _controler = this.GetPlayerControlerConcerned(_IpdPosition);
                    if (_controler != null && CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistControler.PlaylistItem.LsmSerialNum.Value, out handle) && handle >= 0)
                    {
                        m_AVSP.IpClientPlayCommand.Cue(handle, (byte)StatusPollingClient.IDPollingClient, m_RollGroupID, m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.ID.Value, (byte)0, m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.IpdPosition.Value, _preloadAndPlay);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Must call ExecuteCommandChannel of PlayerControler
        /// </summary>
        /// <param name="pos"></param>
        public void Pause(int _IpdPosition)
        {
            try
            {
                CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                " Pressed on PAUSE button. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim()
                                                + " Elem position concerned : " + _IpdPosition);
                // Pauses only when the owning player currently holds this row's element. Otherwise
                // nothing happens.
                CPlayerControler _controler = this.GetPlayerControlerConcerned(_IpdPosition);
                if (_controler != null && _controler.InfoPlayer.RollElemPlNum.Value == this.m_PlaylistControler.PlaylistItem.PlaylistElems[_IpdPosition].Value.ID.Value)
                {
                    _controler.Pause();
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        void SendElemOnAirChangedToView()
        {
        }

        /// <summary>
        /// Finds the player that owns a clip row by matching the element's channel against each
        /// player's RollPlayerNum. A channel of -1 is re-read from the database through
        /// GetChannelOfElem. Non-clip rows, unmatched channels and exceptions, including an
        /// out-of-range row, give null.
        /// </summary>
        private CPlayerControler GetPlayerControlerConcerned(int _row)
        {
            try
            {
                if (this.m_PlaylistControler.PlaylistItem.PlaylistElems[_row].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP)
                {
                    int startIndex = GetDefaultStartIndex();
                    int choosenChannel = (int)m_PlaylistControler.PlaylistItem.PlaylistElems[_row].Value.Channel;
                    if (choosenChannel == -1)
                    {
                        choosenChannel = this.GetChannelOfElem(this.m_PlaylistControler.PlaylistItem.PlaylistElems[_row].Value);
                    }
                    // The scan is skipped when the channel equals the start index minus one. With
                    // a start index of 0, that is the -1 no-channel value.
                    if (choosenChannel - startIndex != -1)
                    {
                        for (int i = 0; i < m_PlayerControlerList.Count; i++)
                        {
                            if (m_PlayerControlerList[i].InfoPlayer.RollPlayerNum.Value == choosenChannel)
                            {
                                return m_PlayerControlerList[i];
                            }
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return null;
        }

        public void RippleAndCue(int pos)
        {
            // Manual ripple from pos followed by a cue, logged as a button press.
            RippleAndCue(pos, false);
        }
        /// <summary>
        /// Rewrites channel letters from pos through Ripple, then sends either Reset for the whole
        /// playlist (_reset) or a cue of the element at pos with ABROLL_CUE. A reset is not logged
        /// as a button press here, since Reset logs it itself.
        /// </summary>
        public void RippleAndCue(int pos, bool _reset)
        {
            uint handle = uint.MaxValue;
            try
            {
                if (!_reset)
                {
                    CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                    " Pressed on RIPPLEANDCUE button. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                    + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim()
                                                    + " Elem position concerned : " + pos);
                }
                // Ripple runs before the handle lookup, so the database is rewritten even when no
                // synchro handle is found. A pos past the end skips both Ripple and the command.
                if (pos < m_PlaylistControler.PlaylistItem.PlaylistElems.Count && Ripple(this.m_PlaylistControler.PlaylistItem.PlaylistElems[pos].Value, false, _reset)
                    && CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistControler.PlaylistItem.LsmSerialNum.Value, out handle)
                    && handle >= 0)
                {
                    if (_reset)
                    {
                        m_AVSP.IpClientPlayCommand.Reset(handle, (byte)StatusPollingClient.IDPollingClient, m_RollGroupID, m_PlaylistControler.PlaylistItem.ID.Value);
                    }
                    else
                    {
                        m_AVSP.IpClientPlayCommand.Cue(handle, (byte)StatusPollingClient.IDPollingClient, m_RollGroupID, m_PlaylistControler.PlaylistItem.PlaylistElems[pos].Value.ID.Value, (byte)RollControllerConstants.ABROLL_CUE, m_PlaylistControler.PlaylistItem.PlaylistElems[pos].Value.IpdPosition.Value, false);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Runs the static ripple on the live playlist, the on-air map, the smallest player number
        /// and the player count. The undo/redo history is then cleared whatever the result.
        /// </summary>
        private bool Ripple(PlaylistCtrlPlaylistElem _elem, bool _FromUpdatePl,bool _reset)
        {
            bool _IsUpdated = false;
            try
            {
                _IsUpdated = Ripple(_elem, _FromUpdatePl, _reset, m_PlaylistControler.PlaylistItem, m_OnAirElems, GetDefaultStartIndex(), m_PlayerControlerList.Count);
                ClearUndoRedoCommandes();
                // True also when no row needed a new letter, because the static ripple starts from
                // true. The broadcasts are therefore sent in that case as well.
                if (_IsUpdated)
                {
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLUpdated(m_PlaylistControler.PlaylistItem.ID.Value, new IpdDataObject.IpNumOpDB());
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elem.ID.Value, new IpdDataObject.IpNumOpDB(), 0);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _IsUpdated;
        }

        /// <summary>
        /// Copies each linked player's remaining time into its on-air entry, found by
        /// RollPlayerNum.
        /// </summary>
        private void refreshOnAirElem()
        {
            try
            {
                for (int i = 0; i < m_PlayerControlerList.Count; i++)
                {
                    if (m_PlayerControlerList[i].IsLinkedToPGM && m_OnAirElems.ContainsKey((int)m_PlayerControlerList[i].InfoPlayer.RollPlayerNum.Value))
                    {
                        m_OnAirElems[(int)m_PlayerControlerList[i].InfoPlayer.RollPlayerNum.Value].RemainingTime = m_PlayerControlerList[i].InfoPlayer.RemainingTime;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Assigns channel letters to normal clips (clip type, not train) from a start row by
        /// cycling through the group's player numbers, and sets other rows to -1. Example with
        /// start index 0, two channels and rows A, B (clips), G (GPI), C (clip), rippling manually
        /// from A with nothing on air: A gets 0, B gets 1, G gets -1 and C gets 0. Returns the AND
        /// of the per-letter updates.
        /// </summary>
        public static bool Ripple(PlaylistCtrlPlaylistElem _elem, bool _FromUpdatePl,bool _reset, PlaylistItem _playlistItem, Dictionary<int, COnAirElem> _OnAirElemDictionary, int _defaultStartIndex, int _nbChannelsInGroup)
        {
            bool res = true;
            try
            {
                int channel = 0;
                int currentIpdPos = 0;
                int lastCuedIpdPos = -1;
                bool isAired = false;
                
                channel = _defaultStartIndex;
                currentIpdPos = _elem.IpdPosition.Value;
                // Check : received IpdPosition is valid for ripple()
                if ( currentIpdPos > 0 || !_FromUpdatePl)
                {
                    // If no normal clip precedes the start row, channel becomes -1, so the first
                    // clip reached gets the start index, unless a branch below sets channel again.
                    bool founded = false;
                    // Update PlaylistElman id number of elem channel with next normal elem
                    for (int i = currentIpdPos - 1; i >= 0; i--)
                    {
                        if (_playlistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP && !_playlistItem.PlaylistElems[i].Value.isTrain.Value)
                        {
                            founded = true;
                            break;
                        }
                    }
                    if (!founded)
                    {
                        channel = -1;
                    }
                }
                // Update mode continues from the previous normal clip's stored channel and only
                // renumbers rows after the highest on-air position. Earlier rows keep their
                // letters, apart from the target row when its own Channel is -1 or 255.
                if (_FromUpdatePl)
                {
                    // findPreviousNormal element
                    PlaylistCtrlPlaylistElem _prevClipElem = GetPreviousNormalElem(_playlistItem, _elem);
                    if (_prevClipElem.ID.Value != _elem.ID.Value)
                    {
                        channel = GetChannelOfElem(_prevClipElem, _defaultStartIndex);
                    }
                    // find last on air elem
                    lastCuedIpdPos = GetLastCuedElemIpdPos(_OnAirElemDictionary);
                }
                else
                {
                    // Manual mode uses the highest on-air position with status 2. Starting before
                    // it returns false without writing anything. Starting on it keeps that
                    // element's letter and renumbers from the next row. Starting after it
                    // continues from the previous normal clip's letter.
                    short _elemStatus = GetFirstPlayedElemIpdPos(_OnAirElemDictionary); // last elem playing
                    if (_elemStatus > _elem.IpdPosition.Value)
                    {
                        // not modify order elem with ripple
                        return false;
                    }
                    else if (_elemStatus == _elem.IpdPosition.Value)
                    {
                        // not modify order currrent elem with ripple
                        channel = GetChannelOfElem(_elem, _defaultStartIndex);
                        currentIpdPos++;
                    }
                    else
                    {
                        PlaylistCtrlPlaylistElem _prevClipElem = GetPreviousNormalElem(_playlistItem, _elem);
                        if (_prevClipElem.ID.Value != _elem.ID.Value)
                        {
                            channel = GetChannelOfElem(_prevClipElem, _defaultStartIndex);
                        }
                    }
                    // A reset ignores the choices above: renumbering restarts at row 0, from
                    // before the first channel.
                    if (_reset)
                    {
                        channel = -1;
                        currentIpdPos = 0;
                    }
                }
                // Element IDs grouped by their new channel, so each letter needs a single UPDATE.
                Dictionary<int, List<int>> _elemsToUpdate = new Dictionary<int, List<int>>();
                
                for (int i = currentIpdPos; i < _playlistItem.PlaylistElems.Count; i++)
                {
                    if (_playlistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP && !_playlistItem.PlaylistElems[i].Value.isTrain.Value)
                    {
                        // Rows after the last cued position are renumbered, and so is the target
                        // row when its Channel is -1 or 255. In manual mode lastCuedIpdPos stays
                        // -1, so every row from the start qualifies.
                        if (i > lastCuedIpdPos || i == _elem.IpdPosition.Value && (_elem.Channel.Value == -1 || _elem.Channel.Value == 255))
                        {
                            // In update mode, row 0 takes the current channel without advancing
                            // it.
                            if (!_FromUpdatePl || i > 0)
                            {
                                channel = GetNextChannel(channel, _nbChannelsInGroup, _defaultStartIndex);
                            }
                            // The letter advances even for a row that cannot be updated, so the
                            // rows after it keep their place in the cycle.
                            if (_reset || ElemCanBeUpdated(_OnAirElemDictionary, _playlistItem.PlaylistElems[i].Value.ID.Value))
                            {
                                // Only rows whose stored Channel differs or is null are written,
                                // and each ID appears at most once per channel.
                                if (_playlistItem.PlaylistElems[i].Value.Channel.Value != channel || _playlistItem.PlaylistElems[i].Value.Channel.IsNull)
                                {
                                    if (!_elemsToUpdate.ContainsKey(channel))
                                    {
                                        _elemsToUpdate.Add(channel, new List<int>());
                                    }
                                    if (!_elemsToUpdate[channel].Contains(_playlistItem.PlaylistElems[i].Value.ID.Value))
                                    {
                                        _elemsToUpdate[channel].Add(_playlistItem.PlaylistElems[i].Value.ID.Value);
                                    }
                                }
                            }
                            else
                            {
                                CLog.Log.AddLog(m_LogType, "DO not Update letter of " + _playlistItem.PlaylistElems[i].Value.ID.Value + " " + _playlistItem.PlaylistElems[i].Value.ClipName.Value + " " + _playlistItem.PlaylistElems[i].Value.AssetItemDisplayLsmKey.Value + "with this letter " + channel);
                            }
                        }
                        else if (_FromUpdatePl)
                        {
                            // In update mode, a row at or before the last cued position keeps its
                            // stored channel, which becomes the base for the next row. When the
                            // target element itself is on air, the walk jumps to the last cued row
                            // and continues after it from that row's channel.
                            channel = GetChannelOfElem(_playlistItem.PlaylistElems[i].Value, _defaultStartIndex);
                            Dictionary<int, COnAirElem>.Enumerator simpEnum = _OnAirElemDictionary.GetEnumerator();
                            while (simpEnum.MoveNext())
                            {
                                if (_playlistItem.PlaylistElems[i].Value.IpdPosition.Value == simpEnum.Current.Value.IpdPosition)
                                {
                                    isAired = true;
                                    break;
                                }
                            }
                            if (isAired && _elem.ID.Value == _playlistItem.PlaylistElems[i].Value.ID.Value)
                            {
                                i = lastCuedIpdPos;	// last on air position
                                channel = GetChannelOfElem(_playlistItem.PlaylistElems[lastCuedIpdPos].Value, _defaultStartIndex);
                            }
                        }
                    }
                    else if (_reset || ElemCanBeUpdated(_OnAirElemDictionary, _playlistItem.PlaylistElems[i].Value.ID.Value))
                    {
                        // Non-clip and train rows go to -1 unless they already hold -1. Without a
                        // reset, the next element of a player close to its end is also left as it
                        // is.
                        if (_playlistItem.PlaylistElems[i].Value.Channel.Value != -1 || _playlistItem.PlaylistElems[i].Value.Channel.IsNull)
                        {
                            if (!_elemsToUpdate.ContainsKey(-1))
                            {
                                _elemsToUpdate.Add(-1, new List<int>());
                            }
                            if (!_elemsToUpdate[-1].Contains(_playlistItem.PlaylistElems[i].Value.ID.Value))
                            {
                                _elemsToUpdate[-1].Add(_playlistItem.PlaylistElems[i].Value.ID.Value);
                            }
                        }
                    }
                }
                // Every list here holds at least one ID, because a list is created only just
                // before its first ID is added.
                Dictionary<int, List<int>>.Enumerator enumurator = _elemsToUpdate.GetEnumerator();
                // Update Groupe of elem
                while (enumurator.MoveNext())
                {
                    res &= UpdateElem(enumurator.Current.Value, enumurator.Current.Key);
                }

            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            
            return res;
        }
        static bool UpdateElem(List<int> _Ids, int _channel)
        {
            CIpRemoteDb localDBTmp = null;
            bool result = false;
            int affectedRows = -1;

            try
            {
                localDBTmp = new CIpRemoteDb("UpdateElem", m_LogType);
                string strSQLRequest;
                strSQLRequest = "Update PlaylistElem set Channel = @1 where ID IN(";
                for (int i = 0; i < _Ids.Count; i++)
                {
                    if (i > 0)
                    {
                        strSQLRequest += ",";
                    }
                    strSQLRequest += _Ids[i];
                }
                strSQLRequest += ")";
                if (localDBTmp.Update(out affectedRows, strSQLRequest, _channel) == (TorvoLinCode)General.Default.OK)
                {
                    if (affectedRows > 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            finally
            {
                try
                {
                    if (localDBTmp != null)
                    {
                        localDBTmp.Destroy();
                        localDBTmp = null;
                    }
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
            }
            return result;
        }
        /// <summary>
        /// Instance shortcut that uses the group's smallest player number as the fallback channel.
        /// </summary>
        private int GetChannelOfElem(PlaylistCtrlPlaylistElem _elem)
        {
            int channel = 0;
            try
            {
                channel = GetChannelOfElem(_elem, GetDefaultStartIndex());
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return channel;
        }
        /// <summary>
        /// Returns -1 for non-clip or train elements without touching the database. For a clip it
        /// reads PlaylistElem.Channel and returns it when it is a boxed int of 0 or more. Any other
        /// result, including null, DBNull or a non-int type, falls back to defaultStartIndex.
        /// </summary>
        public static int GetChannelOfElem(PlaylistCtrlPlaylistElem _elem, int defaultStartIndex)
        {
            CIpRemoteDb localDBTmp = null;
            int channel = 0;
            object value = null;
            try
            {
                channel = defaultStartIndex;
                if(_elem.ElemType.Value!=CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP || _elem.isTrain.Value)
                {
                    return -1;
                }
                localDBTmp = new CIpRemoteDb("UpdateElem", m_LogType);
                string strSQLRequest;
                strSQLRequest = "Select Channel from PlaylistElem where ID = @1";
                // PlaylistElem.Channel = -1 not ripple for this elem
                if (localDBTmp.Scalar(ref value, strSQLRequest, _elem.ID.Value) == (TorvoLinCode)General.Default.OK && value != null && value != DBNull.Value && value is int && ((int)value) >-1)
                {
                    channel = (int)value;
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            finally
            {
                try
                {
                    if (localDBTmp != null)
                    {
                        localDBTmp.Destroy();
                        localDBTmp = null;
                    }
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
            }
            return channel;
        }
        /// <summary>
        /// Nearest earlier normal clip, or _elem itself when there is none. Callers detect that
        /// case by comparing the IDs.
        /// </summary>
        public static PlaylistCtrlPlaylistElem GetPreviousNormalElem(PlaylistItem _playlistItem, PlaylistCtrlPlaylistElem _elem)
        {
            PlaylistCtrlPlaylistElem _previousclip = _elem;
            try
            {
                for (int i = _elem.IpdPosition.Value - 1; i >= 0; i--)
                {
                    if (_playlistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_CLIP && !_playlistItem.PlaylistElems[i].Value.isTrain.Value)
                    {
                        _previousclip = _playlistItem.PlaylistElems[i].Value;
                        break;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _previousclip;
        }
        /// <summary>
        /// Highest IpdPosition in the map, never below 0. An empty map, or one holding only -1
        /// positions, gives 0.
        /// </summary>
        public static short GetLastCuedElemIpdPos(Dictionary<int, COnAirElem> _OnAirElemDictionary)
        {
            short _pos = 0;
            try
            {
                Dictionary<int, COnAirElem>.Enumerator simpEnum = _OnAirElemDictionary.GetEnumerator();
                while (simpEnum.MoveNext())
                {
                    if (_pos < simpEnum.Current.Value.IpdPosition)
                    {
                        _pos = simpEnum.Current.Value.IpdPosition;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _pos;
        }
        /// <summary>
        /// Highest IpdPosition among entries whose status byte is 2, or -1 when no entry has that
        /// status.
        /// </summary>
        public static short GetFirstPlayedElemIpdPos(Dictionary<int, COnAirElem> _OnAirElemDictionary)
        {
            short _pos = -1;
            try
            {
                Dictionary<int, COnAirElem>.Enumerator simpEnum = _OnAirElemDictionary.GetEnumerator();
                while (simpEnum.MoveNext())
                {
                    if (_pos < simpEnum.Current.Value.IpdPosition)
                    {
                        if (simpEnum.Current.Value.ABRollElemStatus == 2)
                        {
                            _pos = simpEnum.Current.Value.IpdPosition;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _pos;
        }

        /// <summary>
        /// Returns false when IdElem is the announced next element of a player whose remaining time
        /// is at most one second in that player's video format. With half a second left the element
        /// stays as it is; with two seconds left Ripple may renumber it. Entries whose next element
        /// is int.MaxValue are skipped.
        /// </summary>
        public static bool ElemCanBeUpdated(Dictionary<int, COnAirElem> _OnAirElemDictionary, int IdElem)
        {
            bool _doUpdate = true;
            try
            {
                Dictionary<int, COnAirElem>.Enumerator simpEnum = _OnAirElemDictionary.GetEnumerator();
                while (simpEnum.MoveNext())
                {
                    TimeCode _tc = new TimeCode(simpEnum.Current.Value.RemainingTime.VideoFormat);
                    _tc.AddSecond(1);
                    if (simpEnum.Current.Value.IDElemNext != int.MaxValue)
                    {
                        if (IdElem == simpEnum.Current.Value.IDElemNext)
                        {
                            if (simpEnum.Current.Value.RemainingTime <= _tc)
                            {
                                try
                                {
                                    CLog.Log.AddLog(m_LogType, "Elem Can NOT Be Updated" + IdElem + "Remaining Time " + simpEnum.Current.Value.RemainingTime.ToString());
                                }
                                catch (Exception _error)
                                {
                                    CLog.Log.AddException(m_LogType, _error);
                                }
                                _doUpdate = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _doUpdate;
        }

        /// <summary>
        /// Smallest RollPlayerNum other than 255 among the linked players, or -1 with none; players
        /// 3, 2 and 255 give 2. Ripple counts channels up from this value.
        /// </summary>
        private int GetDefaultStartIndex()
        {
            int startIndex = -1;
            try
            {
                for (int i = 0; i < m_PlayerControlerList.Count; i++)
                {
                    if (m_PlayerControlerList[i].InfoPlayer.RollPlayerNum.Value != 255)
                    {
                        if (startIndex == -1 || startIndex > m_PlayerControlerList[i].InfoPlayer.RollPlayerNum.Value)
                        {
                            startIndex = m_PlayerControlerList[i].InfoPlayer.RollPlayerNum.Value;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return startIndex;
        }
        /// <summary>
        /// Steps one channel forward in the group's cycle. With start 2 and two channels, 2 gives
        /// 3, the last channel 3 wraps to 2, and anything below 2, such as -1, gives 2. Only the
        /// exact last channel wraps.
        /// </summary>
        public static int GetNextChannel(int _IndexChannel, int nbChannelMax, int _defaultStartIndex)
        {
            int IndexChannel = 0;
            int defaultStartIndex = 0;
            try
            {
                defaultStartIndex = _defaultStartIndex;
                if (nbChannelMax == 0)
                {
                    nbChannelMax = 6; // Dual 50  (3 pairs) {0,1}{2,3}{4,5}
                }
                if (_IndexChannel == defaultStartIndex + nbChannelMax - 1)
                {
                    IndexChannel = defaultStartIndex;
                }
                else if(_IndexChannel<defaultStartIndex)
                {
                    IndexChannel = defaultStartIndex;
                }
                else
                {
                    IndexChannel = _IndexChannel + 1;
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return IndexChannel;
        }

        /// <summary>
        /// Reads one parameter through a temporary connection. Returns the connection's result
        /// code, or -1 with an empty value when it throws.
        /// </summary>
        public int GetParameter(string strKey, out string strValue)
        {
            CIpRemoteDb localDB = null;
            int res = -1;
            strValue = string.Empty;
            try
            {
                localDB = new CIpRemoteDb("GetColumnName", m_LogType);
                res = localDB.GetParameter(strKey, out strValue);
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            finally
            {
                try
                {
                    if (localDB != null)
                    {
                        localDB.Destroy();
                        localDB = null;
                    }
                }
                catch (Exception error)
                {
                    CLog.Log.AddException(m_LogType, error);
                }
            }

            return res;
        }

        /// <summary>
        /// Scans every element. Any one with a loop, a GPI type, a non-normal start mode, a video
        /// or audio effect, a black clip, a tag or a non-default SpeedN makes the result true.
        /// </summary>
        private bool CheckMPlaylistContainsPlaylistFonction()
        {
            bool haveFonction = false;
            try
            {
                foreach (PlaylistCtrlPlaylistElem _elem in this.m_PlaylistControler.PlaylistItem.PlaylistElems)
                {
                    if (_elem.IDLoop.Value > 0 ||
                        _elem.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_GPI ||
                        _elem.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.ELEM_STARTMODE_NORMAL ||
                        _elem.VideoEffectType.Value != (byte)CIPRemoteConstants.EffectType.EffectMode_NORMAL ||
                        _elem.AudioEffectType.Value != (byte)CIPRemoteConstants.EffectType.EffectMode_NORMAL ||
                        _elem.IsBlackClip ||
                        _elem.tags.Count > 0 ||
                        _elem.SpeedN.Value != CIPRemoteConstants.ELEM_PLAYER_SPEED_DEFAULT_VALUE)
                    {
                        haveFonction = true;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return haveFonction;
        }
        /// <summary>
        /// Log channel IDs: m_LogType for exceptions and diagnostics, m_LogUserActions for the
        /// user-action lines written on button presses. They are static so the static ripple
        /// helpers can log too.
        /// </summary>
        static int m_LogType = 188;
        static int m_LogUserActions = 208;

        /// <summary>
        /// Get total video duration of playlist concerned
        /// </summary>
        /// <param name="_plID"></param>
        private int GetPlaylistDuration(int _plID)
        {
            CIpRemoteDb localDB = null;
            SqlDataReader sdr = null;
            int _duration = 0;
            try
            {
                localDB = new CIpRemoteDb("GetPlaylistDuration", m_LogType);
                // The ID is an int formatted into the call to the database function. The last row
                // read wins, and 0 is returned when there is no row or on failure.
                string SQLRequest = "SELECT [dbo].[TorbetorFct_GetPLTotalVideoDuration](" + _plID.ToString() + ")";
                if (localDB.Select(ref sdr, SQLRequest) == (TorvoLinCode)General.Default.OK)
                {
                    while (sdr.Read())
                    {
                        _duration = sdr.GetInt32(0);
                    }

                    sdr.Close();
                    // Set to null after closing, so the finally block does not close it a second
                    // time.
                    sdr = null;
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            finally
            {
                try
                {
                    if (sdr != null)
                    {
                        sdr.Close();
                        sdr = null;
                    }
                    if (localDB != null)
                    {
                        localDB.Destroy();
                        localDB = null;
                    }
                }
                catch (Exception _error)
                {
                    CLog.Log.AddException(m_LogType, _error);
                }
            }
            return _duration;
        }

        /// <summary>
        /// Layout string made of the first player's machine serial followed by each player's
        /// channel number, all separated by '|'. Serial 7 with channels 1 and 2 gives "7|1|2", and
        /// no players give an empty string. InitPlayersFromLayout parses this format.
        /// </summary>
        public string GetPlayersInfoForLayout()
        {
            string res = "";
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    res += this.m_PlayerControlerList[0].CurrentChannelInfo.LsmSerialNumber;
                    for(int i=0;i<m_PlayerControlerList.Count;i++)
                    {
                        res += '|';
                        res += this.m_PlayerControlerList[i].CurrentChannelInfo.ChannelNum;
                    }
                }
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return res;
        }
        /// <summary>
        /// Unlinks each player from PGM if it is linked, destroys it and empties the list.
        /// m_PlayerControlerViews is left for the caller to clear.
        /// </summary>
        private void UnlinkPlayers()
        {
            try
            {
                foreach (PlayerControler.CPlayerControler pc in m_PlayerControlerList)
                {
                    if (pc.IsLinkedToPGM)
                    {
                        pc.UnLink();
                    }
                    pc.Destroy();
                }
                m_PlayerControlerList.Clear();
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Rebuilds the player links from a GetPlayersInfoForLayout string. Online players on that
        /// serial, within the user's player-control clause, are grouped by roll group, ignoring 0
        /// and 255. The first group whose player numbers are exactly the listed channel numbers
        /// (same count, each contained) is linked, so "7|1|2" links a group made of players 1 and 2
        /// on serial 7. A malformed number throws in int.Parse and nothing is linked.
        /// </summary>
        public void InitPlayersFromLayout(string _playersInfo)
        {
            string[] val;
            int i;
            int ID =0;
            List<int> nums = new List<int>();
            List<PlayerItem> _players = new List<PlayerItem>();
            bool playersIsListen = false;
            try
            {
                if (_playersInfo != "")
                {
                    val = _playersInfo.Split('|');
                    if (val.Length > 0)
                    {
                        ID = int.Parse(val[0]);
                        for (i = 1; i < val.Length; i++)
                        {
                            nums.Add(int.Parse(val[i]));
                        }
                    }

                    // get player which belong to this roll engine;
                    PlayerItem _player = new PlayerItem();
                    _player.SelectFromDB<PlayerItem>("select * from PlayerItem where PlayerItem.LsmSerialNum = @1 and PlayerItem.Online = @2 and " + CUserManager.UserManager.PlayerControlClause, new object[] { ID, (byte)1 }, true, out _players);
                    // find rollgroup
                    Dictionary<byte, List<int>> _rollgroup = new Dictionary<byte, List<int>>();
                    foreach (PlayerItem p in _players)
                    {
                        if (p.RollGroupID != (byte)255 && p.RollGroupID != (byte)0)
                        {
                            if (!_rollgroup.ContainsKey(p.RollGroupID.Value))
                            {
                                _rollgroup.Add(p.RollGroupID.Value, new List<int>());
                            }
                            _rollgroup[p.RollGroupID.Value].Add(p.Num.Value);
                        }
                    }
                    byte _rollgroupID=0;
                    foreach(KeyValuePair<byte, List<int>> _pair in _rollgroup)
                    {
                        // A group of a different size never matches, so a subset or a superset of
                        // the listed channels is not linked.
                        if(_pair.Value.Count!=nums.Count)
                        {
                            playersIsListen = false;
                        }
                        else
                        {
                            playersIsListen = true;
                            for (i= 0; i < nums.Count; i++)
                            {
                                if (!_pair.Value.Contains(nums[i]))
                                {
                                    playersIsListen = false;
                                    break;
                                }
                            }
                            if (playersIsListen)
                            {
                                _rollgroupID = _pair.Key;
                                break;
                            }
                        }
                    }
                    if (playersIsListen)
                    {
                        LinkToRollGroupID(_rollgroupID);
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Replaces the current players with those of roll group _rollGroupID, which must be 1 to
        /// 254; other values do nothing. Each player that the view does not already report as
        /// assigned gets its own CChannelView, indexed by its position in the query result, and a
        /// controller linked to PGM.
        /// </summary>
        public void LinkToRollGroupID(byte _rollGroupID)
        {
            try
            {
                if (_rollGroupID != 255 && _rollGroupID > 0)
                {
                    List<PlayerItem> _players = new List<PlayerItem>();
                    UnlinkPlayers();
                    m_PlayerControlerViews.Clear();
                    PlayerControler.CPlayerControler _controler;

                    PlayerItem _player = new PlayerItem();
                    _player.SelectFromDB<PlayerItem>("select * from PlayerItem where RollGroupID = @1 and " + CUserManager.UserManager.PlayerClause, new object[] { _rollGroupID }, true, out _players);
                    for (int i = 0; i < _players.Count; i++)
                    {
                        if (!m_View.IsRollGroupAlreadyAssigned(_players[i].RollGroupID.Value))
                        {
                            _players[i].SetDefaultName();
                            CChannelView _cview = new CChannelView(this, i);
                            _controler = new PlayerControler.CPlayerControler(_cview);
                            m_PlayerControlerViews.Add(_controler, _cview);
                            m_PlayerControlerList.Add(_controler);

                            // The first failed PGM link stops the loop, and that controller is
                            // already in the list. The group ID is still stored, and the view
                            // still receives the whole query result.
                            if (_controler.LinkToPGM(_players[i].LsmSerialNum.Value, _players[i].Num.Value) != (TorvoLinCode)General.Default.OK)
                            {
                                break;
                            }
                        }
                    }
                    m_RollGroupID = _rollGroupID;
                    m_View.LinkedPlayerChanged(_players);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Forwards a lock change to the view only when the index is inside the list and that
        /// player is linked to PGM.
        /// </summary>
        internal void LockChanged(PlayerControler.CPlayerControler cPlayerControler, int _IndexPLayer, LockType _LockType)
        {
            try
            {
                if (m_PlayerControlerList.Count > 0 && m_PlayerControlerList.Count > _IndexPLayer && m_PlayerControlerList[_IndexPLayer].IsLinkedToPGM)
                {
                    m_View.LockChanged(_LockType);
                }
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Chanel change playlist
        /// </summary>
        internal void LinkedChannelChanged(PlayerControler.CPlayerControler _plctrl, int _indexPlayer)
        {
            // Called when a player's channel link changes. An unknown controller is inserted at
            // _indexPlayer when that index is inside the list, or appended otherwise. For a linked
            // player, the playlist follows the player's roll playlist number.
            try
            {
                if (!m_PlayerControlerList.Contains(_plctrl))
                {
                    if (m_PlayerControlerList.Count > 0 && _indexPlayer < m_PlayerControlerList.Count)
                    {
                        m_PlayerControlerList.Insert(_indexPlayer, _plctrl);
                    }
                    else
                    {
                        m_PlayerControlerList.Add(_plctrl);
                    }
                }
                if (m_PlayerControlerList[_indexPlayer].IsLinkedToPGM)
                {
                    if (m_PlayerControlerList[_indexPlayer].InfoPlayer.RollPaylistNum.Value > 0 && m_PlayerControlerList[_indexPlayer].InfoPlayer.RollPaylistNum.Value != int.MaxValue)
                    {
                        // A different valid number relinks through the event path, without
                        // confirmation.
                        if (m_PlaylistControler.PlaylistItem.ID.Value != m_PlayerControlerList[_indexPlayer].InfoPlayer.RollPaylistNum.Value)
                        {
                            LinkToMPlaylist(m_PlayerControlerList[_indexPlayer].InfoPlayer.RollPaylistNum.Value, true);
                        }
                    }
                    else if (m_PlaylistControler.PlaylistItem.ID.Value > 0)
                    {
                        // A player reporting no playlist unlinks it and clears the on-air map.
                        // Unlike the status-event teardown, the player controllers are kept.
                        m_PlaylistControler.Unlink();
                        m_OldPlaylistItemID = -1;
                        m_RollGroupID = 0;
                        m_OnAirElems.Clear();
                        m_View.RemovePlaylistFromView();
                    }
                    // The player's RollModeIsPlaying is stored as the entry's status byte, keyed
                    // by its RollPlayerNum.
                    RefreshABRollInfo(m_PlayerControlerList[_indexPlayer].InfoPlayer.RollElemPlNum.Value, (byte)m_PlayerControlerList[_indexPlayer].InfoPlayer.RollPlayerNum, m_PlayerControlerList[_indexPlayer].InfoPlayer.RollModeIsPlaying.Value, m_PlayerControlerList[_indexPlayer].InfoPlayer.RollNextElemPlNum.Value);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }
        /// <summary>
        /// Chanel change TC
        /// </summary>
        /// <param name="cPlayerControler"></param>
        /// <param name="_IndexPLayer"></param>
        /// <param name="_Tc"></param>
        /// <param name="_RemainingType"></param>
        internal void CapacityChanged(PlayerControler.CPlayerControler cPlayerControler, int _IndexPLayer, TimeCode _Tc, byte _RemainingType)
        {
            // Stores the remaining time in the player's on-air entry and passes the entry to the
            // view. Players without an entry, or not linked to PGM, are ignored.
            try
            {
                if (m_PlayerControlerList[_IndexPLayer].IsLinkedToPGM&& m_OnAirElems.ContainsKey((int)m_PlayerControlerList[_IndexPLayer].InfoPlayer.RollPlayerNum.Value))
                {
                    m_OnAirElems[(int)m_PlayerControlerList[_IndexPLayer].InfoPlayer.RollPlayerNum.Value].RemainingTime = _Tc;
                    m_View.CapacityChanged(m_OnAirElems[(int)m_PlayerControlerList[_IndexPLayer].InfoPlayer.RollPlayerNum.Value]);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void LinkToPlayerControler() { }
        #region Advertising Network

        /// <summary>
        /// Lists online players in any roll group other than 255, with Mode 0, on storage whose
        /// State is 2, filtered by the user's player clause, and groups them by roll group ID.
        /// Group 0 is not excluded here. The query orders by storage serial, so each list keeps
        /// that order.
        /// </summary>
        public Dictionary<byte, List<PlayerItem>> getAllRollModeChannels()
        {
            List<PlayerItem> _player = new List<PlayerItem>();
            Dictionary<byte, List<PlayerItem>> _channels = new Dictionary<byte, List<PlayerItem>>();
            try
            {
                PlayerItem _player1 = new PlayerItem();
                _player1.SelectFromDB<PlayerItem>("select PlayerItem.* from PlayerItem, Storage where RollGroupID != @1 and PlayerItem.Online = @4 and PlayerItem.LsmSerialNum = Storage.SerialNumber  and PlayerItem.Mode = @3 and Storage.State = @2 and " + CUserManager.UserManager.PlayerClause + " order by Storage.SerialNumber ", new object[] { (byte)255, (byte)2, (byte)0, (byte)1 }, true, out _player);
                for (int i = 0; i < _player.Count; i++)
                {
                    _player[i].SetDefaultName();
                    if (!_channels.ContainsKey(_player[i].RollGroupID.Value))
                    {
                        _channels.Add(_player[i].RollGroupID.Value, new List<PlayerItem>());
                    }
                    _channels[_player[i].RollGroupID.Value].Add(_player[i]);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _channels;
        }
        #endregion

        #region Refresh on Air Elem
        /// <summary>
        /// Re-resolves each on-air entry's position after the playlist changed, and an element no
        /// longer present gets -1. Only the entry objects change, never the map's keys, so the
        /// enumeration stays valid.
        /// </summary>
        private void CheckElemOnAirPosition()
        {
            try
            {
                short _ipdPosition = 0;
                Dictionary<int, COnAirElem>.Enumerator simpEnum = m_OnAirElems.GetEnumerator();
                while(simpEnum.MoveNext())
                {
                    _ipdPosition = getElemIpdPosition(simpEnum.Current.Value.IDElem);
                    if (_ipdPosition != simpEnum.Current.Value.IpdPosition)
                    {
                        simpEnum.Current.Value.IpdPosition = _ipdPosition;
                    }
                }
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Status of _ElemID as stored for the player holding it. If several entries hold it the
        /// last one enumerated wins, and ABROLL_STATUS_NONE is returned when none does.
        /// </summary>
        public CIPRemoteConstants.ABRollElemStatus GetElemStatus(int _ElemID)
        {
            CIPRemoteConstants.ABRollElemStatus abs = CIPRemoteConstants.ABRollElemStatus.ABROLL_STATUS_NONE;
            try
            {
                Dictionary<int, COnAirElem>.Enumerator simpEnum = m_OnAirElems.GetEnumerator();
                while (simpEnum.MoveNext())
                {
                    if (_ElemID == simpEnum.Current.Value.IDElem)
                    {
                        abs = (CIPRemoteConstants.ABRollElemStatus)simpEnum.Current.Value.ABRollElemStatus;
                    }
                }
            }
            catch(Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return abs;
        }
        /// <summary>
        /// Text for the element announced after _ElemID: "ClipName - key", or just the key when
        /// ClipName is null. It is empty when _ElemID is not on air, when its next ID is 0 or less,
        /// or when the next ID, such as int.MaxValue, is not in the playlist.
        /// </summary>
        public string GetNextElem(int _ElemID)
        {
            string nextElem = "";
            try
            {
                Dictionary<int, COnAirElem>.Enumerator simpEnum = m_OnAirElems.GetEnumerator();
                while (simpEnum.MoveNext())
                {
                    if (_ElemID == simpEnum.Current.Value.IDElem)
                    {
                        if (simpEnum.Current.Value.IDElemNext > 0)
                        {
                            for (int i = 0; i < m_PlaylistControler.PlaylistItem.PlaylistElems.Count; i++)
                            {
                                if (m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ID.Value == simpEnum.Current.Value.IDElemNext)
                                {
                                    if (m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ClipName.Value != null)
                                    {
                                        nextElem = m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ClipName.Value.Trim() + " - ";
                                    }
                                    nextElem += m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.AssetItemDisplayLsmKey.Value.Trim();
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return nextElem;
        }
        /// <summary>
        /// Remaining time of the player holding _ElemID, or TimeCode.Empty when no player holds it
        /// or no time is known.
        /// </summary>
        public TimeCode GetElemRemaingTime(int _ElemID)
        {
            TimeCode _tc = TimeCode.Empty;
            try
            {
                Dictionary<int, COnAirElem>.Enumerator simpEnum = m_OnAirElems.GetEnumerator();
                while (simpEnum.MoveNext())
                {
                    if (_ElemID == simpEnum.Current.Value.IDElem)
                    {
                        if (simpEnum.Current.Value.RemainingTime != TimeCode.Empty)
                        {
                            _tc = simpEnum.Current.Value.RemainingTime;
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return _tc;
        }

        #endregion

        #region Methods Utils
        public void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Unlike the other forwarders this one has no try/catch, so an exception reaches the
            // caller.
            m_PlaylistEventCatcher.ClipListMenuStrip_Opening(sender, e);
        }
        #endregion
        /// <summary>
        /// Asks the roll engine to check position _IpdPosition for this group, when a synchro
        /// handle exists for the playlist's serial.
        /// </summary>
        private void SendCheckToRollEngine(int _IpdPosition)
        {
            uint handle = uint.MaxValue;
            try
            {
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistControler.PlaylistItem.LsmSerialNum.Value, out handle) && handle >= 0)
                {
                    m_AVSP.IpClientPlayCommand.Check(handle, (byte)StatusPollingClient.IDPollingClient, m_RollGroupID, _IpdPosition);
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        /// <summary>
        /// Refuses with a message while any player holds an element with RollModeIsPlaying 2.
        /// Otherwise, after a yes, it logs the press and runs RippleAndCue(0, true), which
        /// renumbers every row from 0 ignoring the on-air locks and sends Reset for the playlist.
        /// </summary>
        public void Reset()
        {
            bool warn = false;
            try
            {
                if (m_PlayerControlerList.Count > 0)
                {
                    for (int i = 0; i < m_PlayerControlerList.Count; i++)
                    {
                        if (m_PlayerControlerList[i].InfoPlayer.RollElemPlNum.Value > 0 && m_PlayerControlerList[i].InfoPlayer.RollModeIsPlaying.Value == (byte)2)
                        {
                            ZensaRo.MessageBox.Show((Control)this.m_View, JallaDex.RsxMgr.GetString("ROLL_CANT_RESET"), JallaDex.RsxMgr.GetString("ERROR"), System.Windows.Forms.MessageBoxButtons.OK);
                            warn = true;
                            break;
                        }
                    }
                    if (!warn)
                    {
                        if (ZensaRo.MessageBox.Show((Control)this.m_View, JallaDex.RsxMgr.GetString("ROLL_CTRL_RESET"), JallaDex.RsxMgr.GetString("ROLL_CTRL_RESET_TITLE"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            CLog.Log.AddLog(m_LogUserActions, "User (login-ID): " + CUserManager.UserManager.UserLogin + " " + CUserManager.UserManager.UserID +
                                                " Pressed on RESET button. Current Playlist ID =" + this.m_PlaylistControler.PlaylistItem.ID.Value
                                                + " Playlist Name = " + this.m_PlaylistControler.PlaylistItem.Name.Value.Trim());
                            RippleAndCue(0, true);
                        }
                    }
                }
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
        }

        public void changeWindowName(string _Text)
        {/* NOT USED */
        }

        public void clipListNameChanged(System.String _ClipListName, System.String _LsmID)
        {/* NOT USED */
        }

        public void doCalculateGroupsTime()
        {/* NOT USED */
        }

        public int getClipListSelectedRow()
        {/* NOT USED */
            return -1;
        }

        /// <summary>
        /// Forwards to the view, and returns an empty list if that throws.
        /// </summary>
        public System.Collections.Generic.List<int> getClipListSelectedRows()
        {/* NOT USED */
            try
            {
                return m_View.getClipListSelectedRows();
            }
            catch (Exception _error)
            {
                CLog.Log.AddException(m_LogType, _error);
            }
            return new List<int>();
        }

        public PlaylistControler.ChannelInfos getSelectedChannel()
        {/* NOT USED */
            return null;
        }

        public int getSelectedChannelID()
        {/* NOT USED */
            return -1;
        }

        public LorviDor.HightLightTracker m_HightLightTracker
        {
            get
            {/* NOT USED */
                return null;
            }
        }
	}
}
