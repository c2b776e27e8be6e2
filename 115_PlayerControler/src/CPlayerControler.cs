/*
 * Builds and tears down a player controller that is bound to a channel view, and links it to a
 * playback channel. The constructor sets up a PlayerNone player, a clip manager, and licence and
 * monitoring hooks. It also registers the instance in static lists guarded by s_LockObj. The first
 * live instance starts two shared polling threads, and Destroy on the last one stops them. Link
 * requests made from a serial number, the workstation channel or the lo-res channel all end in the
 * three-argument LinkToPGM, or attach to an existing controller. Static events use custom
 * accessors, some of which skip a repeated handler and log errors.
 */
using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;

using System.Threading;
using System.Collections.Specialized;

using Log.CLog;
using IpdDataObject;
using IpdInterfaces;
using MonitoringManager;


using MetadataII;
using System.Windows.Forms;

using PlayerControler.Player;

using EdlManager;

using System.Diagnostics;
using TorvoLinReturnCode;
using RenlaNix;
using MMEPlayerWrapper;
using CAVSP;
using ComponentManager;
using LoggingManager;
using JalreDor;
using XFileManager;
using ScreenManager;
using ChannelManager;
using TimeLineObjects;

namespace PlayerControler
{
    public partial class CPlayerControler : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// two phases validation variables
        /// </summary>
        private System.Threading.ManualResetEvent m_ManualResetEventCreationClip = new System.Threading.ManualResetEvent(true);

        /// <summary>
        /// The constructor sets this from the calling stack frame. Destroy uses the same value as
        /// its key in s_InstanceLooker, so it must not change between the two calls.
        /// </summary>
        private string m_CallingClass = "";

        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TcIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TcOut = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
        private uint m_FieldIn = uint.MaxValue;
        private uint m_FieldOut = uint.MaxValue;
        internal bool m_HasControl = true;
        private int m_GroupGC = -1;
        private int m_PlaylistLoadedID = -1;
        private int m_TimeLineLoadedID = -1;
        private uint m_LastSetLimitBorneIn = uint.MaxValue;
        private uint m_LastSetLimitBorneOut = uint.MaxValue;
        private bool m_AutoCheckTimelineLock = true;
        private bool m_bCheckUpdateInProgress = true;
        private List<CChannelInfos> m_GangedChannelsInfos = new List<CChannelInfos>();
        private CClipSummary m_LatestCreatedClip = new CClipSummary();
        private string m_LogicalNewClipName = "";
        private DateTime m_ResetMemoryElemPLAt = DateTime.MaxValue;
        private IpdDataObject.InfoPlayer m_OldInfoPlay = new IpdDataObject.InfoPlayer();
        private IpdDataObject.TimeCodeGlobalInfo m_OldTc = new IpdDataObject.TimeCodeGlobalInfo();
        private byte m_OldVideoFormat = 1;
        private int m_OldSpeedN = int.MaxValue;
        private int m_OldSpeedD = int.MaxValue;
        private byte m_OldLoopMode = 255;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_OldRemainingTime = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
        private bool m_ForceLoopModeRefresh = true;
        private int m_OldCurrentElemPlIDOnair = -1;
        private int m_OldNextElemPLID = -1;
        private int m_CptTrainLimit = 300;
        private uint m_OldField = uint.MaxValue;
        internal RenlaNix.CIPRemoteConstants.LsmChannelMode m_OldLsmChannelMode = RenlaNix.CIPRemoteConstants.LsmChannelMode.UNKNOWN;
        private uint m_LimitInOnAir = uint.MaxValue;
        private uint m_LimitOutOnAir = uint.MaxValue;
        private enumStatePlayer m_OldStatePlayer = enumStatePlayer.PLAY_IDLE;
        private int m_oldElemPlID = -1;
        private int m_oldElemPlONAIRID = -1;
        private bool m_ForceEndCuePreRollRefresh = true;
        private short WAITBEFOREUNLOAD = 2000;

        /// <summary>
        /// Chains to the view constructor with null. The result is a controller backed by a
        /// CNullChannelView, with m_HasARealView false.
        /// </summary>
        public CPlayerControler()
            : this(null)
        {
        }

