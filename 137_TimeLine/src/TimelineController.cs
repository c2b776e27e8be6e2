/*
 * Connects a timeline view and model to playout channels, five player controllers, two IPD
 * connections and a status-polling client, and keeps the on-screen nowline in step with the
 * server. The constructor builds these collaborators and subscribes to channel-manager and static
 * network events. It then starts a nowline thread that polls timeline status every 100 ms and a
 * notify thread fed by an event queue. Channel-manager callbacks reset replace state, cursor and
 * assigned areas when the machine behind the model's channel or recorder goes away. Destroy undoes
 * this in a set order: it stops the nowline thread before the static player controllers it reads
 * are destroyed, and it aborts the notify thread only after the connections are disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CAVSP;
using ChannelManager;
using CIpRemoteDb;
using RenlaNix;
using ErrorManager;
using TORVOLINMessageBox;
using IPClipManager;
using IpdClientDB;
using IpdConnection;
using IpdContextMenu;
using IpdDataObject;
using ComponentManager;
using ScreenManager;
using JalreDor;
using SourceControler;
using StatusPollingII;
using TimeLine;
using TimeLineObjects;
using TimeLineObjects.Commands;
using TleDataClasses;
using UndoManager;
using XFileManager;
using Locators;
using PlayerControler;
using System.Windows.Forms;
using TimeLine_Engine;

namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        #region Members

        /// <summary>
        /// Started at the end of construction with DoWorkTimeLineNotify, after the queue and reset
        /// event below exist, and aborted near the end of Destroy.
        /// </summary>
        private Thread m_TimeLineNotifyThread;
        /// <summary>
        /// Created unsignaled, together with the queue, before the notify thread is started.
        /// </summary>
        private ManualResetEvent m_ManualResetDequeueAVSPEvent;
        private Queue m_AVSPEventQueue;
        private TimeLineView view;
        private TimeLineModel model;
        private FormFindBlank m_ffb;
        private LocatorManager m_LocMgr;
        private object m_objLock;
        private CUndoManager m_undoManager;
        private CChannelManager m_channelMgr;
        private Thread m_NowLineThread;
        private uint m_ticketTLCreated;
        private uint m_ticketTLCleared;
        private uint m_ticketTLReloaded;
        private uint m_ticketReplace;
        private uint m_ticketConvertPlaylist;
        private List<TimeLineCommand> m_CmdWaitingProcess;
        private List<TimeLineCommand> m_CmdNotInUndoMgr;
        private CSourceControler m_sourceControler;
        private uint m_JumpOldIrq;
        private StatusPollingClient m_StatusPooling;
        private bool m_IsRecorderReady;
        private short m_TimeLineNumAfterCopy;
        private TimeLineConstants.OSDDisplayMode m_lastOSDMode;
        private bool m_MultipleCommandInError;
        private short m_CopyTimeLineSourceNum;
        /// <summary>
        /// Keyed by LSM serial number; both channel-manager callbacks show a source-unavailable
        /// error and remove the entry when the key maps to true.
        /// </summary>
        private Dictionary<int, bool> m_XTSourcesCopiing;
        private bool m_Is3PointEditShowedOnce;
        private ThreePointEditSelection m_ThreePointEditSelection;
        private bool m_IsMustShowThreePointEditSelection;
        private bool m_OneRedoDone;
        private uint m_CopyTimelineLastGoodTicket;
        private Dictionary<uint, CopyTimeLineInfo> m_CopyTimeLineInfoList;
        private FrmCreateTimeLine m_editForm;
        private FrmCreateTimeLine m_newTL;
        private bool m_FirstInfoCopyReceived;
        private bool m_CopyTimelineWithRefresh;
        private bool m_CopyShortLong;
        private bool m_ReloadTimeLineAfterCopy;
        private bool m_ReloadTimeLineAfterCopyFinished;
        private bool m_FirstInfoReplaceReceived;
        private uint m_LastTicketReplaceReceived;
        private int m_OriginalTimelineNumBeforeOverwrite;
        private uint m_TicketOverwriteTLE;
        private BckNearline m_BckNearline;
        private CopyByGigE m_FlattenToXT;
        private SendTo m_SendToMenu;
        private CIPClipManager m_IPClipManager;
        private byte m_CreateTLSelectedAudio;
        private bool m_CancelReplaceAsked;
        private uint m_TicketImportTimeline;
        private bool m_ResizingOutAndRedo;
        private bool m_ConnectingE2A;
        private ulong m_lastCheckSumDiffXT;
        private ulong m_lastCheckSumDB;
        private TimeLineCommand m_CommandInError;
        private bool m_Undoing;
        /// <summary>
        /// Holds the delta of the master's first program, and NowLineThread compares it with the
        /// local first program to choose the E2A sync button state.
        /// </summary>
        private uint m_LastDeltaMaster;
        private FormSendToBin m_sendToBin;
        private List<string> m_NotificationsList;
        private bool m_ChecksumActive;
        private uint m_ticketReloadFromPull;
        private short m_tlNumMaster;
        private int m_serialNumMaster;
        private bool m_UndoRedoAsked;
        private bool m_Locked;
        private bool m_pullDone;
        private bool m_pullDoneOnSlave;
        private uint m_LastTicketElemInserted;
        private IpEditTLEController m_TLEController;
        /// <summary>
        /// These five are static, so every controller instance shares them; Destroy nulls them,
        /// which is why NowLineThread checks m_PlayerControler for null on each pass.
        /// </summary>
        private static CPlayerControler m_PlayerControler;
        private static CPlayerControler m_PlayerControler2;
        private static CPlayerControler m_PlayerControler3;
        private static CPlayerControler m_PlayerControler4;
        private static CPlayerControler m_PlayerControlerMaster;
        private IpdConnection.IpdConnection m_ipdconnection;
        private IpdConnection.IpdConnection m_ipdconnectionAVSP;

        /// <summary>
        /// Log category codes set in the constructor and passed to every log call in this class.
        /// </summary>
        private int m_LogType;
        private int m_LogTypeEdits;
        private List<TimelineToCreate> m_timelinesToCreate = new List<TimelineToCreate>();
        /// <summary>
        /// Per-timeline undo data keyed by an int timeline number, with the matching position kept
        /// in the dictionary below.
        /// </summary>
        private Dictionary<int, List<Command>> undoListByTimeline = new Dictionary<int, List<Command>>();
        private Dictionary<int, int> undoPositionByTimeline = new Dictionary<int, int>();
        private bool m_HasControl = true;
        private bool m_HasControl2 = true;
        /// <summary>
        /// Starts at MAX_NBR_UNDO and is exposed read-only through NbrUndoPossible.
        /// </summary>
        private int m_nbrUndoPossible = MAX_NBR_UNDO;
        private Guid m_LastGuidReplaceUsed;
        private Guid m_LastGuidTransitionInError = Guid.Empty;
        private string m_LatestGUIDToUse = "";
        private string m_LastGUIDUndone = "";

        #endregion

        #region Constructor

        /// <summary>
        /// All setup runs in one try block, so an exception partway is logged and the remaining
        /// steps are skipped, leaving later fields such as the threads and connections null.
        /// </summary>
        public TimeLineController(TimeLineView _view, TimeLineModel _model)
        {
            // Assigned before the try so the catch block can log with the right category.
            m_LogType = 89;
            m_LogTypeEdits = 181;

            try
            {
                view = _view;
                model = _model;

                // Registers this controller with the view's embedded player before that player's
                // controller is built and Init is called.
                view.timeLinePlayer1.Timelinecontroller = this;

                m_IPClipManager = new CIPClipManager(this, "TimeLineController", "");

                // The flatten, send-to and nearline menus all share the one clip manager created
                // just above.
                m_FlattenToXT = new CopyByGigE(view.tsmiFlattenToXT, m_IPClipManager, CIPRemoteConstants.GridElementType.TIMELINE);
                m_SendToMenu = new SendTo(view.MenuSendToTL, m_IPClipManager, CIPRemoteConstants.GridElementType.TIMELINE);

                m_SendToMenu.CurrentType = CIPRemoteConstants.GridElementType.TIMELINE;
                m_SendToMenu.ParentControl = _view;
                m_SendToMenu.DisplaySendToBin = true;
                // The send-to menu offers only the bin target, with playlist and archive hidden
                // and only normal targets shown.
                m_SendToMenu.DisplaySendToPL = false;
                m_SendToMenu.DisplaySendToArchive = false;
                m_SendToMenu.OnlyShowNormalTarget = true;
                m_BckNearline = new BckNearline(view.tsmiBckNearline, m_IPClipManager, CIPRemoteConstants.GridElementType.TIMELINE);
                m_BckNearline.CurrentType = CIPRemoteConstants.GridElementType.TIMELINE;
                m_BckNearline.ParentControl = view;

                m_undoManager = new CUndoManager();

                m_channelMgr = new CChannelManager();

                m_objLock = new object();

                // Players 1, 3, 4 and master are bound to this controller, and player 2 is bound
                // to the view's timeline player. Automatic timeline-lock checking is turned off on
                // all but the master.
                m_PlayerControler = new CPlayerControler(this);
                m_PlayerControler2 = new CPlayerControler(view.timeLinePlayer1);
                m_PlayerControler.AutoCheckTimelineLock = false;
                m_PlayerControler2.AutoCheckTimelineLock = false;
                // Player 2 drives timeline elements, so a null timecode is accepted on it.
                m_PlayerControler2.TCNullAllowed = true;
                m_PlayerControler2.IsTimelineElem = true;

                m_PlayerControler3 = new CPlayerControler(this);
                m_PlayerControler3.AutoCheckTimelineLock = false;

                m_PlayerControler4 = new CPlayerControler(this);
                m_PlayerControler4.AutoCheckTimelineLock = false;

                m_PlayerControlerMaster = new CPlayerControler(this);

                // Runs after player 2 exists, because that controller is bound to this player.
                view.timeLinePlayer1.Init();

                m_sourceControler = new CSourceControler(view.ParentForm, false);
                // Player lock-state and channel-link changes and recorder state are wired here,
                // and Destroy removes them again.
                m_sourceControler.RecorderStateChanged += new CSourceControler.RecorderStateChangedHandler(m_sourceControler_RecorderStateChanged);
                m_PlayerControler.LinkedChannelChanged += new CPlayerControler.LinkedChannelChangedHandler(m_PlayerControler_LinkedChannelChanged);
				m_PlayerControler2.LinkedChannelChanged += new CPlayerControler.LinkedChannelChangedHandler(m_PlayerControler2_LinkedChannelChanged);
                m_PlayerControler.ChannelLockStateChanged += new CPlayerControler.ChannelLockStateChangedHandler(m_PlayerControler_ChannelLockStateChanged);

                m_channelMgr.StartManagingLsm += new CChannelManager.StartManagingLsmHandler(m_channelMgr_StartManagingLsm);
                m_channelMgr.StopManagingLsm += new CChannelManager.StopManagingLsmHandler(m_channelMgr_StopManagingLsm);
                m_channelMgr.MachineAvailable += new CChannelManager.MachineAvailableHandler(m_channelMgr_MachineAvailable);
                m_channelMgr.MachineNoMoreAvailable += new CChannelManager.MachineNoMoreAvailableHandler(m_channelMgr_MachineNoMoreAvailable);

                // Changes the working directory of the whole process to the startup path before
                // the configuration section is read.
                System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
                System.Collections.Specialized.NameValueCollection appSettings = (System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("Settings");

                // Two separate connections with the same log category; the AVSP one also serves
                // the checksum parameter read below.
                m_ipdconnection = new IpdConnection.IpdConnection("TimeLine", m_LogType);
                m_ipdconnectionAVSP = new IpdConnection.IpdConnection("TimeLineAVSP", m_LogType);

                m_ChecksumActive = false;
                string resultString = "";
                // The value is trimmed and upper-cased, so " true " or "True" turns checksums on,
                // and any other result leaves them off.
                m_ipdconnectionAVSP.pIpRemoteDb.GetParameter("ActivateIpEditChecksum", out resultString);
                if (resultString.Trim().ToUpper() == "TRUE")
                {
                    m_ChecksumActive = true;
                }

                // Blocks the constructing thread for one second before the status-polling client
                // is built on the main connection's AVSP link.
                System.Threading.Thread.Sleep(1000);
                m_StatusPooling = new StatusPollingClient(m_ipdconnection.pAVSP, true);

                // The shared user manager is initialized only once, so a second controller reuses
                // it.
                if (!UserManager.CUserManager.UserManager.IsInitializated)
                {
                    UserManager.CUserManager.UserManager.Init(false);
                }

                // Subscribes to the static network events, and Destroy removes the same handlers.
                startEvents();

                // The thread gets a 10 KB maximum stack and is not set as a background thread, so
                // it keeps the process alive until Destroy aborts it.
                m_NowLineThread = new Thread(NowLineThread, 10 * 1024);
                m_NowLineThread.Start();

                // Created before the notify thread starts, so that thread never runs before they
                // exist.
                m_AVSPEventQueue = new Queue();
                m_ManualResetDequeueAVSPEvent = new ManualResetEvent(false);

                m_TimeLineNotifyThread = new Thread(DoWorkTimeLineNotify, 10 * 1024);
                m_TimeLineNotifyThread.Start();

                // One find-blank form lives for the whole controller, and Destroy closes and
                // disposes it after removing the double-click handler.
                m_ffb = new FormFindBlank();
                m_ffb.eItemDoubleClicked += new EventHandler<TleBlockEventArgs>(m_ffb_eItemDoubleClicked);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lock-state changes from the main player are subscribed to and then ignored.
        /// </summary>
        private void m_PlayerControler_ChannelLockStateChanged()
        {
            
        }

        /// <summary>
        /// Releases everything the constructor built. Because the player controllers are static,
        /// nulling them here affects every instance. Any exception is logged and stops the
        /// remaining steps.
        /// </summary>
        public void Destroy()
        {
            try
            {
                if (m_ffb != null)
                {
                    // A new delegate instance still removes the handler, because delegates compare
                    // equal by target and method.
                    m_ffb.eItemDoubleClicked -= new EventHandler<TleBlockEventArgs>(m_ffb_eItemDoubleClicked);
                    m_ffb.Close();
                    m_ffb.Dispose();
                }

                if (m_editForm != null)
                {
                    m_editForm.Dispose();
                    m_editForm = null;
                }

                if (m_newTL != null)
                {
                    m_newTL.Dispose();
                    m_newTL = null;
                }

                if(m_sendToBin != null)
                {
                    m_sendToBin.Dispose();
                    m_sendToBin = null;
                }

                if (m_IPClipManager != null)
                {
                    m_IPClipManager.Dispose();
                }

                if (m_FlattenToXT != null)
                {
                    m_FlattenToXT.Dispose();
                }

                if (m_SendToMenu != null)
                {
                    m_SendToMenu.Dispose();
                }

                if (m_BckNearline != null)
                {
                    m_BckNearline.Dispose();
                }

                // The nowline thread is stopped before the player controllers it reads are
                // destroyed and nulled.
                if (m_NowLineThread != null)
                {
                    // Abort raises ThreadAbortException in the loop. The runtime re-raises it at
                    // the end of that catch block, so the infinite loop ends, and Join waits for
                    // that before the players are destroyed.
                    m_NowLineThread.Abort();
                    m_NowLineThread.Join();
                }

                clearUndoTable();
                m_PlayerControler.LinkedChannelChanged -= new CPlayerControler.LinkedChannelChangedHandler(m_PlayerControler_LinkedChannelChanged);
                m_PlayerControler2.LinkedChannelChanged -= new CPlayerControler.LinkedChannelChangedHandler(m_PlayerControler2_LinkedChannelChanged); 
                m_PlayerControler.Destroy();
                m_PlayerControler2.Destroy();
                m_PlayerControler = null;
                m_PlayerControler2 = null;

                if (m_PlayerControler3 != null)
                {
                    m_PlayerControler3.Destroy();
                    m_PlayerControler3 = null;
                }

                m_PlayerControler4.Destroy();
                m_PlayerControler4 = null;

                if (m_PlayerControlerMaster != null)
                {
                    m_PlayerControlerMaster.Destroy();
                    m_PlayerControlerMaster = null;
                }

                // Removes the handlers startEvents added. Static events would otherwise keep this
                // instance reachable and keep invoking it after view and model are nulled.
                IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientClipNotify);
                IpClientTimeLineNotify.Event_DataReceived -= new EventHandler(Event_TimeLineNotifyDataReceived);
                IpClientTimeLineNotify.Event_DataReceivedError -= new EventHandler(Event_TimeLineNotifyDataReceivedError);
                IpClientTimeLineRespond.Event_DataReceived -= new EventHandler(Event_TimeLineRespondDataReceived);
                IpClientTimeLineRespond.Event_DataReceivedError -= new EventHandler(Event_TimeLineRespondDataReceivedError);
                NACKRespond.Event_DataReceived -= new EventHandler(Event_NACKRespond);
                ACKRespond.Event_DataReceived -= new EventHandler(Event_ACKRespond);
                ProcessingRespond.Event_DataReceived -= new EventHandler(Event_ProcessingRespond);
                SdtiNetworkClient.Instance.SdtiNetworkUpdated -= new SdtiNetworkClient.SdtiNetworkUpdatedEventHandler(Instance_SdtiNetworkUpdated);

                CPlayerControler.ClipIDChanged -= new CPlayerControler.ClipIDChangedHandler(CPlayerControler_ClipIDChanged);
                m_channelMgr.StartManagingLsm -= new CChannelManager.StartManagingLsmHandler(m_channelMgr_StartManagingLsm);
                m_channelMgr.StopManagingLsm -= new CChannelManager.StopManagingLsmHandler(m_channelMgr_StopManagingLsm);
                m_channelMgr.MachineAvailable -= new CChannelManager.MachineAvailableHandler(m_channelMgr_MachineAvailable);
                m_channelMgr.MachineNoMoreAvailable -= new CChannelManager.MachineNoMoreAvailableHandler(m_channelMgr_MachineNoMoreAvailable);

                m_undoManager = null;
                // The channel manager, both connections and status polling are disposed here.
                // Recorder channels are unregistered from polling before it is disposed.
                m_channelMgr.Dispose(true);
                m_ipdconnection.Dispose();
                m_ipdconnectionAVSP.Dispose();
                m_StatusPooling.UnregisterAllRecChannel();
                m_StatusPooling.Dispose(true);
                // The notify thread is aborted only after the connections and polling are
                // disposed. The nowline thread has already ended before the players were
                // destroyed.
                m_NowLineThread.Abort();
                m_TimeLineNotifyThread.Abort();
                if (m_sourceControler != null)
                {
                    m_sourceControler.RecorderStateChanged -= new CSourceControler.RecorderStateChangedHandler(m_sourceControler_RecorderStateChanged);
                    m_sourceControler.Dispose();
                    m_sourceControler = null;
                }
                // Cleared last. NowLineThread checks model for null so it stops logging once
                // teardown has reached this point.
                model = null;
                view = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs when the channel manager reports a machine gone. If that machine served the model's
        /// channel, the replace state is cleared, the mouse is unlocked and the player is blanked.
        /// If it served the recorder, the recorder area is disabled. For example, if serial 12 is
        /// both the LSM and the recorder, both blocks run.
        /// </summary>
        private void m_channelMgr_MachineNoMoreAvailable(int _lsmSerialNum)
        {
            try
            {
                view.InitChannelMenu();
                if (model.LsmSerialNumber == _lsmSerialNum)
                {
                    this.View.DisableChannelAssignedArea(false);

                    m_TLEController.PerformSetReplaceState(false, false, false);
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);

                    m_PlayerControler.SetBlackScreen();
                }
                if (model.RecorderSerialNumber == _lsmSerialNum)
                {
                    this.View.DisableRecorderAssignedArea(false);
                }

                bool isSourceFound = false;
                try
                {
                    // TryGetValue leaves isSourceFound false when the serial is absent. An entry
                    // stored as false also leaves it false, and that entry stays in the
                    // dictionary.
                    if (m_XTSourcesCopiing != null)
                    {
                        m_XTSourcesCopiing.TryGetValue(_lsmSerialNum, out isSourceFound);
                    }
                }
                catch (Exception)
                { }

                if (isSourceFound)
                {
                    view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_SOURCENOMOREAVAILABLE"), UserMessageType.ERROR);
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                    m_XTSourcesCopiing.Remove(_lsmSerialNum);
                }

                Log.CLog.Log.AddLog(m_LogType, "Machine " + _lsmSerialNum + " no more available");

                // Runs for every lost machine, not only the model's own, so clips on that machine
                // can be rechecked as offline.
                m_TLEController.PerformCheckClipsOnline(_lsmSerialNum, false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_channelMgr_MachineAvailable(int _lsmSerialNum)
        {

        }

        /// <summary>
        /// Does the same reset as MachineNoMoreAvailable, except that the player is blanked before
        /// the replace state is cleared and the clip check runs before the log line.
        /// </summary>
        private void m_channelMgr_StopManagingLsm(int _lsmSerialNum)
        {
            try
            {
                view.InitChannelMenu();
                if (model.LsmSerialNumber == _lsmSerialNum)
                {
                    this.View.DisableChannelAssignedArea(false);

                    m_PlayerControler.SetBlackScreen();


                    m_TLEController.PerformSetReplaceState(false, false, false);

                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                    
                }
                if (model.RecorderSerialNumber == _lsmSerialNum)
                {
                    this.View.DisableRecorderAssignedArea(false);
                }
                bool isSourceFound = false;
                try
                {
                    // A null dictionary makes this throw, and the empty catch turns that into
                    // isSourceFound staying false, so the removal below only runs on a real
                    // dictionary.
                    m_XTSourcesCopiing.TryGetValue(_lsmSerialNum, out isSourceFound);
                }
                catch (Exception)
                { }

                if (isSourceFound)
                {
                    view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_SOURCENOMOREAVAILABLE"), UserMessageType.ERROR);
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                    m_XTSourcesCopiing.Remove(_lsmSerialNum);
                }
                
                m_TLEController.PerformCheckClipsOnline(_lsmSerialNum,false);
                Log.CLog.Log.AddLog(m_LogType, "Stop managing Machine " + _lsmSerialNum);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_channelMgr_StartManagingLsm(int _lsmSerialNum)
        {

        }

		/// <summary>
		/// Every 100 ms, while the main player is paused at a position, playing forward, stepping
		/// back a frame or running at speed N, reads timeline status for its machine. It also reads
		/// the master's status when the model's LSM is the slave storage. The result moves the
		/// nowline, sets the second timecode display and updates the E2A sync state.
		/// </summary>
		private void NowLineThread()
		{
			while (true)
			{
				try
				{
					IpdDataObject.InfoTimeLine nAVSPInfoTimeline = null;
					IpdDataObject.InfoTimeLine nAVSPInfoTimelineMaster = null;

					Thread.Sleep(100);
					// m_PlayerControler is static and can be null. Without this check a pass
					// would throw on the null controller.
					if (m_PlayerControler == null)
					{
						continue;
					}
					if (m_PlayerControler.StatePlayer == enumStatePlayer.stNavPositionAndPaused || m_PlayerControler.StatePlayer == enumStatePlayer.stPlayForward
						|| m_PlayerControler.StatePlayer == enumStatePlayer.stNavFrameReverse || m_PlayerControler.StatePlayer == enumStatePlayer.stNavSpeedN)
					{
						nAVSPInfoTimeline = StatusPollingClient.GetInfoTimeLine(m_PlayerControler.MachineID);
						// nAVSPInfoTimelineMaster stays null unless this channel is the slave
						// storage, and the master block further down then does nothing.
						if (model.SlaveStorage != null && model.LsmSerialNumber == model.SlaveStorage.SerialNumber.Value)
						{
                            nAVSPInfoTimelineMaster = StatusPollingClient.GetInfoTimeLine(m_PlayerControlerMaster.MachineID);
						}

						// Program handling needs the TLE controller to be set; the master block
						// below runs whether or not it is.
						if (m_TLEController != null && nAVSPInfoTimeline != null && nAVSPInfoTimeline.NbrPgm > 0)
						{
							if (nAVSPInfoTimeline.Pgms == null || nAVSPInfoTimeline.Pgms.Count == 0)
							{
								// This continue restarts the outer while loop, so the master and
								// E2A update is also skipped on this pass.
								continue;
							}
							foreach (IpdDataObject.InfoPgm _pgm in nAVSPInfoTimeline.Pgms)
							{
								// Called once per program, so a status with three programs
								// refreshes the E2A panel three times per pass.
								view.RefreshE2A();
                                if (m_PlayerControler.StatePlayer == enumStatePlayer.stNavPositionAndPaused ||
                                    m_PlayerControler.StatePlayer == enumStatePlayer.stPlayForward)
								{
                                    // Only the program on the main player's channel that carries
                                    // the model's timeline number and a nowline moves the nowline
                                    // in view.
                                    if (m_PlayerControler.CurrentChannelInfo != null && _pgm.NumPgm.Value == m_PlayerControler.CurrentChannelInfo.ChannelIndex &&
                                        model.TimeLine != null && !_pgm.NumTL.IsNull && !model.TimeLine.LsmTimeLineNum.IsNull && _pgm.NumTL.Value == model.TimeLine.LsmTimeLineNum.Value && !_pgm.NowLine.IsNull)
                                    {
                                        // At speed 0 on the last field, the nowline is shown one
                                        // past the reported value. For example, 500 becomes 501,
                                        // and otherwise 500 is used as is.
                                        if (m_PlayerControler.SpeedN == 0)
                                        {
                                            if (m_TLEController.IsNowLineOnLastField(_pgm.NowLine.Value))
                                            {
                                                m_TLEController.PerformSetNowLineInView(_pgm.NowLine.Value + 1, true);
                                            }
                                            else //Not in last field, just follow
                                            {
                                                m_TLEController.PerformSetNowLineInView(_pgm.NowLine.Value, true);
                                            }
                                        }
                                        else
                                        {
                                            m_TLEController.PerformSetNowLineInView(_pgm.NowLine.Value, true);
                                        }
									}
								}
								// Runs only for programs that are not the main player's, and these
								// are matched against player 3's channel and
								// model.TimelineDiffLsmId.
								if (!(m_PlayerControler.CurrentChannelInfo != null && _pgm.NumPgm.Value == m_PlayerControler.CurrentChannelInfo.ChannelIndex &&
									model.TimeLine != null && !_pgm.NumTL.IsNull && !model.TimeLine.LsmTimeLineNum.IsNull && _pgm.NumTL.Value == model.TimeLine.LsmTimeLineNum.Value))
								{
									if (m_PlayerControler3 != null && m_PlayerControler3.CurrentChannelInfo != null && _pgm.NumPgm.Value == m_PlayerControler3.CurrentChannelInfo.ChannelIndex && 
                                        model.TimeLine != null && !_pgm.NumTL.IsNull && !model.TimeLine.LsmTimeLineNum.IsNull && _pgm.NumTL.Value == model.TimelineDiffLsmId && !_pgm.NowLine.IsNull)
									{
                                        m_TLEController.PerformSetOtherTC(_pgm.NowLine.Value, 0);
                                        // The second display takes the CommitIrq of the whole
                                        // timeline status, not a value from the program.
                                        m_TLEController.PerformSetOtherTC(nAVSPInfoTimeline.CommitIrq.Value, 1);
									}
								}
							}
						}

						if (nAVSPInfoTimelineMaster != null && nAVSPInfoTimelineMaster.NbrPgm > 0)
						{
							// The first master program gives the delta. The second, if present,
							// gives the master's timeline number, so a master with one program
							// sets NumTimelineMaster to 0.
							m_LastDeltaMaster = nAVSPInfoTimelineMaster.Pgms[0].DeltaAnalogLtcNowLine.Value;

							if (nAVSPInfoTimelineMaster.Pgms.Count > 1)
							{
								model.NumTimelineMaster = nAVSPInfoTimelineMaster.Pgms[1].NumTL.Value;
							}
							else
							{
								model.NumTimelineMaster = 0;
							}
							if (IsE2AMode() && nAVSPInfoTimeline != null && nAVSPInfoTimeline.NbrPgm > 0)
							{
                                // Equal nonzero deltas show PLAYING_SYNC only while player 3 plays
                                // forward; otherwise the button is left as it is. Different
                                // deltas, or both zero, show STOPED.
                                if (m_LastDeltaMaster == nAVSPInfoTimeline.Pgms[0].DeltaAnalogLtcNowLine.Value && m_LastDeltaMaster != 0)
                                {
                                    if (m_PlayerControler3.StatePlayer == enumStatePlayer.stPlayForward)
                                    {
                                        view.setPlaySyncMode(E2APanel.E2APlaySyncButtonState.PLAYING_SYNC);
                                    }
                                }
                                else
                                {
									view.setPlaySyncMode(E2APanel.E2APlaySyncButtonState.STOPED);
								}
							}
						}
					}

				}
				catch (ThreadAbortException ex)
				{
					// Both handlers log only while model is non-null, so errors after Destroy
					// clears the model are dropped. A normal exception lets the loop continue,
					// while an abort ends it.
					if (model != null)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
				}
				catch (Exception ex)
				{
					if (model != null)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
				}
			}
		}

		/// <summary>
		/// Adds one handler to each static event, and Destroy removes exactly one. It is called
		/// once from the constructor; a further call would subscribe every handler again.
		/// </summary>
		public void startEvents()
		{
            try
            {
                IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientClipNotify);
                IpClientTimeLineNotify.Event_DataReceived += new EventHandler(Event_TimeLineNotifyDataReceived);
                IpClientTimeLineNotify.Event_DataReceivedError += new EventHandler(Event_TimeLineNotifyDataReceivedError);
                IpClientTimeLineRespond.Event_DataReceived += new EventHandler(Event_TimeLineRespondDataReceived);
                IpClientTimeLineRespond.Event_DataReceivedError += new EventHandler(Event_TimeLineRespondDataReceivedError);
                NACKRespond.Event_DataReceived += new EventHandler(Event_NACKRespond);
                ACKRespond.Event_DataReceived += new EventHandler(Event_ACKRespond);
                ProcessingRespond.Event_DataReceived += new EventHandler(Event_ProcessingRespond);
                SdtiNetworkClient.Instance.SdtiNetworkUpdated += new SdtiNetworkClient.SdtiNetworkUpdatedEventHandler(Instance_SdtiNetworkUpdated);

                CPlayerControler.ClipIDChanged += new CPlayerControler.ClipIDChangedHandler(CPlayerControler_ClipIDChanged);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}

		#endregion

		# region ITimelineController Members

		public StatusPollingClient StatusPooling
		{
			get { return m_StatusPooling; }
		}

		public FrmCreateTimeLine EditForm
		{
			get { return m_editForm; }
			set { m_editForm = value; }
		}

		public FrmCreateTimeLine NewTL
		{
			get { return m_newTL; }
			set { m_newTL = value; }
		}

		public BckNearline BckNearline
		{
			get { return m_BckNearline; }
		}

		public CopyByGigE FlattenToXT
		{
			get { return m_FlattenToXT; }
		}

		public SendTo SendToMenu
		{
			get { return m_SendToMenu; }
		}

		public int NbrUndoPossible
		{
			get { return m_nbrUndoPossible; }
		}

		public List<string> NotificationsList
		{
			get { return m_NotificationsList; }
		}

		public bool ChecksumActive
		{
			get { return m_ChecksumActive; }
			set { m_ChecksumActive = value; }
		}

		/// <summary>
		/// Assigned from outside after construction. The nowline thread skips program handling
		/// while this is null, and the channel-manager callbacks call it inside their try blocks.
		/// </summary>
		public IpEditTLEController TLEController
		{
			get { return m_TLEController; }
			set { m_TLEController = value; }
		}

		public TimeLineView View
		{
			get { return view; }
		}

		/// <summary>
		/// Returns the shared static controller, so after any instance's Destroy this and the other
		/// player properties return null.
		/// </summary>
		public CPlayerControler PlayerControler
		{
			get { return m_PlayerControler; }
		}

		public CPlayerControler PlayerControler2
		{
			get { return m_PlayerControler2; }
		}

		public CPlayerControler PlayerControler3
		{
			get { return m_PlayerControler3; }
		}

		public CPlayerControler PlayerControler4
		{
			get { return m_PlayerControler4; }
		}

		public CPlayerControler PlayerControlerMaster
		{
			get { return m_PlayerControlerMaster; }
		}

		public IpdConnection.IpdConnection Ipdconnection
		{
			get { return m_ipdconnection; }
		}

		public IpdConnection.IpdConnection IpdconnectionAVSP
		{
			get { return m_ipdconnectionAVSP; }
		}	

		#endregion
	}

}
