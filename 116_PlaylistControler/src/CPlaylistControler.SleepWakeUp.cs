/*
 * Manages the start and stop lifecycle of the playlist controller and builds its display name.
 * WakeUp creates the reset events, starts the worker threads, subscribes static event handlers,
 * registers with MonitorManager, and creates the PlaylistsXT and player controller objects if they
 * do not exist yet. Sleep undoes this: it unlinks, tells the view, zeroes the post-roll and
 * end-cue state, unsubscribes the handlers, unregisters, stops the threads and closes the events.
 * The m_AlreadyWakeUp flag stops WakeUp from starting twice, and Sleep clears it so a later WakeUp
 * can run again. Each method catches and logs its own exceptions, so a failure partway through
 * leaves the remaining steps undone.
 */
using System;
using System.Threading;
using IpdDataObject;
using static RenlaNix.CUtilities;

using IpdContextMenu;
using MagicManager;
using MetadataII;
using PlayListSettings;
using MonitoringManager;
using System.Windows.Forms;
using CAVSP;
using CIpRemoteDb;
using PlayerControler;
namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region Methodes


        /// <summary>
        /// Builds the name as the playlist number followed directly by the playlist name, with no
        /// separator. For example, number 3 and name "News" give "Playlist Controler Linked to
        /// Playlist 3News". The channel name is added only when a player controller exists and is
        /// linked to PGM.
        /// </summary>
        public string GetName()
        {
            string ResultString = "";
            try
            {
                ResultString = "Playlist Controler Linked to Playlist " + PlaylistItem.DisplayLsmPlaylistNum.Value;
                ResultString += PlaylistItem.Name.Value;
                if (m_PlayerControler != null)
                    if (m_PlayerControler.IsLinkedToPGM)
                        ResultString += " PlayerControler " + m_PlayerControler.CurrentChannelInfo.ChannelName;
            }
            catch (Exception a_Error)
            {
                // The exception is logged rather than rethrown, and the method returns whatever
                // text was built before the failure, which may be empty.
                Log.CLog.Log.AddException(m_LogType, a_Error);
            }
            return ResultString;
        }

        /// <summary>
        /// Stop playlist controler
        /// </summary>
        public void Sleep()
        {
            try
            {



                Unlink();


                // The view is told the playlist was deleted after Unlink has already detached it.
                m_View.PlaylistDeleted();
                if (m_PlayerControler.IsLinkedToPGM)
                    UnLinkChannel();
                // Resets the post-roll and end-cue state and durations to zero so the controller
                // does not keep values from the last playlist while asleep.
                PostRollStateChanged(0);
                PostRollDurationChanged(0);
                EndCueStateChanged(0);
                EndCueDurationChanged(0);

                //Stop event
                StatusPollingII.StatusPollingClient.playerPropertyChanged_OnAirChanged -= new EventHandler(StatusPollingClient_playerPropertyChanged_OnAirChanged);
                // A new delegate can remove the handler that WakeUp added, because delegates
                // compare equal when their target and method match.
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                global::PlayerControler.CPlayerControler.ElemPlaylistLoadedChanged -= new PlayerControler.CPlayerControler.ElemPlaylistLoadedChangedHandler(CPlayerControler_ElemPlaylistLoadedChanged);
                PlaylistElemManager.PlaylistGangFillKeyStatusChanged -= new PlaylistElemManager.PlaylistGangFillKeyStatusChangedHandler(PlaylistElemManager_PlaylistGangFillKeyStatusChanged);
                CAVSP.MulticamGPIRespond.Event_DataReceived -= new EventHandler(Event_MulticamGPIRespond);

                // Pairs with RegisterMe in WakeUp.
                MonitorManager.Instance.UnRegisterMe(this);

                //Stop Thread
                if (m_TimesThread != null)
                {
                    // Each thread reference is set to null after stopping so its null check here
                    // and in WakeUp shows no thread is running.
                    CUtil.StopThread(m_TimesThread);
                    m_TimesThread = null;
                }

                // Pending append items are discarded so they are not processed after a later
                // WakeUp.
                m_QueueAppend.Clear();
                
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

                // The events are closed but their fields keep the closed objects, and WakeUp
                // replaces them with new instances.
                if (m_TimesThreadReset != null)
                    m_TimesThreadReset.Close();
                if (m_ManualResetEventCheckPosition != null)
                    m_ManualResetEventCheckPosition.Close();
                if (m_ManualResetEventAppendQueue != null)
                    m_ManualResetEventAppendQueue.Close();
                if (m_ManualResetEventBrowseRemoteB != null)
                    m_ManualResetEventBrowseRemoteB.Close();

                m_View.WaitingIconeSatusChanged(false);
                // Clearing the flag lets the next WakeUp run its full startup again.
                m_AlreadyWakeUp = false;

            }
            catch (Exception a_Error)
            {
                Log.CLog.Log.AddException(m_LogType, a_Error);
            }
        }

        /// <summary>
        /// Open
        /// </summary>
        public void WakeUp()
        {
            try
            {
                if (!m_AlreadyWakeUp)
                {
                    // The flag is set before any startup work. If an exception occurs partway,
                    // later WakeUp calls are ignored until Sleep clears the flag.
                    m_AlreadyWakeUp = true;
                    //Current time thread
                    m_TimesThreadReset = new ManualResetEvent(false);
                    // The second argument caps the thread's stack at 1024 * 10 = 10240 bytes; the
                    // same limit is used for the dequeue threads below.
                    m_TimesThread = new Thread(new ThreadStart(SetOnAirTimesThread), 1024 * 10);
                    m_TimesThread.Name = "playlist timestheard"; 
                    m_TimesThread.Start();

                    //Timer
                    if (m_RefreshTimerThread != null)
                    {
                        // Stops any refresh thread that is still running so there is only one
                        // refresh thread at a time.
                        CUtil.StopThread(m_RefreshTimerThread);
                        m_RefreshTimerThread = null;
                    }
                    m_RefreshTimerThread = new Thread(new ThreadStart(DoRefreshTimerThread));
                    m_RefreshTimerThread.Start();


                    //Event
                    StatusPollingII.StatusPollingClient.playerPropertyChanged_OnAirChanged += new EventHandler(StatusPollingClient_playerPropertyChanged_OnAirChanged); 
                    CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify); 
                    global::PlayerControler.CPlayerControler.ElemPlaylistLoadedChanged += new PlayerControler.CPlayerControler.ElemPlaylistLoadedChangedHandler(CPlayerControler_ElemPlaylistLoadedChanged); 
                    PlaylistElemManager.PlaylistGangFillKeyStatusChanged += new PlaylistElemManager.PlaylistGangFillKeyStatusChangedHandler(PlaylistElemManager_PlaylistGangFillKeyStatusChanged);
                    CAVSP.MulticamGPIRespond.Event_DataReceived += new EventHandler(Event_MulticamGPIRespond);

                    // A new settings object is created on every wake-up.
                    m_PlSetting = new CSettings();
                    MonitorManager.Instance.RegisterMe(this);

                    // These events are created before the threads started below, and the browse
                    // event is also created before its own thread starts.
                    m_ManualResetEventCheckPosition = new ManualResetEvent(false);
                    m_ManualResetEventAppendQueue = new ManualResetEvent(false);

                    if (m_ThreadUpdateTrain != null)
                    {
                        CUtil.StopThread(m_ThreadUpdateTrain);
                        m_ThreadUpdateTrain = null;
                    }
                    m_ThreadUpdateTrain = new Thread(new ThreadStart(doDequeueAppendQueue), 1024 * 10);
                    m_ThreadUpdateTrain.Start();

                    if (m_ThreadCheckPosition != null)
                    {
                        CUtil.StopThread(m_ThreadCheckPosition);
                        m_ThreadCheckPosition = null;
                    }
                    m_ThreadCheckPosition = new Thread(new ThreadStart(doDequeueCheckPosition), 1024 * 10);
                    m_ThreadCheckPosition.Start();

                    m_ManualResetEventBrowseRemoteB = new ManualResetEvent(false);

                    if (m_ThreadBrowse != null)
                    {
                        CUtil.StopThread(m_ThreadBrowse);
                        m_ThreadBrowse = null;
                    }
                    m_ThreadBrowse = new Thread(new ThreadStart(doDequeueBrowse), 1024 * 10);
                    m_ThreadBrowse.Start();


                    // Sleep does not set these objects to null, so they are created only on the
                    // first WakeUp and reused in later cycles.
                    if (m_PlaylistsXT == null)
                    {
                        m_PlaylistsXT = new PlaylistsXT(this);
                    }
                    if (m_PlayerControler == null)
                    {
                        m_PlayerControler = new PlayerControler.CPlayerControler(this);
                    }

                }
            }
            catch (Exception a_Error)
            {
                // Startup exceptions are logged rather than rethrown, so the caller does not learn
                // that startup failed.
                Log.CLog.Log.AddException(m_LogType, a_Error);
            }
        }
        #endregion Methodes



    }
}
