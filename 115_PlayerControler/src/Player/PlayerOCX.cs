/*
 * Drives an embedded software player control by sending it commands from one background thread, so
 * callers never block on the player. Callers hand batches of commands to EnqeueCommand, which
 * drops superseded Play, Open and Close commands and then wakes DoSendCommands. DoSendCommands
 * takes one batch at a time under a lock, merges or drops queued Step, refresh and seek batches,
 * and sends each command while a watchdog thread kills the external player process if a call runs
 * too long. A second thread queues a player-info refresh every 200 ms. InitControl must run on the
 * UI thread, and Destroy stops the threads before disposing the control there.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TorbetorCulture = JallaDex.JallaDex;
using System.Collections.Specialized;

using CAVSP;
using System.Diagnostics;
using RenlaNix;
using System.Threading;
using PlayerControler.Player;
using IpdDataObject;
using ShuttlePro;
using MonitoringManager;
using RemoteBInterface;
using ErrorManager;
using System.Collections;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using BatchCommand;
using System.Runtime.CompilerServices;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System.Drawing;
using System.Configuration;
using System.Collections.Specialized;



namespace PlayerControler.Player
{
    internal partial class PlayerOCX : PlayerBase, ShuttlePro.IShuttleProCommandHandler, MonitoringManager.IMonitorable, RemoteBInterface.IRemoteBCommandHandler
    {
        private const int OCXStateCallRate = 100;


        #region Private Members
        /// <summary>
        /// Watchdog thread that DoSendCommands creates for each command; it runs
        /// DoWaitForResponseThread and is stopped as soon as Send returns.
        /// </summary>
        private System.Threading.Thread m_waitForResponse = null;
        /// <summary>
        /// Set just before each Send and cleared right after it; DoWaitForResponseThread keeps
        /// checking only while this is true, and clears it itself after killing the process.
        /// </summary>
        private bool m_waitingForResponse = false;
        /// <summary>
        /// Start time of the current Send, used both as the base of the watchdog deadline and for
        /// the call duration written to the log.
        /// </summary>
        private DateTime m_startDT;
        /// <summary>
        /// Process name searched for when the player is killed, both on a watchdog timeout and
        /// during disposal in thDisposeOCX.
        /// </summary>
        private String m_SWP_Name = "SoftwarePlayer";
        /// <summary>
        /// Log category passed to every log call in this class.
        /// </summary>
        private int m_LogType = 110;
        private bool m_RefreshInfoPlay = true;
        /// <summary>
        /// Hosted player control: created in InitControl, placed inside m_UCVideo, and set to null
        /// only by DisposeOCX on the UI thread.
        /// </summary>
        private IpdSPWrapper.SPWrapper m_PlayerOCX = null;

        /// <summary>
        /// Supplies the current asset item whose limit-in timecode gives the video format read by
        /// GetVideoFormat.
        /// </summary>
        private CLoadManagement m_LoadManagement = new CLoadManagement();

        // le on Air
        private bool m_OnAir = false;
        private bool m_Lock = false;

        /// <summary>
        /// Container that fills its parent and hosts m_PlayerOCX; EnqeueCommand waits until it has
        /// a window handle before queuing the control's init command.
        /// </summary>
        private PlayerControler.Players.ucOCX m_UCVideo;

        // SILENT
        private bool m_SilentMode = false;

        // la liste de playlist
        private PlaylistControler.CPlaylistControler m_PlaylistControler = null;
        /// <summary>
        /// Playlist view handed to the playlist controller; InitControl subscribes to its update,
        /// delete and link events.
        /// </summary>
        private PlayerOCXPlaylistView m_PlayerOCXPlaylistView = null;

        private TimeCodeGlobalInfo m_TCIn = new TimeCodeGlobalInfo();
        private TimeCodeGlobalInfo m_TCOut = new TimeCodeGlobalInfo();

        // 0 : TOD, 1 : USR
        private RenlaNix.CIPRemoteConstants.TC_PRIMARY m_TCDisplayMode = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCP_TOD;

        /// <summary>
        /// Channel info whose channel name and default name both come from the same localized
        /// resource string in InitControl.
        /// </summary>
        private CChannelInfos m_ChannelInfo = null;

        private StatusPollingII.InfoPlayerCalculcated m_InfoPlayerCalculcated = null;

        /// <summary>
        /// Queue of command batches: each inner list is sent in order as one unit by
        /// DoSendCommands. Code that changes the queue holds a lock on this list.
        /// </summary>
        private List<List<CommandToSend>> m_CommandsToSends = new List<List<CommandToSend>>();
        
        /// <summary>
        /// Consumer thread running DoSendCommands; it is the only code that calls Send on queued
        /// commands.
        /// </summary>
        private Thread m_ThreadSendCommands;
        /// <summary>
        /// Producer thread running DoAskInfoPlayer, which queues a refresh every 200 ms.
        /// </summary>
        private Thread m_ThreadAskInfoPlayer;
        /// <summary>
        /// Set by EnqeueCommand to wake DoSendCommands early; DoSendCommands resets it after each
        /// wait.
        /// </summary>
        private ManualResetEvent m_ManualResetEventSendCommands;
        private CPlayerControler m_ParentPlayerControler = null;
        private ShuttleProCommand m_ShuttleProCommand;
        private RemoteBCommand m_RemoteBCommand;
        /// <summary>
        /// Becomes true the first time EnqeueCommand sees the video container with a handle, so
        /// DoInitOcx is queued only once.
        /// </summary>
        private bool m_OcxIsInit = false;
        private TimeCode m_OldInPoint = new TimeCode();
        private TimeCode m_OldOutPoint = new TimeCode();
        private uint m_OldInPointInField = 0;
        private uint m_OldOutPointInField = 0;
        private ulong m_OldTcTOD = 0;
        private ulong m_OldTcUSR = 0;
        internal int m_LastLiveOnAssetItemID = -1;
        private bool m_IsPreloading = false;
        private bool m_WaitingCommand = false;
        private bool m_IsLive = false;
        private ulong m_SnapTcTOD = 0;
        private ulong m_SnapTcUSR = 0;
        private int m_SnapAssetItem = 0;
        private int m_OldVideoSystem = 0;
        private int m_OldAssetItemID = -1;
        private int m_OldPlaylistItemID = -1;
        private bool m_ActivateCommandOnlyLog = false;
        private bool m_ActivateFullLog = false;
        /// <summary>
        /// While true, DoAskInfoPlayer stops queuing refresh commands.
        /// </summary>
        private bool m_AskingForInfoPlayer = false;
        private InfoPlayer m_OldInfoPlayer = new InfoPlayer();
        private string m_OcxVersion = new string(' ', 256);
        private bool m_StepYetSent = false;
        private bool m_InfoPlayUpToDate = false;
        private DateTime m_ErrorSince = DateTime.MinValue;
        private ManualResetEvent m_ManualResetEventTakePicture;
        private TimeCodeGlobalInfo m_OldMediaOut = new TimeCodeGlobalInfo();
        private ulong m_LastSnapShotError = 0;
        private int m_CurrentAssetItemID = -1;
        private DateTime m_LastCheckAssetItemID = DateTime.Now;
        private IDLSMEx m_OldIDLSMEx = new IDLSMEx();
        private uint m_OldBorneIn = 0xFFFFFFFF;
        private uint m_OldBorneOut = 0xFFFFFFFF;
        private enumStatePlayer m_OldStatePlayer = enumStatePlayer.PLAY_IDLE;
        private MMEPlayerStatus m_OldPlayerStatus = new MMEPlayerStatus();
        private IntPtr m_OldPlayerPtr = IntPtr.Zero;
        private byte m_OldLoopMode = 0;
        private uint m_LastSpeedNElemPlaylist = 0;
        private uint m_LastSpeedDElemPlaylist = 0;
        private PlaylistCtrlPlaylistElem m_CurrentElemPlaylist = new PlaylistCtrlPlaylistElem();
        private PlaylistCtrlPlaylistElem m_NextElemPlaylist = new PlaylistCtrlPlaylistElem();
        private int m_CptTmp;
        private static bool MODIFY_TCIN_RECEIVED;
        private System.DateTime m_LastOCXStateCall = DateTime.MinValue;
        private Thread m_ThreadDoReactivateRefreshInfoPlay = null;
        private Errors m_OCXState = Errors.ERR_NO_MEDIA;
        #endregion

        #region Public Functions

        /// <summary>
        /// Runs InitControl on the thread that owns the shared matrix form, using Invoke when
        /// called from another thread, because InitControl creates Windows Forms controls that must
        /// belong to that UI thread. An exception is only logged, so the object can be left partly
        /// initialized.
        /// </summary>
        public PlayerOCX(CPlayerControler _ParentPlayerControler)
        {
            try
            {
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidCPlayerControler(InitControl), _ParentPlayerControler);
                }
                else
                {
                    InitControl(_ParentPlayerControler);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Stores the parent and builds the shuttle and remote command handlers around it; both
        /// handlers take the parent in their constructors, so InitControl calls this first.
        /// </summary>
        public void SetParentPlayerControl(CPlayerControler _ParentPlayerControler)
        {
            try
            {
                m_ParentPlayerControler = _ParentPlayerControler;
                m_ShuttleProCommand = new ShuttleProCommand(m_ParentPlayerControler);
                m_RemoteBCommand = new RemoteBCommand(m_ParentPlayerControler);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the playlist view and controller, the channel info, the player control and its
        /// container, then starts the two worker threads and subscribes to the asset and playlist
        /// notifications. The player control and the reset event are created before the threads
        /// start, because DoSendCommands polls the control and the first EnqeueCommand call from
        /// DoAskInfoPlayer sets the event.
        /// </summary>
        public void InitControl(CPlayerControler _ParentPlayerControler)
        {
            try
            {
                SetParentPlayerControl(_ParentPlayerControler);
                m_PlayerOCXPlaylistView = new PlayerOCXPlaylistView();
                m_PlaylistControler = new PlaylistControler.CPlaylistControler(m_PlayerOCXPlaylistView);

                // event from the playlist
                m_PlayerOCXPlaylistView.ePlaylistUpdated += new PlayerOCXPlaylistView.PlaylistUpdatedHandler(PlaylistUpdated);
                m_PlayerOCXPlaylistView.ePlaylistDeleted += new PlayerOCXPlaylistView.PlaylistDeleteddHandler(PlaylistDeleted);

                m_PlayerOCXPlaylistView.eNewPlaylistLinked += new PlayerOCXPlaylistView.NewPlaylistLinkedHandler(NewPlaylistLinked);

                CheckNetworkConfiguration.CheckNetwork();
                m_ChannelInfo = new CChannelInfos();

                m_ChannelInfo.ChannelName = TorbetorCulture.RsxMgr.GetString("SOFTWARE_PLAYER");
                m_ChannelInfo.DefaultName = TorbetorCulture.RsxMgr.GetString("SOFTWARE_PLAYER");

                m_PlayerOCX = new IpdSPWrapper.SPWrapper(2);
                m_PlayerOCX.PlaylistElementChanged += new IpdSPWrapper.SPWrapper.PlaylistElementChangedHandler(m_PlayerOCX_PlaylistElementChanged);
                m_PlayerOCX.SPHasDumped += new IpdSPWrapper.SPWrapper.SPHasDumpedHandler(m_PlayerOCX_SPHasDumped);

                m_UCVideo = new PlayerControler.Players.ucOCX();
                m_UCVideo.Dock = DockStyle.Fill;
                // Putting the control inside the container is what gives it a window once the
                // container is shown; EnqeueCommand checks the container's handle before queuing
                // DoInitOcx.
                m_UCVideo.Controls.Add(m_PlayerOCX);

                m_InfoPlayerCalculcated = new StatusPollingII.InfoPlayerCalculcated("PlayerOCX");

                m_ManualResetEventSendCommands = new ManualResetEvent(false);               

                // DoSendCommands waits for m_PlayerOCX.IsInitialized before taking any batch, so
                // commands queued from now on stay in the queue until the control reports ready.
                m_ThreadSendCommands = new Thread(DoSendCommands);
                m_ThreadSendCommands.Start();

                m_ThreadAskInfoPlayer = new Thread(DoAskInfoPlayer);
                m_ThreadAskInfoPlayer.Start();

                m_ManualResetEventTakePicture = new ManualResetEvent(false);

                // Event call on OK of new asset
                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);

                // These notifications are static events, so they would keep this instance
                // reachable; Destroy removes them with new delegates of the same target and
                // method, which delegate equality treats as the same handler.
                CAVSP.IpClientPlaylistNotify.Event_DataReceived += new EventHandler(Event_PlaylistNotifyDataReceived);

                // Registers with the monitor that receives the before, after and warning messages
                // sent by DoSendCommands; Destroy unregisters.
                MonitorManager.Instance.RegisterMe(this);

                AudioLevelMonitoring = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Tears down in order: unsubscribes from playlist events, disposes the command handlers
        /// and playlist controller, drops pending batches, hides the control, detaches and disposes
        /// the container, stops both worker threads, then hands the player shutdown to a background
        /// thread before removing the static subscriptions and the monitor registration.
        /// </summary>
        public override void Destroy()
        {
            try
            {
                m_PlayerOCXPlaylistView.ePlaylistUpdated -= new PlayerOCXPlaylistView.PlaylistUpdatedHandler(PlaylistUpdated);
                m_PlayerOCXPlaylistView.ePlaylistDeleted -= new PlayerOCXPlaylistView.PlaylistDeleteddHandler(PlaylistDeleted);
                m_ShuttleProCommand.Dispose(true);
                m_ShuttleProCommand = null;

                m_PlaylistControler.Destroy();
                m_PlaylistControler = null;

                m_PlayerOCXPlaylistView = null;

                // Drops every pending batch; a batch already taken by DoSendCommands is not in the
                // list and can still be sent until its thread is stopped below.
                m_CommandsToSends.Clear();

                m_PlayerOCX.Visible = false;

                m_RemoteBCommand.Dispose(true);

                m_ParentPlayerControler = null;

                m_InfoPlayerCalculcated.Dispose(true);

                RaisePlayerOcxDestroyed();

                if (m_UCVideo != null)
                {
                    // Removes the container from its parent first so the parent's control
                    // collection does not keep a disposed child.
                    if (m_UCVideo.Parent != null && m_UCVideo.Parent.Controls.Contains(m_UCVideo))
                    {
                        m_UCVideo.Parent.Controls.Remove(m_UCVideo);
                    }
                    // Clearing the child controls takes m_PlayerOCX out of the container, so
                    // disposing the container does not also dispose the player control, which
                    // thDisposeOCX still uses.
                    m_UCVideo.Controls.Clear();
                    m_UCVideo.Dispose();
                    m_UCVideo = null;
                }

                // Both worker loops end on ThreadAbortException; the references are cleared so a
                // repeated stop is skipped.
                if (m_ThreadSendCommands != null)
                {
                    CUtilities.CUtil.StopThread(m_ThreadSendCommands);
                    m_ThreadSendCommands = null;
                }
                if (m_ThreadAskInfoPlayer != null)
                {
                    CUtilities.CUtil.StopThread(m_ThreadAskInfoPlayer);
                    m_ThreadAskInfoPlayer = null;
                }

                // Player shutdown runs on its own thread because thDisposeOCX can sleep for 5 s
                // plus 250 ms per killed process and would otherwise block the caller.
                new Thread(thDisposeOCX).Start();


                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.IpClientPlaylistNotify.Event_DataReceived -= new EventHandler(Event_PlaylistNotifyDataReceived);

                MonitorManager.Instance.UnRegisterMe(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unhooks the control's events, pauses and destroys the player, and then deals with
        /// leftover player processes: if any were running, it waits 5 s and kills those whose IDs
        /// were in the first list. For example, with IDs 10 and 12 found first and 12 and 15 found
        /// after the wait, only 12 is killed. Last, it hands DisposeOCX to the UI thread.
        /// </summary>
        private void thDisposeOCX()
        {
            try
            {
                m_PlayerOCX.SPHasDumped -= new IpdSPWrapper.SPWrapper.SPHasDumpedHandler(m_PlayerOCX_SPHasDumped);
                m_PlayerOCX.PlaylistElementChanged -= new IpdSPWrapper.SPWrapper.PlaylistElementChangedHandler(m_PlayerOCX_PlaylistElementChanged);

                m_PlayerOCX.Pause();
                m_PlayerOCX.Destroy();

                Process[] procs = Process.GetProcessesByName(m_SWP_Name);
                if (procs.Length > 0)
                {
                    Thread.Sleep(5000);

                    foreach (Process proc in Process.GetProcessesByName(m_SWP_Name))
                    {
                        for (int i = 0; i < procs.Length; i++)
                        {
                            if (proc.Id == procs[i].Id)
                            {
                                proc.Kill();
                                Thread.Sleep(250);
                            }
                        }
                    }
                }

                // Disposal is marshalled back because the control was created on the UI thread and
                // must be disposed there.
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(DisposeOCX));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Final step of shutdown, run on the UI thread through DoInvoke after thDisposeOCX; the
        /// field is cleared afterwards.
        /// </summary>
        private void DisposeOCX()
        {
            try
            {
                m_PlayerOCX.Dispose();
                m_PlayerOCX = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the video format from the current asset item's limit-in timecode, TOD or user
        /// depending on m_TCDisplayMode, and caches it in m_OldVideoSystem. If the control has no
        /// handle yet, or any step throws, the exception is logged and the fixed fallback value 1
        /// is returned.
        /// </summary>
        private CIPRemoteConstants.LSM_Video GetVideoFormat()
        {
            try
            {
                if (m_PlayerOCX.IsHandleCreated)
                {
                    if (m_TCDisplayMode == CIPRemoteConstants.TC_PRIMARY.TCP_TOD)
                    {
                        m_OldVideoSystem = (int)m_LoadManagement.CurrentAssetItem.AssetItemTodLimitIn.Value.VideoFormat;
                    }
                    else
                    {
                        m_OldVideoSystem = (int)m_LoadManagement.CurrentAssetItem.AssetItemUserLimitIn.Value.VideoFormat;
                    }

                    // The cast goes through byte, so only the low 8 bits are kept: a stored 0x105
                    // becomes 5.
                    return (CIPRemoteConstants.LSM_Video)(byte)m_OldVideoSystem;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return (CIPRemoteConstants.LSM_Video)1;
        }

        /// <summary>
        /// Consumer loop that sends queued batches one at a time. Each pass waits for work, waits
        /// until the control is initialized, takes the first batch under the lock while merging or
        /// dropping similar batches, and then sends its commands outside the lock so producers are
        /// never blocked by a slow call. Each Send is watched by a watchdog thread and timed for
        /// the log.
        /// </summary>
        private void DoSendCommands()
        {
            try
            {
                List<CommandToSend> _CommandToSends;

                IMessage _Message = null;
                String sMessage;
                TimeCode tcTmp = new TimeCode();
                String sParam = "";

                System.DateTime dt;

                Thread ThreadWaitingCommand = null;

                while (true)
                {
                    try
                    {
                        // The 5 s timeout makes the loop check the queue again even when no signal
                        // arrives.
                        if (m_CommandsToSends.Count == 0)
                        {
                            m_ManualResetEventSendCommands.WaitOne(5000, false);
                            m_ManualResetEventSendCommands.Reset();
                        }

                        // Nothing is taken from the queue until the control reports initialized;
                        // new batches keep piling up meanwhile.
                        while (!m_PlayerOCX.IsInitialized)
                        {
                            System.Threading.Thread.Sleep(500);
                        }

                        _CommandToSends = null;

                        lock (m_CommandsToSends)
                        {
                            if (m_CommandsToSends.Count > 0)
                            {
                                // On prends que la premiere commande
                                _CommandToSends = m_CommandsToSends[0];

                                // On la retire de la list
                                m_CommandsToSends.RemoveAt(0);

                                // Merging looks only at the type of the first command in each
                                // batch.
                                if (_CommandToSends.Count > 0)
                                {
                                    // Step batches are summed: the first parameter of every later
                                    // queued Step batch is added to this one, and those batches
                                    // are removed, so queued steps of 1, 2 and 3 become a single
                                    // step of 6.
                                    if (_CommandToSends[0].Type == CommandToSend.CommandType.Step)
                                    {
                                        if (_CommandToSends[0].Parameters.Length > 0)
                                        {
                                            for (int i = 0; i < m_CommandsToSends.Count; i++)
                                            {
                                                if (m_CommandsToSends[i].Count > 0 && m_CommandsToSends[i][0].Type == CommandToSend.CommandType.Step && m_CommandsToSends[i][0].Parameters.Length > 0)
                                                {
                                                    // Both values must be boxed uint; any other boxed
                                                    // type makes the unboxing cast throw, which the
                                                    // pass's catch logs, and the taken batch is not
                                                    // sent.
                                                    _CommandToSends[0].Parameters[0] = (uint)(_CommandToSends[0].Parameters[0]) + (uint)(m_CommandsToSends[i][0].Parameters[0]);
                                                    m_CommandsToSends.RemoveAt(i);
                                                    i--;
                                                }
                                            }
                                        }
                                    }
                                    else if (_CommandToSends[0].Type == CommandToSend.CommandType.RefreshInfoPlay)
                                    {
                                        // This refresh is about to run, so every other queued
                                        // refresh batch is discarded; together with the 200 ms
                                        // poller this keeps at most one refresh waiting.
                                        for (int i = 0; i < m_CommandsToSends.Count; i++)
                                        {
                                            if (m_CommandsToSends[i].Count > 0 && m_CommandsToSends[i][0].Type == CommandToSend.CommandType.RefreshInfoPlay)
                                            {
                                                m_CommandsToSends.RemoveAt(i);
                                                i--;
                                            }
                                        }
                                    }
                                    else if (_CommandToSends[0].Type == CommandToSend.CommandType.GotoTC)
                                    {
                                        // Scanning from the end keeps only the newest queued
                                        // GotoTC batch and removes the older ones; if any queued
                                        // one exists, the taken batch is dropped too. Example:
                                        // after taking G1 from [G1, X, G2, G3], G2 is removed, G3
                                        // kept and G1 discarded; later passes send X and then G3.
                                        bool bFirstTime = false;
                                        for (int i = m_CommandsToSends.Count - 1; i > -1; i--)
                                        {
                                            if (m_CommandsToSends[i].Count > 0 && m_CommandsToSends[i][0].Type == CommandToSend.CommandType.GotoTC)
                                            {
                                                if (bFirstTime)
                                                {
                                                    m_CommandsToSends.RemoveAt(i);
                                                }
                                                else
                                                {
                                                    bFirstTime = true;
                                                }
                                            }
                                        }

                                        // A newer seek is still queued, so this pass sends
                                        // nothing.
                                        if (bFirstTime)
                                        {
                                            _CommandToSends = null;
                                        }
                                    }
                                }
                            }
                        }

                        if (_CommandToSends != null)
                        {
                            // One delayed waiting thread per batch, started with the first
                            // command: after 250 ms it sets m_WaitingCommand and raises a state
                            // event. The finally block stops it and clears the flag with a second
                            // event.
                            ThreadWaitingCommand = null;

                            foreach (CommandToSend cSend in _CommandToSends)
                            {
                                tcTmp = TimeCode.Empty;
                                sParam = "";

                                // Parameters of type ulong are logged both raw and as OCX
                                // timecodes with date; other parameters are logged with ToString.
                                if (cSend.WithLogs || m_ActivateCommandOnlyLog)
                                {
                                    for (int i = 0; i < cSend.Parameters.Length; i++)
                                    {
                                        if (cSend.Parameters[i] is ulong)
                                        {
                                            tcTmp.FromUInt64ForOCX((ulong)cSend.Parameters[i]);
                                            sParam += " - " + cSend.Parameters[i].ToString() + " (" + tcTmp.ToStringWithDate() + ")";
                                        }
                                        else
                                        {
                                            sParam += " - " + cSend.Parameters[i].ToString();
                                        }
                                    }

                                    sMessage = "Before SEND : " + cSend.Delegate.Method.ToString() + sParam;
                                    _Message = new MonitoringManager.Message(0, DateTime.Now, sMessage, Color.White);
                                    MonitorManager.Instance.SendMessage(this, sMessage);
                                    Log.CLog.Log.AddLog(m_LogType, sMessage);
                                }

                                m_waitingForResponse = true;
                                m_startDT = DateTime.Now;
                                // An Open asks the parent to check its info again and sets
                                // m_IsPreloading; the finally block clears it and raises a state
                                // event once the batch is done.
                                if (cSend.Type == CommandToSend.CommandType.Open)
                                {
                                    CPlayerControler parentControler = m_ParentPlayerControler;
                                    if (parentControler != null)
                                    {
                                        parentControler.InfoMustChecked = true;
                                    }
                                    m_IsPreloading = true;
                                }
                                if (ThreadWaitingCommand == null)
                                {
                                    ThreadWaitingCommand = new Thread(DoWaitingThread);
                                    ThreadWaitingCommand.Start();
                                }
                                // A fresh watchdog for each command, stopped right after Send
                                // returns.
                                m_waitForResponse = new Thread(DoWaitForResponseThread);
                                m_waitForResponse.Start();

                                // Blocking call into the player, made outside the queue lock.
                                cSend.Send();

                                // Time is taken right after Send so the logged duration leaves out
                                // the watchdog cleanup.
                                dt = DateTime.Now;

                                m_waitingForResponse = false;
                                CUtilities.CUtil.StopThread(m_waitForResponse);
                                m_waitForResponse = null;

                                if (cSend.WithLogs || m_ActivateCommandOnlyLog)
                                {
                                    sMessage = "After SEND : " + cSend.Delegate.Method.ToString() + sParam + " ---- Call Duration : " + (dt - m_startDT).TotalMilliseconds + "ms - Queue Lenght : " + m_CommandsToSends.Count;
                                    _Message = new MonitoringManager.Message(0, DateTime.Now, sMessage, Color.White);
                                    MonitorManager.Instance.SendMessage(this, _Message);

                                    Log.CLog.Log.AddLog(m_LogType, sMessage);
                                }

                                // Slow calls are reported whether or not logging is turned on.
                                if ((dt - m_startDT).TotalMilliseconds > 500)
                                {
                                    sMessage = "WARNING : " + cSend.Delegate.Method.ToString() + sParam + " ---- Call Duration : " + (dt - m_startDT).TotalMilliseconds + "ms exceed 500ms" ;
                                    _Message = new MonitoringManager.Message(0, DateTime.Now, sMessage, Color.White);
                                    MonitorManager.Instance.SendMessage(this, _Message);
                                    Log.CLog.Log.AddLog(m_LogType, sMessage);
                                }
                            }
                        }

                        
                    }
                    catch (ThreadAbortException)
                    {
                        // Abort ends the loop; any other exception is logged and the loop moves on
                        // to the next batch.
                        break;
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        // Runs after every pass, including passes that sent nothing, so helper
                        // threads and waiting flags never outlive their batch.
                        if (ThreadWaitingCommand != null)
                        {
                            CUtilities.CUtil.StopThread(ThreadWaitingCommand);
                        }
                        if (m_waitForResponse != null)
                        {
                            CUtilities.CUtil.StopThread(m_waitForResponse);
                            m_waitForResponse = null;
                        }
                   
                        m_waitingForResponse = false;
                        if (m_IsPreloading)
                        {
                            m_IsPreloading = false;
                            // Passing the current state as both old and new tells listeners to
                            // read the state again, since the preload flag has changed but the
                            // player state has not.
                            RaiseStatePlayerChanged(StatePlayer, StatePlayer);
                        }
                        if (m_WaitingCommand)
                        {
                            m_WaitingCommand = false;
                            RaiseStatePlayerChanged(StatePlayer, StatePlayer);
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Reached when the thread is aborted outside the inner try, for example during the
                // inner finally; the outer finally still clears the waiting flag.
                return;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_WaitingCommand)
                    {
                        m_WaitingCommand = false;
                        RaiseStatePlayerChanged(StatePlayer, StatePlayer);
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        /// <summary>
        /// Watchdog for one Send. It reads timeBeforeKillingSWP, in seconds, from the "Settings"
        /// config section and falls back to 300 when the key is missing, the value does not parse
        /// or the section is absent; 0 turns the watchdog off. It checks every 250 ms, and once the
        /// start time plus that many seconds has passed it kills every process named m_SWP_Name and
        /// clears the flag to end the loop. With 30, a Send started at t is killed between t+30 s
        /// and about t+30.25 s.
        /// </summary>
        private void DoWaitForResponseThread()
        {
            try
            {
                NameValueCollection oAppSettings = (NameValueCollection)ConfigurationSettings.GetConfig("Settings");

                int timeBeforeKillingProcess = 300;
                try
                {
                    timeBeforeKillingProcess = Convert.ToInt32(oAppSettings["timeBeforeKillingSWP"] ?? "300");
                }
                catch
                {
                }

                // Ends as soon as DoSendCommands clears the flag after Send returns, or after this
                // thread's own kill.
                while (m_waitingForResponse && timeBeforeKillingProcess != 0)
                {
                    if (m_startDT.AddSeconds(timeBeforeKillingProcess) < DateTime.Now)
                    {
                        Log.CLog.Log.AddCritical(m_LogType, string.Format("No response from {0}. Try to kill it", m_SWP_Name));
                        foreach (Process proc in Process.GetProcessesByName(m_SWP_Name))
                        {
                            proc.Kill();
                            Thread.Sleep(250);
                            Log.CLog.Log.AddCritical(m_LogType, string.Format("[Kill] sended to {0}", m_SWP_Name));
                        }
                        m_waitingForResponse = false;
                    }
                    else
                    {
                        Thread.Sleep(250);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Started by DoSendCommands for each batch: after 250 ms it marks the player as waiting
        /// for a command and tells listeners to read the state again. Aborts and other exceptions
        /// are ignored without logging.
        /// </summary>
        private void DoWaitingThread()
        {
            try
            {
                Thread.Sleep(250);
                m_WaitingCommand = true;

                enumStatePlayer _StatePlayer = this.StatePlayer;
                RaiseStatePlayerChanged(_StatePlayer, _StatePlayer); 
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Producer loop that queues a single-command refresh batch every 200 ms unless
        /// m_AskingForInfoPlayer is set; the refresh merging in DoSendCommands keeps these from
        /// piling up when sends are slow.
        /// </summary>
        private void DoAskInfoPlayer()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(200);
                        if (!m_AskingForInfoPlayer)
                        {

                            List<CommandToSend> _CommandToSends = new List<CommandToSend>();
                            _CommandToSends.Add(new CommandToSend(CommandToSend.CommandType.RefreshInfoPlay, new DelegateVoidVoid(RefreshInfoPlayer), false));
                            EnqeueCommand(_CommandToSends);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException)
            { 

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds one batch to the queue and wakes the consumer. Before that, once the video
        /// container has a handle, it queues a DoInitOcx batch a single time. Each Play, Open or
        /// Close in the new batch removes every queued command of the same type, and drops any
        /// batch left empty, so only the newest request of each kind stays queued. An empty batch
        /// is not added, but the consumer is still woken.
        /// </summary>
        private void EnqeueCommand(List<CommandToSend> _CommandToSends)
        {
            try
            {
                List<CommandToSend> lCommandToSend;

                // Without braces the lock covers only the following if statement; the recursive
                // call below takes the same lock again, which Monitor allows on the same thread.
                lock (m_CommandsToSends)
                if (UCVideo != null && UCVideo.IsHandleCreated && !m_OcxIsInit)
                {
                    m_OcxIsInit = true;

                    lCommandToSend = new List<CommandToSend>();
                    lCommandToSend.Add(new CommandToSend(new CCShowDelegate.DelegateDo(DoInitOcx)));
                    // The recursive call sees m_OcxIsInit already true, so it only appends the
                    // init batch, which lands ahead of the caller's batch.
                    EnqeueCommand(lCommandToSend);
                }           

                lock (m_CommandsToSends)
                {
                    if (_CommandToSends.Count > 0)
                    {
                        //
                        // Gestion du LM en vol
                        //

                        try
                        {
                            for (int i = 0; i < _CommandToSends.Count; i++)
                            {
                                if (_CommandToSends[i].Type == CommandToSend.CommandType.Play ||
                                    _CommandToSends[i].Type == CommandToSend.CommandType.Open ||
                                    _CommandToSends[i].Type == CommandToSend.CommandType.Close)
                                {
                                    // Example: with [[Open A], [Seek, Play]] queued and a new
                                    // [Play], the queued Play is removed, giving [[Open A],
                                    // [Seek]] before the new batch is appended. A batch already
                                    // taken by DoSendCommands is out of the list and is
                                    // unaffected.
                                    RemoveCommand(_CommandToSends[i].Type);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                        }

                        m_CommandsToSends.Add(_CommandToSends);
                    }
                }

                m_ManualResetEventSendCommands.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes every command of the given type from every queued batch, then drops any batch
        /// that has become empty; the j-- and i-- keep the index on the item that moves into a
        /// removed slot. The caller must hold the lock on m_CommandsToSends, as EnqeueCommand does.
        /// </summary>
        private void RemoveCommand(CommandToSend.CommandType commandToRemove)
        {
            for (int i = 0; i < m_CommandsToSends.Count; i++)
            {
                for (int j = 0; j < m_CommandsToSends[i].Count; j++)
                {
                    if (m_CommandsToSends[i][j].Type == commandToRemove)
                    {
                        Log.CLog.Log.AddLog(m_LogType, string.Format("Remove {0} ", commandToRemove));

                        m_CommandsToSends[i].RemoveAt(j);
                        j--;
                    }
                }

                //
                // Supression des lists purés
                //
                if (m_CommandsToSends[i].Count == 0)
                {
                    m_CommandsToSends.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Sleeps the calling thread for the given number of milliseconds and logs any exception,
        /// such as the ArgumentOutOfRangeException Thread.Sleep throws for a negative value other
        /// than -1.
        /// </summary>
        private void DoSleep(int _MilliSecond)
        {
            try
            {
                Thread.Sleep(_MilliSecond);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
