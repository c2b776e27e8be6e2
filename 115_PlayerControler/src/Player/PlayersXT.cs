/*
 * Drives a gang of player channels from one main XTStateMachine and exposes them to callers as a
 * single PlayerBase. All instances share the static s_PlayerXTs list of state machines.
 * LinkToChannel builds a GangedPlayersManager for the channel, has that shared list link the gang
 * and hand back the main machine, then hooks its events, which are re-raised through the
 * PlayerBase Raise methods. Most commands wrap one XTStateMachine call in a MachineCommand
 * delegate and run it on each eligible gang member through SendTransportCommand or
 * SendMarkCommand, queuing into the shared m_BatchCommand before a single SendBatch. Load-style
 * operations instead ask the gang manager for LoadAction lists and load or blank each member
 * before flushing once. Callers must link first: most members test m_IsLinkedToPGM, and several
 * read m_MainPlayerXT directly, so they need a linked instance.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RenlaNix;
using Log;
using System.Threading;
using IpdDataObject;
using System.Data.SqlClient;
using BatchCommand;
using ErrorManager;
using MagicManager;
using ChannelManager;
using UserManager;
using CIpRemoteDb;
using StatusPollingII;
using TORVOLINMessageBox;
using Settings;

namespace PlayerControler.Player
{
    //---------------------------------------------------------------
    //
    //---------------------------------------------------------------
    internal class PlayersXT:PlayerBase
    {
        /// <summary>
        /// Shared by every instance. All player lookups (GetPlayer by channel number and machine
        /// serial, GetLinkedPlayers) and every link or unlink go through this list, so two
        /// instances can reach the same state machines.
        /// </summary>
        internal static PlayerXTList s_PlayerXTs;
        /// <summary>
        /// Registry of live instances: each constructor adds itself and Destroy removes it. Nothing
        /// else in this class reads it.
        /// </summary>
        private static List<PlayersXT> s_PlayerXTManagers;
        /// <summary>
        /// Built once in the static constructor with a null controller, so it never gets a
        /// BatchCommand; it is only handed out through LinkedPlayerXTManager.
        /// </summary>
        private static PlayersXT s_LinkedPlayerXTManager;      
        /// <summary>
        /// Owning controller, used for the parent form of dialogs, the update-in-progress check,
        /// speed and ganged state, and the timeline-locked notification. Destroy sets it to null,
        /// and later calls that read it then throw and are logged.
        /// </summary>
        private CPlayerControler m_PlayerControler;
        /// <summary>
        /// Set to true only after LinkToPlayers returns OK and the events are hooked, and cleared
        /// by UnlinkToChannel. It is the gate that most commands and state properties test.
        /// </summary>
        private bool m_IsLinkedToPGM;
        /// <summary>
        /// Rebuilt on every LinkToChannel and RefreshGangedChannels. It supplies the player lists
        /// for transport and mark commands and every LoadAction list. It stays null until the first
        /// link, and calls that use it before then throw and are logged.
        /// </summary>
        private GangedPlayersManager m_GangManager;
        /// <summary>
        /// Filled through the ref argument of LinkToPlayers and set to null by UnlinkToChannel. It
        /// is the only machine whose events this instance hooks, and it is always included when a
        /// transport command is sent.
        /// </summary>
        private XTStateMachine m_MainPlayerXT;
        /// <summary>
        /// Stored with m_PlayerChannelMachineID on a successful link and reset to 0 on unlink. The
        /// channel getters read m_MainPlayerXT, not these fields.
        /// </summary>
        private byte m_PlayerChannelNumber;
        private uint m_PlayerChannelMachineID;
        /// <summary>
        /// One batch shared by every command this instance issues. XTStateMachine calls queue into
        /// it and SendBatch flushes it, so one user action reaches all gang members in the same
        /// send. It is null when the controller passed to the constructor is null.
        /// </summary>
        private BatchCommand.BatchCommand m_BatchCommand;

        //---------------------------------------------------------------
        internal static PlayersXT LinkedPlayerXTManager { get { return s_LinkedPlayerXTManager; } }
        public bool IsLinkedToPGM { get { return m_IsLinkedToPGM; } }
        public CPlayerControler PlayerControler { get { return m_PlayerControler; } }
        public override GangedPlayersManager GangManager { get { return m_GangManager; } }

        //---------------------------------------------------------------
        static PlayersXT()
        {
            try
            {
                s_PlayerXTs = new PlayerXTList();
                // Must exist before the next line, because the instance constructor adds itself to
                // this list.
                s_PlayerXTManagers = new List<PlayersXT>();
                s_LinkedPlayerXTManager = new PlayersXT(null);

            }
            catch (System.Exception e)
            {
                // The instance field m_LogType cannot be reached from static code, so the same
                // category, 117, is passed directly.
                Log.CLog.Log.AddException(117, e);
            }
        }

        /// <summary>
        /// Log category passed with every logged exception or error in this class.
        /// </summary>
        private int m_LogType = 117;
        /// <summary>
        /// Read only by Resync: when false, Resync queues its commands but does not call SendBatch.
        /// Play sets it false for jog and vari wheel modes, and the delayed branch of Resync(int,
        /// bool) sets it back to true.
        /// </summary>
        private bool m_DoResync = true;
        //---------------------------------------------------------------
        //
        //---------------------------------------------------------------
        public PlayersXT(CPlayerControler _PlayerControler)
        {
            try
            {
                m_PlayerControler = _PlayerControler;
              
                s_PlayerXTManagers.Add(this);

                if (_PlayerControler != null)
                {

                    // The batch is bound to the controller's Avsp, so every command from this
                    // instance goes out through that controller's connection.
                    m_BatchCommand = new BatchCommand.BatchCommand(m_PlayerControler.Avsp);
                }
                else
                {
                    m_BatchCommand = null;
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        //
        //---------------------------------------------------------------
        public override void Destroy()
        {
          
            try
            {
                UnlinkToChannel();
                m_PlayerControler = null;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            
            try
            {
                s_PlayerXTManagers.Remove(this);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Forwards to the controller. If the call throws, for example after Destroy has cleared
        /// the controller, the exception is logged and false is returned.
        /// </summary>
        internal bool CheckIfAnUpdateWasNotInProgress()
        {
            try
            {
                return m_PlayerControler.CheckIfAnUpdateWasNotInProgress();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }
        //---------------------------------------------------------------
        //
        //---------------------------------------------------------------
        private void LinkToEvents()
        {
            try
            {
                if (m_MainPlayerXT != null)
                {
                    m_MainPlayerXT.StatePlayerChanged += new StatePlayerChangedHandler(m_MainPlayerXT_StatePlayerChanged);
                    m_MainPlayerXT.DiffModePlayerChanged += new DiffModePlayerChangedHandler(m_MainPlayerXT_DiffModePlayerChanged);
                    m_MainPlayerXT.ConfigPropertyChanged_CtrlPlay += new ConfigPropertyChanged_CtrlPlayHandler(m_MainPlayerXT_ConfigPropertyChanged_CtrlPlay);
                    m_MainPlayerXT.IpDirectorZalneVelChanged_IsPGMOrPRV += new IpDirectorZalneVelChanged_IsPGMOrPRVHandler(m_MainPlayerXT_IpDirectorZalneVelChanged_IsPGMOrPRV);
                    m_MainPlayerXT.InSetByUser += new InSetByUserHandler(m_MainPlayerXT_InSetByUser);
                    m_MainPlayerXT.InSetByUserInField += new InSetByUserInFieldHandler(m_MainPlayerXT_InSetByUserInField);
                    m_MainPlayerXT.OutSetByUser += new OutSetByUserHandler(m_MainPlayerXT_OutSetByUser);
                    m_MainPlayerXT.OutSetByUserInField += new OutSetByUserInFieldHandler(m_MainPlayerXT_OutSetByUserInField);

                    m_MainPlayerXT.CurrentElemPlUpdated += new CurrentElemPlUpdatedHandler(m_MainPlayerXT_CurrentElemPlUpdated);
                    m_MainPlayerXT.CurrentElemPlABRollUpdated +=new CurrentElemPlUpdateABRolldHandler(m_MainPlayerXT_CurrentElemPlABRollUpdated);
                    m_MainPlayerXT.NextClipChanged += new NextClipChangedHandler(m_MainPlayerXT_NextClipChanged);

                    m_MainPlayerXT.IpDirectorZalneVelChanged_IsTimelineLocked +=new IpDirectorZalneVelChanged_IsTimelineLockedHandler(m_MainPlayerXT_IsTimelineLocked);

                    // A second Thread constructor argument is the maximum stack size in bytes. A
                    // new thread is started on every LinkToEvents call.
                    Thread t = new Thread(new ThreadStart(m_MainPlayerXT.ResendEvents), 10240);
                    t.Start();

                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        //
        //---------------------------------------------------------------
        private void UnlinkToEvents()
        {
            try
            {
                if (m_MainPlayerXT != null)
                {
                    m_MainPlayerXT.StatePlayerChanged -= new StatePlayerChangedHandler(m_MainPlayerXT_StatePlayerChanged);
                    m_MainPlayerXT.DiffModePlayerChanged -= new DiffModePlayerChangedHandler(m_MainPlayerXT_DiffModePlayerChanged);
                    m_MainPlayerXT.ConfigPropertyChanged_CtrlPlay -= new ConfigPropertyChanged_CtrlPlayHandler(m_MainPlayerXT_ConfigPropertyChanged_CtrlPlay);
                    m_MainPlayerXT.IpDirectorZalneVelChanged_IsPGMOrPRV -= new IpDirectorZalneVelChanged_IsPGMOrPRVHandler(m_MainPlayerXT_IpDirectorZalneVelChanged_IsPGMOrPRV);
                    m_MainPlayerXT.InSetByUser -= new InSetByUserHandler(m_MainPlayerXT_InSetByUser);
                    m_MainPlayerXT.InSetByUserInField -= new InSetByUserInFieldHandler(m_MainPlayerXT_InSetByUserInField);
                    m_MainPlayerXT.OutSetByUser -= new OutSetByUserHandler(m_MainPlayerXT_OutSetByUser);
                    m_MainPlayerXT.OutSetByUserInField -= new OutSetByUserInFieldHandler(m_MainPlayerXT_OutSetByUserInField);

                    m_MainPlayerXT.CurrentElemPlUpdated -= new CurrentElemPlUpdatedHandler(m_MainPlayerXT_CurrentElemPlUpdated);
                    m_MainPlayerXT.CurrentElemPlABRollUpdated -= new CurrentElemPlUpdateABRolldHandler(m_MainPlayerXT_CurrentElemPlABRollUpdated);
                    m_MainPlayerXT.NextClipChanged -= new NextClipChangedHandler(m_MainPlayerXT_NextClipChanged);

                    m_MainPlayerXT.IpDirectorZalneVelChanged_IsTimelineLocked -= new IpDirectorZalneVelChanged_IsTimelineLockedHandler(m_MainPlayerXT_IsTimelineLocked);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Each forwarder re-raises the event through the matching PlayerBase Raise method. The try
        /// catches exceptions from downstream subscribers, so they are logged and do not travel
        /// back into the state machine that raised the event.
        /// </summary>
        private void m_MainPlayerXT_OutSetByUserInField(uint _NewBorneOut)
        {
            try
            {
                RaiseOutSetByUserInField(_NewBorneOut);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_MainPlayerXT_OutSetByUser(TimeCode _NewTcOut)
        {
            try
            {
                RaiseOutSetByUser(_NewTcOut);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_MainPlayerXT_InSetByUserInField(uint _NewBorneIn)
        {
            try
            {
                RaiseInSetByUserInField(_NewBorneIn);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_MainPlayerXT_InSetByUser(TimeCode _NewTcIn)
        {
            try
            {
                RaiseInSetByUser(_NewTcIn);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards a change notification with no payload; subscribers must read the new state from
        /// this instance.
        /// </summary>
        private void m_MainPlayerXT_IpDirectorZalneVelChanged_IsPGMOrPRV()
        {
            try
            {
                RaiseIpDirectorZalneVelChanged_IsPGMOrPRV();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_MainPlayerXT_ConfigPropertyChanged_CtrlPlay()
        {
            try
            {
                RaiseConfigPropertyChanged_CtrlPlay();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Passes both the old and the new diff mode, so subscribers can react to the transition
        /// itself, for example PLST_EDIT to PLST_DIFF.
        /// </summary>
        private void m_MainPlayerXT_DiffModePlayerChanged(enumDiffModePlayer _OldState, enumDiffModePlayer _NewState)
        {
            try
            {
                RaiseDiffModePlayerChanged(_OldState, _NewState);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_MainPlayerXT_StatePlayerChanged(enumStatePlayer _OldState, enumStatePlayer _NewState)
        {
            try
            {
                RaiseStatePlayerChanged(_OldState, _NewState);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Re-raises only when the reporting machine is the current main player; any other machine
        /// passed in is ignored.
        /// </summary>
        private void m_MainPlayerXT_CurrentElemPlUpdated(XTStateMachine _xtStateMachine)
        {
            try
            {
                if (_xtStateMachine == m_MainPlayerXT)
                {
                    RaiseCurrentElemPlUpdated(_xtStateMachine);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same filter as CurrentElemPlUpdated; the element ID is passed on unchanged.
        /// </summary>
        private void m_MainPlayerXT_CurrentElemPlABRollUpdated(XTStateMachine _xtStateMachine, int _elemPlsID)
        {
            try
            {
                if (_xtStateMachine == m_MainPlayerXT)
                {
                    RaiseCurrentElemPlABRollUpdated(_xtStateMachine, _elemPlsID);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Not filtered by sender, unlike the element-update forwarders; every NextClipChanged from
        /// the hooked machine is re-raised.
        /// </summary>
        private void m_MainPlayerXT_NextClipChanged(IpdDataObject.IDLSMEx _NextClip)
        {
            try
            {
                RaiseNextClipChanged(_NextClip);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Goes straight to the controller, not through a Raise method, and only for the current
        /// main machine.
        /// </summary>
        private void m_MainPlayerXT_IsTimelineLocked(XTStateMachine _xtStateMachine)
        {
            try
            {
                if (_xtStateMachine == m_MainPlayerXT)
                {
                         m_PlayerControler.IpDirectorZalneVelChanged_IsTimelineLocked(m_MainPlayerXT);
                   
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        //---------------------------------------------------------------
        public override bool ForceIDChangedEvent
        {
            // Reads false and ignores writes while there is no main machine.
            get { return m_MainPlayerXT != null ? m_MainPlayerXT.ForceIDChangedEvent : false; }
            set
            {
                if (m_MainPlayerXT != null)
                {
                    m_MainPlayerXT.ForceIDChangedEvent = value;
                }
            }
        }

        //---------------------------------------------------------------
        public override void ForceRefreshChannelInfo()
        {
            try
            {
                if (IsLinkedToPGM)
                {
                    m_MainPlayerXT.ForceRefreshChannelInfo();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Has no null guard, so it throws when no main machine is set.
        /// </summary>
        public override CLoadManagement CurrentLoadManagement 
            {
            get {
                return m_MainPlayerXT.CurrentLoadManagement;
            }
        }
        // ////--------------------------------------------------------------
        public override enumStatePlayer StatePlayer
        {
            get
            {
                if (m_IsLinkedToPGM)
                {
                    return m_MainPlayerXT.StatePlayer;
                }
                return enumStatePlayer.ERROR;
            }
        }

        //---------------------------------------------------------------
        public override uint PlayerMachineID
        {
            get
            {
                if (m_IsLinkedToPGM)
                {
                    return m_MainPlayerXT.PlayerMachineID;
                }
                return 0;
            }
        }

        //---------------------------------------------------------------
        public override byte PlayerChannelNumberIndex
        {
            get
            {
                // Index form of the channel number. LinkToChannel and RefreshGangedChannels
                // convert a number to an index with CPlayerControler.sGetNumIndexBasedOnNum, and
                // SnapToLive uses this value as the array index for the main channel.
                if (m_IsLinkedToPGM)                {
                    return m_MainPlayerXT.PlayerChannelNumberIndex;
                }
                return 0;
            }
        }
        //---------------------------------------------------------------
        public override byte PlayerChannelNumber
        {
            get
            {
                if (m_IsLinkedToPGM)
                {
                    return m_MainPlayerXT.PlayerChannelNumber;
                }
                return 0;
            }
        }

        //---------------------------------------------------------------
        public override enumDiffModePlayer DiffModePlayer
        {
            get
            {
                if (m_IsLinkedToPGM)
                {
                    return m_MainPlayerXT.DiffModePlayer;
                }
                return enumDiffModePlayer.NONE;
            }
        }

        //---------------------------------------------------------------
        public override bool OnAir
        {
            // The getter reports false while unlinked, but the setter writes straight to the main
            // machine and throws when there is none.
            get
            {
                return
                    m_IsLinkedToPGM &&
                    m_MainPlayerXT.OnAir;
            }
            set { m_MainPlayerXT.OnAir = value; }
        }

        public override bool IsPlayerLinked
        {
            get
            {
                return m_IsLinkedToPGM && m_MainPlayerXT.IsPlayerLinked;
            }
        }

        //---------------------------------------------------------------
        public override InfoPlayer InfoPlayer
        {
            // Returns a fresh empty InfoPlayer each time while unlinked, so callers never receive
            // null, but changes to that object are lost.
            get
            {
                if (m_IsLinkedToPGM)
                {
                    return m_MainPlayerXT.InfoPlayer;
                }
                return new InfoPlayer();
            }
        }

        //---------------------------------------------------------------
        public override TimeCodeGlobalInfo TCCalculated
        {
            // Guarded on m_MainPlayerXT being non-null, not on the link flag, like the lock and
            // asset getters below.
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.TCCalculated;
                }
                return new TimeCodeGlobalInfo();
            }
        }

        //---------------------------------------------------------------
        public override TimeCode RemainingTimeCalculated
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.RemainingTimeCalculated;
                }
                return new TimeCode();
            }
        }

        //---------------------------------------------------------------
        public override IPDirectorZalneVel IPDirectorZalneVel
        {
            // Has no guard, so it throws when no main machine is set.
            get
            {
                return m_MainPlayerXT.IPDirectorZalneVel;
            }
        }

        //---------------------------------------------------------------
        public override bool Lock
        {
            // Without a main machine, Lock, IsOneLockActive and IslockedAndLockUserByMe report
            // true, while LockTimeline and IsLockUserByMe report false, so an unlinked instance
            // reads as locked by another user.
            get
            {
                return m_MainPlayerXT != null ? m_MainPlayerXT.Lock : true;
            }
            // Has no guard; writing while unlinked throws NullReferenceException in the caller.
            set { m_MainPlayerXT.Lock = value; }
        }
        public override bool LockTimeline
        {
            get
            {
                return m_MainPlayerXT != null && m_MainPlayerXT.LockTimeline;
            }
        }

        //---------------------------------------------------------------
        public override bool IsOneLockActive
        {
            get
            {
                return m_MainPlayerXT !=  null ?  m_MainPlayerXT.IsOneLockActive : true;
            }
        }

        //---------------------------------------------------------------
        public override bool IslockedAndLockUserByMe
        {
            get
            {
                return m_MainPlayerXT != null ? m_MainPlayerXT.IslockedAndLockUserByMe : true;
            }
        }

        //---------------------------------------------------------------
        public override bool IsLockUserByMe
        {
            get
            {
                return m_MainPlayerXT != null && m_MainPlayerXT.IsLockUserByMe;
            }
        }

        /// <summary>
        /// 0 when there is no main machine.
        /// </summary>
        public override int LockUserID
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.LockUserID;
                }

                return 0;
            }
        }

        /// <summary>
        /// Has no null guard, unlike the neighbouring asset getters that return null.
        /// </summary>
        public override int CurrentAssetItemID
        {
            get
            {
                return m_MainPlayerXT.CurrentAssetItemID;
            }
        }
        //---------------------------------------------------------------
        public override Asset CurrentAsset
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.CurrentAsset;
                }
                return null;
            }
        }

        public override List<CKeyword> CurrentAssetKeywords
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.CurrentAssetKeywords;
                }
                return null;
            }
        }
        //---------------------------------------------------------------
        public override AssetItem CurrentAssetItem
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.CurrentAssetItem;
                }
                return null;
            }
        }

        public override PlaylistCtrlPlaylistElem CurrentPlaylistElem
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.CurrentPlaylistElem;
                }
                return null;
            }
        }

        public override CChannelInfos ChannelInfo
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.ChannelInfo;
                }
                return null;
            }
        }

        /// <summary>
        /// Defaults to TC_TOD when there is no main machine; the setter has no guard.
        /// </summary>
        public override CIPRemoteConstants.TC_PRIMARY TCToDisplay
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.TCToDisplay;
                }
                return CIPRemoteConstants.TC_PRIMARY.TC_TOD;
            }
            set { m_MainPlayerXT.TCToDisplay = value; }
        }

        //---------------------------------------------------------------
        public override bool IsMainPlayerPresent
        {
            get { return m_MainPlayerXT != null; }
        }

        //---------------------------------------------------------------
        public override TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
                
            try
            {
                if (m_IsLinkedToPGM)
                {
                    UnlinkToChannel();
                }
                if (!m_IsLinkedToPGM)
                {
                    // The gang manager takes the channel index, not the number, so the number is
                    // converted first. The manager is replaced even when the following link fails.
                    m_GangManager = new GangedPlayersManager(_PlayerChannelMachineID, CPlayerControler.sGetNumIndexBasedOnNum(_PlayerChannelNumber));

                    // LinkToPlayers receives the main player item, the whole gang and this
                    // instance as owner, and writes the main state machine into m_MainPlayerXT
                    // through ref.
                    RetVal = s_PlayerXTs.LinkToPlayers(m_GangManager.MainPlayerItem, m_GangManager.GetAllLinkedPlayers(), this, ref m_MainPlayerXT);
                    if (RetVal == TorvoLinReturnCode.General.Default.OK)
                    {
                        m_PlayerChannelNumber = _PlayerChannelNumber;
                        m_PlayerChannelMachineID = _PlayerChannelMachineID;
                        
                        LinkToEvents();
                        m_IsLinkedToPGM = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return RetVal;
        }
        //---------------------------------------------------------------
        public override void RefreshGangedChannels()
        {
            try
            {
                List<PlayerItem> OldGangedChannel = m_GangManager.GetAllLinkedPlayers();

                // Built from the main machine's own machine ID and channel number, so the refresh
                // follows the channel that is actually linked.
                m_GangManager = new GangedPlayersManager(m_MainPlayerXT.PlayerMachineID, CPlayerControler.sGetNumIndexBasedOnNum(m_MainPlayerXT.PlayerChannelNumber));

                List<PlayerItem> NewGangedChannel = m_GangManager.GetAllLinkedPlayers();
                List<PlayerItem> LinkToList = new List<PlayerItem>();

                // A player found in both lists is removed from the old list, so afterwards
                // OldGangedChannel holds only the players dropped from the gang. Contains and
                // Remove rely on PlayerItem equality.
                foreach (PlayerItem pi in NewGangedChannel)
                {
                    if (!OldGangedChannel.Contains(pi))
                    {
                        LinkToList.Add(pi);
                    }
                    else
                    {
                        OldGangedChannel.Remove(pi);
                    }
                }

                foreach (PlayerItem pi in OldGangedChannel)
                {
                    // The dropped player's channel index is turned back into a channel number for
                    // the shared list; the false argument is passed on as given.
                    s_PlayerXTs.UnlinkToChannel(CPlayerControler.sGetNumBasedOnNumIndex(pi.Num.Value), (uint)pi.LsmSerialNum.Value, this, false);
                }

                UnlinkToEvents();
                // The first entry of the new list is passed as the main player; it needs at least
                // one entry, otherwise the indexer throws and the error is logged.
                s_PlayerXTs.LinkToPlayers(NewGangedChannel[0],LinkToList, this, ref m_MainPlayerXT);
                LinkToEvents();

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    RetVal = s_PlayerXTs.UnlinkToChannel(this);
                    UnlinkToEvents();

                    m_PlayerChannelNumber = 0;
                    m_PlayerChannelMachineID = 0;
                    m_MainPlayerXT = null;
                    m_IsLinkedToPGM = false;
                    if (RetVal == TorvoLinReturnCode.General.Default.OK)
                    {
                        RaiseStatePlayerChanged(enumStatePlayer.INIT_PLAY, enumStatePlayer.ERROR);
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return RetVal;
        }

        /// <summary>
        /// Both methods call the main machine without a guard and need a linked instance.
        /// </summary>
        public override IDLSMEx GetLastTrain()
        {
            return m_MainPlayerXT.GetLastTrain();
        }
        public override ConfigMulticam GetConfigMulticam()
        {
            return m_MainPlayerXT.GetConfigMulticam();
        }

        /// <summary>
        /// Every transport command follows this pattern. The delegate captures the arguments and
        /// m_BatchCommand. SendTransportCommand runs it once for each eligible gang member, so each
        /// member queues its own command into the shared batch, and then sends the batch once.
        /// </summary>
        public override void Jump(int _inc)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Jump(_inc, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar)
        {
            Play(_speedN,_speedD,_HiPriority,_IsPlayVar,true,CIPRemoteConstants.RemoteBWheelMode.EDIT_MODE);
        }
     
        //---------------------------------------------------------------
        public override void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit, CIPRemoteConstants.RemoteBWheelMode _WheelMode)
        {
            List<PlayerItem> ChannelList;

            MachineCommand Command = null;
            MachineCommand Command2 = null;
            MachineCommand Command3 = null;

            try
            {
                ChannelList = m_GangManager.GetPlayersForTransportCommand();

                // For example, three ganged players in PLST_DIFF with ForceMode 0 and speedN 0 all
                // receive Play(0, ...), followed by a resync.
                if (ChannelList.Count > 1 && _speedN==0)
                {
                    //Un stop est exécuté
                    if ((DiffModePlayer == enumDiffModePlayer.PLST_DIFF|| DiffModePlayer == enumDiffModePlayer.TL_DIFF)
                        && InfoPlayer.ForceMode == 0)
                    {
                        if (Command == null)
                        {
                            Command = delegate(XTStateMachine _x)
                            {
                                _x.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, _checkLimit, m_BatchCommand);
                            };
                        }
                        SendTransportCommand(Command);
                    }
                    else
                    {
                        Step(0);
                    }
                    Resync(1000, false);
                }
                else
                {
                    
                    if (m_IsLinkedToPGM)
                    {
                        // A single-player stop uses the same diff-mode test, but no resync
                        // follows.
                        if (_speedN == 0)
                        {
                            if ((DiffModePlayer == enumDiffModePlayer.PLST_DIFF || DiffModePlayer == enumDiffModePlayer.TL_DIFF)
                                && InfoPlayer.ForceMode == 0)
                            {
                                if (Command3 == null)
                                {
                                   Command3 = delegate(XTStateMachine _x)
                                    {
                                        _x.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, _checkLimit, m_BatchCommand);
                                    };
                                }
                                SendTransportCommand(Command3);
                            }
                            else
                            {
                                Step(0);
                            }
                        }
                        else
                        {
                            // Jog and vari set m_DoResync to false, so a resync that fires while
                            // the wheel is driving speed queues its commands without flushing the
                            // batch.
                            if (_WheelMode == CIPRemoteConstants.RemoteBWheelMode.JOG_MODE
                            || _WheelMode == CIPRemoteConstants.RemoteBWheelMode.VARI_MODE)
                            {
                                m_DoResync = false;
                            }

                            if (Command2 == null)
                            {
                                Command2 = delegate(XTStateMachine _x)
                                {
                                    _x.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, _checkLimit, m_BatchCommand);
                                };
                            }
                            // Jog mode sends the batch with its timestamp disabled; every other
                            // mode sends it with the timestamp.
                            SendTransportCommand(Command2, _WheelMode == CIPRemoteConstants.RemoteBWheelMode.JOG_MODE);
                        }

                    }
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void PlayBetweenMarks()
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.GotoTc(_x.InfoPlayer.InSetByUser.Value, -1, true, _x.InfoPlayer.Tc.Value.PrimaryTcType.Value, _x.InfoPlayer.InSetByUser.Value, _x.InfoPlayer.OutSetByUser.Value, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Live(string _camera, int _lsmSN, uint _NbrFields, bool _CheckForGanged)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    IDLSMEx IdLSMEx = new IDLSMEx();
                    IdLSMEx.Camera.Value = _camera.Length>0?_camera[0]:' ';
                    IdLSMEx.LsmSerialNum.Value = _lsmSN;
                    IdLSMEx.LsmID.Value = 0;
                    List<GangedPlayersManager.LoadAction> LiveOperations = m_GangManager.GetLivesToLoad(IdLSMEx, verifyPreloadInFillAndKey, _CheckForGanged);

                    foreach (GangedPlayersManager.LoadAction la in LiveOperations)
                    {
                        if (la.Operation == GangedPlayersManager.LoadAction.LoadOperation.Load
                        || la.Operation == GangedPlayersManager.LoadAction.LoadOperation.Black)
                        {
                            // Channel indexes in PlayerItem are converted back to numbers to find
                            // the state machine in the shared list.
                            XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                            switch (la.Operation)
                            {
                                case GangedPlayersManager.LoadAction.LoadOperation.Load:
                                    ga.Live(la.IDLsm, _NbrFields, m_BatchCommand);
                                    break;
                                case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                    // The blanking rule used wherever a Black action is handled.
                                    // On a channel with no fill/key type (INVALID), the
                                    // PLAYLIST_PLAYLISTACTIONTAKENONSTOP user setting picks the
                                    // colour: BLACK gives Black, anything else gives None. On a
                                    // fill or key channel, a PLAYLIST_KEYOUTPUT setting of BLACK
                                    // gives White and anything else gives Black. The idle flag is
                                    // always true.
                                    if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                    {
                                        CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                        CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                        if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                        }
                                        else
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                        }
                                    }
                                    else
                                    {
                                        CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                        if (KeySetting == CSettingList.KeyOutput.BLACK)
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                        }
                                        else
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                        }                                       
                                    }
                                    break;
                            }
                        }
                    }

                    // One flush for all members, so the gang receives its live and blank commands
                    // together.
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void PreloadClipByTc(IDLSMEx _IdLSMEx, TimeCode _TC, byte _loopType, byte _Extended, byte _Format, byte _Play, CIPRemoteConstants.TC_PRIMARY _TCType
            , bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible
            , bool _CheckForGanged, bool _IsAGoToRemainingTime)
        {
            this.PreloadClipByTc(_IdLSMEx, _TC, _loopType, _Extended, _Format, (_Play != 0) ? true : false, false, _TCType, _ResetInOutSetByUser
                , _loadOnTrainIfPossible, _CheckForGanged);
        }

        /// <summary>
        /// Short form used by the asset-item and LSM-ID loaders: loop, extended and format are 0,
        /// and the ganged check is on.
        /// </summary>
        private bool PreloadClipByTc(IDLSMEx _IdLSMEx, TimeCode _TC, bool _Play, bool _Chain, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            return this.PreloadClipByTc(_IdLSMEx, _TC, 0, 0, 0, _Play, _Chain, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible, true);
        }

        /// <summary>
        /// A load the main machine treats as a recue becomes Recue. An ID with LsmID 0 and a null
        /// timecode becomes Live. Otherwise each gang member is loaded or blanked from the gang
        /// manager's LoadActions, and the batch is flushed once whichever branch was taken, as long
        /// as the instance is linked.
        /// </summary>
        private bool PreloadClipByTc(IDLSMEx _IdLSMEx, TimeCode _TC, byte _loopType, byte _Extended, byte _Format, bool _Play, bool _Chain, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, bool _CheckForGanged)
        {
            List<XTStateMachine> GangedChannels = null;
            bool RetVal = true;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (m_MainPlayerXT.IsRecueOnPreloadClip(_IdLSMEx))
                    {
                        Recue();
                    }
                    else
                    {
                        if (_IdLSMEx.LsmID.Value == 0 && _TC.IsNull)
                        {
                            Live(_IdLSMEx);
                        }
                        else
                        {
                            // If the shared list returns null, nothing is loaded, but the batch is
                            // still flushed below.
                            GangedChannels = s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false);
                            if (GangedChannels != null)
                            {
                                List<GangedPlayersManager.LoadAction> AssetItemsToLoads;
                                // The fill/key check is passed only when the requested clip
                                // differs from the current asset item in camera, LsmID or machine
                                // serial. Reloading the current clip therefore never prompts the
                                // user.
                                if (CurrentAssetItem == null 
                                    || _IdLSMEx.Camera != CurrentAssetItem.Camera.Value
                                    || _IdLSMEx.LsmID != CurrentAssetItem.LsmID.Value
                                    || _IdLSMEx.LsmSerialNum != CurrentAssetItem.LsmSerialNum.Value)
                                {
                                    AssetItemsToLoads = m_GangManager.GetAssetItemsToLoad(_IdLSMEx, verifyPreloadInFillAndKey,_CheckForGanged);
                                }
                                else
                                {
                                    AssetItemsToLoads = m_GangManager.GetAssetItemsToLoad(_IdLSMEx, null, _CheckForGanged);
                                }
                                
                                foreach (GangedPlayersManager.LoadAction la in AssetItemsToLoads)
                                {
                                    XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                                    switch (la.Operation)
                                    {
                                        case GangedPlayersManager.LoadAction.LoadOperation.Load:

                                            // Each member loads the ID from its own LoadAction,
                                            // which can differ from _IdLSMEx for ganged cameras,
                                            // at the same timecode, play, chain and reset
                                            // settings.
                                            ga.DoPreloadClipOnLsmID(_Chain, la.IDLsm, _TC, _Play, m_PlayerControler.GetParentForm(), this, m_BatchCommand, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible);
                                            break;
                                        // Same blanking rule as in Live.
                                        case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                            if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                            {
                                                CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                                if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                                {
                                                    ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                                }
                                                else
                                                {
                                                    ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                                }
                                            }
                                            else
                                            {
                                                CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                                if (KeySetting == CSettingList.KeyOutput.BLACK)
                                                {
                                                    ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                                }
                                                else
                                                {
                                                    ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                                }
                                            }
                                            break;
                                    }
                                }

                            }
                        }
                    }

                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return RetVal;
        }
        //---------------------------------------------------------------
        public override void PreloadClip(IDLSMEx _IdLSMEx, uint _field, byte _borneType, uint _borneIn, uint _borneOut
            , byte _loopType, byte _Play, bool _VerifyOnAir, bool _ResetInOutSetByUser)
        {

            this.PreloadClip(_IdLSMEx, _field, _borneType, _borneIn, _borneOut, _loopType, (_Play != 0) ? true : false, _VerifyOnAir, _ResetInOutSetByUser);
            
        }
        /// <summary>
        /// Same flow as the full PreloadClipByTc, but with no live branch and no ganged flag. Each
        /// member loads by field and in/out limits through DoPreloadClip instead of by timecode.
        /// </summary>
        private void PreloadClip(IDLSMEx _IdLSMEx, uint _field, byte _borneType, uint _borneIn, uint _borneOut
            , byte _loopType, bool _Play, bool _VerifyOnAir, bool _ResetInOutSetByUser)
        {
            List<XTStateMachine> GangedChannels = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (m_MainPlayerXT.IsRecueOnPreloadClip(_IdLSMEx))
                    {
                        Recue();
                    }
                    else
                    {
                        
                        GangedChannels = s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false);
                        if (GangedChannels != null)
                        {
                            List<GangedPlayersManager.LoadAction> AssetItemsToLoads;
                            // Same rule as the timecode path: the fill/key check is used only when
                            // the clip is not the one already loaded.
                            if (CurrentAssetItem == null
                                || _IdLSMEx.Camera != CurrentAssetItem.Camera.Value
                                || _IdLSMEx.LsmID != CurrentAssetItem.LsmID.Value
                                || _IdLSMEx.LsmSerialNum != CurrentAssetItem.LsmSerialNum.Value)
                            {
                                AssetItemsToLoads = m_GangManager.GetAssetItemsToLoad(_IdLSMEx, verifyPreloadInFillAndKey);
                            }
                            else
                            {
                                AssetItemsToLoads = m_GangManager.GetAssetItemsToLoad(_IdLSMEx, null);
                            }

                            foreach (GangedPlayersManager.LoadAction la in AssetItemsToLoads)
                            {
                                XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                                switch (la.Operation)
                                {
                                    case GangedPlayersManager.LoadAction.LoadOperation.Load:
                                        ga.DoPreloadClip(la.IDLsm, _field, _borneType, _borneIn, _borneOut, _Play, this, _ResetInOutSetByUser, m_BatchCommand);
                                        break;
                                    case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                        if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                        {
                                            CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                            CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                            if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                            }
                                            else
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                            }
                                        }
                                        else
                                        {
                                            CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                           
                                            UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                            if (KeySetting == CSettingList.KeyOutput.BLACK)
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                            }
                                            else
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                            }
                                        }
                                       
                                        break;
                                }
                            }
                        }
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Check callback given to the gang manager. The result is true unless the user declines. A
        /// FILL_TYPE player prompts for an unkeyed (INVALID) or KEY clip, and a KEY_TYPE player
        /// prompts for INVALID, FILL or KEY clips; every other combination, including any clip on
        /// an INVALID player, returns true with no dialog. For example, a FILL clip on a KEY player
        /// shows the PLAYRECSTATE_INFOMSG_LOADFILLONKEYCHAN question, and answering No returns
        /// false.
        /// </summary>
        public bool verifyPreloadInFillAndKey(CIPRemoteConstants.FillAndKeyType _clipType, CIPRemoteConstants.FillAndKeyType _playerType)
        {
            bool RetVal = true;

            try
            {
                switch (_playerType)
                {
                    case CIPRemoteConstants.FillAndKeyType.FILL_TYPE:
                        switch (_clipType)
                        {
                            case CIPRemoteConstants.FillAndKeyType.INVALID:

                                // The dialog is modal over the matrix form and only Yes counts as
                                // consent; message and title come from resource keys.
                                RetVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADCLIPONFILLCHAN")
                                                            , JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                break;
                            case CIPRemoteConstants.FillAndKeyType.KEY_TYPE:
                                RetVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADKEYONFILLCHAN")
                                                            , JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                break;
                        }
                        break;
                    case CIPRemoteConstants.FillAndKeyType.KEY_TYPE:
                        switch (_clipType)
                        {
                            case CIPRemoteConstants.FillAndKeyType.INVALID:
                                RetVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADCLIPONKEYCHAN")
                                                            , JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                break;
                            case CIPRemoteConstants.FillAndKeyType.FILL_TYPE:
                                RetVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADFILLONKEYCHAN")
                                                            , JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                break;
                            case CIPRemoteConstants.FillAndKeyType.KEY_TYPE:
                                RetVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADKEYONKEYCHAN")
                                                            , JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                break;
                        }
                        break;
                }

            }
            catch (System.Exception e)
            {
                // An exception is logged and the initial true is returned, so a failed dialog does
                // not block the load.
                CLog.Log.AddException(m_LogType, e);
            }

            return RetVal;
        }

        //---------------------------------------------------------------
        public override void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadOnTrainIfPossible)
        {
            this.PreloadClipOnAssetItem(_AssetItemID, _chain, _play, _AtTC, _TCType, true, _loadOnTrainIfPossible);
        }

        /// <summary>
        /// Reads the asset item from the database and loads it on the gang. Only CLIP items go on:
        /// one with a nonzero LsmID, or with a timecode given, is preloaded by timecode, and any
        /// other clip goes live. Any other asset type sets RetVal to false and shows an
        /// action-not-allowed error. A failed LoadFromDB is only logged. The connection is
        /// destroyed in finally whatever happens.
        /// </summary>
        public override void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader SqlReader = null;
            bool RetVal = true;

            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("LoadClip", m_LogType);

                // When switching to a different item, the update check runs first and its result
                // is not used. Reloading the current item forces _ResetInOutSetByUser to false, so
                // the user's marks survive.
                if (_AssetItemID != CurrentAssetItemID)
                {
                    CheckIfAnUpdateWasNotInProgress();
                }
                else
                {
                    _ResetInOutSetByUser = false;
                }
                    
                IDLSMEx IdLSM;
                AssetItem ai = new AssetItem();
                IdLSM = new IDLSMEx();
                ai.ID.Value = _AssetItemID;

                // Nothing is loaded unless the connection reports status 1.
                if (DB.Status == 1)
                {
                    if(ai.LoadFromDB(DB, false))
                    {
                        if (ai.Type.Value == CIPRemoteConstants.AssetItemType.CLIP)
                        {
                            // The database fields are converted to the IDLSMEx field types: int
                            // serial, short LsmID and char camera.
                            IdLSM.LsmSerialNum.Value= Convert.ToInt32(ai.LsmSerialNum.Value);
                            IdLSM.LsmID.Value = Convert.ToInt16(ai.LsmID.Value);
                            IdLSM.Camera.Value = Convert.ToChar(ai.Camera.Value);
                            if (ai.LsmID.Value != 0 || _AtTC != TimeCode.Empty)
                            {
                                // Chaining always plays: the chain branch passes true for play
                                // whatever _play was.
                                if (_chain)
                                {
                                    RetVal = PreloadClipByTc(IdLSM, _AtTC, true, true, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible);
                                }
                                else
                                {
                                    RetVal = PreloadClipByTc(IdLSM, _AtTC, _play, false, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible);
                                }
                            }
                            else
                            {
                                Live(IdLSM);
                            }
                        }
                        else
                        {
                            RetVal = false;
                        }
                    }
                    else
                    {
                          Log.CLog.Log.AddError(m_LogType, "CPlayerControler : DoLoadClip = Error in LoadFromDB");
                    }
        
                    if (!RetVal)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_ACTIONNOTALLOWEDONTHISKINDOFASSETTYPE");
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (SqlReader != null)
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }
                    if (DB != null)
                    {            
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        //---------------------------------------------------------------
        public override bool PreLoadClipOnLsmID(string _lsmID, bool _chain, bool _play, TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadOnTrainIfPossible)
        {
            IDLSMEx IdLSMEx = null;
            char Cam = ' ';
            string NumSt = "";
            short NumId = 0;
            int SerialNum = -1;
            bool LsmIdFormatOK = false;

            try
            {
                // Any other length leaves LsmIdFormatOK false, and a format error is shown and
                // logged below.
                int l = _lsmID.Length;
                if (l == 7)
                {
                    _lsmID = _lsmID.Replace('!', ' ');
                    Cam = _lsmID[3];
                    NumSt = _lsmID.Substring(0, 3);
                    NumSt = NumSt.Trim();
                    if (NumSt.Length > 0)
                    {
                        // A non-numeric part makes the conversion throw. The exception is logged
                        // and false is returned, because LsmIdFormatOK is not yet set.
                        NumId = Convert.ToInt16(NumSt);
                    }
                    NumSt = _lsmID.Substring(5, 2);
                    NumSt = NumSt.Trim();
                    if (NumSt.Length > 0)
                    {
                        SerialNum = Convert.ToInt32(NumSt);
                    }
                    LsmIdFormatOK = true;
                }

                int LSMSn = 0;
                // With no serial in the string, the main channel's own machine is used; otherwise
                // the user number is mapped to a machine serial.
                if (SerialNum == -1)
                {
                    LSMSn = m_MainPlayerXT.ChannelInfo.LsmSerialNumber;
                }
                else
                {
                    LSMSn = CPlayerControler.sGetSerialNumBasedOnNumUser(SerialNum);
                }

                // With no camera given, a nonzero ID searches the first clip on that machine, and
                // ID 0 falls back to camera A.
                if (Cam == ' ')
                {
                    if (NumId != 0)
                    {
                        Cam = CPlayerControler.sSearchFirstClip(NumId, LSMSn);
                    }
                    else
                    {
                        Cam = 'A';
                    }
                }

                if (!LsmIdFormatOK)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(m_PlayerControler.GetParentForm(), "CONTROLPANEL_ERROR_INVALIDLSMIDFORMAT", _lsmID.ToString());
                    Log.CLog.Log.AddLog(m_LogType, "CPlayerControler.LoadClipInfoBasedOnLsmID : Invalid Lsm ID format: " + _lsmID.ToString());
                }
                else
                {
                    IdLSMEx = new IDLSMEx();
                    IdLSMEx.Camera.Value = Cam;
                    IdLSMEx.LsmID.Value = NumId;
                    IdLSMEx.LsmSerialNum.Value = LSMSn;

                    // The load uses a fresh empty TimeCode and resets the user marks; a false
                    // result raises the can't-load error naming the ID.
                    if (!PreloadClipByTc(IdLSMEx, new TimeCode(), _play, _chain, _TCType, true, _loadOnTrainIfPossible))
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_PlayerControler.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHLSMID", _lsmID.ToString());
                    }

                }              
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return LsmIdFormatOK;
        }

        //---------------------------------------------------------------
        public override void setOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            try
            {
                m_MainPlayerXT.SetOut(_LsmSerialNumTCRef, _idxCamTCRef, _TimeCodeOut, _Extended, _Format, m_BatchCommand, _TCType);
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void setIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeIn, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            try
            {
                m_MainPlayerXT.SetIn(_LsmSerialNumTCRef, _idxCamTCRef, _TimeCodeIn, _Extended, _Format, m_BatchCommand, _TCType);
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void MarkOut()
        {
            try
            {
                m_MainPlayerXT.MarkOut(m_BatchCommand);
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void MarkIn()
        {
            try
            {
                m_MainPlayerXT.MarkIn(m_BatchCommand);
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Previous()
        {
        }

        //---------------------------------------------------------------
        public override void Previous(int _step)
        {

        }

        //---------------------------------------------------------------
        public override void Next()
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Next(m_BatchCommand, null);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Next(int _step)
        {

        }

        //---------------------------------------------------------------
        public override void Next(PlaylistElem _Elem)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Next(m_BatchCommand, _Elem);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Realigns the gang, either now or later. It runs at once when the main machine's speed is
        /// 0 and no delay is forced. Otherwise it sets m_DoResync to true and starts a thread that
        /// waits _Delayms before calling Resync. For example, the multi-player stop in Play calls
        /// this with 1000 and false, while GotoElement forces the 1000 ms wait.
        /// </summary>
        private void Resync(int _Delayms, bool _AlwaysUseDelay)
        {
            try
            {
                if (m_MainPlayerXT.InfoPlayer.SpeedN == 0 && !_AlwaysUseDelay)
                {
                    Resync();
                }
                else
                {
                    m_DoResync = true;
                    // The delay travels as a boxed object and is cast back to int in DoResync.
                    new Thread(new ParameterizedThreadStart(DoResync)).Start(_Delayms);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private void DoResync(object _Delayms)
        {
            try
            {
                Thread.Sleep((int)_Delayms);
                Resync();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Resync()
        {
            try
            {
                TimeCode tmpTC = TimeCode.Empty;
                uint irq = uint.MaxValue;
                CIPRemoteConstants.TC_PRIMARY primaryTcType = CIPRemoteConstants.TC_PRIMARY.NULL;
                bool irqFound = false;

                List<XTStateMachine> pl = s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false);
                foreach (XTStateMachine xt in pl)
                {
                    
                    if (!irqFound)
                    {
                        if (xt.InfoPlayer.IdClip.Value.LsmID.Value != 0
                        || xt.StatePlayer == enumStatePlayer.PLAYING_PLST
                        || xt.StatePlayer == enumStatePlayer.READY_PLST
                        || xt.StatePlayer == enumStatePlayer.CUEING_PLST)
                        {
                            irq = xt.InfoPlayer.Irq.Value;
                            tmpTC = (TimeCode)xt.TCCalculated.PrimaryTc.Value.Clone();
                            primaryTcType = xt.TCCalculated.PrimaryTcType.Value;
                            irqFound = true;
                        }
                    }
                }

                if (!irqFound)
                {
                    irq = m_MainPlayerXT.InfoPlayer.Irq.Value;
                    tmpTC = (TimeCode)m_MainPlayerXT.TCCalculated.PrimaryTc.Value.Clone();
                    primaryTcType = m_MainPlayerXT.TCCalculated.PrimaryTcType.Value;
                }

                if (m_IsLinkedToPGM)
                {
                    foreach (XTStateMachine xt in s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false))
                    {
                        // A clip player with LsmID 0 and a live player have no clip position to
                        // align, so they get GotoTc to the reference timecode. Clip players with a
                        // clip, playlist players and every other state get ReSync with the
                        // reference Irq.
                        if (xt.StatePlayer == enumStatePlayer.PLAYING_CLIP)
                        {
                            if (xt.InfoPlayer.IdClip.Value.LsmID.Value == 0)
                            {
                                xt.GotoTc(tmpTC, -1, m_BatchCommand, false, primaryTcType);
                            }
                            else
                            {
                                xt.ReSync(m_BatchCommand, irq);
                            }
                        }
                        else if(xt.StatePlayer == enumStatePlayer.PLAYING_PLST)
                        {
                            xt.ReSync(m_BatchCommand, irq);
                        }
                        else if(xt.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        {
                            xt.GotoTc(tmpTC, -1, m_BatchCommand, false, primaryTcType);
                        }
                        else
                        {
                            xt.ReSync(m_BatchCommand, irq);
                        }
                    }
                }

                // When a jog or vari Play has cleared m_DoResync, the commands queued above are
                // not flushed here.
                if (m_DoResync)
                {
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    foreach (XTStateMachine xt in s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false))
                    {
                        xt.SetLimit(_borneType, _borneIn, _borneOut, _EditMode, m_BatchCommand);
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        [Obsolete("Use SetLoop instead of SetLoopClip")]
        public override void SetLoopClip(byte _loop)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    //Try to update Loop on next Clip
                    if (_loop == 2)
                    {
                        List<XTStateMachine> LinkPlayers = s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false);
                        foreach (XTStateMachine xt in LinkPlayers)
                        {
                            if (xt.StatePlayer == enumStatePlayer.PLAYING_PLST
                             || xt.StatePlayer == enumStatePlayer.CUEING_PLST
                             || xt.StatePlayer == enumStatePlayer.READY_PLST)
                            {
                                _loop = 0;
                                break;
                            }
                        }
                    }
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetLoop(_loop, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void SetLoop(byte _loop)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    //Try to update Loop on next Clip
                    if (_loop == 2)
                    {
                        List<XTStateMachine> LinkPlayers = s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false);
                        foreach (XTStateMachine xt in LinkPlayers)
                        {
                            if (xt.StatePlayer == enumStatePlayer.PLAYING_PLST
                             || xt.StatePlayer == enumStatePlayer.CUEING_PLST
                             || xt.StatePlayer == enumStatePlayer.READY_PLST)
                            {
                                _loop = 0;
                                break;
                            }
                        }
                    }
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetLoop(_loop, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Skip()
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Skip(m_BatchCommand, null);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Skip(PlaylistElem _Elem)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Skip(m_BatchCommand, _Elem);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Step(int _inc)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Step(_inc, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void StopPlay(bool _VerifyOnAir)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.StopPlay(_VerifyOnAir, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void ResetInOut(byte _maskReset)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.ResetInOut(_maskReset, m_BatchCommand);
                        };
                    }
                    SendMarkCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void SetImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetImgMode(_ImgMode, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void Take(TakeInfos _TakeInfos)
        {
            MachineCommand Command = null;
            try
            {
                if (Command == null)
                {
                    Command = delegate(XTStateMachine _x)
                    {
                        _x.Take(_TakeInfos, m_BatchCommand);
                    };
                }
                SendTransportCommand(Command);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    foreach (XTStateMachine xt in s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false))
                    {
                        xt.Chain(_IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut, m_BatchCommand);
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void PreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff,
                                        byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD,bool _IsAGotoPrevious,
                                        TimeCode _TC, bool _CueIn, bool _CueOut, Guid _ElemGuid)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    IDLSMEx ID = new IDLSMEx();
                    // The main playlist is identified by the main machine's serial and the item's
                    // playlist number on that machine.
                    ID.LsmSerialNum.Value= (int)m_MainPlayerXT.PlayerMachineID;
                    ID.LsmID.Value = _PlaylistItem.LsmPlaylistNum.Value;

                    int ToSubtract = 0;
                    List<GangedPlayersManager.LoadAction> PlaylistItemsToLoads = m_GangManager.GetPlaylistItemsToLoad(ID, null);

                    List<PlayerItem> PlayerToLoad = new List<PlayerItem>();

                    // Built from the first action's playlist, so the gang manager must return at
                    // least one action; otherwise the indexer throws and the error is logged.
                    GangedPlaylistManager GPM = new GangedPlaylistManager(PlaylistItemsToLoads[0].PlaylistID);

                    uint IN=0;
                    Dictionary<int, PlaylistCtrlPlaylistElem> PlayersElems = new Dictionary<int,PlaylistCtrlPlaylistElem>();
                    // Maps each linked playlist ID to its element matching the GUID and position;
                    // it is used below to find each member's element.
                    PlayersElems = GPM.GetCorrespondingElemForAllPlaylist(_ElemGuid, (short)_position);

                    PlaylistCtrlPlaylistElem elem = null;
                    bool found = false;
                    // Runs only when the counts of linked playlists and linked players differ,
                    // which means some member has no playlist in the gang.
                    if (GPM.GetAllLinkedPlaylistss().Count != m_GangManager.GetAllLinkedPlayers().Count)
                    {
                        foreach (PlayerItem pi in m_GangManager.GetAllLinkedPlayers())
                        {
                            found = false;
                            foreach (GangedPlayersManager.LoadAction la in PlaylistItemsToLoads)
                            {
                                if (la.Player == pi && la.Operation == GangedPlayersManager.LoadAction.LoadOperation.Load)
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(pi.Num.Value), (uint)pi.LsmSerialNum.Value);
                                // Only members already in playlist edit or diff mode get a Load,
                                // for the playlist number their InfoPlayer reports; other
                                // unmatched members are left alone.
                                if (ga.DiffModePlayer == enumDiffModePlayer.PLST_EDIT || ga.DiffModePlayer == enumDiffModePlayer.PLST_DIFF)
                                {
                                    ID = new IDLSMEx();
                                    ID.LsmSerialNum.Value = pi.LsmSerialNum.Value;
                                    ID.LsmID.Value = (short)ga.InfoPlayer.NumPLst.Value;

                                    GangedPlayersManager.LoadAction la = new GangedPlayersManager.LoadAction(pi, GangedPlayersManager.LoadAction.LoadOperation.Load ,ID);
                                    PlaylistItemsToLoads.Add(la);
                                }
                            }

                        }
                    }

                    foreach (GangedPlayersManager.LoadAction la in PlaylistItemsToLoads)
                {
                        XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                        PlayerToLoad.Add(la.Player);
                        switch (la.Operation)
                    {
                        case GangedPlayersManager.LoadAction.LoadOperation.Load:
                                
                                // A member with a playlist ID takes its element from the map;
                                // otherwise the element is found by position in that member's
                                // playlist. A virtual clip's In comes from its virtual In
                                // converted to an Irq, and any other clip uses its video in-limit.
                                if (la.PlaylistID > 0)
                                {
                                    if (PlayersElems.TryGetValue(la.PlaylistID, out elem))
                                    {
                                        if (elem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                                         {
                                             IN = elem.INVirtual.Value.ToIRQ();
                                         }
                                         else
                                         {
                                             IN = elem.VideoBorneIn.Value;
                                         }    
                                    }
                                }
                                else
                                {
                                    elem = CPlayerControler.GetCorrespondingElemPForThisPosition(_position, (byte)la.IDLsm.LsmID.Value, la.Player.LsmSerialNum.Value);
                                    if (elem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                                    {
                                        IN = elem.INVirtual.Value.ToIRQ();
                                    }
                                    else
                                    {
                                        IN = elem.VideoBorneIn.Value;
                                    }
                                }

                                if (elem == null)
                                {
                                    break;
                                }

                                // The main machine is cued to _field, and ToSubtract records its
                                // offset into its own element. Members handled after it in the
                                // list use that offset. For example, _field 1500 with main In 1000
                                // gives offset 500, and a member whose element In is 4000 is cued
                                // at 4500.
                                if (ga == m_MainPlayerXT)
                                {
                                    // The subtraction is done in uint and cast to int, so in an
                                    // unchecked context a field before the In gives a negative
                                    // offset: _field 900 with In 1000 gives -100.
                                    ToSubtract = (int)(_field - IN);

                                    ga.PreloadPlaylist((byte)la.IDLsm.LsmID.Value, (ushort)elem.Position.Value, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _IsAGotoPrevious, m_BatchCommand);
                                }
                                else
                                {
                                    // Cue-in places a member on its element's In, and cue-out on
                                    // the field before its Out; otherwise the main player's offset
                                    // is applied.
                                    if (_CueIn)
                                    {
                                        ga.PreloadPlaylist((byte)la.IDLsm.LsmID.Value, (ushort)elem.Position.Value, IN, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _IsAGotoPrevious, m_BatchCommand);
                                    }
                                    else if (_CueOut)
                                    {
                                        ga.PreloadPlaylist((byte)la.IDLsm.LsmID.Value, (ushort)elem.Position.Value, elem.VideoBorneOut.Value - 1, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _IsAGotoPrevious, m_BatchCommand);
                                    }
                                    else
                                    {
                                        ga.PreloadPlaylist((byte)la.IDLsm.LsmID.Value, (ushort)elem.Position.Value, (uint)(IN + ToSubtract), _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _IsAGotoPrevious, m_BatchCommand);
                                    }
                                
                                }
                            break;
                            case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                // Members already in playlist edit or diff mode are never blanked;
                                // the rest follow the usual blanking rule.
                                if (ga.DiffModePlayer != enumDiffModePlayer.PLST_EDIT && ga.DiffModePlayer != enumDiffModePlayer.PLST_DIFF)
                                {
                                    if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                    {
                                        CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                        CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                        if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                        }
                                        else
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                        }
                                    }
                                    else
                                    {
                                        CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                        if (KeySetting == CSettingList.KeyOutput.BLACK)
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                        }
                                        else
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                        }
                                    }
                                }
                            break;

                    }
                }

                    // When not every linked player got an action and a timecode is given, players
                    // that received nothing are sent to it in their own displayed TC type.
                    if (PlaylistItemsToLoads.Count != m_GangManager.GetAllLinkedPlayers().Count && _TC != TimeCode.Empty)
                {
                        foreach (PlayerItem pi in m_GangManager.GetAllLinkedPlayers())
                        {
                            if (!PlayerToLoad.Contains(pi))
                            {
                                XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(pi.Num.Value), (uint)pi.LsmSerialNum.Value);
                                ga.GotoTc(_TC, -1, m_BatchCommand, false, ga.TCToDisplay);
                            }
                        }
                }
                    
                m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private int GetPlaylistElemVideoBorneIn(short Position, int PlID)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            object OBJ = null;
            int RetVal = 0;

            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemVideoBorneIn",m_LogType);
                string Cmd = "Select VideoBorneIn from PlaylistElem where PlaylistItemID = @1 and Position = @2 and PlaylistElem.ElemType = @3";
                if (DB.Scalar(ref OBJ, Cmd, PlID, Position, (byte)CIPRemoteConstants.PlaylistElemType.CLIP) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (OBJ != DBNull.Value)
                    {
                        if (OBJ is int)
                            RetVal = (int)OBJ;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {       
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return RetVal;
        }

        //---------------------------------------------------------------
        public override void PreloadTimeLine(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play,
                                    short _speedN, ushort _speedD,byte _instance,bool _insFIFO)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    foreach (XTStateMachine xt in s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false))
                    {
                        xt.PreloadTimeLine(_numTL, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _instance, _insFIFO, m_BatchCommand);
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override bool IsSnapToLiveAvailable()
        {
            bool RetVal = false;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if(m_MainPlayerXT.StatePlayer!=enumStatePlayer.PLAYING_LIVE)
                    {
                        SnapToLiveInfo INFO = StatusPollingClient.GetSnapToLive(PlayerMachineID)[(int)PlayerChannelNumberIndex];
                       if(!INFO.TC.IsNull)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return RetVal;
        }
        
        //---------------------------------------------------------------
        public override void SnapToLive()
        {
            SnapToLiveInfo INFO;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (m_MainPlayerXT.StatePlayer != enumStatePlayer.PLAYING_LIVE)
                    {
                        INFO = StatusPollingClient.GetSnapToLive(PlayerMachineID)[(int)PlayerChannelNumberIndex];
                        CheckIfAnUpdateWasNotInProgress();
                        List<GangedPlayersManager.LoadAction> LivesToLoads = m_GangManager.GetLivesToLoad(INFO.Train);
                        foreach (GangedPlayersManager.LoadAction la in LivesToLoads)
                        {
                            XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                            // Here the array index is the member's Num minus 1, while the main
                            // channel uses PlayerChannelNumberIndex.
                            INFO = StatusPollingClient.GetSnapToLive((uint)la.Player.LsmSerialNum.Value)[la.Player.Num.Value - 1];
                            if (INFO != null)
                            {
                                switch (la.Operation)
                                {
                                    case GangedPlayersManager.LoadAction.LoadOperation.Load:
                                        if (INFO.TC.IsNull)
                                        {
                                            continue;
                                        }


                                        // The video format byte comes from the snapshot timecode
                                        // itself, so each member loads in its own format.
                                        ga.PreloadClipByTc(la.IDLsm, new LsmSerialNum(la.IDLsm.LsmSerialNum), CPlayerControler.sGetCameraID(la.IDLsm.Camera), INFO.TC, new TimeCode(), new TimeCode(), Convert.ToByte(0), Convert.ToByte(0), (byte)INFO.TC.VideoFormat, 255, CIPRemoteConstants.SPEED_DENOMI, CIPRemoteConstants.SPEED_DENOMI, m_BatchCommand, INFO.TCType, true,false);

                                        break;
                                    case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                        if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                        {
                                                CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                                if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                                {
                                                    ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                                }
                                                else
                                                {
                                                    ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                                }
                                        }
                                        else
                                        {
                                            CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                            UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                            if (KeySetting == CSettingList.KeyOutput.BLACK)
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                            }
                                            else
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                            }
                                        }
                                        break;
                                }
                            }
                        }

                        m_BatchCommand.SendBatch();
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void GotoTC(TimeCode _TC, int _Pos, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.GotoTc(_TC, _Pos, m_BatchCommand, false, _TCType);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void GotoElement(PlaylistCtrlPlaylistElem _elem)
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.GotoElement((ushort)_elem.Position.Value, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                    Resync(1000, true);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void Recue()
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.Recue(m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void GotoOut()
        {
            MachineCommand Command = null;
            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.GotoOut(m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Moves the gang to the next ganged asset after the main machine's current one, with the
        /// fill/key check as the gang manager's callback. Members play when the controller is
        /// moving and not ganged. If the next clip's primary TC type matches the main machine's
        /// calculated one, members load at the main machine's current timecode and keep their
        /// marks. Otherwise the asset item is looked up, members load at its TOD or user TC In
        /// matching that type, and their marks are reset. The batch is flushed once.
        /// </summary>
        public override void NextGangedAsset()
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    IDLSMEx IdLsmCurrent = new IDLSMEx();
                    IdLsmCurrent.LsmSerialNum.Value = m_MainPlayerXT.CurrentAssetItem.LsmSerialNum.Value;
                    IdLsmCurrent.LsmID.Value = m_MainPlayerXT.CurrentAssetItem.LsmID.Value;
                    IdLsmCurrent.Camera.Value = m_MainPlayerXT.CurrentAssetItem.Camera.Value;

                    List<GangedPlayersManager.LoadAction> AssetItemsToLoads = m_GangManager.GetNextGangedAssetItemsToLoad(IdLsmCurrent, verifyPreloadInFillAndKey);

                    foreach (GangedPlayersManager.LoadAction la in AssetItemsToLoads)
                    {
                        XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                        switch (la.Operation)
                        {
                            case GangedPlayersManager.LoadAction.LoadOperation.Load:

                                bool isDifferent = false;
                                if (m_PlayerControler.SpeedN != 0 && !m_PlayerControler.IsGanged)
                                {
                                    isDifferent = true;
                                }
                                CIPRemoteConstants.TC_PRIMARY primaryTcType = CPlayerControler.GetPrimaryType(la.IDLsm.LsmSerialNum.Value, (int)la.IDLsm.LsmID.Value,la.IDLsm.Camera.Value);
                                if (primaryTcType == m_MainPlayerXT.TCCalculated.PrimaryTcType.Value)
                                {
                                    ga.DoPreloadClipOnLsmID(false, la.IDLsm, m_MainPlayerXT.TCCalculated.PrimaryTc.Value, isDifferent, m_PlayerControler.GetParentForm(),  this, m_BatchCommand, primaryTcType, false, false);
                                }
                                else
                                {
                                    AssetItem tmpAssetItem = new AssetItem();
                                    tmpAssetItem.LsmSerialNum.Value = la.IDLsm.LsmSerialNum.Value;
                                    tmpAssetItem.LsmID.Value = la.IDLsm.LsmID.Value;
                                    tmpAssetItem.Camera.Value = la.IDLsm.Camera.Value;

                                    // The first row is taken. An empty result makes the indexer
                                    // throw, and the whole step is logged and skipped.
                                    tmpAssetItem = (AssetItem)tmpAssetItem.SelectFromDB<AssetItem>(false)[0];
                                    if (tmpAssetItem != null)
                                    {
                                        TimeCode TcAtInWhichWillBeChained = null;
                                        if (primaryTcType == CIPRemoteConstants.TC_PRIMARY.TC_TOD)
                                        {
                                            TcAtInWhichWillBeChained = (TimeCode)tmpAssetItem.AssetItemTodTCIn.Value;
                                        }
                                        else
                                        {
                                            TcAtInWhichWillBeChained = (TimeCode)tmpAssetItem.AssetItemUserTCIn.Value;
                                        }

                                        ga.DoPreloadClipOnLsmID(false, la.IDLsm, TcAtInWhichWillBeChained, isDifferent, m_PlayerControler.GetParentForm(),  this, m_BatchCommand, primaryTcType, true, false);
                                    }
                                }
                                break;
                            case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                {
                                        CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                        CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                        if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                        }
                                        else
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                        }
                                }
                                else
                                {
                                    CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                    if (KeySetting == CSettingList.KeyOutput.BLACK)
                                    {
                                        ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                    }
                                    else
                                    {
                                        ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                    }
                                }
                                break;
                        }
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            
        }

        /// <summary>
        /// Mirror of NextGangedAsset for the previous ganged asset; the play, timecode and mark
        /// rules are the same.
        /// </summary>
        public override void PreviousGangedAsset()
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    IDLSMEx IdLsmCurrent = new IDLSMEx();
                    IdLsmCurrent.LsmSerialNum.Value = m_MainPlayerXT.CurrentAssetItem.LsmSerialNum.Value;
                    IdLsmCurrent.LsmID.Value = m_MainPlayerXT.CurrentAssetItem.LsmID.Value;
                    IdLsmCurrent.Camera.Value = m_MainPlayerXT.CurrentAssetItem.Camera.Value;

                    List<GangedPlayersManager.LoadAction> AssetItemsToLoads = m_GangManager.GetPreviousGangedAssetItemsToLoad(IdLsmCurrent, verifyPreloadInFillAndKey);

                    foreach (GangedPlayersManager.LoadAction la in AssetItemsToLoads)
                    {
                        XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                        switch (la.Operation)
                        {
                            case GangedPlayersManager.LoadAction.LoadOperation.Load:

                                    bool isDifferent = false;
                                    if (m_PlayerControler.SpeedN != 0 && !m_PlayerControler.IsGanged)
                                    {
                                        isDifferent = true;
                                    }

                                    CIPRemoteConstants.TC_PRIMARY primaryTcType = CPlayerControler.GetPrimaryType(la.IDLsm.LsmSerialNum.Value, (int)la.IDLsm.LsmID.Value, la.IDLsm.Camera.Value);
                                    if (primaryTcType == m_MainPlayerXT.TCCalculated.PrimaryTcType.Value)
                                    {
                                        ga.DoPreloadClipOnLsmID(false, la.IDLsm, m_MainPlayerXT.TCCalculated.PrimaryTc.Value, isDifferent, m_PlayerControler.GetParentForm(),  this, m_BatchCommand, primaryTcType, false, false);
                                    }
                                    else
                                    {
                                        AssetItem tmpAssetItem = new AssetItem();
                                        tmpAssetItem.LsmSerialNum.Value = la.IDLsm.LsmSerialNum.Value;
                                        tmpAssetItem.LsmID.Value = la.IDLsm.LsmID.Value;
                                        tmpAssetItem.Camera.Value = la.IDLsm.Camera.Value;

                                        tmpAssetItem = (AssetItem)tmpAssetItem.SelectFromDB<AssetItem>(false)[0];
                                        if (tmpAssetItem != null)
                                        {
                                            TimeCode TcAtInWhichWillBeChained = null;
                                            if (primaryTcType == CIPRemoteConstants.TC_PRIMARY.TC_TOD)
                                            {
                                                TcAtInWhichWillBeChained = (TimeCode)tmpAssetItem.AssetItemTodTCIn.Value;
                                            }
                                            else
                                            {
                                                TcAtInWhichWillBeChained = (TimeCode)tmpAssetItem.AssetItemUserTCIn.Value;
                                            }

                                            ga.DoPreloadClipOnLsmID(false, la.IDLsm, TcAtInWhichWillBeChained, isDifferent, m_PlayerControler.GetParentForm(), this, m_BatchCommand, primaryTcType, true, false);
                                        }
                                    }
                                break;
                            case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                {
                                        CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                        CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                        if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                        }
                                        else
                                        {
                                            ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                        }
                                }
                                else
                                {
                                    CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                    if (KeySetting == CSettingList.KeyOutput.BLACK)
                                    {
                                        ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                    }
                                    else
                                    {
                                        ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                    }
                                }
                                break;
                        }
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        public override void NextAvailableTrain()
        {
        }

        //---------------------------------------------------------------
        public override void PreviousAvailableTrain()
        {
        }

        //---------------------------------------------------------------
        private void SendCommand(List<PlayerItem> _players, MachineCommand _command)
        {
            try
            {
                SendCommand(_players, _command, false);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private void SendCommand(List<PlayerItem> _players, MachineCommand _command, bool _DisableTimeStamp)
        {
            try
            {
                XTStateMachine ga;
                foreach (PlayerItem p in _players)
                {
                    ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(p.Num.Value), (uint)p.LsmSerialNum.Value);
                    if (ga != null)
                    {
                        if ((ga.InfoPlayer.IsTimeLine.Value == 0 && !ga.LockTimeline) || ga == m_MainPlayerXT)
                        {
                           _command(ga);
                        }
                    }
                }
                m_BatchCommand.SendBatch(_DisableTimeStamp);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private void SendTransportCommand(MachineCommand _command)
        {
            try
            {
                SendTransportCommand(_command, false);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private void SendTransportCommand(MachineCommand _command, bool _DisableTimeStamp)
        {
            try
            {
                List<PlayerItem> pi = m_GangManager.GetPlayersForTransportCommand();

                SendCommand(pi, _command, _DisableTimeStamp);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private void SendMarkCommand(MachineCommand _command)
        {
            try
            {
                List<PlayerItem> pi = m_GangManager.GetPlayersForMarkCommand();

                SendCommand(pi, _command);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        //---------------------------------------------------------------
        public override void PreloadElemPlaylist(int _ElemPlID, bool _chain, bool _play)
        {
            try
            {
                PreloadElemPlByTc(_ElemPlID, _play, _chain, InfoPlayer.Tc.Value.PrimaryTcType.Value);
    }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        private void PreloadElemPlByTc(int _ElemPlID, bool _Play, bool _Chain, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            PreloadElemPlByTc(_ElemPlID, 0,0,_Play,_Chain,_TCType);
        }

        //---------------------------------------------------------------
        private void PreloadElemPlByTc(int _ElemPlID, byte _loopType, byte _Extended, bool _Play, bool _Chain, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            List<XTStateMachine> GangedChannels = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    GangedChannels = s_PlayerXTs.GetLinkedPlayers(m_MainPlayerXT, false);
                    if (GangedChannels != null)
                    {
                        m_MainPlayerXT.PreoladElemPlByTc(_ElemPlID, _Chain, _Play, m_BatchCommand, this, m_PlayerControler.GetParentForm());
                    }
                    m_BatchCommand.SendBatch();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override int NextElemPlaylistID
        {
            // Both accessors need a main machine; the element getters below return -1 instead when
            // there is none.
            set { m_MainPlayerXT.NextElemPlaylistID = value; }
            get { return m_MainPlayerXT.NextElemPlaylistID; }
        }

        //---------------------------------------------------------------
        public override int CurrentElemPlaylistID
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.CurrentElemPlaylistID; 
                }
                return -1;
            }
        }

        //---------------------------------------------------------------
        public override int CurrentElemIDONAIR
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.CurrentElemIDONAIR;
                }
                return -1;
            }
        }

        //---------------------------------------------------------------
        public override int NextElemIDONAIR
        {
            get
            {
                if (m_MainPlayerXT != null)
                {
                    return m_MainPlayerXT.NextElemIDONAIR; 
                }
                return -1;
            }
        }

        //---------------------------------------------------------------
        public override void SetBlackScreen(bool _SetToIdle, XTCommands.SetBlackScreenColor _SetBlackScreenColor)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetBlackScreen(m_BatchCommand, _SetToIdle, _SetBlackScreenColor);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void ResetBlackScreen()
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.ResetBlackScreen(m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void SetNext(IDLSMEx _IdLSM)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    m_MainPlayerXT.SetNext(m_BatchCommand, _IdLSM);
                    
                }
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void SetNext(PlaylistElem _ple, uint _videoBorneOut)
        {
            try
            {
                if (m_IsLinkedToPGM)
                {
                    m_MainPlayerXT.SetNext(m_BatchCommand, _ple, _videoBorneOut);
                }
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        //---------------------------------------------------------------
        public override void ClearNext()
        {

            try
            {
                if (m_IsLinkedToPGM)
                {
                    m_MainPlayerXT.ClearNext(m_BatchCommand);
                }
                m_BatchCommand.SendBatch();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        //---------------------------------------------------------------
        public override void SetCurrent(IDLSMEx _IdLSM, bool _Play)
        {
            if (m_IsLinkedToPGM)
            {
                m_MainPlayerXT.SetCurrent(m_BatchCommand, _IdLSM, _Play, m_PlayerControler.GetParentForm(),  this);
            }
            m_BatchCommand.SendBatch();
        }

        //---------------------------------------------------------------
        public override void SetPostRoll(ushort _postRollType, bool _nextBreak)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetPostRoll(_postRollType, _nextBreak, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void SetAsRunLog(bool _Active)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetAsRunLog(_Active, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void SetEndCueParam(byte _numGPI, byte _TypeGpi, ushort _duration)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetEndCueParam(_numGPI, _TypeGpi, _duration, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void SetEndCue(bool _endCueOn_Off)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetEndCue(_endCueOn_Off, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void SetPostRollDuration(short _postRollDuration)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetPostRollDuration(_postRollDuration, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void SetEndCuePreroll(ushort _ValPreroll)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.SetEndCuePreroll(_ValPreroll, m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        
        //---------------------------------------------------------------
        public override void TLPlaySync(byte _numTL, uint _Delta, byte _instance, byte _addInFifo)
        {
            MachineCommand Command = null;

            try
            {
                if (m_IsLinkedToPGM)
                {
                    if (Command == null)
                    {
                        Command = delegate(XTStateMachine _x)
                        {
                            _x.TLPlaySync(_numTL,_Delta,_instance,_addInFifo,m_BatchCommand);
                        };
                    }
                    SendTransportCommand(Command);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Default overload with _InPlay true.
        /// </summary>
        public override void LoadPlaylist(PlaylistCtrlPlaylistElem _Elem)
        {
            try
            {
                LoadPlaylist(_Elem, true);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        //---------------------------------------------------------------
        public override void LoadPlaylist(PlaylistCtrlPlaylistElem _Elem, bool _InPlay)
        {
            try
            {
                PlaylistItem PLItem;
                PLItem = new PlaylistItem();
                PLItem.ID.Value = _Elem.PlaylistItemID.Value;
                if (PLItem.LoadFromDB(false))
                {
                    // An item from another machine is ignored without any message.
                    if (PLItem.LsmSerialNum.Value == PlayerMachineID)
                    {
                        short PLNumber = PLItem.LsmPlaylistNum.Value;
                        IDLSMEx ID = new IDLSMEx();
                        ID.LsmSerialNum.Value = (int)m_MainPlayerXT.PlayerMachineID;
                        ID.LsmID.Value = PLNumber;
                        int pos = 0;

                        //Get Players To Load Playlist
                        List<GangedPlayersManager.LoadAction> PlaylistItemsToLoads = m_GangManager.GetPlaylistItemsToLoad(ID, null);

                        GangedPlaylistManager GPM = new GangedPlaylistManager(PlaylistItemsToLoads[0].PlaylistID);

                        //Get Players Not In Playlist But Connected To Main Player and to which we must send LoadPlaylist
                        bool found = false;
                        if (GPM.GetAllLinkedPlaylistss().Count != m_GangManager.GetAllLinkedPlayers().Count)
                        {
                            foreach (PlayerItem pi in m_GangManager.GetAllLinkedPlayers())
                            {
                                found = false;
                                foreach (GangedPlayersManager.LoadAction la in PlaylistItemsToLoads)
                                {
                                    if (la.Player == pi && la.Operation == GangedPlayersManager.LoadAction.LoadOperation.Load)
                                    {
                                        found = true;
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    XTStateMachine xt = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(pi.Num.Value), (uint)pi.LsmSerialNum.Value);
                                    if (xt.DiffModePlayer == enumDiffModePlayer.PLST_EDIT || xt.DiffModePlayer == enumDiffModePlayer.PLST_DIFF)
                                    {
                                        ID = new IDLSMEx();
                                        ID.LsmSerialNum.Value = pi.LsmSerialNum.Value;
                                        ID.LsmID.Value = (short)xt.InfoPlayer.NumPLst.Value;

                                        GangedPlayersManager.LoadAction la = new GangedPlayersManager.LoadAction(pi, GangedPlayersManager.LoadAction.LoadOperation.Load, ID);
                                        PlaylistItemsToLoads.Add(la);
                                    }
                                }

                            }
                        }

                        //Send LoadPlaylist to all players selected
                        foreach (GangedPlayersManager.LoadAction la in PlaylistItemsToLoads)
                        {
                            XTStateMachine ga = s_PlayerXTs.GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex(la.Player.Num.Value), (uint)la.Player.LsmSerialNum.Value);
                            // Position 0 loads every member at 0. A positive position is
                            // translated through the element GUID for members with a playlist ID.
                            if (_Elem.Position.Value > 0)
                            {
                                //find right position in memory Playlist and then send right position to the channel
                                if (la.PlaylistID > 0)
                                {
                                    pos = CPlayerControler.GetCorrespondingElemPositionForThisElemGuid(_Elem, la.PlaylistID);
                                }
                            }
                            else
                            {
                                pos = 0;
                            }

                            switch (la.Operation)
                            {
                                case GangedPlayersManager.LoadAction.LoadOperation.Load:
                                    {
                                        ga.LoadPlaylist(la.IDLsm.LsmID.Value, pos, m_BatchCommand);
                                        break;
                                    }
                                case GangedPlayersManager.LoadAction.LoadOperation.Black:
                                    // Blanking is skipped for members already in playlist edit or
                                    // diff mode, as in PreloadPlaylist.
                                    if (ga.DiffModePlayer != enumDiffModePlayer.PLST_EDIT && ga.DiffModePlayer != enumDiffModePlayer.PLST_DIFF)
                                    {
                                        if (ga.ChannelInfo.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.INVALID)
                                        {
                                            CSettingList.PlayListActionTakenOnStop BlackSetting = new CSettingList.PlayListActionTakenOnStop();
                                            CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYLISTACTIONTAKENONSTOP, ref BlackSetting);
                                            if (BlackSetting == CSettingList.PlayListActionTakenOnStop.BLACK)
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                            }
                                            else
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.None);
                                            }
                                        }
                                        else
                                        {
                                            CSettingList.KeyOutput KeySetting = CSettingList.KeyOutput.BLACK;
                                            UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_KEYOUTPUT, ref KeySetting);
                                            if (KeySetting == CSettingList.KeyOutput.BLACK)
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.White);
                                            }
                                            else
                                            {
                                                ga.SetBlackScreen(m_BatchCommand, true, XTCommands.SetBlackScreenColor.Black);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        m_BatchCommand.SendBatch();
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        //---------------------------------------------------------------
        public override void GetLoadedInfoFromLoadManagement(int _assetItemID)
        {

            try
            {
                // Goes to the main machine only and needs a linked instance; the exception is
                // logged otherwise.
                m_MainPlayerXT.GetLoadedInfoFromLoadManagement(_assetItemID);
           }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        // Local types  -------------------------------------------------------
        // *********************************************************
        private delegate void MachineCommand(XTStateMachine _player);
    }
}
