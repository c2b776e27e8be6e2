/*
 * Holds the state of a player controller that drives one server channel or a software (lo-res)
 * player. It keeps static registries of every controller and CAVSP instance, guarded by one lock,
 * alongside per-controller flags, cached values last shown in the view, and read-through
 * properties that forward to the linked PlayerBase. Commands test IsPlayerReady and a lock tier
 * built from m_LockType and m_HasControl before acting on m_Player, and the larger ones catch and
 * log any exception. The static look-ups copy the controller registry under s_LockObj before
 * filtering it. Lo-res members cast m_Player to PlayerOCX only after IsLoResPlayer confirms its
 * type.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using MonitoringManager;
using PlayerControler.Player;
using RenlaNix;
using ShuttlePro;
using RemoteBInterface;
using CLog = Log.CLog;

namespace PlayerControler
{
    /// <summary>
    /// The state of the player controller: the fields its partial files share, the properties its
    /// views and the other controllers read (most of them the linked player's state), its events,
    /// the lock tests the commands rest on, and the few commands and static look-ups that had no
    /// place in the other files.
    /// </summary>
    public partial class CPlayerControler
    {
        #region constants
        public const int MODE_PLAYLIST = 1;
        private const int TH_CHECK_TC_SLEEP = 40;
        private const int TH_CHECK_INFOS_SLEEP = 200;
        #endregion

        #region static state shared by all the controllers
        /// <summary>
        /// Static log category under which every exception caught in this file is recorded.
        /// </summary>
        private static int m_LogType = (int)Log.CLog.APPLICATIONS.Player;
        /// <summary>
        /// Both reads of the static lists in this file take this lock; AllControlers copies the
        /// list under it so that filtering and iteration run outside the lock.
        /// </summary>
        private static readonly object s_LockObj = new object();
        private static int s_NbInstances = 0;
        /// <summary>
        /// sGetSerialNumBasedOnNumUser asks only the first entry of this list, and gives 0 while
        /// the list is empty.
        /// </summary>
        private static readonly List<CAVSP.CAVSP> s_Instances = new List<CAVSP.CAVSP>();
        private static readonly List<CPlayerControler> s_PlayerControlers = new List<CPlayerControler>();
        private static readonly Dictionary<string, int> s_InstanceLooker = new Dictionary<string, int>();
        private static Thread s_ThreadCheckTC;
        private static Thread s_ThreadCheckInfos;
        private static int s_CounterThreadCheckTC = 0;
        private static int s_CounterThreadCheckInfo = 0;
        /// <summary>
        /// Both start at -1, meaning no playlist element is recorded; they are read through the
        /// public static properties in the look-up region.
        /// </summary>
        private static int s_ElemPlaylistLoaded_PlaylistItemID = -1;
        private static int s_ElemPlaylistLoaded_PlaylistElemID = -1;
        /// <summary>Asset items deleted on the server, with the time of the deletion (-1 tick: handled).</summary>
        private static readonly Dictionary<int, TimeSpan> ClipIdDeleteList = new Dictionary<int, TimeSpan>();
        private static ClipIDChangedHandler ag;
        private static PlayerControllerLinkChangedHandler ah;
        private static PlayerOCXDestroyedHandler ai;
        #endregion

        #region fields
        /// <summary>
        /// The properties that test this field for null return a neutral default (PLAY_NOK, NONE,
        /// uint.MaxValue, 0, 255). Many others, such as InfoPlayer, Tc and CurrentAsset,
        /// dereference it directly and need a player assigned.
        /// </summary>
        private PlayerBase m_Player;
        internal InfoPlayer infoPlayer;
        private IChannelView m_ChannelView;
        private bool m_HasARealView = true;
        private CAVSP.CAVSP m_AVSP;
        private IPClipManager.CIPClipManager m_IPClipManager;
        private LicenceMgr.CLicenceMgr m_LicenceMgr;
        private bool m_LicencedPlaylistActivated = false;
        private MonitoringForm m_Monitoring;
        private CVdrEventCatcher m_MyCVdrEventCatcher;
        private VideoPanel.VideoPanel m_videoPanel;
        private IMetadataController m_MetadataController;
        private Thread m_JogThread;
        private EventHandler<AssetItemModifyTcInEventArgs> aj;

        /// <summary>
        /// The controller's own lock state, which is the source for the Is...Locked tiers further
        /// down; ChannelLockType instead reads the server's locks from the player.
        /// </summary>
        private LockType m_LockType = LockType.None;
        /// <summary>
        /// Gates the video panel code and GetPlayerControlerWhithThisPlaylistLoaded, both of which
        /// act only on controllers linked to PGM.
        /// </summary>
        private bool m_IsLinkedToPGM = false;
        /// <summary>
        /// A controller that follows another one is left out of GetAllLoResPlayerControler and the
        /// ShuttlePro and RemoteB lists built from it.
        /// </summary>
        internal bool m_IsLinkedToAnExistingPlayerControler = false;
        internal bool m_IsLinkToShuttlePro = false;
        internal bool m_IsLinkedToRemoteB = false;
        private bool m_IsWorkstationChannel = false;
        /// <summary>
        /// ChannelLockType reports SecondaryControllerLock whenever this controller is secondary or
        /// lacks control, before it looks at any server lock.
        /// </summary>
        private bool m_IsPrimaryControler = true;
        private bool m_IsSecondaryControler = false;
        private bool m_HasSecondaryControler = false;
        private bool m_IsTimeline = false;
        private bool m_IsTimelineElem = false;
        /// <summary>
        /// In this mode CueIn jumps to the current playlist element instead of the clip's in point.
        /// </summary>
        private bool m_IsClipListMode = false;
        private bool m_IsParallelMode = false;
        private bool m_RollEngineMode = false;
        private bool m_LsmIsManaged = true;
        private int m_CptCheckIfLsmIsManaged = 0;
        private bool m_TCNullAllowed = false;
        private bool m_NotifyClipIPInfo = true;
        private bool m_InfoMustChecked = true;
        private bool m_mustRefresh = false;
        private bool m_ForceIDChangedEvent = false;
        private bool m_AnUpdateInViewIsActive = false;
        private bool m_RenameClipInProgress = false;
        private bool m_IsFirstInitPanel = true;
        private bool m_DragDropElemFromPL = false;
        private bool m_DialogResult = false;
        private bool m_GangedChannelIsUpdating = false;
        private bool m_PauseAllChannelOnNextPrev = false;
        private bool m_AutoRefreshLastCreatedClips = true;
        private bool m_LogicalNewClipNameUpdated = false;
        private bool m_EditIn = false;
        private bool m_EditOut = false;
        private bool m_OldEditMode = false;
        private uint m_BorneInBackUp = 0;
        private uint m_BorneOutBackUp = 0;
        private uint m_LastGotoFieldValue = 0;
        private int m_LastValueForOnAirSpeed = -1;
        private int m_OldAssetItemID = -1;
        private CClipIPInfos m_clipIPInfos = new CClipIPInfos();
        /// <summary>
        /// Grab stores the captured picture here as the thumbnail before calling PhotoReceived.
        /// </summary>
        private CClipIPInfosUpdatable m_clipIPInfoUpdatable = new CClipIPInfosUpdatable();
        /// <summary>
        /// Created at construction, so ChannelIsInExclusiveConfig only has to handle a null user
        /// list.
        /// </summary>
        private ConfigMulticam m_ConfigMulticam = new ConfigMulticam();
        private readonly List<int> m_LatestLoadedClips = new List<int>();

        // last values sent to the view
        private bool m_oldPlayerReady = false;
        private bool m_OldOnAir = false;
        private CIPRemoteConstants.LsmChannelImgMode m_OldImgMode = CIPRemoteConstants.LsmChannelImgMode.FrameMode;
        /// <summary>
        /// ChangeDisplayTCType writes this together with the player's TCToDisplay, so the two agree
        /// after each change made through that method.
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_OldTCToDisplay = CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TOD;
        private uint m_OldLimitInOnAir = uint.MaxValue;
        private byte m_oldEndCuePls = 255;
        private short m_oldEndCueDuration = short.MinValue;
        private byte m_oldPostRollPls = 255;
        private ushort m_oldpostRollDuration = ushort.MaxValue;
        private byte m_oldIsPostRollPlaying = 255;
        private byte m_oldAsRunLog = 255;
        private byte m_oldStatusRec = 255;
        private int m_CounterThreadCheckTC = 0;
        private int m_CounterThreadCheckInfo = 0;
        private int m_OldCounterThreadCheckTC = 0;
        private int m_OldCounterThreadCheckInfo = 0;
        private int m_OldCounterThreadCheckForAllTC = 0;
        private int m_OldCounterThreadCheckForAllInfo = 0;

        /// <summary>The error reset clears the ready state under this name; the refresh reads m_oldPlayerReady.</summary>
        private bool m_OldIsPlayerReady { get { return m_oldPlayerReady; } set { m_oldPlayerReady = value; } }
        #endregion

        #region events
        public event LinkedChannelChangedHandler LinkedChannelChanged;
        public event PlayerReadyStateChangedHandler PlayerReadyStateChanged;
        public event ChannelLockStateChangedHandler ChannelLockStateChanged;
        public event VideoPanel.VideoPanel.HandlerVideoModeChanged VideoModeChanged;
        public static event ElemPlaylistLoadedChangedHandler ElemPlaylistLoadedChanged;

        // the names the link, lock and load code raises them under
        private LinkedChannelChangedHandler OnChannelLinkedDone { get { return LinkedChannelChanged; } }
        /// <summary>
        /// Each of these aliases returns the event's delegate itself, which is null while nothing
        /// is subscribed, so a caller must test it before invoking it.
        /// </summary>
        private ChannelLockStateChangedHandler OnLockChanged { get { return ChannelLockStateChanged; } }
        private PlayerControllerLinkChangedHandler OnChannelLinked { get { return ah; } }
        /// <summary>
        /// This alias and ElemPlaylistLoaded both return the static ElemPlaylistLoadedChanged, so
        /// raising either one reaches subscribers registered through any controller.
        /// </summary>
        private ElemPlaylistLoadedChangedHandler OnChannelPlaylistUpdated { get { return ElemPlaylistLoadedChanged; } }
        private ElemPlaylistLoadedChangedHandler ElemPlaylistLoaded { get { return ElemPlaylistLoadedChanged; } }
        private ClipIDChangedHandler CLoadedVirtualClip { get { return ag; } }

        /// <summary>
        /// Forwards the video panel's display-mode change to VideoModeChanged subscribers;
        /// InitializeVideoPanel subscribes it when that method creates the panel.
        /// </summary>
        private void m_videoPanel_VideoModeChanged(CIPRemoteConstants.VideoDisplayMode _VideoDisplayMode)
        {
            if (VideoModeChanged != null)
                VideoModeChanged(_VideoDisplayMode);
        }
        #endregion

        #region player state
        internal PlayerBase Player { get { return m_Player; } }
        public IChannelView ChannelView { get { return m_ChannelView; } }
        public CAVSP.CAVSP Avsp { get { return m_AVSP; } }
        public IPClipManager.CIPClipManager IPClipManager { get { return m_IPClipManager; } }
        public VideoPanel.VideoPanel VideoPanel { get { return m_videoPanel; } }
        public VideoPanel.VideoPanel VideoPanelAssigned { get { return m_videoPanel; } set { m_videoPanel = value; } }
        public IMetadataController MetadataController { get { return m_MetadataController; } set { m_MetadataController = value; } }

        /// <summary>
        /// Ready means linked and not in one of five states (PLAY_NOK, ERROR, INIT_PLAY,
        /// WAIT_INIT_PLAY, DESINIT_PLAY). Every other state counts as ready, so a player in CUEING
        /// is both ready and IsPreloading.
        /// </summary>
        public bool IsPlayerReady
        {
            get
            {
                if (m_Player == null || !m_Player.IsPlayerLinked)
                    return false;
                enumStatePlayer state = m_Player.StatePlayer;
                return state != enumStatePlayer.PLAY_NOK && state != enumStatePlayer.ERROR && state != enumStatePlayer.INIT_PLAY
                    && state != enumStatePlayer.WAIT_INIT_PLAY && state != enumStatePlayer.DESINIT_PLAY;
            }
        }

        /// <summary>
        /// The is test gives false for a null player, so this needs no separate null check.
        /// </summary>
        public bool IsLoResPlayer { get { return m_Player is PlayerOCX; } }
        public bool IsLinkedToPGM { get { return m_IsLinkedToPGM; } }
        public bool IsLinkedToAnExistingPlayerControler { get { return m_IsLinkedToAnExistingPlayerControler; } }
        public bool IsLinkedToRemoteB { get { return m_IsLinkedToRemoteB; } }
        /// <summary>
        /// GetPlaylistID sets the ID to -1 when no row matches, which makes this false.
        /// </summary>
        public bool IsLinkedToPlaylist { get { return m_PlaylistLoadedID > 0; } }
        public bool IsWorkstationChannel { get { return m_IsWorkstationChannel; } }
        public bool LsmIsManaged { get { return m_LsmIsManaged; } }
        public bool HasControl { get { return m_HasControl; } }
        /// <summary>
        /// A channel counts as ganged when its info carries a positive MSListID; with no player the
        /// info is null and the result is false.
        /// </summary>
        public bool IsGanged { get { return CurrentChannelInfo != null && CurrentChannelInfo.MSListID > 0; } }
        public bool IsTimeline { get { return m_IsTimeline; } }
        public bool IsTimelineElem { get { return m_IsTimelineElem; } set { m_IsTimelineElem = value; } }
        public bool TCNullAllowed { get { return m_TCNullAllowed; } set { m_TCNullAllowed = value; } }
        public bool NotifyClipIPInfo { get { return m_NotifyClipIPInfo; } set { m_NotifyClipIPInfo = value; } }
        public bool InfoMustChecked { get { return m_InfoMustChecked; } set { m_InfoMustChecked = value; } }
        public bool ForceIDChangedEvent { get { return m_ForceIDChangedEvent; } set { m_ForceIDChangedEvent = value; } }
        public bool AnUpdateInViewIsActive { get { return m_AnUpdateInViewIsActive; } set { m_AnUpdateInViewIsActive = value; } }
        public bool AutoCheckTimelineLock { get { return m_AutoCheckTimelineLock; } set { m_AutoCheckTimelineLock = value; } }
        public bool AutoRefreshLastCreatedClips { get { return m_AutoRefreshLastCreatedClips; } set { m_AutoRefreshLastCreatedClips = value; } }
        public bool LogicalNewClipNameUpdated { get { return m_LogicalNewClipNameUpdated; } set { m_LogicalNewClipNameUpdated = value; } }
        /// <summary>
        /// Setting the name also raises LogicalNewClipNameUpdated, so a caller does not have to set
        /// the flag as well.
        /// </summary>
        public string LogicalNewClipName { get { return m_LogicalNewClipName; } set { m_LogicalNewClipName = value; m_LogicalNewClipNameUpdated = true; } }
        /// <summary>The view's metadata of the clip were edited and not yet saved (its update button is on).</summary>
        public bool MetadataHasChanged { get { return m_AnUpdateInViewIsActive; } }
        public int PlaylistLoadedID { get { return m_PlaylistLoadedID; } }
        public int TimeLineLoadedID { get { return m_TimeLineLoadedID; } }

        /// <summary>
        /// These three return a default when no player is assigned: null info, NONE, and PLAY_NOK,
        /// which also makes IsPlayerReady and IsPreloading false.
        /// </summary>
        public CChannelInfos CurrentChannelInfo { get { return m_Player != null ? m_Player.ChannelInfo : null; } }
        public enumDiffModePlayer ChannelDiffMode { get { return m_Player != null ? m_Player.DiffModePlayer : enumDiffModePlayer.NONE; } }
        public enumStatePlayer StatePlayer { get { return m_Player != null ? m_Player.StatePlayer : enumStatePlayer.PLAY_NOK; } }
        /// <summary>
        /// From here through OnAir the getters go straight through m_Player, and InfoPlayer's
        /// sub-values, with no null test.
        /// </summary>
        public InfoPlayer InfoPlayer { get { return m_Player.InfoPlayer; } }
        public TimeCodeGlobalInfo TcGlobalInfo { get { return m_Player.TCCalculated; } }
        public TimeCode Tc { get { return m_Player.TCCalculated.PrimaryTc.Value; } }
        public TimeCode TcIN { get { return m_TcIn; } }
        public TimeCode TcOUT { get { return m_TcOut; } }
        public CIPRemoteConstants.TC_PRIMARY TCToDisplay { get { return m_Player.TCToDisplay; } set { m_Player.TCToDisplay = value; } }
        public IPDirectorZalneVel IPDirectorZalneVel { get { return m_Player.IPDirectorZalneVel; } }
        public short SpeedN { get { return m_Player.InfoPlayer.SpeedN.Value; } }
        public short SpeedD { get { return m_Player.InfoPlayer.SpeedD.Value; } }
        public byte VideoFormat { get { return m_Player.InfoPlayer.VideoFormatTc.Value; } }
        /// <summary>
        /// The raw byte from the player is cast to the enum unchanged.
        /// </summary>
        public CIPRemoteConstants.LsmChannelImgMode ImgMode { get { return (CIPRemoteConstants.LsmChannelImgMode)m_Player.InfoPlayer.ImgMode.Value; } }
        public bool OnAir { get { return m_Player.OnAir; } set { m_Player.OnAir = value; } }
        /// <summary>
        /// StatePlayer is read twice, and each read falls back on PLAY_NOK without a player, so the
        /// result is false then.
        /// </summary>
        public bool IsPreloading { get { return StatePlayer == enumStatePlayer.CUEING || StatePlayer == enumStatePlayer.CUEING_PLST; } }
        /// <summary>True when one user only of the server's configuration controls this channel.</summary>
        public bool ChannelIsInExclusiveConfig
        {
            get
            {
                // Without a user list no controller can be counted, so the channel is not treated
                // as exclusive.
                if (m_ConfigMulticam == null || m_ConfigMulticam.InfoUsers.Value == null)
                    return false;
                // Counts the users whose UserCtrlPlay mask has this channel's bit. For
                // PlayerNumber 4 and masks 5, 2 and 6, two users match (5 & 4 and 6 & 4), so the
                // result is false. With no player the bit is 0, nothing matches, and the result is
                // also false.
                int controllers = 0;
                foreach (var user in m_ConfigMulticam.InfoUsers.Value.InfoUserList)
                    if ((user.Value.UserCtrlPlay.Value & PlayerNumber) != 0)
                        controllers++;
                return controllers == 1;
            }
        }

        public uint MachineID { get { return m_Player != null ? m_Player.PlayerMachineID : uint.MaxValue; } }
        public int PlayerSerialNumber { get { return CurrentChannelInfo != null ? CurrentChannelInfo.LsmSerialNumber : 0; } }
        /// <summary>Channel of the player as its bit (1, 2, 4 ...), as the user-rights masks hold it.</summary>
        public byte PlayerNumber { get { return m_Player != null ? m_Player.PlayerChannelNumber : (byte)0; } }
        /// <summary>0-based channel index, 255 when no player is linked.</summary>
        public byte PlayerIndex { get { return m_Player != null ? m_Player.PlayerChannelNumberIndex : (byte)255; } }

        public Asset CurrentAsset { get { return m_Player.CurrentAsset; } }
        public AssetItem CurrentAssetItem { get { return m_Player.CurrentAssetItem; } }
        public PlaylistCtrlPlaylistElem CurrentPlaylistElem { get { return m_Player.CurrentPlaylistElem; } }
        public int CurrentElemPlaylistID { get { return m_Player.CurrentElemPlaylistID; } }
        public int CurrentElemIDONAIR { get { return m_Player.CurrentElemIDONAIR; } }
        public int NextElemIDONAIR { get { return m_Player.NextElemIDONAIR; } }
        /// <summary>
        /// Needs a loaded asset item; IsTrainLoaded, unlike this getter, tests it for null.
        /// </summary>
        public IDLSMEx CurrentClipID { get { return m_Player.CurrentAssetItem.GetIDLSMEx(); } }
        public bool IsTrainLoaded { get { return m_Player.CurrentAssetItem != null && m_Player.CurrentAssetItem.IsTrain.Value; } }
        public IDLSMEx TrainIDLSMEx { get { return m_Player.GetLastTrain(); } }

        /// <summary>The virtual clip the loaded item stands for, as its LSM ID.</summary>
        public IDLSMEx CurrentVirtualClipID
        {
            get
            {
                // Builds a new IDLSMEx on each call from the current asset's three virtual fields,
                // so a player with a loaded asset is required.
                IDLSMEx id = new IDLSMEx();
                id.LsmID.Value = m_Player.CurrentAsset.VirtualLsmID.Value;
                id.LsmSerialNum.Value = m_Player.CurrentAsset.VirtualLsmSerialNum.Value;
                id.Camera.Value = m_Player.CurrentAsset.VirtualCamera.Value;
                return id;
            }
        }

        /// <summary>The players ganged with this one (itself included).</summary>
        public List<PlayerItem> GetAllLinkedPlayerItems
        {
            // Never returns null: with no player or no gang manager the result is an empty list.
            get { return m_Player != null && m_Player.GangManager != null ? m_Player.GangManager.GetAllLinkedPlayers() : new List<PlayerItem>(); }
        }

        public LockType LockType { get { return m_LockType; } }

        /// <summary>The lock the server holds on the channel itself, apart from the controller's own state.</summary>
        public LockType ChannelLockType
        {
            // The tests run in priority order. An unlinked player gives None. Lacking control or
            // being secondary wins over any server lock. A full lock held by someone else gives
            // FullLock, and any other lock held by someone else gives PartialLock. A full lock
            // held by this user falls through to the partial test.
            get
            {
                if (m_Player == null || !m_Player.IsPlayerLinked)
                    return LockType.None;
                if (!m_HasControl || m_IsSecondaryControler)
                    return LockType.SecondaryControllerLock;
                if (m_Player.Lock && !m_Player.IslockedAndLockUserByMe)
                    return LockType.FullLock;
                if (m_Player.IsOneLockActive && !m_Player.IsLockUserByMe)
                    return LockType.PartialLock;
                return LockType.None;
            }
        }

        private bool IsTransportCommandLocked
        {
            // This is the widest tier: with no control, or a full, secondary, timeline or AB-roll
            // lock, even play and cue are refused.
            get { return !m_HasControl || m_LockType == LockType.FullLock || m_LockType == LockType.SecondaryControllerLock || m_LockType == LockType.TimelineLock || m_LockType == LockType.AbRollLock; }
        }
        /// <summary>
        /// Marks and clip preloads also refuse partial and playlist locks. Under PlayListLock, for
        /// example, play and cue still work but setting marks or loading a clip does not.
        /// </summary>
        private bool IsMarkCommandLocked { get { return IsTransportCommandLocked || m_LockType == LockType.PartialLock || m_LockType == LockType.PlayListLock; } }
        private bool IsPreloadClipLocked { get { return IsMarkCommandLocked; } }
        /// <summary>
        /// This tier leaves out PlayListLock, so a playlist can still be loaded while the playlist
        /// lock is held; going live follows the same rule.
        /// </summary>
        private bool IsPreloadPlaylistLocked { get { return IsTransportCommandLocked || m_LockType == LockType.PartialLock; } }
        public bool IsPreloadTimelineLocked { get { return IsTransportCommandLocked || m_LockType == LockType.PartialLock || m_LockType == LockType.PlayListLock; } }
        private bool IsLiveLocked { get { return IsTransportCommandLocked || m_LockType == LockType.PartialLock; } }
        #endregion

        #region software (lo-res) player audio
        /// <summary>
        /// On a hardware player each getter returns 0 or false and each setter does nothing.
        /// </summary>
        public int AudioGain { get { return IsLoResPlayer ? ((PlayerOCX)m_Player).AudioGain : 0; } set { if (IsLoResPlayer) ((PlayerOCX)m_Player).AudioGain = value; } }
        public int AudioOutputChannel { get { return IsLoResPlayer ? ((PlayerOCX)m_Player).AudioOutputChannel : 0; } set { if (IsLoResPlayer) ((PlayerOCX)m_Player).AudioOutputChannel = value; } }
        public int AudioGainSynchronous { get { return IsLoResPlayer ? ((PlayerOCX)m_Player).AudioGainSynchronous : 0; } set { if (IsLoResPlayer) ((PlayerOCX)m_Player).AudioGainSynchronous = value; } }
        public int AudioOutputChannelSynchronous { get { return IsLoResPlayer ? ((PlayerOCX)m_Player).AudioOutputChannelSynchronous : 0; } set { if (IsLoResPlayer) ((PlayerOCX)m_Player).AudioOutputChannelSynchronous = value; } }
        public bool AudioLevelMonitoring { get { return IsLoResPlayer && ((PlayerOCX)m_Player).AudioLevelMonitoring; } set { if (IsLoResPlayer) ((PlayerOCX)m_Player).AudioLevelMonitoring = value; } }

        /// <summary>Puts the software player's picture into _PctBox.</summary>
        public void InitOcxPlayer(Control _PctBox)
        {
            // Adds nothing unless the player is lo-res and its video control exists; _PctBox must
            // not be null in that case.
            if (IsLoResPlayer && ((PlayerOCX)m_Player).UCVideo != null)
                _PctBox.Controls.Add(((PlayerOCX)m_Player).UCVideo);
        }
        #endregion

        #region commands
        /// <summary>Fast rewind at the user's fast-forward speed, backwards.</summary>
        public void FastRewind()
        {
            try
            {
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    // The speed starts at 100/3, and GetUserSetting may replace it with the user's
                    // setting.
                    Settings.FFSpeed lFFSpeed = new Settings.FFSpeed((int)100, (int)(3));
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.FFSPEED, ref lFFSpeed);
                    // Speed is |num*100/den| with integer division, capped at MaxBrowseSpeed; the
                    // default 100/3 gives 10000/3 = 3333 before the cap. A zero denominator
                    // throws, and the catch below logs it.
                    int lSpeed = Math.Min(Math.Abs((lFFSpeed.Numerator * 100) / lFFSpeed.Denominator), UserManager.CUserManager.UserManager.MaxBrowseSpeed);
                    // Negated to run backwards; Convert.ToInt16 throws above 32767, and that too
                    // ends in the catch.
                    Play(Convert.ToInt16(-lSpeed), false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Cue on the in point: of the playlist element in clip-list mode, else of the clip.</summary>
        public void CueIn()
        {
            try
            {
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    // Clip-list mode uses the element only when it belongs to a real playlist
                    // (item ID not -1, element ID above 0), and CurrentPlaylistElem must then be
                    // non-null. Otherwise the player goes to the in mark, or recues when no in
                    // mark is set.
                    if (m_IsClipListMode && m_Player.CurrentPlaylistElem.PlaylistItemID.Value != -1 && m_Player.CurrentPlaylistElem.ID.Value > 0)
                        m_Player.GotoElement(m_Player.CurrentPlaylistElem);
                    else if (m_TcIn != TimeCode.Empty)
                        m_Player.GotoTC(m_TcIn, 0, m_Player.TCToDisplay);
                    else
                        m_Player.Recue();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void GotoNextPlaylist() { GotoPlaylistElem(1); }
        /// <summary>
        /// The step is forced negative, so both 3 and -3 move three elements back.
        /// </summary>
        public void GotoPreviousPlaylist(int _step) { GotoPlaylistElem(-Math.Abs(_step)); }
        public void GotoPreviousPlaylist() { GotoPlaylistElem(-1); }

        /// <summary>Moves _step elements along the loaded playlist (no move past either end).</summary>
        private void GotoPlaylistElem(int _step)
        {
            try
            {
                PlaylistCtrlPlaylistElem current = m_Player.CurrentPlaylistElem;
                // A player with no element, or an element of no playlist (item ID 0 or less),
                // leaves the position as it is.
                if (!IsPlayerReady || current == null || current.PlaylistItemID.Value <= 0)
                    return;
                // The playlist is read again from the database on each move, so the order used is
                // the stored one at the time of the call.
                PlaylistItem playlist = new PlaylistItem();
                playlist.ID.Value = current.PlaylistItemID.Value;
                playlist.LoadFromDB(true);
                for (int i = 0; i < playlist.PlaylistElems.Count; i++)
                {
                    if (playlist.PlaylistElems[i].Value.ID.Value == current.ID.Value)
                    {
                        // With elements A, B, C and C current at index 2, step 1 gives 3, which is
                        // out of range, so nothing happens. If the current element is not found,
                        // nothing happens either.
                        int target = i + _step;
                        if (target >= 0 && target < playlist.PlaylistElems.Count)
                            m_Player.GotoElement(playlist.PlaylistElems[target].Value);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// These six pass straight to the player, with no ready or lock test, and need a player
        /// assigned.
        /// </summary>
        public void SetEndCue(bool _endCueOn_Off) { m_Player.SetEndCue(_endCueOn_Off); }
        public void SetEndCueParam(byte _numGPI, byte _TypeGpi, ushort _duration) { m_Player.SetEndCueParam(_numGPI, _TypeGpi, _duration); }
        public void SetEndCuePreroll(ushort _ValPreroll) { m_Player.SetEndCuePreroll(_ValPreroll); }
        public void SetPostRoll(ushort _postRollType, bool _nextBreak) { m_Player.SetPostRoll(_postRollType, _nextBreak); }
        public void SetPostRollDuration(short _postRollDuration) { m_Player.SetPostRollDuration(_postRollDuration); }
        public void SetAsRunLog(bool _Active) { m_Player.SetAsRunLog(_Active); }

        public void ChangeDisplayTCType(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            m_Player.TCToDisplay = _NewDisplayTCType;
            m_OldTCToDisplay = _NewDisplayTCType;
            // Needs m_ChannelView; the view's handler is passed with the new type through
            // StaticMatrixFunction.DoBeginInvoke.
            StaticMatrixFunction.DoBeginInvoke(new DelegateDisplayTCTypeChanged(m_ChannelView.DisplayTCTypeChanged), _NewDisplayTCType);
        }

        /// <summary>Finds the playlist loaded on this channel under the server's playlist number _NumPLst.</summary>
        public void GetPlaylistID(byte _NumPLst)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                object id = null;
                db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetPlaylistID", m_LogType);
                // Matches on this channel's serial number, the playlist number and Normal SQL
                // status. Only an OK return carrying an int sets the ID; anything else gives -1.
                // An exception leaves the previous ID unchanged.
                if (db.Scalar(ref id, "SELECT ID FROM PlaylistItem WHERE LsmSerialNum = @1 AND LsmPlaylistNum = @2 AND SQLStatus = @3",
                        PlayerSerialNumber, _NumPLst, (byte)CIPRemoteConstants.SQLStatus.Normal) == TorvoLinReturnCode.General.Default.OK && id is int)
                    m_PlaylistLoadedID = (int)id;
                else
                    m_PlaylistLoadedID = -1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The database object is destroyed whether the query succeeded, failed or threw.
                if (db != null)
                    db.Destroy();
            }
        }

        /// <summary>Tells every client that a clip was made (or set online again) on this channel.</summary>
        public void BroadCastAssetItemCreated(int _AssetItemID, int _OwnerID, int _AssetID)
        {
            AssetItem item = new AssetItem();
            item.ID.Value = _AssetItemID;
            // The broadcast is sent only when the item loads from the database; otherwise the call
            // does nothing.
            if (item.LoadFromDB(false))
                m_AVSP.IpClientAssetItemNotify.BroadCastAssetItemRefreshed(_AssetItemID, item.GetIDLSMEx(), _AssetID);
        }

        /// <summary>
        /// Only raises m_mustRefresh, as DesktopWakeUp does; nothing is refreshed by this call.
        /// </summary>
        public void CurrentElemPlUpdated() { m_mustRefresh = true; }

        /// <summary>The main player's timeline lock changed: the controller's locks are worked out again.</summary>
        internal void IpDirectorZalneVelChanged_IsTimelineLocked(XTStateMachine _MainPlayerXT)
        {
            // CheckLocks runs only while AutoCheckTimelineLock is on.
            if (m_AutoCheckTimelineLock)
                CheckLocks();
        }

        /// <summary>The video panel shows the loaded clip in the clip's own aspect ratio.</summary>
        private void CheckVideoPanelAspectRatio()
        {
            // If the panel, the item or its aspect ratio is missing, the panel keeps its current
            // ratio mode.
            if (m_videoPanel != null && m_Player.CurrentAssetItem != null && !m_Player.CurrentAssetItem.AspectRatio.IsNull)
                m_videoPanel.RatioMode = (CIPRemoteConstants.LsmClipAspectRatio)m_Player.CurrentAssetItem.AspectRatio.Value;
        }

        /// <summary>Name of a train: its live clip's name, or the recorder's "NN_Storage_RECc".</summary>
        private string GetTrainName(IDLSMEx _TrainID) { return GetClipName(_TrainID); }

        /// <summary>Appends the loaded train, between the marks, to playlist _playlistID as a live element.</summary>
        public void AppendLiveToPlaylist(int _playlistID)
        {
            try
            {
                // Requires a ready player and the user's write right on that playlist; a null
                // CurrentAssetItem throws, and the catch logs it.
                if (IsPlayerReady && UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.WRITE, _playlistID))
                {
                    AssetItem train = m_Player.CurrentAssetItem;
                    // The two TimeCode.Empty arguments are passed as they stand, the marks are
                    // sent both as fields and as timecodes, and a new Guid is made on each call.
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenLiveToPlaylist(_playlistID, train.ID.Value, train.LsmSerialNum.Value, train.Camera.Value,
                        TimeCode.Empty, TimeCode.Empty, m_FieldIn, m_FieldOut, m_TcIn, m_TcOut, Guid.NewGuid());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region grab and video panel
        /// <summary>Grabs the current picture as the thumbnail of the next clip made from the player.</summary>
        public void Grab()
        {
            try
            {
                if (IsPlayerReady && m_videoPanel != null)
                {
                    // A null picture stores nothing and leaves any earlier thumbnail in place.
                    System.Drawing.Image picture = m_videoPanel.TakePicture();
                    if (picture != null)
                    {
                        // The thumbnail is stored before PhotoReceived is called, so that method
                        // runs with it already set.
                        m_clipIPInfoUpdatable.Thumbnail = picture;
                        PhotoReceived(picture);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Behaves exactly as Grab.
        /// </summary>
        public void GrabInDefaultPath() { Grab(); }

        /// <summary>Asks for a file and writes the current picture there (lo-res player only).</summary>
        public void GrabwithSpecificFile()
        {
            // The dialog is disposed on leaving the block; cancelling it writes no file.
            // Exceptions are not caught here.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Bitmap|*.bmp|JPEG|*.jpg";
                if (dialog.ShowDialog(GetParentForm()) == DialogResult.OK)
                    GrabToFile(dialog.FileName);
            }
        }

        public bool IsVideoDisplayLinkedToView { get { return m_videoPanel != null && m_videoPanel.Visible && m_videoPanel.IsLinkedToChannel; } }
        public bool IsVideoPanelExistAndOpenableAnyWhere { get { return IsVideoPanelAvailableForCurrentChannel(); } }

        public bool IsVideoPanelOpenAnyWhere
        {
            get
            {
                // Looks through every open video panel for one linked to the same machine and
                // channel bit; if none is found, falls back on this controller's own panel being
                // visible.
                foreach (VideoPanel.VideoPanel panel in ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<VideoPanel.VideoPanel>())
                    if (panel.IsLinkedToChannel && panel.MachineID == MachineID && panel.PlayerNumber == PlayerNumber)
                        return true;
                return m_videoPanel != null && m_videoPanel.Visible;
            }
        }

        public bool IsVideoPanelAvailableForCurrentChannel()
        {
            // Only a PGM-linked channel qualifies; a lo-res player always has a picture, while a
            // hardware channel has to be reported available.
            return IsLinkedToPGM && (IsLoResPlayer || global::VideoPanel.VideoPanel.sIsChannelAvailable(PlayerSerialNumber, PlayerIndex));
        }

        /// <summary>
        /// Puts a video panel showing the channel into _ParentPanel; returns whether it shows the
        /// channel. With _Verify, only a channel that has a video source gets one.
        /// </summary>
        public bool InitializeVideoPanel(Panel _ParentPanel, ContextMenuStrip _ContextMenuStrip, bool _Verify)
        {
            return InitializeVideoPanel(_ParentPanel, _ContextMenuStrip, _Verify, false);
        }

        public bool InitializeVideoPanel(Panel _ParentPanel, ContextMenuStrip _ContextMenuStrip, bool _Verify, bool _FromInit)
        {
            try
            {
                // Returns false before touching any panel, so an existing panel keeps its state.
                if (!IsLinkedToPGM || (_Verify && !IsVideoPanelAvailableForCurrentChannel()))
                    return false;
                // The panel is created once and reused; the mode handler is attached only at
                // creation, so repeated calls do not subscribe it twice.
                if (m_videoPanel == null)
                {
                    m_videoPanel = new VideoPanel.VideoPanel();
                    m_videoPanel.Dock = DockStyle.Fill;
                    m_videoPanel.VideoModeChanged += new VideoPanel.VideoPanel.HandlerVideoModeChanged(m_videoPanel_VideoModeChanged);
                }
                m_videoPanel.ContextMenuStrip = _ContextMenuStrip;
                // Adding the panel to a new parent moves it away from its previous one; the same
                // parent is left alone.
                if (m_videoPanel.Parent != _ParentPanel)
                    _ParentPanel.Controls.Add(m_videoPanel);
                // A lo-res panel connects to this controller, and a hardware panel to the channel
                // by serial number and index. The panel is shown only if the connection succeeds.
                bool linked = IsLoResPlayer ? m_videoPanel.ConnectToOtherPlayerControler(this) : m_videoPanel.ConnectToChannel(PlayerSerialNumber, PlayerIndex);
                m_videoPanel.Visible = linked;
                return linked;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        public void ShowVideoPanel()
        {
            // Re-runs the setup with the panel's current parent and menu and no verification; it
            // does nothing if the panel has no Panel parent.
            if (m_videoPanel != null && m_videoPanel.Parent is Panel)
                InitializeVideoPanel((Panel)m_videoPanel.Parent, m_videoPanel.ContextMenuStrip, false);
        }

        public void HideVideoPanel()
        {
            if (m_videoPanel != null)
            {
                // Disconnects before hiding; the panel object is kept so that ShowVideoPanel can
                // bring it back.
                m_videoPanel.DisconnectFromChannel();
                m_videoPanel.Visible = false;
            }
        }

        /// <summary>
        /// Forces one channel-info refresh, then turns info checking off. DesktopWakeUp turns it
        /// back on and asks for a refresh.
        /// </summary>
        public void DesktopSleep() { m_Player.ForceRefreshChannelInfo(); m_InfoMustChecked = false; }
        public void DesktopWakeUp() { m_InfoMustChecked = true; m_mustRefresh = true; }
        #endregion

        #region static look-ups
        /// <summary>1-based channel index to its bit: 1 gives 1, 2 gives 2, 3 gives 4 ... (0 when out of range).</summary>
        public static byte sGetNumBasedOnNumIndex(byte _NumIndex)
        {
            // 1 gives 1, 3 gives 4, 8 gives 128; 0 or anything above 8 gives 0.
            return (_NumIndex >= 1 && _NumIndex <= 8) ? (byte)(1 << (_NumIndex - 1)) : (byte)0;
        }

        public static byte sGetNumIndexBasedOnNum(byte _Num) { return CUtilities.GetNumIndexBasedOnNum(_Num); }
        public static byte sGetNumUser(int _LsmSerialNum) { return Storage.GetNumUserFromSerialNum(_LsmSerialNum); }

        public static int sGetSerialNumBasedOnNumUser(int _NumUser)
        {
            // Only the first registered instance is asked; with none registered the result is 0.
            lock (s_LockObj)
                return s_Instances.Count > 0 ? s_Instances[0].GetSerialNumberFromNumUser((byte)_NumUser) : 0;
        }

        private byte GetNumBasedOnNumIndex(byte _NumIndex) { return sGetNumBasedOnNumIndex(_NumIndex); }
        public byte GetNumUser(int _LsmSerialNum) { return sGetNumUser(_LsmSerialNum); }
        private int GetSerialNumBasedOnMachineID(uint _MachineID) { return m_AVSP.GetSerialNumberFromMachineID(_MachineID); }
        private uint GetMachineID(int _LsmSerialNum) { return m_AVSP.GetMachineIDFromSerialNumber(_LsmSerialNum); }

        public static int ElemPlaylistLoaded_PlaylistItemID { get { return s_ElemPlaylistLoaded_PlaylistItemID; } }
        public static int ElemPlaylistLoaded_PlaylistElemID { get { return s_ElemPlaylistLoaded_PlaylistElemID; } }

        private static List<CPlayerControler> AllControlers()
        {
            // The copy lets callers filter and iterate without holding the lock, and later
            // registrations do not change a list already returned.
            lock (s_LockObj)
                return new List<CPlayerControler>(s_PlayerControlers);
        }

        /// <summary>The software players of the panels (one per player, not the ones that only follow another).</summary>
        public static List<CPlayerControler> GetAllLoResPlayerControler()
        {
            return AllControlers().FindAll(pc => pc.IsLoResPlayer && !pc.m_IsLinkedToAnExistingPlayerControler);
        }

        public static List<CPlayerControler> GetAllLoResPlayerControlerEvenIfNotMain()
        {
            return AllControlers().FindAll(pc => pc.IsLoResPlayer);
        }

        public static List<ShuttleProCommand> GetAllOcxPlayer()
        {
            // The cast to PlayerOCX holds because GetAllLoResPlayerControler returns only lo-res
            // controllers.
            return GetAllLoResPlayerControler().ConvertAll(pc => ((PlayerOCX)pc.m_Player).GetShuttleProCommand());
        }

        public static List<RemoteBCommand> GetAllOcxPlayerRemoteB()
        {
            return GetAllLoResPlayerControler().ConvertAll(pc => ((PlayerOCX)pc.m_Player).GetRemoteBCommand());
        }

        public static CPlayerControler GetPlayerControlerWhithThisPlaylistLoaded(int _PlaylistID)
        {
            // Returns the first PGM-linked controller with that playlist loaded, or null when
            // there is none.
            return AllControlers().Find(pc => pc.IsLinkedToPGM && pc.m_PlaylistLoadedID == _PlaylistID);
        }
        #endregion
    }
}