        /// <summary>
        /// Every step runs inside one try. An exception is logged and the remaining steps are
        /// skipped, so a failed construction leaves the object only partly set up instead of
        /// throwing to the caller.
        /// </summary>
        public CPlayerControler(IChannelView _ChannelView)
        {
            try
            {
                m_MyCVdrEventCatcher = new CVdrEventCatcher(this);

                Log.CLog.Log.FlagMsgBox = false;

                // m_Player starts as a PlayerNone, so it already holds a player object before any
                // link is made.
                m_Player = new PlayerNone();

                m_LatestLoadedClips = new List<int>();

                // A null view is replaced by a CNullChannelView, so m_ChannelView is non-null
                // after this step. m_HasARealView records whether the caller supplied a real view.
                m_ChannelView = _ChannelView;
                if (m_ChannelView == null)
                {
                    m_ChannelView = new CNullChannelView();
                    m_HasARealView = false;
                }
                else
                {
                    m_HasARealView = true;
                }

                // The default of true is set before the database read, so it stays in force if the
                // read throws. For example, a stored "False" gives false, while "no" or "0" gives
                // true.
                m_AutoRefreshLastCreatedClips = true;
                CIpRemoteDb.CIpRemoteDb db = null;
                try
                {
                    db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - Get AutoRefreshLastCreatedClips", m_LogType);
                    string valueRefreshLastCreatedClips = "";
                    db.GetParameter("AutoRefreshTree", out valueRefreshLastCreatedClips);

                    // bool.TryParse writes false into the field when parsing fails, so the field
                    // has to be set back to true here.
                    if (!bool.TryParse(valueRefreshLastCreatedClips, out m_AutoRefreshLastCreatedClips))
                    {
                        m_AutoRefreshLastCreatedClips = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // The database connection is destroyed in finally, whether or not the read
                    // succeeded.
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }

                m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 1, 4, 6});

                // <----- creation of the IPClipManager
                if (m_ChannelView is System.Windows.Forms.UserControl)
                {
                    // A view that is a WinForms UserControl becomes the clip manager's owner. Any
                    // other view falls back to the matrix form.
                    m_IPClipManager = new IPClipManager.CIPClipManager(m_ChannelView, "Form VDR", "");
                }
                else
                {
                    m_IPClipManager = new IPClipManager.CIPClipManager(RenlaNix.StaticMatrixFunction.FormMatrix, "Form VDR", "");
                }

                // <----- launching of the static threads presenting a chance to safely kill them
                lock (s_LockObj)
                {
                    // The count and both lists change under s_LockObj together with the thread
                    // start. So two constructors cannot both see a count of 1 and start the
                    // polling threads twice. The threads start only when the count goes from 0 to
                    // 1.
                    s_NbInstances++;
                    // s_Instances holds each instance's Avsp value. Destroy decrements
                    // s_NbInstances only after finding and removing that value, so the count falls
                    // only for instances that were added here.
                    s_Instances.Add(Avsp);
                    if (s_NbInstances == 1)
                    {
                        s_ThreadCheckTC = new Thread(doCheckTC);
                        s_ThreadCheckTC.Name = "ThreadCheckTC";
                        s_ThreadCheckTC.Start();
                        s_ThreadCheckInfos = new Thread(doCheckInfos);
                        s_ThreadCheckInfos.Name = "ThreadCheckInfos Machine";
                        s_ThreadCheckInfos.Start();
                    }

                    // Destroy checks membership in s_PlayerControlers to tell a first call from a
                    // repeated one on the same instance.
                    s_PlayerControlers.Add(this);

                }
                CheckLocks();
                // Frames begin with "   at ". The first frame outside System.Environment and this
                // class has that prefix removed and is cut before its second dot. For example, "
                // at Foo.Bar.Baz.Run()" becomes "Foo.Bar" (the first dot is at index 3, the second
                // at index 7).
                string[] stackTraceList = RenlaNix.CUtilities.CUtil.GetStackTraceList();
                for (int i = 0; i < stackTraceList.Length; i++)
                {
                    if ((!stackTraceList[i].StartsWith("   at System.Environment")) && (!stackTraceList[i].StartsWith("   at PlayerControler.CPlayerControler")))
                    {
                        m_CallingClass = stackTraceList[i].Replace("   at ", "");
                        m_CallingClass = m_CallingClass.Substring(0, m_CallingClass.IndexOf(".", m_CallingClass.IndexOf(".") + 1));
                        break;
                    }
                }
                // s_InstanceLooker counts live controllers per calling key. Destroy decrements the
                // count and removes the key when it reaches zero.
                if (s_InstanceLooker.ContainsKey(m_CallingClass))
                {
                    s_InstanceLooker[m_CallingClass]++;
                }
                else
                {
                    s_InstanceLooker.Add(m_CallingClass, 1);
                }

                m_LicenceMgr = new LicenceMgr.CLicenceMgr();
                // The handler is attached to a static event, which keeps a reference to this
                // instance until Destroy detaches it.
                LicenceMgr.CLicenceMgr.Event_LicenceStatusChange += new EventHandler(Event_LicenceStatusChange);
                m_LicenceMgr.StartAutoVerif();

                // Registration is tried only when a MonitorManager instance exists. A false return
                // is logged as critical, and construction continues.
                if (MonitorManager.Instance != null)
                {
                    try
                    {
                        if (!MonitorManager.Instance.RegisterMe(this))
                        {
                            Log.CLog.Log.AddCritical(m_LogType, "Failed link to MonitoringManager");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }

                // PauseAllChannelOnNextPrev comes from the Settings configuration section. It
                // defaults to false when it is missing or is not a valid bool.
                NameValueCollection nvcSettings = ((NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("Settings"));
                string sPauseAllChannelOnNextPrev = nvcSettings["PauseAllChannelOnNextPrev"];
                if (!bool.TryParse(sPauseAllChannelOnNextPrev, out m_PauseAllChannelOnNextPrev))
                {
                    m_PauseAllChannelOnNextPrev = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads PlayersXT.LinkedPlayerXTManager once and discards the value. This runs its getter
        /// when this type is first initialised, before any instance exists. A failure is only
        /// logged.
        /// </summary>
        static CPlayerControler()
        {
            try
            {
                var temp = PlayersXT.LinkedPlayerXTManager;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Teardown runs in this order: unlink from the channel, static bookkeeping under
        /// s_LockObj, the jog thread, the video panel, event handlers, the player, AVSP, the clip
        /// manager and monitoring. The video panel block has its own catch, so a failure there
        /// still lets the later steps run. A failure anywhere else is logged and skips every step
        /// after it.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // UnLink runs first, while m_Player and its handlers are still attached.
                if (IsLinkedToPGM)
                {
                    UnLink();
                }
                lock (s_LockObj)
                {
                    // A missing key is logged as an error, and teardown continues.
                    if (s_InstanceLooker.ContainsKey(m_CallingClass))
                    {
                        s_InstanceLooker[m_CallingClass]--;
                        if (s_InstanceLooker[m_CallingClass] == 0)
                        {
                            s_InstanceLooker.Remove(m_CallingClass);
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "Assembly " + m_CallingClass + "could not be found in the dictionnary !!! - Destroy has probably be called twice");
                    }
                    // Only an instance still in s_PlayerControlers updates s_Instances and
                    // s_NbInstances. When the count reaches 0, both shared polling threads are
                    // stopped and cleared, so the next constructor starts fresh ones. A second
                    // Destroy takes the else branch and leaves the counts untouched.
                    if (s_PlayerControlers.Contains(this))
                    {
                        s_PlayerControlers.Remove(this);
                        if (s_Instances.Contains(Avsp))
                        {
                            s_Instances.Remove(Avsp);
                            s_NbInstances--;
                            if (s_NbInstances == 0)
                            {
                                if (s_ThreadCheckTC != null)
                                {
                                    RenlaNix.CUtilities.CUtil.StopThread(s_ThreadCheckTC);
                                    s_ThreadCheckTC = null;
                                }
                                if (s_ThreadCheckInfos != null)
                                {
                                    RenlaNix.CUtilities.CUtil.StopThread(s_ThreadCheckInfos);
                                    s_ThreadCheckInfos = null;

                                }
                            }
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, m_CallingClass + " try to destroy twice !!!");

                        // The repeated Destroy is signalled by two beeps, 10 ms apart, in addition
                        // to the log entry.
                        RenlaNix.StaticMatrixFunction.matrix.Beep(500, 250);
                        System.Threading.Thread.Sleep(10);
                        RenlaNix.StaticMatrixFunction.matrix.Beep(500, 250);

                    }
                }

                // The jog thread is aborted whenever it is still alive, including while it is
                // sleeping, waiting or flagged background.
                if (m_JogThread != null && m_JogThread.IsAlive)
                {
                    m_JogThread.Abort();
                    m_JogThread = null;
                }

                try
                {
                    if (MetadataController != null)
                    {
                        MetadataController = null;
                    }

                    // Drag handlers are removed from both the panel and its PctBoxVideo before
                    // Dispose. The panel is also dropped from the component manager and its
                    // parent's Controls, so that collection no longer holds the disposed control.
                    if (m_videoPanel != null)
                    {
                        if (m_MyCVdrEventCatcher != null)
                        {
                            m_videoPanel.DragOver -= m_MyCVdrEventCatcher.VDR_DragOver;
                            m_videoPanel.DragDrop -= m_MyCVdrEventCatcher.VDR_DragDrop;

                            m_videoPanel.PctBoxVideo.DragOver -= m_MyCVdrEventCatcher.VDR_DragOver;
                            m_videoPanel.PctBoxVideo.DragDrop -= m_MyCVdrEventCatcher.VDR_DragDrop;
                        }

                        m_videoPanel.VideoModeChanged -= new VideoPanel.VideoPanel.HandlerVideoModeChanged(m_videoPanel_VideoModeChanged);

                        m_videoPanel.ContextMenuStrip = null;
                        ComponentManager.CComponentManager.componentManager.RemoveReference(m_videoPanel);

                        if (m_videoPanel.Parent != null)
                        {
                            m_videoPanel.Parent.Controls.Remove(m_videoPanel);
                        }

                        m_videoPanel.Dispose();
                        m_videoPanel = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

                if (m_MyCVdrEventCatcher != null)
                {
                    m_MyCVdrEventCatcher.Destroy();
                }
                m_MyCVdrEventCatcher = null;
                // These removals use new delegate instances. They still match the handlers
                // attached earlier, because delegates compare equal by target and method. Removing
                // a handler that was never attached leaves the event unchanged.
                LicenceMgr.CLicenceMgr.Event_LicenceStatusChange -= new EventHandler(Event_LicenceStatusChange);
                IpClientChannelNotify.Event_DataReceived -= new EventHandler(Event_IpClientChannelNotify);
                IpClientUserNotify.Event_DataReceived -= new EventHandler(Event_IpClientUserNotify);
                IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                // IpClientAssetItemNotify has two handlers from this class, and both are removed.
                IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_AssetItemNotifyDataReceived);
                CAVSP.CAVSP.Event_ApplicationAvailable -= new EventHandler(Event_ApplicationAvailable);
                // Channel-change handlers are removed from each remote in the matrix's remote
                // list. This happens only when the matrix and its GetRemote() result are both
                // non-null.
                if (RenlaNix.StaticMatrixFunction.matrix != null && RenlaNix.StaticMatrixFunction.matrix.GetRemote() != null)
                {
                    for (int i = 0; i < RenlaNix.StaticMatrixFunction.matrix.GetRemoteList().Count; i++)
                    {
                        RenlaNix.StaticMatrixFunction.matrix.GetRemoteList()[i].EventChannelChange -= new EventHandler(CPlayerControler_EventChannelChange);
                    }
                }
                global::IPClipManager.CIPClipManager.m_EventMakeClipApply -= new EventHandler(EventMakeClipApply);
                // m_Player.Destroy runs only when m_IsLinkedToAnExistingPlayerControler is false.
                // In both cases this controller removes its handlers and drops its reference to
                // the player.
                if (m_Player != null)
                {
                    m_Player.ConfigPropertyChanged_CtrlPlay -= new ConfigPropertyChanged_CtrlPlayHandler(m_Player_ConfigPropertyChanged_CtrlPlay);

                    m_Player.InSetByUser -= new InSetByUserHandler(m_Player_InSetByUser);
                    m_Player.OutSetByUser -= new OutSetByUserHandler(m_Player_OutSetByUser);

                    m_Player.InSetByUserInField -= new InSetByUserInFieldHandler(m_Player_InSetByUserInField);
                    m_Player.OutSetByUserInField -= new OutSetByUserInFieldHandler(m_Player_OutSetByUserInField);

                    m_Player.IpDirectorZalneVelChanged_IsPGMOrPRV -= new IpDirectorZalneVelChanged_IsPGMOrPRVHandler(m_Player_IpDirectorZalneVelChanged_IsPGMOrPRV);
                    m_Player.StatePlayerChanged -= new StatePlayerChangedHandler(m_Player_StatePlayerChanged);
                    m_Player.NextClipChanged -= new NextClipChangedHandler(m_Player_NextClipChanged);

                    m_Player.CurrentElemPlUpdated -= new CurrentElemPlUpdatedHandler(m_Player_CurrentPlUpdated);
                    m_Player.CurrentElemPlABRollUpdated -= new CurrentElemPlUpdateABRolldHandler(m_Player_CurrentPlABRollUpdated);

                    m_Player.PlayerOcxDestroyed -= new PlayerOcxDestroyedHandler(m_Player_PlayerOcxDestroyed);

                    if (!m_IsLinkedToAnExistingPlayerControler)
                    {
                        m_Player.Destroy();
                    }
                    m_Player = null;
                }
                m_IsLinkedToPGM = false;

                m_AVSP.Dispose();
                m_IPClipManager.Dispose();
                m_ChannelView = null;
                if (m_Monitoring != null)
                {
                    m_Monitoring.Dispose();
                }

                // Unregistering mirrors the constructor's RegisterMe. It has its own catch, so a
                // failure here is logged without reaching the outer handler.
                if (MonitorManager.Instance != null)
                {
                    try
                    {
                        MonitorManager.Instance.UnRegisterMe(this);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A serial of zero returns NOT_OK without attempting a link. Other values are cast to uint
        /// and passed on as the machine ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGM(int _SerialNum, byte _PlayerChannelIndex)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                uint machineID = (uint)_SerialNum;
                if (machineID > 0)
                {
                    result = LinkToPGM(machineID, _PlayerChannelIndex);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        /// <summary>
        /// Links to the lo-res channel. If no lo-res controller exists, it calls LinkToPGM with
        /// uint.MaxValue as the machine ID and 0 as the channel index. Otherwise it joins the
        /// existing controller through LinkToExistingPlayerControler. The exception is a clash,
        /// where both views are IControlPanel, or both are CPlaylistControler showing a
        /// PlaylistView. A clash ends in NOT_OK unless the playlist hand-over below succeeds.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToLoRes()
        {
            try
            {
                m_OldAssetItemID = 0;
                bool unlinkFailed = false;
                List<CPlayerControler> loResControlers = GetAllLoResPlayerControlerEvenIfNotMain();
                if (loResControlers.Count > 0)
                {
                    bool canLink = true;
                    // The loop stops at the first clashing controller. canLink stays true only
                    // when no controller clashes.
                    for (int i = 0; i < loResControlers.Count; i++)
                    {
                        bool bothControlPanels = loResControlers[i].m_ChannelView is IControlPanel && m_ChannelView is IControlPanel;
                        // A CPlaylistControler counts only when its View is a PlaylistView. A
                        // CPlaylistControler with another kind of View does not clash on this
                        // test.
                        bool bothPlaylistViews = loResControlers[i].m_ChannelView is PlaylistControler.CPlaylistControler
                            && ((PlaylistControler.CPlaylistControler)loResControlers[i].m_ChannelView).View is PlaylistPanel.PlaylistView
                            && m_ChannelView is PlaylistControler.CPlaylistControler
                            && ((PlaylistControler.CPlaylistControler)m_ChannelView).View is PlaylistPanel.PlaylistView;
                        if (bothControlPanels || bothPlaylistViews)
                        {
                            canLink = false;
                            // On a playlist clash, the method looks for another PlaylistView whose
                            // MachineID is -1 and that is not this controller's view. That view is
                            // asked to unlink for this view's parent form. If it refuses, the
                            // method returns NOT_OK without showing an error.
                            if (loResControlers[i].m_ChannelView is PlaylistControler.CPlaylistControler && ((PlaylistControler.CPlaylistControler)m_ChannelView).View is PlaylistPanel.PlaylistView)
                            {
                                PlaylistControler.IPlaylistView[] playlistViews = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<PlaylistControler.IPlaylistView>();
                                for (int j = 0; j < playlistViews.Length; j++)
                                {
                                    if (m_ChannelView is PlaylistControler.CPlaylistControler
                                        && ((PlaylistControler.CPlaylistControler)m_ChannelView).View is PlaylistPanel.PlaylistView
                                        && ((PlaylistControler.CPlaylistControler)m_ChannelView).View != playlistViews[j]
                                        && playlistViews[j].MachineID == -1)
                                    {
                                        if (!playlistViews[j].UnlinkchannelForSpecificTab(int.MaxValue, ((PlaylistControler.CPlaylistControler)m_ChannelView).View.ParentForm))
                                        {
                                            unlinkFailed = true;
                                            break;
                                        }
                                        // Joining happens only after the other view agreed to
                                        // unlink. The second UnlinkchannelForSpecificTab call
                                        // passes null as the form, and the method then returns OK.
                                        LinkToExistingPlayerControler();
                                        playlistViews[j].UnlinkchannelForSpecificTab(int.MaxValue, null);
                                        return TorvoLinReturnCode.General.Default.OK;
                                    }
                                }
                            }
                            break;
                        }
                    }

                    if (canLink)
                    {
                        LinkToExistingPlayerControler();
                        return TorvoLinReturnCode.General.Default.OK;
                    }
                    if (unlinkFailed)
                    {
                        return TorvoLinReturnCode.General.Default.NOT_OK;
                    }
                    // Reached on a clash with no successful hand-over. The error is shown on the
                    // parent form, and NOT_OK is returned at the end.
                    ErrorManager.CErrorManager.ErrorManager.AddError(GetParentForm(), "CONTROLPANEL_ERROR_CHANNELALREADYOPENED");
                }
                else
                {
                    // No lo-res controller exists yet, so a new link is made, with uint.MaxValue
                    // as the machine ID and 0 as the channel index.
                    return LinkToPGM(uint.MaxValue, 0);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Succeeds only when the user manager has a workstation channel. Without one,
        /// m_IsWorkstationChannel is left as it was and NOT_OK is returned.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToWorkstationChannel()
        {
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = TorvoLinReturnCode.General.Default.NOT_OK;
                if (UserManager.CUserManager.UserManager.WorkstationChannel != null)
                {
                    // The flag is raised before LinkToPGM runs, so it already reads true during
                    // the link. It is lowered again on any result other than OK.
                    m_IsWorkstationChannel = true;
                    result = LinkToPGM(UserManager.CUserManager.UserManager.WorkstationChannel.LsmSerialNum.Value, UserManager.CUserManager.UserManager.WorkstationChannel.Num.Value);
                    if (result != TorvoLinReturnCode.General.Default.OK)
                    {
                        m_IsWorkstationChannel = false;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// The int serial overload, the workstation path and the lo-res path all end here. The
        /// third argument is passed as null.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGM(uint _MachineID, byte _PlayerChannelIndex)
        {
            return LinkToPGM(_MachineID, _PlayerChannelIndex, null);
        }

        #region Events

        /// <summary>
        /// Declaration of the ClipIDChanged event
        /// </summary>
        public static event ClipIDChangedHandler ClipIDChanged
        {
            // A handler is skipped only when it equals ag as a whole. So repeating the sole
            // subscriber is ignored, but a repeat added while other handlers are present goes in.
            // Exceptions are logged, not thrown.
            add
            {
                try
                {
                    if (ag != value)
                    {
                        ag += value;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            // Removal takes out the last matching handler. Removing a handler that is not
            // subscribed changes nothing.
            remove
            {
                try
                {
                    ag -= value;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// On a static accessor, MethodImplOptions.Synchronized locks on the CPlayerControler type
        /// object, so these add and remove calls are serialised with each other. This private event
        /// and the public PlayerControllerLinkChanged both update ah, so handlers added through
        /// either one are combined.
        /// </summary>
        private static event PlayerControllerLinkChangedHandler m_PlayerControllerLinkChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ah += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ah -= value;
            }
        }
        
        public static event PlayerControllerLinkChangedHandler PlayerControllerLinkChanged
        {

            // Uses the same duplicate filter and exception logging as ClipIDChanged, applied to
            // ah, with no type lock.
            add
            {
                try
                {
                    if (ah != value)
                    {
                        ah += value;
                    }

                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            remove
            {
                try
                {
                    ah -= value;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Uses the synchronized pattern on ai. PlayerOCXDestroyed below updates ai too, so
        /// handlers added through either event are combined.
        /// </summary>
        public static event PlayerOCXDestroyedHandler m_PlayerOCXDestroyed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ai += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ai -= value;
            }
        }
        
        public static event PlayerOCXDestroyedHandler PlayerOCXDestroyed
        {

            // Uses the same filter as ClipIDChanged: only a handler that equals ai as a whole is
            // skipped, and exceptions are logged.
            add
            {
                try
                {
                    if (ai != value)
                    {
                        ai += value;
                    }

                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            remove
            {
                try
                {
                    ai -= value;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #endregion
    }
}
