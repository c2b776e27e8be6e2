/*
 * Drives one player channel of a networked video server. It links to a machine ID and channel
 * number, reads the channel's state from the shared status polling cache, writes the lock, PGM,
 * PRV and on-air flags back, and adds user commands to a caller's BatchCommand. One static thread
 * steps the state machine of every instance roughly every 100 ms from the polled status byte; the
 * first instance starts it and Destroy of the last stops it. Each DiffModePlayer change picks the
 * command builder that the command methods delegate to. Reading InfoPlayer refreshes the tracked
 * clip, asset item and playlist element. LinkToChannel must come first.
 */
using static RenlaNix.CIPRemoteConstants;
using ChannelType = RenlaNix.CIPRemoteConstants.ChannelType;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using Log;

using IpdDataObject;
using RenlaNix;
using CIpRemoteCom;

using StatusPollingII;
using UserManager;
using CIpRemoteDb;
using MagicManager;
using CAVSP;
using ErrorManager;
using Settings;
using ChannelManager;
using PlayerControler.XTCommands;
using BatchCommand;
using TimeLineObjects;
using System.Data;

using TC_PRIMARY = RenlaNix.CIPRemoteConstants.TC_PRIMARY;
using LsmChannelImgMode = RenlaNix.CIPRemoteConstants.LsmChannelImgMode;
using LsmChannelType = RenlaNix.CIPRemoteConstants.LsmChannelType;
using SettingsID = Settings.CSettingInfo.SettingsID;

namespace PlayerControler.Player
{
    internal partial class XTStateMachine
    {
        #region Properties and variables

        #region Private

        /// <summary>
        /// Every instance that has been constructed and not yet destroyed. The static thread locks
        /// this list for a whole pass, so the constructor and Destroy take the same lock before
        /// adding or removing an entry, and wait for a running pass to finish.
        /// </summary>
        private static List<XTStateMachine> s_PlayerXTList = new List<XTStateMachine>();
        /// <summary>
        /// One thread shared by all instances. The constructor creates it when the list count
        /// reaches 1, and Destroy stops it when the count drops back to 0, so at most one such
        /// thread runs at a time.
        /// </summary>
        private static Thread s_ThreadStateMachine = null;

        // Avsp class
        private CAVSP.CAVSP m_AVSP;

        /// <summary>
        /// Log category passed to every log call of an instance. The static thread method has no
        /// instance, so it passes the same literal itself.
        /// </summary>
        private int m_LogType = 111;
        /// <summary>
        /// Asset item of the clip or element on the player, or -1 while unknown. It is cleared
        /// whenever StatePlayer is set to ERROR. While it stays -1, RefreshIDLsmFromInfoPlayer
        /// retries resolving it at most once every ten seconds.
        /// </summary>
        private int m_CurrentAssetItemID = -1;
        /// <summary>
        /// Filled as the out value of the lookup that resolves m_CurrentAssetItemID from the
        /// tracked clip ID.
        /// </summary>
        private int m_CurrentAssetID = -1;

        //Parameters
        private enumDiffModePlayer m_oldDiffModePlayer = enumDiffModePlayer.NONE;
        /// <summary>
        /// Loop mode last read from the polled status: the clip loop type in clip modes, otherwise
        /// 1 or 0 for playlist looping. The preload and playlist-load commands pass it on, so a
        /// reload keeps the player's loop setting. ERROR resets it to 0.
        /// </summary>
        private byte m_OldLoopMode = 0x00;

        /// <summary>
        /// Backing fields. Assign them through the DiffModePlayer and StatePlayer properties so the
        /// change events fire. The only direct write is in RefreshIDLsmFromInfoPlayer, which sets
        /// m_DiffModePlayer only while it is NONE.
        /// </summary>
        private enumDiffModePlayer m_DiffModePlayer;
        private enumStatePlayer m_StatePlayer;

        //Datas
        private bool m_PlayerIsLinked = false;

        /// <summary>
        /// Per-instance polling client, used only to register and unregister this channel; all
        /// reads go through static StatusPollingClient members. Destroy disposes it and sets it to
        /// null.
        /// </summary>
        private StatusPollingClient m_StatusPollingClient;

        /// <summary>
        /// Zero-based position of the channel in the polled per-machine lists, computed by
        /// LinkToChannel from the channel number. Database queries, lock masks and event filters
        /// use index + 1 as the channel number.
        /// </summary>
        private byte m_PlayerChannelNumberIndex = 0;
        private byte m_PlayerChannelNumber = 0;
        /// <summary>
        /// Machine ID of the linked channel, or 0 while unlinked. The database queries of this
        /// class match the same value against the LsmSerialNum and SerialNumber columns.
        /// </summary>
        private uint m_PlayerMachineID = 0;

        /// <summary>
        /// Time of the last retry to resolve m_CurrentAssetItemID. It limits those retries to one
        /// every ten seconds.
        /// </summary>
        private DateTime m_LastCheckAssetItemID = DateTime.Now;
        /// <summary>
        /// Clip ID that the player last reported and this class adopted. RefreshIDLsmFromInfoPlayer
        /// compares it with each poll to detect a new clip, then replaces it with a clone of the
        /// polled ID. Unlinking, asset updates and playlist updates call Reset on it.
        /// </summary>
        private IDLSMEx m_OldIDLSMEx = new IDLSMEx();
        /// <summary>
        /// Set only by callers through NextIdLSMExToPreload. ERROR replaces it with a new empty ID.
        /// </summary>
        private IDLSMEx m_NextIdLSMExToPreload;
        /// <summary>
        /// Raw playlist element numbers (idElem and idElemPrv) last seen in playlist modes, or -1
        /// outside those modes. While a number stays the same, the database lookup in
        /// GetPlayListElemId is skipped and the earlier result is reused.
        /// </summary>
        private int m_OldPlaylistElemID = -1;
        private int m_OldPlaylistNextElemID = -1;

        /// <summary>
        /// Channel description and rights, loaded by LoadChannelInfo. CanIControl reads the
        /// CanIControl flag stored here, so rights only change when LoadChannelInfo runs again.
        /// </summary>
        private CChannelInfos m_ChannelInfo = new CChannelInfos();
        internal List<PlayersXT> i_PlayerXTManagerLinkedToThisPlayer = new List<PlayersXT>();

        /// <summary>
        /// Holds the loaded asset, asset item, keywords, playlist element and element IDs. Load
        /// methods set NextElemPlaylistID before queuing a command. RefreshIDLsmFromInfoPlayer
        /// moves it to CurrentElemPlaylistID once the player reports the change. The ONAIR IDs come
        /// from the player itself in playlist and roll states.
        /// </summary>
        private CLoadManagement m_LoadManagement = new CLoadManagement();

        /// <summary>
        /// Command builder for the current mode, chosen by UpdateXTCommand. It is null until a
        /// clip, playlist or timeline mode is first seen. ResetInOut checks for that; the other
        /// command methods log the resulting exception and queue nothing.
        /// </summary>
        private XTCommandBase m_XTCommand = null;
        /// <summary>
        /// Set by ForceRefreshIDLsm so that the next RefreshIDLsmFromInfoPlayer reprocesses even
        /// when the clip is unchanged. Only a refresh outside the playlist modes clears it. An
        /// element marked as a virtual clip without an asset item sets it again.
        /// </summary>
        private bool m_ForceRefresh = false;
        /// <summary>
        /// Chooses between the TOD and the user timecode when In and Out events are raised. Each
        /// clip refresh overwrites it with the loaded asset's primary timecode type, and ERROR
        /// resets it to time of day.
        /// </summary>
        private TC_PRIMARY m_TCToDisplay = TC_PRIMARY.TC_TIME_OF_DAY;

        /// <summary>
        /// Last In point queued by SetIn, with its extended flag, format, timecode type and clip.
        /// SetIn skips a repeat when all of these match. ResetInOut clears them so the next SetIn
        /// always sends.
        /// </summary>
        private TimeCode m_OldSetInTimeCodeIn = TimeCode.Empty;
        private byte m_OldSetInExtended = 0;
        private byte m_OldSetInFormat = 0;
        private TC_PRIMARY m_OldSetInTCType = TC_PRIMARY.TC_INVALID;
        private IDLSMEx m_OldSetInCurrentClipID = null;

        /// <summary>
        /// The same memo for SetOut, kept apart so In and Out are compared independently.
        /// </summary>
        private TimeCode m_OldSetOutTimeCodeIn = TimeCode.Empty;
        private byte m_OldSetOutExtended = 0;
        private byte m_OldSetOutFormat = 0;
        private TC_PRIMARY m_OldSetOutTCType = TC_PRIMARY.TC_INVALID;
        private IDLSMEx m_OldSetOutCurrentClipID = null;

        private bool m_ForceIDChangedEvent = false;

        private bool m_MustRefreshView = false;


        #endregion /Private

        #region Public

        public bool MustRefreshView
        {
            get { return m_MustRefreshView; }
            set { m_MustRefreshView = value; }
        }

        public CLoadManagement CurrentLoadManagement
        {
            get { return m_LoadManagement; }
        }

        public IDLSMEx NextIdLSMExToPreload
        {
            get { return m_NextIdLSMExToPreload; }
            set { m_NextIdLSMExToPreload = value; }
        }

        /// <summary>
        /// -1 until RefreshIDLsmFromInfoPlayer resolves an asset item. Unlike InfoPlayer, reading
        /// this property does not trigger a refresh.
        /// </summary>
        public int CurrentAssetItemID
        {
            get
            {
                return m_CurrentAssetItemID;
            }
        }

        public Asset CurrentAsset
        {
            get { return m_LoadManagement.CurrentAsset; }
        }

        public List<CKeyword> CurrentAssetKeywords
        {
            get { return m_LoadManagement.Keywords; }
        }

        public AssetItem CurrentAssetItem
        {
            get { return m_LoadManagement.CurrentAssetItem; }
        }

        // The loaded element. Needed to know the playlist and specific characteristics
        public PlaylistCtrlPlaylistElem CurrentPlaylistElem
        {
            get { return m_LoadManagement.CurrentPlaylistElem; }
        }

        /// <summary>
        /// Element expected with the next load; -1 or 0 means none is pending.
        /// RefreshIDLsmFromInfoPlayer promotes it to CurrentElemPlaylistID when it detects the new
        /// clip outside the playlist modes.
        /// </summary>
        public int NextElemPlaylistID
        {
            get { return m_LoadManagement.NextElemPlaylistID; }
            set { m_LoadManagement.NextElemPlaylistID = value; }
        }

        public int CurrentElemPlaylistID
        {
            get { return m_LoadManagement.CurrentElemPlaylistID; }
        }

        public int CurrentElemIDONAIR
        {
            get { return m_LoadManagement.CurrentElemIDONAIR; }
        }

        public int NextElemIDONAIR
        {
            get { return m_LoadManagement.NextElemIDONAIR; }
        }

        /// <summary>
        /// Setting ERROR clears the clip tracking fields on every assignment, even when the state
        /// is already ERROR. StatePlayerChanged fires only when the value actually changes, and
        /// passes the old and new state.
        /// </summary>
        public enumStatePlayer StatePlayer
        {
            get { return m_StatePlayer; }
            set
            {
                // Cleaning on Error
                if (value == enumStatePlayer.ERROR)
                {
                    // The reset values match those used at construction: no asset item, mode NONE,
                    // empty clip IDs, loop 0 and time of day.
                    try
                    {
                        m_CurrentAssetItemID = -1;
                        m_DiffModePlayer = enumDiffModePlayer.NONE;
                        m_NextIdLSMExToPreload = new IDLSMEx();
                        m_OldIDLSMEx = new IDLSMEx();
                        m_OldLoopMode = 0x00;
                        m_TCToDisplay = TC_PRIMARY.TC_TIME_OF_DAY;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }

                // Handlers run synchronously on the assigning thread. For state machine updates,
                // that is the static thread while it holds the s_PlayerXTList lock.
                if (m_StatePlayer != value)
                {
                    enumStatePlayer OldState = m_StatePlayer;
                    m_StatePlayer = value;
                    if (StatePlayerChanged != null)
                    {
                        StatePlayerChanged(OldState, m_StatePlayer);
                    }
                }
            }
        }

        /// <summary>
        /// The constructor subscribes XTStateMachine_DiffModePlayerChanged to this event, so every
        /// real change reselects m_XTCommand. That handler was added first, so it runs before the
        /// handlers that callers add later.
        /// </summary>
        public enumDiffModePlayer DiffModePlayer
        {
            get { return m_DiffModePlayer; }
            set
            {
                if (m_DiffModePlayer != value)
                {
                    enumDiffModePlayer OldState = m_DiffModePlayer;
                    m_DiffModePlayer = value;
                    if (DiffModePlayerChanged != null)
                    {
                        DiffModePlayerChanged(OldState, m_DiffModePlayer);
                    }
                }
            }
        }

        /// <summary>
        /// All three link getters return 0 while unlinked, whatever the fields hold.
        /// </summary>
        public uint PlayerMachineID
        {
            get
            {
                if (m_PlayerIsLinked)
                {
                    return m_PlayerMachineID;
                }
                return 0;
            }
        }

        public byte PlayerChannelNumberIndex
        {
            get
            {
                if (m_PlayerIsLinked)
                {
                    return m_PlayerChannelNumberIndex;
                }
                return 0;
            }
        }

        public byte PlayerChannelNumber
        {
            get
            {
                if (m_PlayerIsLinked)
                {
                    return m_PlayerChannelNumber;
                }
                return 0;
            }
        }

        /// <summary>
        /// Reads this channel's polled OnAir flag. It gives false when unlinked, when no data was
        /// polled for the machine, or when the read throws; the exception is logged.
        /// </summary>
        public bool OnAir
        {
            get
            {
                try
                {
                    if (m_PlayerIsLinked)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(m_PlayerMachineID);
                        if (_IPDirectorZalneVels != null)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex].Value.OnAir.Value;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
            // Sends a new IPDirectorZalneVel with OnAir set to the value, addressed with a one-bit
            // channel mask. Nothing is sent while unlinked.
            set
            {
                try
                {
                    IPDirectorZalneVel _IPDirectorZalneVel = new IPDirectorZalneVel();
                    _IPDirectorZalneVel.OnAir.Value = value;

                    if (m_PlayerIsLinked)
                    {
                        // One bit for this channel's index: index 0 gives mask 1, and index 3
                        // gives 1 << 3 = 8. Indexes of 16 and above overflow the ushort
                        // conversion, and the exception is logged.
                        ushort ChangeMask = Convert.ToUInt16(1 << m_PlayerChannelNumberIndex);

                        uint ResultCode;

                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_PlayerMachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        public bool IsPlayerLinked
        {
            get { return m_PlayerIsLinked; }
        }

        /// <summary>
        /// Every read runs RefreshIDLsmFromInfoPlayer first. A read can therefore update the
        /// tracked clip, element IDs, asset item and command builder, and can raise
        /// CurrentElemPlUpdated, InSetByUser or OutSetByUser. A method that reads this property
        /// several times refreshes each time.
        /// </summary>
        public InfoPlayer InfoPlayer
        {
            get
            {
                try
                {
                    // Inner try, so a failed refresh is logged and the status is still returned.
                    try
                    {
                        RefreshIDLsmFromInfoPlayer();
                    }
                    catch (Exception eE)
                    {
                        CLog.Log.AddException(m_LogType, eE);
                    }

                    InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(this.PlayerMachineID);
                    if (infoPlayers != null)
                    {
                        // An index beyond the polled list throws. The outer catch logs it and null
                        // is returned, so callers that use the result directly end up in their own
                        // catch.
                        return infoPlayers.InfoPlayerList[PlayerChannelNumberIndex].Value;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                return null;
            }
        }

        public IPDirectorZalneVel IPDirectorZalneVel
        {
            get
            {
                try
                {
                    if (IsPlayerLinked)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(this.PlayerMachineID);
                        // Here the list length is checked before indexing, so an unpolled or short
                        // list gives a default IPDirectorZalneVel rather than an exception.
                        if (_IPDirectorZalneVels != null && _IPDirectorZalneVels.IPDirecorZalneVelList.Length > m_PlayerChannelNumberIndex)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex];
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                // Never null: when unlinked, when the list is short, or on failure, it returns a
                // newly constructed object.
                return new IPDirectorZalneVel();
            }
        }

        /// <summary>
        /// Read-only view of the polled timeline lock flag, with the same false fallbacks as OnAir.
        /// </summary>
        public bool LockTimeline
        {
            get
            {
                try
                {
                    if (m_PlayerIsLinked)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(this.PlayerMachineID);
                        if (_IPDirectorZalneVels != null)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex].Value.IsTimeLineLocked.Value;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
        }

        public bool ForceIDChangedEvent
        {
            get { return m_ForceIDChangedEvent; }
            set { m_ForceIDChangedEvent = value; }
        }

        /// <summary>
        /// A session authenticated from the service always sees false here, whatever the polled
        /// flag says.
        /// </summary>
        public bool Lock
        {
            get
            {
                try
                {
                    if (m_PlayerIsLinked && !UserManager.CUserManager.UserManager.IsAuthentifiedFromService)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(this.PlayerMachineID);
                        if (_IPDirectorZalneVels != null)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex].Value.Lock.Value;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
            // Setting true locks only when the channel is not already locked, and writes both the
            // lock flag and the current user ID to this channel and its partner channels. Setting
            // false clears only the lock flag and leaves LockUserID as it is. It is skipped when
            // another user holds the lock.
            set
            {
                try
                {
                    if (value == true)
                    {
                        if (Lock == false)
                        {
                            LockCurrentChannel(true, true);
                        }
                    }
                    else
                    {
                        if (IsLockUserByOther == false)
                        {
                            UnLockCurrentChannel(true, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// True only for a session not authenticated from the service, when LockUserID is positive
        /// and differs from the current user. The unlinked value -1 gives false.
        /// </summary>
        public bool IsLockUserByOther
        {
            get
            {
                if (!UserManager.CUserManager.UserManager.IsAuthentifiedFromService)
                {
                    if (LockUserID > 0)
                    {
                        if (LockUserID != UserManager.CUserManager.UserManager.UserID)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Compares the polled owner ID with the current user ID. While unlinked, LockUserID is -1.
        /// </summary>
        public bool IsLockUserByMe
        {
            get
            {
                if (!UserManager.CUserManager.UserManager.IsAuthentifiedFromService)
                {
                    if (LockUserID == UserManager.CUserManager.UserManager.UserID)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsPGM
        {
            get
            {
                try
                {
                    if (m_PlayerIsLinked)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(this.PlayerMachineID);
                        if (_IPDirectorZalneVels != null)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex].Value.IsPGM.Value;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
            set
            {
                try
                {
                    IPDirectorZalneVel _IPDirectorZalneVel = new IPDirectorZalneVel();
                    _IPDirectorZalneVel.IsPGM.Value = value;

                    if (m_PlayerIsLinked)
                    {
                        ushort ChangeMask = Convert.ToUInt16(1 << m_PlayerChannelNumberIndex);

                        uint ResultCode;

                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_PlayerMachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        public bool IsPRV
        {
            get
            {
                try
                {
                    if (m_PlayerIsLinked)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(this.PlayerMachineID);
                        if (_IPDirectorZalneVels != null)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex].Value.IsPRV.Value;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
            set
            {
                try
                {
                    IPDirectorZalneVel _IPDirectorZalneVel = new IPDirectorZalneVel();
                    _IPDirectorZalneVel.IsPRV.Value = value;

                    if (m_PlayerIsLinked)
                    {
                        ushort ChangeMask = Convert.ToUInt16(1 << m_PlayerChannelNumberIndex);

                        uint ResultCode;

                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_PlayerMachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Gate in front of most command methods. A service session always passes. Otherwise
        /// LoadChannelInfo must have allowed the channel, the lock flag must be clear, and
        /// LockUserID must be below 1 or equal to the current user. Example: flag clear and
        /// LockUserID 0 gives true; LockUserID 7 gives true for user 7 and false for user 3. A set
        /// flag gives false even for the owner.
        /// </summary>
        public bool CanIControl
        {
            get
            {
                if (true == UserManager.CUserManager.UserManager.IsAuthentifiedFromService) return true;

                if (m_ChannelInfo.CanIControl)	//the player authorization
                {
                    if (Lock == false)
                    {
                        if ((LockUserID < 1) || (LockUserID == UserManager.CUserManager.UserManager.UserID))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when the lock flag is set, or when any user ID other than -1 or 0 owns the channel.
        /// -1 is also what LockUserID returns while unlinked.
        /// </summary>
        public bool IsOneLockActive
        {
            get
            {
                if (Lock)
                {
                    return true;
                }
                else
                {
                    if ((LockUserID == -1) || (LockUserID == 0))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Requires the lock flag. With the flag set, a channel without an owner (LockUserID below
        /// 1) also counts as locked by me.
        /// </summary>
        public bool IslockedAndLockUserByMe
        {
            get
            {
                if (Lock)
                {
                    if ((LockUserID < 1) || (LockUserID == UserManager.CUserManager.UserManager.UserID))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Calculated timecode from the polling cache. It returns TimeCodeGlobalInfo.Empty when the
        /// list is missing, is too short, or the read throws.
        /// </summary>
        public TimeCodeGlobalInfo TCCalculated
        {
            get
            {
                try
                {
                    StatusPollingII.InfoPlayerCalculcated[] list = StatusPollingClient.GetInfoPlayersCalculated(this.PlayerMachineID);
                    if (list != null && this.PlayerChannelNumberIndex < list.Length) return list[this.PlayerChannelNumberIndex].TC_Calculated;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                return TimeCodeGlobalInfo.Empty;
            }
        }

        /// <summary>
        /// -1 when unlinked, when nothing was polled, or on an exception; otherwise the polled
        /// owner ID.
        /// </summary>
        public int LockUserID
        {
            get
            {
                try
                {
                    if (m_PlayerIsLinked)
                    {
                        IPDirectorZalneVels _IPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(this.PlayerMachineID);
                        if (_IPDirectorZalneVels != null)
                        {
                            return _IPDirectorZalneVels.IPDirecorZalneVelList[m_PlayerChannelNumberIndex].Value.LockUserID.Value;
                        }
                        return -1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return -1;
                }
            }
            // A positive value is not written as given. It calls LockCurrentChannel(false, true),
            // which writes the current user's ID to this channel and its partner channels. A value
            // of zero or below is written as it stands, to this channel only.
            set
            {
                try
                {
                    IPDirectorZalneVel _IPDirectorZalneVel = new IPDirectorZalneVel();
                    if (value > 0)
                    {
                        LockCurrentChannel(false, true);
                    }
                    else
                    {
                        _IPDirectorZalneVel.LockUserID.Value = value;

                        if (m_PlayerIsLinked)
                        {
                            ushort ChangeMask = Convert.ToUInt16(1 << m_PlayerChannelNumberIndex);

                            uint ResultCode;

                            m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_PlayerMachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Polled remaining time. It returns TimeCode.Empty when the list is null and a new
        /// TimeCode when the read throws. The index is not bounds-checked, so a short list ends in
        /// the catch.
        /// </summary>
        public TimeCode RemainingTimeCalculated
        {
            get
            {
                try
                {
                    StatusPollingII.InfoPlayerCalculcated[] list = StatusPollingClient.GetInfoPlayersCalculated_RemainingTime(this.PlayerMachineID);
                    if (list != null)
                        return list[this.PlayerChannelNumberIndex].TC_Calculated.PrimaryTc.Value;
                    else
                        return TimeCode.Empty;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                return new TimeCode();
            }
        }

        /// <summary>
        /// Clip ID last adopted by RefreshIDLsmFromInfoPlayer. SetIn and SetOut store it with their
        /// memo and send again when it differs, so a newly loaded clip gets its In and Out again.
        /// </summary>
        private IDLSMEx CurrentClipID
        {
            get
            {
                return m_OldIDLSMEx;
            }
        }

        public CChannelInfos ChannelInfo
        {
            get { return m_ChannelInfo; }
        }

        /// <summary>
        /// RefreshIDLsmFromInfoPlayer also writes this value and ERROR resets it, so a value set
        /// here lasts only until the next clip change or error.
        /// </summary>
        public TC_PRIMARY TCToDisplay
        {
            get { return m_TCToDisplay; }
            set { m_TCToDisplay = value; }
        }

        public byte OldLoopMode
        {
            get { return m_OldLoopMode; }
        }

        #endregion /Public

        #endregion /Properties and variables

        #region Events

        /// <summary>
        /// Raised synchronously from several places: the state setters, the status polling
        /// handlers, RefreshIDLsmFromInfoPlayer, the playlist handler and ResendEvents. Handlers
        /// therefore run on whichever thread triggered them.
        /// </summary>
        public event StatePlayerChangedHandler StatePlayerChanged;
        public event DiffModePlayerChangedHandler DiffModePlayerChanged;
        public event ConfigPropertyChanged_CtrlPlayHandler ConfigPropertyChanged_CtrlPlay;
        public event IpDirectorZalneVelChanged_IsPGMOrPRVHandler IpDirectorZalneVelChanged_IsPGMOrPRV;
        public event InSetByUserHandler InSetByUser;
        public event InSetByUserInFieldHandler InSetByUserInField;
        public event OutSetByUserHandler OutSetByUser;
        public event OutSetByUserInFieldHandler OutSetByUserInField;
        public event CurrentElemPlUpdatedHandler CurrentElemPlUpdated;
        public event CurrentElemPlUpdateABRolldHandler CurrentElemPlABRollUpdated;
        public event NextClipChangedHandler NextClipChanged;
        public event IpDirectorZalneVelChanged_IsTimelineLockedHandler IpDirectorZalneVelChanged_IsTimelineLocked;

        #endregion /Events

        #region Constructor

        /// <summary>
        /// Each instance opens its own CAVSP connection, with the arguments passed as they stand,
        /// and its own status polling client. It subscribes to the static channel, asset item and
        /// playlist notifications and to its own DiffModePlayerChanged, then joins s_PlayerXTList.
        /// If a step throws, the exception is logged and the remaining steps are skipped.
        /// </summary>
        public XTStateMachine()
        {
            try
            {
                m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 1, 4, 6 });

                IpClientChannelNotify.Event_DataReceived += new EventHandler(Event_IpClientChannelNotify);
                IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                IpClientPlaylistNotify.Event_DataReceived += new EventHandler(Event_PlaylistNotifyDataReceived);

                DiffModePlayerChanged += new DiffModePlayerChangedHandler(XTStateMachine_DiffModePlayerChanged);

                m_StatusPollingClient = new StatusPollingClient(m_AVSP, true);

                lock (s_PlayerXTList)
                {
                    s_PlayerXTList.Add(this);

                    if (s_PlayerXTList.Count == 1)
                    {
                        // The first instance starts the shared thread with a maximum stack size of
                        // 10240 bytes. IsBackground is left false, so this is a foreground thread
                        // and keeps running until Destroy of the last instance stops it.
                        s_ThreadStateMachine = new Thread(new ThreadStart(s_DoStateMachine), 10240);
                        s_ThreadStateMachine.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion /Constructor

        #region Public Methodes

        /// <summary>
        /// Tears down in order. It leaves the list first so the thread no longer steps this
        /// instance, stops the thread when the list is empty, unlinks, disposes the polling client,
        /// unsubscribes, and finally disposes CAVSP. m_AVSP and m_StatusPollingClient are null
        /// afterwards.
        /// </summary>
        public void Destroy()
        {
            try
            {
                //Clean static list of objects
                lock (s_PlayerXTList)
                {
                    s_PlayerXTList.Remove(this);

                    if (s_PlayerXTList.Count == 0)
                    {
                        RenlaNix.CUtilities.CUtil.StopThread(s_ThreadStateMachine);
                        s_ThreadStateMachine = null;
                    }
                }

                // Unlinking removes the static polling subscriptions, which would otherwise keep
                // this instance reachable and still receiving events.
                if (IsPlayerLinked) UnlinkToChannel();

                m_StatusPollingClient.Dispose(true);

                m_StatusPollingClient = null;

                DiffModePlayerChanged -= new DiffModePlayerChangedHandler(XTStateMachine_DiffModePlayerChanged);

                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match. That is why these lines mirror the constructor's
                // subscriptions exactly.
                IpClientChannelNotify.Event_DataReceived -= new EventHandler(Event_IpClientChannelNotify);
                IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                IpClientPlaylistNotify.Event_DataReceived -= new EventHandler(Event_PlaylistNotifyDataReceived);
                m_XTCommand = null;

                m_AVSP.Dispose();
                m_AVSP = null;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Links the instance to a channel and returns OK. It returns NOT_OK when the new machine
        /// ID is 0 or a step throws. Linking to a different pair first unlinks the old one, so a
        /// relink to machine 0 leaves the instance unlinked. Asking again for the current pair
        /// returns OK without doing anything. While unlinked the fields are 0, so asking for
        /// machine 0, channel 0 also returns OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eAnswer = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // An already linked pair is relinked when the machine or the channel number
                // differs. Otherwise the method returns OK without doing anything.
                if (m_PlayerMachineID != _PlayerChannelMachineID || m_PlayerChannelNumber != _PlayerChannelNumber)
                {
                    if (m_PlayerIsLinked == true)
                    {
                        UnlinkToChannel();
                    }

                    if (m_PlayerIsLinked == false && _PlayerChannelMachineID > 0)
                    {
                        m_PlayerIsLinked = true;
                        // The helper's result minus one is the zero-based index used to read the
                        // polled lists. Code that needs the channel number for the database or the
                        // event filters adds 1 back.
                        m_PlayerChannelNumberIndex = (byte)((CPlayerControler.sGetNumIndexBasedOnNum(_PlayerChannelNumber)) - 1);
                        m_PlayerChannelNumber = _PlayerChannelNumber;
                        m_PlayerMachineID = _PlayerChannelMachineID;

                        // StatusPolling
                        // connection au Statuspolling.
                        m_StatusPollingClient.RegisterPlayChannel(_PlayerChannelNumber, _PlayerChannelMachineID);

                        // Loads the name, rights, sync group and PGM/PRV information. It reads
                        // PlayerMachineID and the index, which is why the link fields are set just
                        // before.
                        LoadChannelInfo();

                        //
                        // Changement d'état des informations du player
                        //
                        StatusPollingClient.configPropertyChanged_CtrlPlay += new EventHandler(CStatusPolling_configPropertyChanged_CtrlPlay);

                        // These StatusPollingClient events are static and shared by all instances.
                        // Each handler therefore filters the payload by machine ID and channel
                        // number, except the CtrlPlay and PGM/PRV handlers, which react to any
                        // change.
                        StatusPollingClient.playerPropertyChanged_InSetByUser += new EventHandler(CStatusPolling_playerPropertyChanged_InSetByUser);
                        StatusPollingClient.playerPropertyChanged_OutSetByUser += new EventHandler(CStatusPolling_playerPropertyChanged_OutSetByUser);

                        StatusPollingClient.playerPropertyChanged_InSetByUserField += new EventHandler(CStatusPolling_playerPropertyChanged_InSetByUserField);
                        StatusPollingClient.playerPropertyChanged_OutSetByUserField += new EventHandler(CStatusPolling_playerPropertyChanged_OutSetByUserField);
                        StatusPollingClient.ipDirectorZalneVelChanged_IsPGM += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPGMOrPRV);
                        StatusPollingClient.ipDirectorZalneVelChanged_IsPRV += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPGMOrPRV);

                        StatusPollingClient.playerPropertyChanged_IDClip += new EventHandler(StatusPollingClient_playerPropertyChanged_IDClip);
                        StatusPollingClient.playerPropertyChanged_IDNextClip += new EventHandler(StatusPollingClient_playerPropertyChanged_IDNextClip);
                        StatusPollingClient.ipDirectorZalneVelChanged_lockTimeline += new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_lockTimeline);

                        // Restarting from PLAY_NOK makes the static thread go through INIT_PLAY
                        // and WAIT_INIT_PLAY on the next passes. ForceStatusPlayer first reads the
                        // real status on the third pass, roughly 200 to 300 ms later.
                        StatePlayer = enumStatePlayer.PLAY_NOK;
                        DiffModePlayer = enumDiffModePlayer.NONE;
                        eAnswer = TorvoLinReturnCode.General.Default.OK;
                    }
                }
                else
                {
                    eAnswer = TorvoLinReturnCode.General.Default.OK;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return eAnswer;

        }

        /// <summary>
        /// Returns NOT_OK when not linked. StatePlayer is left unchanged; the static thread sees
        /// that m_PlayerIsLinked is false and moves the state to DESINIT_PLAY and then PLAY_NOK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eAnswer = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                if (m_PlayerIsLinked)
                {
                    // unréférencement sur la status et le ipsw
                    m_StatusPollingClient.UnregisterAllPlayChannel();

                    StatusPollingClient.configPropertyChanged_CtrlPlay -= new EventHandler(CStatusPolling_configPropertyChanged_CtrlPlay);

                    StatusPollingClient.playerPropertyChanged_InSetByUser -= new EventHandler(CStatusPolling_playerPropertyChanged_InSetByUser);
                    StatusPollingClient.playerPropertyChanged_OutSetByUser -= new EventHandler(CStatusPolling_playerPropertyChanged_OutSetByUser);

                    StatusPollingClient.playerPropertyChanged_InSetByUserField -= new EventHandler(CStatusPolling_playerPropertyChanged_InSetByUserField);
                    StatusPollingClient.playerPropertyChanged_OutSetByUserField -= new EventHandler(CStatusPolling_playerPropertyChanged_OutSetByUserField);

                    StatusPollingClient.ipDirectorZalneVelChanged_IsPGM -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPGMOrPRV);
                    StatusPollingClient.ipDirectorZalneVelChanged_IsPRV -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPGMOrPRV);

                    StatusPollingClient.playerPropertyChanged_IDClip -= new EventHandler(StatusPollingClient_playerPropertyChanged_IDClip);
                    StatusPollingClient.playerPropertyChanged_IDNextClip -= new EventHandler(StatusPollingClient_playerPropertyChanged_IDNextClip);
                    StatusPollingClient.ipDirectorZalneVelChanged_lockTimeline -= new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_lockTimeline);

                    // Cleared before the link fields, so from here on the getters report unlinked
                    // values.
                    m_PlayerIsLinked = false;

                    //Common Data Player
                    m_PlayerChannelNumberIndex = 0;
                    m_PlayerChannelNumber = 0;
                    m_PlayerMachineID = 0;

                    // The tracked clip ID is reset so that a later link does not compare against
                    // this channel's last clip.
                    m_OldIDLSMEx.Reset(true);


                    eAnswer = TorvoLinReturnCode.General.Default.OK;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return eAnswer;
        }

        /// <summary>
        /// Last train ID for this channel from the polling cache. It returns null when unlinked,
        /// when the list is missing or too short, or on an error, which is logged.
        /// </summary>
        public IDLSMEx GetLastTrain()
        {
            try
            {
                if (IsPlayerLinked)
                {
                    return StatusPollingClient.GetLastTrain(this.PlayerMachineID)[this.PlayerChannelNumberIndex];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Multicam configuration of the linked machine, or a new default object on error.
        /// </summary>
        public ConfigMulticam GetConfigMulticam()
        {
            try
            {
                return StatusPollingClient.GetConfigMulticam(this.PlayerMachineID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return new ConfigMulticam();
        }

        /// <summary>
        /// Writes a lock to this channel and every channel tied to it. _Lock sets the lock flag and
        /// _LockByUser writes the current user's ID; with both false, nothing is written. The list
        /// holds this channel (number index + 1), its partner when PGM (index + 2) or PRV (index),
        /// and every online player item sharing its MSListID when the database is connected.
        /// Example: index 2 as PGM gives channels 3 and 4, with masks 4 and 8.
        /// </summary>
        private void LockCurrentChannel(bool _Lock, bool _LockByUser)
        {
            CIpRemoteDb.CIpRemoteDb CIpDB = null;
            ushort ChangeMask;
            IPDirectorZalneVel _IPDirectorZalneVel;
            uint ResultCode;
            SqlDataReader cDB_DataReader = null;
            string strQuery;

            uint SWT_MachineID;
            byte SWT_MSNum;
            byte SWT_MSMode;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TorvoLinRDef_Status = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                CIpDB = new CIpRemoteDb.CIpRemoteDb("LockCurrentChannel", m_LogType);
                if (_Lock == true || _LockByUser == true)
                {
                    List<CChannelLockInfo> m_ChannelToBeLockedList = new List<CChannelLockInfo>();
                    if (m_PlayerIsLinked)
                    {
                        SWT_MachineID = m_PlayerMachineID;
                        // SWT_MSMode is set to PLAYER here, so the group query below always runs
                        // when the database is connected.
                        SWT_MSNum = Convert.ToByte(m_PlayerChannelNumberIndex + 1);
                        SWT_MSMode = Convert.ToByte(ChannelType.PLAYER);
                        m_ChannelToBeLockedList.Add(new CChannelLockInfo(Convert.ToByte(ChannelType.PLAYER), m_PlayerMachineID, Convert.ToByte(m_PlayerChannelNumberIndex + 1)));

                        if (IsPGM)
                        {
                            m_ChannelToBeLockedList.Add(new CChannelLockInfo(Convert.ToByte(ChannelType.PLAYER), m_PlayerMachineID, Convert.ToByte(m_PlayerChannelNumberIndex + 2)));
                        }
                        else if (IsPRV)
                        {
                            m_ChannelToBeLockedList.Add(new CChannelLockInfo(Convert.ToByte(ChannelType.PLAYER), m_PlayerMachineID, Convert.ToByte(m_PlayerChannelNumberIndex)));
                        }

                        // Without a database connection, only this channel and its PGM/PRV partner
                        // are locked.
                        if (CIpDB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                        {
                            if (SWT_MSMode == (byte)ChannelType.PLAYER)
                            {
                                // Finds all online player items in the same MSListID group as the
                                // row that matches storage type, serial number and channel number;
                                // the literal parameters are passed as they stand. The group
                                // includes this channel's own row when that row is online, so this
                                // channel can be written twice.
                                strQuery = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num from Player,Storage, PlayerItem where Player.ID = PlayerItem.PlayerID and    MSListID IN (SELECT MSListID FROM Player JOIN PlayerItem ON Player.ID = PlayerItem.PlayerID " +
                            " JOIN Storage ON PlayerItem.LsmSerialNum=Storage.SerialNumber AND Storage.Type=@1 " +
                            " AND SerialNumber=@2 AND PlayerItem.Num=@3 ) AND Online=@4";
                                TorvoLinRDef_Status = CIpDB.Select(ref cDB_DataReader, strQuery, (byte)1, SWT_MachineID, SWT_MSNum, (byte)1);

                            }
                            if (TorvoLinRDef_Status == TorvoLinReturnCode.General.Default.OK)
                            {

                                // Rows with a serial number of 0 or less are skipped. Each kept
                                // row is added with the literal channel type 1 and its own machine
                                // and channel number.
                                while (cDB_DataReader.Read())
                                {
                                    if (cDB_DataReader.GetInt32(0) > 0)
                                    {
                                        m_ChannelToBeLockedList.Add(new CChannelLockInfo(1, (uint)cDB_DataReader.GetInt32(0), cDB_DataReader.GetByte(1)));
                                    }
                                }
                                if (cDB_DataReader != null) { cDB_DataReader.Close(); cDB_DataReader = null; }
                            }
                        }

                        // Builds one IPDirectorZalneVel per channel. Each is sent to that
                        // channel's own machine ID with a one-bit mask, so partner channels on
                        // other machines are reached too.
                        foreach (CChannelLockInfo cLockInfo in m_ChannelToBeLockedList)
                        {
                            _IPDirectorZalneVel = new IPDirectorZalneVel();
                            if (_Lock == true)
                            {
                                _IPDirectorZalneVel.Lock.Value = true;
                            }
                            if (_LockByUser == true)
                            {

                                _IPDirectorZalneVel.LockUserID.Value = UserManager.CUserManager.UserManager.UserID;


                            }


                            if (cLockInfo.ChannelType == (byte)ChannelType.PLAYER)
                            {
                                // Player channels map channel number N to bit N - 1; for example,
                                // channel 3 gives 1 << 2 = 4.
                                ChangeMask = Convert.ToUInt16(1 << (cLockInfo.Num - 1));

                                m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(cLockInfo.MachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                            }
                            else
                            {
                                // Other types add ChannelType.SOURCE to the number before taking
                                // the bit, but the value is still sent with type PLAYER.
                                ChangeMask = Convert.ToUInt16(1 << ((cLockInfo.Num + (byte)ChannelType.SOURCE) - 1));

                                m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(cLockInfo.MachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cDB_DataReader != null) { cDB_DataReader.Close(); cDB_DataReader = null; }
                    if (CIpDB != null) { CIpDB.Destroy(); CIpDB = null; }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        /// <summary>
        /// Mirror of LockCurrentChannel with the same channel list. Here _Lock writes the flag as
        /// false and _LockByUser writes LockUserID 0. Its group query matches on serial and channel
        /// number, without the storage-type filter.
        /// </summary>
        private void UnLockCurrentChannel(bool _Lock, bool _LockByUser)
        {
            ushort ChangeMask;
            IPDirectorZalneVel _IPDirectorZalneVel;
            uint ResultCode;
            SqlDataReader cDB_DataReader = null;
            string strQuery;

            uint SWT_MachineID;
            byte SWT_MSNum;
            byte SWT_MSMode;

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TorvoLinRDef_Status = TorvoLinReturnCode.General.Default.NOT_OK;

            CIpRemoteDb.CIpRemoteDb CIpDB = null;

            try
            {

                CIpDB = new CIpRemoteDb.CIpRemoteDb("UnLockCurrentChannel", m_LogType);
                if (_Lock == true || _LockByUser == true)
                {
                    List<CChannelLockInfo> m_ChannelToBeLockedList = new List<CChannelLockInfo>();

                    if (m_PlayerIsLinked)
                    {
                        SWT_MachineID = m_PlayerMachineID;
                        SWT_MSNum = Convert.ToByte(m_PlayerChannelNumberIndex + 1);
                        m_ChannelToBeLockedList.Add(new CChannelLockInfo(Convert.ToByte(ChannelType.PLAYER), m_PlayerMachineID, Convert.ToByte(m_PlayerChannelNumberIndex + 1)));
                        SWT_MSMode = (byte)ChannelType.PLAYER;

                        if (IsPGM)
                        {
                            m_ChannelToBeLockedList.Add(new CChannelLockInfo(Convert.ToByte(ChannelType.PLAYER), m_PlayerMachineID, Convert.ToByte(m_PlayerChannelNumberIndex + 2)));

                        }
                        else if (IsPRV)
                        {
                            m_ChannelToBeLockedList.Add(new CChannelLockInfo(Convert.ToByte(ChannelType.PLAYER), m_PlayerMachineID, Convert.ToByte(m_PlayerChannelNumberIndex)));
                        }

                        // As with locking, without a connection only this channel and its PGM/PRV
                        // partner are unlocked.
                        if (CIpDB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                        {
                            if (SWT_MSMode == (byte)ChannelType.PLAYER)
                            {
                                strQuery = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num FROM Player, PlayerItem WHERE Player.ID = PlayerItem.PlayerID and   MSListID IN (SELECT MSListID FROM Player JOIN PlayerItem ON Player.ID = PlayerItem.PlayerID " +
                                " AND PlayerItem.LsmSerialNum=@1 AND PlayerItem.Num=@2 ) AND Online=@3";
                                TorvoLinRDef_Status = CIpDB.Select(ref cDB_DataReader, strQuery, SWT_MachineID, SWT_MSNum, (byte)1);

                            }
                            else
                            {
                                strQuery = "SELECT LsmSeriaNum, Num FROM SourceItem, Source WHERE SourceID=Source.ID AND MSListID " +
                                    "IN (SELECT MSListID FROM SourceItem,Source, Storage WHERE SourceID=Source.ID AND SourceItem.LsmSerialNum=Storage.SerialNumber AND Storage.Type=@1 " +
                                    " AND SerialNumber=@2 AND SourceItem.Num=@3 ) AND SourceItem.Type=@4 AND Online=@5";
                                TorvoLinRDef_Status = CIpDB.Select(ref cDB_DataReader, strQuery, (byte)1, SWT_MachineID, SWT_MSNum, (byte)2, (byte)1);
                            }
                            if (TorvoLinRDef_Status == TorvoLinReturnCode.General.Default.OK)
                            {

                                while (cDB_DataReader.Read())
                                {
                                    if (cDB_DataReader.GetInt32(0) > 0)
                                    {
                                        m_ChannelToBeLockedList.Add(new CChannelLockInfo(1, (uint)cDB_DataReader.GetInt32(0), cDB_DataReader.GetByte(1)));
                                    }

                                }
                                if (cDB_DataReader != null) { cDB_DataReader.Close(); cDB_DataReader = null; }
                            }
                        }

                        foreach (CChannelLockInfo cLockInfo in m_ChannelToBeLockedList)
                        {
                            _IPDirectorZalneVel = new IPDirectorZalneVel();
                            if (_Lock == true)
                            {
                                _IPDirectorZalneVel.Lock.Value = false;
                            }
                            if (_LockByUser == true)
                            {
                                _IPDirectorZalneVel.LockUserID.Value = 0;
                            }


                            if (cLockInfo.ChannelType == (byte)ChannelType.PLAYER)
                            {
                                ChangeMask = Convert.ToUInt16(1 << (cLockInfo.Num - 1));
                                m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(cLockInfo.MachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                            }
                            else
                            {
                                ChangeMask = Convert.ToUInt16(1 << ((cLockInfo.Num + (byte)ChannelType.SOURCE) - 1));
                                m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(cLockInfo.MachineID, (byte)ChannelType.PLAYER, ChangeMask, _IPDirectorZalneVel, out ResultCode);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cDB_DataReader != null) { cDB_DataReader.Close(); cDB_DataReader = null; }
                    if (CIpDB != null) { CIpDB.Destroy(); CIpDB = null; }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #region Send command

        /// <summary>
        /// Adds a chain command built directly rather than through m_XTCommand, so it does not
        /// depend on the current mode. UnsetAudioConfig runs at once, before the command is even
        /// added to the batch.
        /// </summary>
        public void Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    UnsetAudioConfig();
                    _BatchCommand.AddCommand(new BatchCommandChain(m_PlayerMachineID, PlayerChannelNumber, _IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Follows the common pattern: nothing is queued without CanIControl, and the current
        /// mode's builder decides which commands Jump produces for the increment.
        /// </summary>
        public void Jump(int _inc, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.Jump(_inc));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// With an element, the element is translated to its ID in the playlist the player
        /// currently holds (NumPLst). Nothing is queued when that ID is 0 or the polled list is too
        /// short. Without an element, Next(0) is queued.
        /// </summary>
        public void Next(BatchCommand.BatchCommand _BatchCommand, PlaylistElem _Elem)
        {
            try
            {
                if (CanIControl)
                {
                    if (_Elem != null)
                    {
                        InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(this.PlayerMachineID);
                        if (infoPlayers != null && PlayerChannelNumberIndex < infoPlayers.InfoPlayerList.Length)
                        {
                            byte NumPlaylist = infoPlayers.InfoPlayerList[PlayerChannelNumberIndex].Value.NumPLst.Value;
                            uint NewIndexElem = (uint)CPlayerControler.GetCorrespondingElemIDForThisPlaylist(_Elem, NumPlaylist, this.PlayerMachineID);
                            if (NewIndexElem > 0)
                            {
                                _BatchCommand.AddCommandRange(m_XTCommand.Next(NewIndexElem));
                            }
                        }
                    }
                    else
                    {
                        _BatchCommand.AddCommandRange(m_XTCommand.Next(0));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The queued commands come from the current mode's builder, with the speed given as a
        /// signed numerator and a denominator.
        /// </summary>
        public void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    CheckLimit((_speedN >= 0), false, _IsPlayVar);
                    _BatchCommand.AddCommandRange(m_XTCommand.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, _checkLimit));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Recue(BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.Recue());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void GotoOut(BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.GotoOut());

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When the train to play is the clip already tracked and a playlist element is current, In
        /// and Out are reset with mask 3 and a refresh is forced. The element link is then
        /// re-evaluated once the player reports.
        /// </summary>
        public void Live(IDLSMEx _IdTrain, uint _NbrFields, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    UnsetAudioConfig();
                    _BatchCommand.AddCommandRange(m_XTCommand.Live(_IdTrain, _NbrFields));

                    if ((_IdTrain.Equals(m_OldIDLSMEx) == true) && m_LoadManagement.CurrentElemPlaylistID > 0)
                    {
                        ResetInOut(3, _BatchCommand);
                        ForceRefreshIDLsm();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loop mode: 0 for a clip whose LsmID is 0, otherwise the loop mode last polled, so
        /// reloading a clip keeps the player's looping.
        /// </summary>
        public void DoPreloadClip(IDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play, PlayersXT _CallingPlayerXTManager, bool _ResetInOutSetByUser, BatchCommand.BatchCommand _BatchCommand)
        {
            DoPreloadClip(_clip, _field, _borneType, _borneIn, _borneOut, _play, _CallingPlayerXTManager, _ResetInOutSetByUser, _clip.LsmID.Value == 0 ? (byte)0 : m_OldLoopMode, _BatchCommand);
        }

        /// <summary>
        /// Passes false for loading on the train.
        /// </summary>
        public void DoPreloadClip(IDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play, PlayersXT _CallingPlayerXTManager, bool _ResetInOutSetByUser, byte _loopMode, BatchCommand.BatchCommand _BatchCommand)
        {
            DoPreloadClip(_clip, _field, _borneType, _borneIn, _borneOut, _play, _CallingPlayerXTManager, _ResetInOutSetByUser, _loopMode, false, _BatchCommand);

        }

        /// <summary>
        /// Chooses the preload state and speed. Playing uses unit speed (SPEED_DENOMI over
        /// SPEED_DENOMI) unless the player is already moving, in which case its current speed is
        /// kept; with a loop mode, a reverse speed is turned forward. Without play, the user
        /// setting ForceSpeedParameterInEdit selects either a preload that keeps unit speed or a
        /// plain preload at 0/0.
        /// </summary>
        public void DoPreloadClip(IDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play, PlayersXT _CallingPlayerXTManager, bool _ResetInOutSetByUser, byte _loopMode, bool _LoadOnTrainIfPossible, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (_play)
                {
                    short speedN = RenlaNix.CIPRemoteConstants.SPEED_DENOMI;
                    ushort speedD = RenlaNix.CIPRemoteConstants.SPEED_DENOMI;

                    // InfoPlayer is read up to three times here, and each read refreshes. A null
                    // result throws; the catch logs it and nothing is preloaded.
                    if (InfoPlayer.SpeedN.Value != 0)
                    {
                        speedN = InfoPlayer.SpeedN.Value;
                        speedD = (ushort)InfoPlayer.SpeedD.Value;
                        // Example: speed -50/100 with loop mode 1 becomes 50/100.
                        if (_loopMode != 0x00 && speedN < 0)
                            speedN = Math.Abs(speedN);
                    }
                    PreloadClip(_clip, _field, _borneType, _borneIn, _borneOut, _loopMode, (byte)PlayerState.STATE_PRELOAD_AND_PLAY, speedN, speedD, _ResetInOutSetByUser, _LoadOnTrainIfPossible, _BatchCommand);
                }
                else
                {
                    bool KeepSpeedOnEdit = false;
                    UserManager.CUserManager.UserManager.GetUserSetting(SettingsID.ForceSpeedParameterInEdit, ref KeepSpeedOnEdit);

                    if (KeepSpeedOnEdit == true)
                    {
                        PreloadClip(_clip, _field, _borneType, _borneIn, _borneOut, _loopMode, (byte)PlayerState.STATE_PRELOAD_AND_PLAY_IF_SPEED_PARAM_KEPT, RenlaNix.CIPRemoteConstants.SPEED_DENOMI, RenlaNix.CIPRemoteConstants.SPEED_DENOMI, _ResetInOutSetByUser, _LoadOnTrainIfPossible, _BatchCommand);
                    }
                    else
                    {
                        PreloadClip(_clip, _field, _borneType, _borneIn, _borneOut, _loopMode, (byte)PlayerState.STATE_PRELOAD, 0, 0, _ResetInOutSetByUser, _LoadOnTrainIfPossible, _BatchCommand);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Preloads clip _IdLSM: from its start, or at timecode _TC (of type _TCType) when one is
        /// given; played when _Play, at the current speed when _KeepSpeed and the player is moving.
        /// </summary>
        internal void DoPreloadClipOnLsmID(bool _KeepSpeed, IDLSMEx _IdLSM, TimeCode _TC, bool _Play, Form _CallingForm, PlayersXT _CallingPlayerXTManager, BatchCommand.BatchCommand _BatchCommand, TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            try
            {
                // Without a timecode, the clip is preloaded from its start with loop mode 0. The
                // speed then follows DoPreloadClip's rule, which keeps a nonzero current speed
                // whatever _KeepSpeed says.
                if (_TC == null || _TC == TimeCode.Empty)
                {
                    DoPreloadClip(_IdLSM, 0, 0, 0, 0, _Play, _CallingPlayerXTManager, _ResetInOutSetByUser, (byte)0, _loadOnTrainIfPossible, _BatchCommand);
                    return;
                }
                // The speed stays 0/0 for a plain preload.
                short speedN = 0;
                ushort speedD = 0;
                if (_Play)
                {
                    // With _KeepSpeed on a moving player, the current speed is reused (for example
                    // 200/100); otherwise unit speed is used.
                    speedN = (short)(_KeepSpeed && InfoPlayer.SpeedN.Value != 0 ? InfoPlayer.SpeedN.Value : RenlaNix.CIPRemoteConstants.SPEED_DENOMI);
                    speedD = _KeepSpeed && InfoPlayer.SpeedN.Value != 0 ? (ushort)InfoPlayer.SpeedD.Value : (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI;
                }
                LsmSerialNum tcRef = new LsmSerialNum();
                tcRef.SerialNum.Value = _IdLSM.LsmSerialNum.Value;
                // The camera letter becomes a zero-based index ('A' gives 0, 'C' gives 2). The
                // video format comes from the timecode itself, and the In and Out timecodes are
                // left empty.
                PreloadClipByTc(_IdLSM, tcRef, (byte)(_IdLSM.Camera.Value - 'A'), _TC, TimeCode.Empty, TimeCode.Empty, 0, 0, (byte)_TC.VideoFormat,
                    (byte)(_Play ? PlayerState.STATE_PRELOAD_AND_PLAY : PlayerState.STATE_PRELOAD), speedN, speedD, _BatchCommand, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Common tail of the DoPreloadClip overloads: checks rights, clears any timeline audio
        /// config, then queues the mode builder's preload commands with all arguments passed on.
        /// </summary>
        private void PreloadClip(IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, byte _loopType, byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    UnsetAudioConfig();
                    _BatchCommand.AddCommandRange(m_XTCommand.PreloadClip(_IdLSM, _field, _borneType, _borneIn, _borneOut, _loopType, _Play, _speedN, _speedD, _ResetInOutSetByUser, _loadOnTrainIfPossible));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When the clip to preload is the one already tracked, the player will not report a new
        /// clip. The current element is therefore carried over as the next one and a refresh is
        /// forced, so the element association survives the reload.
        /// </summary>
        internal void PreloadClipByTc(IDLSMEx _IdLSM, LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut, byte _loopType, byte _Extended, byte _Format, byte _Play, short _speedN, ushort _speedD, BatchCommand.BatchCommand _BatchCommand, TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            try
            {
                if (CanIControl)
                {
                    if (_IdLSM.Equals(m_OldIDLSMEx) == true)
                    {
                        m_LoadManagement.NextElemPlaylistID = m_LoadManagement.CurrentElemPlaylistID;
                        ForceRefreshIDLsm();
                    }
                    _BatchCommand.AddCommandRange(m_XTCommand.PreloadClipByTc(_IdLSM, _TC, _TCIn, _TCOut, _loopType, _Extended, _Format, _Play, _speedN, _speedD, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears any pending element ID, because a playlist load reports its elements through the
        /// player. The last polled loop mode is passed on.
        /// </summary>
        public void PreloadPlaylist(byte _numPLst, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, bool _IsAGotoPrevious, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    m_LoadManagement.NextElemPlaylistID = -1;
                    UnsetAudioConfig();
                    _BatchCommand.AddCommandRange(m_XTCommand.PreloadPlaylist(_numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, m_OldLoopMode));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads a playlist element and its asset item from the database, checks the user's right
        /// to load clips from the element's playlist, then chains or preloads it. If the element
        /// fails to load, nothing happens and no error is shown. A missing asset item reports one
        /// of two errors, depending on LsmID.
        /// </summary>
        public void PreoladElemPlByTc(int ElemplID, bool _chain, bool _Play, BatchCommand.BatchCommand _BatchCommand, PlayersXT _CallingPlayerXTManager, Form _CallingForm)
        {
            try
            {
                PlaylistCtrlPlaylistElem PlaylistCtrlPlaylistElem = new PlaylistCtrlPlaylistElem();
                PlaylistCtrlPlaylistElem.ID.Value = ElemplID;
                if (PlaylistCtrlPlaylistElem.LoadFromDBEx())
                {
                    AssetItem CurrentAssetItem = new AssetItem();
                    CurrentAssetItem.ID.Value = PlaylistCtrlPlaylistElem.AssetItemID.Value;
                    if (CurrentAssetItem.LoadFromDB(false))
                    {
                        // Set before queuing so the next refresh attributes the new clip to this
                        // element.
                        m_LoadManagement.NextElemPlaylistID = ElemplID;

                        IDLSMEx _IdLSM = new IDLSMEx();
                        // Clip ID built from the asset item. An LsmID of 0 means the element has
                        // no clip, and timecode-based loading is used below.
                        _IdLSM.LsmSerialNum.Value = Convert.ToInt32(CurrentAssetItem.LsmSerialNum.Value);
                        _IdLSM.LsmID.Value = Convert.ToInt16(CurrentAssetItem.LsmID.Value);
                        _IdLSM.Camera.Value = Convert.ToChar(CurrentAssetItem.Camera.Value);


                        if (UserManager.CUserManager.UserManager.CanI(PLAYLIST.DO_LOAD_CLIP, new int[] { PlaylistCtrlPlaylistElem.PlaylistItemID.Value }))
                        {
                            if (_chain)
                            {
                                // The calling manager's check runs before any command is queued,
                                // in both the chain and the preload path.
                                _CallingPlayerXTManager.CheckIfAnUpdateWasNotInProgress();
                                if (_IdLSM.LsmID.Value != 0)
                                {
                                    Chain(_IdLSM, PlaylistCtrlPlaylistElem.VideoBorneIn.Value,
                                        (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI, (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI,
                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.BorneType.CLIP),
                                        PlaylistCtrlPlaylistElem.VideoBorneIn.Value,
                                        PlaylistCtrlPlaylistElem.VideoBorneOut.Value, _BatchCommand);
                                }
                                else
                                {
                                    Chain(_IdLSM, PlaylistCtrlPlaylistElem.VideoBorneIn.Value,
                                        (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI, (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI,
                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.BorneType.TIME_CODE), 0, 0, _BatchCommand);
                                }
                            }
                            else
                            {
                                _CallingPlayerXTManager.CheckIfAnUpdateWasNotInProgress();
                                if (_IdLSM.LsmID.Value != 0)
                                {
                                    DoPreloadClip(_IdLSM, PlaylistCtrlPlaylistElem.VideoBorneIn.Value,
                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.BorneType.CLIP),
                                        PlaylistCtrlPlaylistElem.VideoBorneIn.Value,
                                        PlaylistCtrlPlaylistElem.VideoBorneOut.Value, _Play, _CallingPlayerXTManager, false, 0, _BatchCommand);
                                }
                                else if (PlaylistCtrlPlaylistElem.TypeBorneIn.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.REL_TIMECODE)
                                {
                                    // Element with a relative timecode: bound type TIME_CODE, the
                                    // element's VideoBorneIn as the field, and no In or Out.
                                    DoPreloadClip(_IdLSM, PlaylistCtrlPlaylistElem.VideoBorneIn.Value,
                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.BorneType.TIME_CODE),
                                        0, 0, _Play, _CallingPlayerXTManager, false, 0, _BatchCommand);
                                }
                                else
                                {
                                    // Otherwise the element is preloaded by timecode, at the
                                    // current SDTI timecode minus the element's train delay, in
                                    // the element's video format and as time of day.
                                    PreloadClipByTc(_IdLSM, new LsmSerialNum(), 0,
                                        StatusPollingClient.GetSDTITcIn() - PlaylistCtrlPlaylistElem.TrainDelay.Value, TimeCode.Empty, TimeCode.Empty,
                                        0, 0, PlaylistCtrlPlaylistElem.VideoFormat.Value, 0, 0, 600, _BatchCommand, TC_PRIMARY.TC_TIME_OF_DAY, false, false);
                                }
                            }

                            // Set again after queuing. If the element's clip is already the
                            // tracked clip, the player won't report a change, so a refresh is
                            // forced.
                            m_LoadManagement.NextElemPlaylistID = ElemplID;
                            if (_IdLSM.Equals(m_OldIDLSMEx) == true)
                            {
                                ForceRefreshIDLsm();
                            }
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(_CallingForm, "GENERAL_ERROR_LOADCLIPDENIED");
                        }
                    }
                    else
                    {
                        // An asset item without a usable LsmID gets the no-clip message; otherwise
                        // the message names the LsmID.
                        if (CurrentAssetItem.LsmID.IsNull || CurrentAssetItem.LsmID.Value == 0)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(_CallingForm, "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIP");
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(_CallingForm, "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHLSMID", CurrentAssetItem.LsmID.ToString());
                        }
                        CLog.Log.AddError(m_LogType, "CPlayerControler :PreoladElemPlByTc = Cannot load the Clip :Clip not found " + CurrentAssetItem.LsmID.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads the playlist with the last loop mode. Unlike the overload with an element index,
        /// it leaves the pending element ID alone and forces no refresh.
        /// </summary>
        public void LoadPlaylist(short _numPLst, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    UnsetAudioConfig();
                    _BatchCommand.AddCommandRange(m_XTCommand.LoadPlaylist(_numPLst, m_OldLoopMode));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void LoadPlaylist(short _numPLst, int _elemeIndex, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    // Clears the pending element and forces a refresh before queuing, so the next
                    // poll re-reads the elements on air.
                    m_LoadManagement.NextElemPlaylistID = -1;
                    ForceRefreshIDLsm();
                    UnsetAudioConfig();
                    _BatchCommand.AddCommandRange(m_XTCommand.LoadPlaylist(_numPLst, _elemeIndex, m_OldLoopMode));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When the channel has no audio config yet, it looks up timeline _numPLst for this
        /// channel's serial number and applies its audio config. It then waits 500 ms on the
        /// calling thread and locks the timeline on this channel and the next (ChannelNum and
        /// ChannelNum + 1). That step runs even without control rights; the preload command itself
        /// needs CanIControl.
        /// </summary>
        public void PreloadTimeLine(byte _numPLst, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, byte _instance, bool _insFIFO, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (IPDirectorZalneVel.IsConfigSetted.Value == false)
                {

                    Timeline timeLine = new Timeline();
                    timeLine.LsmTimeLineNum.Value = _numPLst;
                    timeLine.LsmSerialNum.Value = m_ChannelInfo.LsmSerialNumber;

                    // Only the first match is used; no match skips the audio and lock step.
                    List<Timeline> lstTimeline = timeLine.SelectFromDB<Timeline>(false);
                    if (lstTimeline != null && lstTimeline.Count > 0)
                    {
                        timeLine = lstTimeline[0];
                        TimeLineUtil.SetAudioConfig(m_ChannelInfo.LsmSerialNumber, m_ChannelInfo.ChannelIndex, timeLine, m_AVSP);
                        Thread.Sleep(500);
                        PlayerInfo pPGM = new PlayerInfo();
                        PlayerInfo pPVW = new PlayerInfo();

                        pPGM.LsmSerialNum.Value = m_ChannelInfo.LsmSerialNumber;
                        pPVW.LsmSerialNum.Value = m_ChannelInfo.LsmSerialNumber;

                        pPGM.Num.Value = (byte)m_ChannelInfo.ChannelNum;
                        pPVW.Num.Value = (byte)(pPGM.Num.Value + 1);

                        List<PlayerInfo> cPlayers = new List<PlayerInfo>(new PlayerInfo[] { pPGM, pPVW });
                        ChannelManager.CChannelManager.ChannelManager.LockTimeline(true, cPlayers);
                    }
                }

                if (CanIControl)
                {
                    // The preload command carries the current user ID along with the link values.
                    _BatchCommand.AddCommand(new BatchCommandPreloadTimeLine(this.PlayerMachineID, this.PlayerChannelNumber, _numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _instance, _insFIFO, UserManager.CUserManager.UserManager.UserID));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Built directly, independent of the current mode; _irqToReach is passed on as it stands.
        /// </summary>
        public void ReSync(BatchCommand.BatchCommand _BatchCommand, uint _irqToReach)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommand(new BatchCommandResyncPlayer(this.PlayerMachineID, this.PlayerChannelNumber, _irqToReach));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queued directly with the link values and bounds, without going through the mode builder.
        /// </summary>
        public void SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommand(new BatchCommandSetLimit(this.PlayerMachineID, this.PlayerChannelNumber, _borneType, _borneIn, _borneOut));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetLoop(byte _loop, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetLoop(_loop));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same element translation as Next, but queues Skip instead.
        /// </summary>
        public void Skip(BatchCommand.BatchCommand _BatchCommand, PlaylistElem _Elem)
        {
            try
            {
                if (CanIControl)
                {
                    if (_Elem != null)
                    {
                        InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(this.PlayerMachineID);
                        if (infoPlayers != null && PlayerChannelNumberIndex < infoPlayers.InfoPlayerList.Length)
                        {
                            byte NumPlaylist = infoPlayers.InfoPlayerList[PlayerChannelNumberIndex].Value.NumPLst.Value;
                            uint NewIndexElem = (uint)CPlayerControler.GetCorrespondingElemIDForThisPlaylist(_Elem, NumPlaylist, this.PlayerMachineID);
                            if (NewIndexElem > 0)
                            {
                                _BatchCommand.AddCommandRange(m_XTCommand.Skip(NewIndexElem));
                            }
                        }
                    }
                    else
                    {
                        _BatchCommand.AddCommandRange(m_XTCommand.Skip(0));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Step(int _inc, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.Step(_inc));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void StopPlay(bool _VerifyOnAir, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.StopPlay(_VerifyOnAir));
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Take(TakeInfos _TakeInfos, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.Take(_TakeInfos));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ResetBlackScreen(BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.ResetBlackScreen());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetBlackScreen(BatchCommand.BatchCommand _BatchCommand, bool _SetToIdle, SetBlackScreenColor _SetBlackScreenColor)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetBlackScreen(_SetToIdle, _SetBlackScreenColor));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the SetIn and SetOut memos first, so the next SetIn and SetOut always send. With
        /// a null batch, or before a builder exists, only the memos are cleared. Without control
        /// rights, nothing happens.
        /// </summary>
        public void ResetInOut(byte _maskReset, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    m_OldSetInTimeCodeIn = TimeCode.Empty;
                    m_OldSetInExtended = 0;
                    m_OldSetInFormat = 0;
                    m_OldSetInTCType = TC_PRIMARY.TC_INVALID;

                    m_OldSetOutTimeCodeIn = TimeCode.Empty;
                    m_OldSetOutExtended = 0;
                    m_OldSetOutFormat = 0;
                    m_OldSetOutTCType = TC_PRIMARY.TC_INVALID;

                    if (_BatchCommand != null && m_XTCommand != null)
                    {
                        _BatchCommand.AddCommandRange(m_XTCommand.ResetInOut(_maskReset));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queues the In point only when something changed since the last SetIn: the timecode,
        /// extended flag, format, timecode type or tracked clip, or the player reports an
        /// InSetByUser that differs from this timecode. Example: two calls with the same values
        /// while the player still reports that In, and the second call queues nothing.
        /// </summary>
        public void SetIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeIn, byte _Extended, byte _Format, BatchCommand.BatchCommand _BatchCommand, TC_PRIMARY _TCType)
        {
            try
            {
                if (CanIControl)
                {
                    // Each InfoPlayer read here runs a refresh, which can replace CurrentClipID
                    // before it is compared.
                    if (m_OldSetInTimeCodeIn != _TimeCodeIn || (m_OldSetInTimeCodeIn == _TimeCodeIn && InfoPlayer != null && InfoPlayer.InSetByUser != null && InfoPlayer.InSetByUser.Value != _TimeCodeIn) || m_OldSetInExtended != _Extended || m_OldSetInFormat != _Format || m_OldSetInTCType != _TCType || m_OldSetInCurrentClipID != CurrentClipID)
                    {
                        _BatchCommand.AddCommandRange(m_XTCommand.setIn(_LsmSerialNumTCRef, _idxCamTCRef, _TimeCodeIn, _Extended, _Format, _TCType));
                        m_OldSetInTimeCodeIn = _TimeCodeIn;
                        m_OldSetInExtended = _Extended;
                        m_OldSetInFormat = _Format;
                        m_OldSetInTCType = _TCType;
                        // The memo is updated when the command is queued, not when the player
                        // confirms it.
                        m_OldSetInCurrentClipID = CurrentClipID;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same rules as SetIn, applied to the Out point and OutSetByUser.
        /// </summary>
        public void SetOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, byte _Extended, byte _Format, BatchCommand.BatchCommand _BatchCommand, TC_PRIMARY _TCType)
        {
            try
            {
                if (CanIControl)
                {
                    if (m_OldSetOutTimeCodeIn != _TimeCodeOut || (m_OldSetOutTimeCodeIn == _TimeCodeOut && InfoPlayer != null && InfoPlayer.OutSetByUser != null && InfoPlayer.OutSetByUser.Value != _TimeCodeOut) || m_OldSetOutExtended != _Extended || m_OldSetOutFormat != _Format || m_OldSetOutTCType != _TCType || m_OldSetOutCurrentClipID != CurrentClipID)
                    {
                        _BatchCommand.AddCommandRange(m_XTCommand.setOut(_LsmSerialNumTCRef, _idxCamTCRef, _TimeCodeOut, _Extended, _Format, _TCType));
                        m_OldSetOutTimeCodeIn = _TimeCodeOut;
                        m_OldSetOutExtended = _Extended;
                        m_OldSetOutFormat = _Format;
                        m_OldSetOutTCType = _TCType;
                        m_OldSetOutCurrentClipID = CurrentClipID;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// MarkIn and MarkOut mark at the player's current position through the mode builder; no
        /// timecode is passed.
        /// </summary>
        public void MarkIn(BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.MarkIn());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MarkOut(BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.MarkOut());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This overload passes no limits; the overload below also passes In and Out limits to the
        /// builder.
        /// </summary>
        public void GotoTc(TimeCode _TC, int _Pos, BatchCommand.BatchCommand _BatchCommand, bool _play, TC_PRIMARY _TCType)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.GotoTC(_TC, _Pos, _play, _TCType));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void GotoTc(TimeCode _TC, int _Pos, bool _play, TC_PRIMARY _TCType, TimeCode _limitIn, TimeCode _limitOut, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.GotoTC(_TC, _Pos, _play, _TCType, _limitIn, _limitOut));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void GotoElement(ushort _index, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.GotoElement(_index));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetImgMode(LsmChannelImgMode _ImgMode, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetImgMode(_ImgMode));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public bool IsRecueOnPreloadClip(IDLSMEx _IDLSMEx)
        {
            bool bAnswer = false;
            return bAnswer;
        }

        public bool IsRecueOnPreloadPlaylist(byte _numPLst, ushort _position)
        {
            return false;
        }

        #endregion

        #region RefreshIDLsm
        /// <summary>
        /// Return the status of the associated player
        /// </summary>
        /// <param name="_currentInfoPlay"></param>
        /// <returns></returns>
        private enumDiffModePlayer getStatusForThePlayer(InfoPlayer _currentInfoPlay)
        {
            enumDiffModePlayer modePlayerStatusToReturn = enumDiffModePlayer.NONE;
            // Set of the DiffMode
            try
            {
                byte Status = _currentInfoPlay.Status.Value;
                // Decision table on two status bits. DIFF and FLIP both set gives TL_DIFF for a
                // timeline, otherwise PLST_DIFF when ForceMode is 0 and PLST_EDIT when it isn't.
                // DIFF alone gives TL_EDIT or PLST_EDIT. FLIP alone gives CLIP_DIFF, and neither
                // gives CLIP_EDIT. An exception leaves NONE.
                if ((Status & (byte)Flg.FLG_STA_DIFF) != 0)
                {
                    if ((Status & (byte)Flg.FLG_STA_FLIP) != 0)
                    {

                        if (_currentInfoPlay.IsTimeLine.Value != 0)
                        {
                            modePlayerStatusToReturn = enumDiffModePlayer.TL_DIFF;
                        }
                        else if (_currentInfoPlay.ForceMode.Value == 0)
                        {
                            modePlayerStatusToReturn = enumDiffModePlayer.PLST_DIFF;
                        }
                        else
                        {
                            modePlayerStatusToReturn = enumDiffModePlayer.PLST_EDIT;
                        }
                    }
                    else
                    {
                        if (_currentInfoPlay.IsTimeLine.Value != 0)
                        {
                            modePlayerStatusToReturn = enumDiffModePlayer.TL_EDIT;
                        }
                        else
                        {
                            modePlayerStatusToReturn = enumDiffModePlayer.PLST_EDIT;
                        }
                    }
                }
                else
                {
                    if ((Status & (byte)Flg.FLG_STA_FLIP) != 0)
                    {
                        modePlayerStatusToReturn = enumDiffModePlayer.CLIP_DIFF;
                    }
                    else
                    {
                        modePlayerStatusToReturn = enumDiffModePlayer.CLIP_EDIT;
                    }
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return modePlayerStatusToReturn;
        }

        /// <summary>
        /// Only sets a flag. The refresh itself happens on the next read of InfoPlayer or the next
        /// direct call of RefreshIDLsmFromInfoPlayer.
        /// </summary>
        public void ForceRefreshIDLsm()
        {
            try
            {
                m_ForceRefresh = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Refresh of the DiffModePlayer when ChangedInfoPlayDB has been received
        /// and set state of Player
        /// </summary>
        private void RefreshIDLsmFromInfoPlayer()
        {
            try
            {
                bool bPlaylistElemIdChanged = false;
                bool bUpdateClipType = false;


                // Nothing happens when no status was polled or the list is shorter than the index.
                InfoPlayers infoPlays = StatusPollingClient.GetInfoPlayers(PlayerMachineID);
                if (infoPlays != null && PlayerChannelNumberIndex < infoPlays.InfoPlayerList.Length)
                {

                    // The mode is computed here from the poll itself, independently of
                    // DiffModePlayer, which the static thread sets.
                    enumDiffModePlayer modePlayerStatus = getStatusForThePlayer(infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value);
                    int curPlaylistElemId = -1;
                    int curPlaylistElemIdPrev = -1;
                    if (modePlayerStatus == enumDiffModePlayer.PLST_DIFF || modePlayerStatus == enumDiffModePlayer.PLST_EDIT)
                    {
                        // The database lookup runs only when the raw element number changes.
                        // Example: idElem going from 5 to 6 looks up element number 6 on this
                        // serial and flags the change; a repeated 6 reuses CurrentElemIDONAIR.
                        if (m_OldPlaylistElemID != (int)(infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.idElem.Value)
                        {
                            m_OldPlaylistElemID = (int)(infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.idElem.Value;

                            // Identification of the SDO's playlist ID with the PlaylistID in the project
                            curPlaylistElemId = GetPlayListElemId(PlayerMachineID, infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.idElem.Value);

                            bPlaylistElemIdChanged = true;
                        }
                        else
                        {

                            curPlaylistElemId = m_LoadManagement.CurrentElemIDONAIR;
                        }

                        // The previewed element is translated the same way and stored at once as
                        // NextElemIDONAIR.
                        if (m_OldPlaylistNextElemID != (int)(infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.idElemPrv.Value)
                        {
                            m_OldPlaylistNextElemID = (int)(infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.idElemPrv.Value;

                            // Identification of the SDO's playlist ID with the PlaylistID in the project
                            curPlaylistElemIdPrev = GetPlayListElemId(PlayerMachineID, infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.idElemPrv.Value);

                            m_LoadManagement.NextElemIDONAIR = curPlaylistElemIdPrev;
                        }
                    }
                    else
                    {
                        // Outside playlist modes, a rolling player reports its element ID directly
                        // in RollElemPlNum, with 0 and int.MaxValue meaning none. In any other
                        // state, both raw numbers return to -1.
                        if (m_StatePlayer == enumStatePlayer.ROLL)
                        {
                            if ((infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.RollElemPlNum != 0) &&
                                (infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.RollElemPlNum != int.MaxValue))
                            {
                                curPlaylistElemId = infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.RollElemPlNum.Value;
                            }
                            m_OldPlaylistNextElemID = -1;
                        }
                        else
                        {
                            m_OldPlaylistElemID = -1;
                            m_OldPlaylistNextElemID = -1;
                        }
                        m_LoadManagement.NextElemIDONAIR = m_OldPlaylistNextElemID;

                    }

                    // While no asset item is known, this retries at most every ten seconds: from
                    // the current element when the player has no clip, otherwise from the tracked
                    // clip ID. A success resets the tracked clip, so the change test below fires
                    // and reloads the info.
                    if (m_CurrentAssetItemID == -1 && ((DateTime.Now - m_LastCheckAssetItemID).TotalSeconds) > 10)
                    {
                        m_LastCheckAssetItemID = DateTime.Now;
                        if (infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.IdClip.Value.LsmID.Value == 0 && curPlaylistElemId > 0 && m_LoadManagement.CurrentPlaylistElem != null && m_LoadManagement.CurrentPlaylistElem.AssetItemID.Value > 0)
                            m_CurrentAssetItemID = m_LoadManagement.CurrentPlaylistElem.AssetItemID.Value;
                        else
                            m_CurrentAssetItemID = CPlayerControler.sGetAssetItemIDFromIDLSMEx(m_OldIDLSMEx, out m_CurrentAssetID);

                        if (m_CurrentAssetItemID != -1)
                        {
                            m_OldIDLSMEx.Reset(true);
                        }
                    }
                    // Reprocesses when any of these holds: the polled clip ID differs from the
                    // tracked one; a rolling player's element changed; a refresh was forced
                    // outside playlist modes; the mode entered or left a playlist mode with no
                    // element pending; or, in a playlist mode, the on-air element changed. A
                    // forced refresh in a playlist mode does not trigger by itself, and its flag
                    // stays set.
                    if (m_OldIDLSMEx.Equals((infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.IdClip.Value) == false ||
                        (curPlaylistElemId > 0 && StatePlayer == enumStatePlayer.ROLL && m_LoadManagement.CurrentElemIDONAIR != curPlaylistElemId) ||
                        (m_ForceRefresh && modePlayerStatus != enumDiffModePlayer.PLST_DIFF && modePlayerStatus != enumDiffModePlayer.PLST_EDIT) ||
                        (m_oldDiffModePlayer != modePlayerStatus && m_LoadManagement.NextElemPlaylistID <= 0 && (modePlayerStatus == enumDiffModePlayer.PLST_DIFF || modePlayerStatus == enumDiffModePlayer.PLST_EDIT || m_oldDiffModePlayer == enumDiffModePlayer.PLST_DIFF || m_oldDiffModePlayer == enumDiffModePlayer.PLST_EDIT)) ||
                        (m_LoadManagement.CurrentElemIDONAIR != curPlaylistElemId && (modePlayerStatus == enumDiffModePlayer.PLST_DIFF || modePlayerStatus == enumDiffModePlayer.PLST_EDIT)))
                    {
                        if (m_ForceRefresh && modePlayerStatus != enumDiffModePlayer.PLST_DIFF && modePlayerStatus != enumDiffModePlayer.PLST_EDIT)
                        {
                            m_ForceRefresh = false;
                        }

                        // Remembered so the mode-change trigger fires once per transition.
                        m_oldDiffModePlayer = modePlayerStatus;

                        bool bElemPlaylistIdChanged = false;

                        // For a playlist or a rolling element, the on-air element becomes current
                        // and CurrentElemPlaylistID is cleared. A roll also drops the pending
                        // element.
                        if (modePlayerStatus == enumDiffModePlayer.PLST_DIFF || modePlayerStatus == enumDiffModePlayer.PLST_EDIT || (StatePlayer == enumStatePlayer.ROLL && curPlaylistElemId > 0))
                        {
                            m_LoadManagement.CurrentElemPlaylistID = -1;
                            m_LoadManagement.CurrentElemIDONAIR = curPlaylistElemId;
                            bElemPlaylistIdChanged = true;

                            if (StatePlayer == enumStatePlayer.ROLL && curPlaylistElemId > 0)
                            {
                                m_LoadManagement.NextElemPlaylistID = -1;
                            }
                        }
                        else
                        {
                            // In clip modes, the pending element becomes the current one. Example:
                            // PreoladElemPlByTc sets NextElemPlaylistID to 42; when the new clip
                            // is reported, CurrentElemPlaylistID becomes 42 and the change is
                            // flagged. The pending value is then cleared, unless a roll with a
                            // roll playlist number is running.
                            m_LoadManagement.CurrentElemIDONAIR = -1;
                            m_LoadManagement.NextElemIDONAIR = -1;
                            if (m_LoadManagement.CurrentElemPlaylistID != m_LoadManagement.NextElemPlaylistID)
                            {
                                m_LoadManagement.CurrentElemPlaylistID = m_LoadManagement.NextElemPlaylistID;
                                bElemPlaylistIdChanged = true;
                            }
                            if (StatePlayer != enumStatePlayer.ROLL || infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.RollPaylistNum.Value == 0 || infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.RollPaylistNum.Value == int.MaxValue)
                            {
                                m_LoadManagement.NextElemPlaylistID = -1;

                            }
                        }
                        // A real clip (LsmID above 0) replaced by one with LsmID 0 causes the
                        // player's In and Out to be sent again below.
                        if (m_OldIDLSMEx.LsmID.Value > 0 && m_OldIDLSMEx.Equals((infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.IdClip.Value) == false && (infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.IdClip.Value.LsmID.Value == 0)
                        {
                            bUpdateClipType = true;
                        }
                        // A clone is stored rather than the polled object itself.
                        m_OldIDLSMEx = (IDLSMEx)(infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.IdClip.Value.Clone();

                        // With no clip, the asset item comes from the current element; otherwise
                        // it comes from the clip ID.
                        if ((infoPlays.InfoPlayerList[PlayerChannelNumberIndex]).Value.IdClip.Value.LsmID.Value == 0 && curPlaylistElemId > 0 && curPlaylistElemId > 0)
                        {
                            m_CurrentAssetItemID = CPlayerControler.sGetassetItemIDFromElemID(curPlaylistElemId);
                        }
                        else
                        {
                            m_CurrentAssetItemID = CPlayerControler.sGetAssetItemIDFromIDLSMEx(m_OldIDLSMEx, out m_CurrentAssetID);
                        }
                        // Fills the Current* properties for the newly resolved asset item.
                        m_LoadManagement.GetLoadedInfo(m_CurrentAssetItemID);

                        // An element marked as a virtual clip with no asset item keeps
                        // m_ForceRefresh set, so every later refresh outside playlist modes
                        // reprocesses.
                        if (m_LoadManagement.CurrentPlaylistElem != null && m_LoadManagement.CurrentPlaylistElem.IsVirtualClip.Value == true && m_LoadManagement.CurrentPlaylistElem.AssetItemID.Value == 0)
                        {
                            m_ForceRefresh = true;
                        }

                        // The displayed timecode type follows the loaded asset.
                        m_TCToDisplay = m_LoadManagement.CurrentAsset.PrimaryType.Value;

                        // Set without the event, and only while NONE, so that a command builder
                        // exists before the static thread reports the mode. UpdateXTCommand then
                        // picks the builder.
                        if (m_DiffModePlayer == enumDiffModePlayer.NONE && m_DiffModePlayer != modePlayerStatus)
                        {
                            m_DiffModePlayer = modePlayerStatus;
                        }
                        UpdateXTCommand();

                        // CurrentElemPlUpdated fires here only when the element changed and the
                        // force flag is still set, that is, in playlist modes or for virtual
                        // clips.
                        if (m_ForceRefresh == true)
                        {
                            if (bElemPlaylistIdChanged && CurrentElemPlUpdated != null)
                            {
                                CurrentElemPlUpdated(this);   //MAY HAVE TO UPDATE FROM THERE 
                            }
                        }

                        // In and Out are sent as the TOD or the user timecode, according to
                        // m_TCToDisplay.
                        if (bUpdateClipType)
                        {
                            if (InSetByUser != null)
                            {
                                if (m_TCToDisplay == TC_PRIMARY.TC_TIME_OF_DAY)
                                {
                                    InSetByUser(infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.InSetByUserTOD.Value);
                                }
                                else
                                {
                                    InSetByUser(infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.InSetByUserUSR.Value);
                                }
                            }
                            if (OutSetByUser != null)
                            {
                                if (m_TCToDisplay == TC_PRIMARY.TC_TIME_OF_DAY)
                                {
                                    OutSetByUser(infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.OutSetByUserTOD.Value);
                                }
                                else
                                {
                                    OutSetByUser(infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.OutSetByUserUSR.Value);
                                }
                            }
                        }
                    }

                    // Runs on every refresh, whether or not the clip changed. It uses the
                    // DiffModePlayer set by the state machine rather than the mode computed above.
                    if (DiffModePlayer == enumDiffModePlayer.CLIP_DIFF || DiffModePlayer == enumDiffModePlayer.CLIP_EDIT)
                    {
                        m_OldLoopMode = (byte)infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.ClipLoopType;
                    }
                    else
                    {
                        if (infoPlays.InfoPlayerList[PlayerChannelNumberIndex].Value.LoopPlaylist)
                            m_OldLoopMode = (byte)1;
                        else
                            m_OldLoopMode = (byte)0;
                    }

                    // If the element number changed but the on-air ID was not updated, the raw
                    // number is forgotten, so the next refresh looks it up again.
                    if (bPlaylistElemIdChanged && m_LoadManagement.CurrentElemIDONAIR != curPlaylistElemId)
                    {
                        m_OldPlaylistElemID = -1;
                    }
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Maps the raw element number p on the player with serial PlayerMachineID to the element's
        /// database ID. It returns -1 when nothing matches, the value is NULL, or the query fails
        /// or throws. Only the first row is read.
        /// </summary>
        private int GetPlayListElemId(uint PlayerMachineID, uint p)
        {
            CIpRemoteDb.CIpRemoteDb CIpDB = null;
            SqlDataReader DataReader = null;
            int res = -1;
            try
            {
                CIpDB = new CIpRemoteDb.CIpRemoteDb("GetPlayListElemId", m_LogType);

                // Check if PlaylistItemId is the same
                string strQuery = "select id from PlaylistElem where PlaylistElemNum = @1 and PlaylistItemId in (select id from dbo.PlaylistItem where LsmSerialNum = @2)";

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TorvoLinRDef_Status = CIpDB.Select(ref DataReader, strQuery, p, PlayerMachineID);

                if (TorvoLinRDef_Status == TorvoLinReturnCode.General.Default.OK && DataReader.Read() && !DataReader.IsDBNull(0))
                {
                    res = DataReader.GetInt32(0);

                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (DataReader != null) { DataReader.Close(); DataReader = null; }
                    if (CIpDB != null) { CIpDB.Destroy(); CIpDB = null; }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return res;
        }

        #endregion

        #region DB

        /// <summary>
        /// Queues the mode builder's SetNext for a clip ID.
        /// </summary>
        public void SetNext(BatchCommand.BatchCommand _BatchCommand, IDLSMEx _lsmID)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetNext(_lsmID));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetNext(BatchCommand.BatchCommand _BatchCommand, PlaylistElem _ple, uint _videoBorneOut)
        {
            try
            {
                if (CanIControl)
                {
                    // Reads InfoPlayer, which refreshes, to get the clip's video format. A null
                    // InfoPlayer is logged and nothing is queued.
                    _BatchCommand.AddCommandRange(m_XTCommand.SetNext(_ple, this.InfoPlayer.VideoFormatTcClip.Value, _videoBorneOut));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ClearNext(BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.ClearNext());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        // Fait passer le clip en current
        // Utilisé notamment quand on valide un recueOnPreload, car le player affichera le "next" comme le clip
        // "current"...
        public void SetCurrent(BatchCommand.BatchCommand _BatchCommand, IDLSMEx _IdLSM, bool _Play, Form _CallingForm, PlayersXT _CallingPlayerXTManager)
        {
            bool bSetVarSpeed = false;
            try
            {

                if (CanIControl)
                {
                    // This InfoPlayer read also refreshes. The clone keeps the speed as it was
                    // before the preload is queued.
                    InfoPlayer cInitialInfoPlayer = (InfoPlayer)this.InfoPlayer.Clone();

                    if (_Play && cInitialInfoPlayer != null && cInitialInfoPlayer.SpeedN.Value != 0)
                    {
                        bSetVarSpeed = true;
                    }

                    // Passes an empty timecode, so the clip is preloaded from its start with In
                    // and Out reset and no train load.
                    DoPreloadClipOnLsmID(bSetVarSpeed, _IdLSM, TimeCode.Empty, _Play, _CallingForm, _CallingPlayerXTManager, _BatchCommand, TC_PRIMARY.TC_SYSTEM, true, false);

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears a timeline audio config by applying none. It is called before clip, live, chain
        /// and playlist loads, so a previous timeline's audio setup is not left on the channel.
        /// </summary>
        private void UnsetAudioConfig()
        {
            try
            {
                if (IPDirectorZalneVel.IsConfigSetted.Value == true)
                {
                    TimeLineUtil.SetAudioConfig(m_ChannelInfo.LsmSerialNumber, m_ChannelInfo.ChannelIndex, null, m_AVSP);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Roll

        /// <summary>
        /// The roll settings below follow the common pattern: a rights check, then the commands
        /// returned by the mode builder.
        /// </summary>
        public void SetEndCuePreroll(ushort _ValPreroll, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetEndCuePreroll(_ValPreroll));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetPostRollDuration(short _postRollDuration, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetPostRollDuration(_postRollDuration));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetEndCue(bool _endCueOn_Off, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetEndCue(_endCueOn_Off));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetEndCueParam(byte _numGPI, byte _TypeGpi, ushort _duration, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetEndCueParam(_numGPI, _TypeGpi, _duration));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetPostRoll(ushort _postRollType, bool _nextBreak, BatchCommand.BatchCommand _batchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _batchCommand.AddCommandRange(m_XTCommand.SetPostRoll(_postRollType, _nextBreak));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetAsRunLog(bool _Active, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                if (CanIControl)
                {
                    _BatchCommand.AddCommandRange(m_XTCommand.SetAsRunLog(_Active));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion /Roll

        #region TimeLine

        /// <summary>
        /// Unlike the other command methods, this queues without checking CanIControl.
        /// </summary>
        public void TLPlaySync(byte _numTL, uint _Delta, byte _instance, byte _addInFifo, BatchCommand.BatchCommand _BatchCommand)
        {
            try
            {
                _BatchCommand.AddCommandRange(m_XTCommand.TLPlaySync(_numTL, _Delta, _instance, _addInFifo));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reloads the Current* info for a given asset item without touching the tracked clip.
        /// </summary>
        public void GetLoadedInfoFromLoadManagement(int _assetItemID)
        {
            try
            {
                m_LoadManagement.GetLoadedInfo(_assetItemID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion /TimeLine

        #endregion

        #region Status polling event management

        /// <summary>
        /// Forwards any CtrlPlay config change while linked, without filtering by machine or
        /// channel.
        /// </summary>
        private void CStatusPolling_configPropertyChanged_CtrlPlay(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked)
                {
                    if (ConfigPropertyChanged_CtrlPlay != null)
                    {
                        ConfigPropertyChanged_CtrlPlay();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Payload layout, also built by ResendEvents: [0] target channel, [2] frame, [3] TOD
        /// timecode, [4] user timecode. Only events for this machine and channel number (index + 1)
        /// are forwarded, as TOD or user timecode according to m_TCToDisplay.
        /// </summary>
        private void CStatusPolling_playerPropertyChanged_InSetByUser(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked && e != null)
                {
                    RenlaNix.CEventData oE = (RenlaNix.CEventData)e;
                    RenlaNix.DragDropChannel _DragDropChannel = (RenlaNix.DragDropChannel)((object[])oE.objParameters)[0];
                    if (_DragDropChannel.RoutageMachineNum == this.PlayerMachineID && _DragDropChannel.ChannelNum == this.PlayerChannelNumberIndex + 1)
                    {
                        TimeCode _FrameIn = (TimeCode)((object[])oE.objParameters)[2];
                        TimeCode _TimeCodeTOD = (TimeCode)((object[])oE.objParameters)[3];
                        TimeCode _TimeCodeUSR = (TimeCode)((object[])oE.objParameters)[4];

                        if (InSetByUser != null)
                        {
                            if (m_TCToDisplay == TC_PRIMARY.TC_TIME_OF_DAY)
                            {
                                InSetByUser(_TimeCodeTOD);
                            }
                            else
                            {
                                InSetByUser(_TimeCodeUSR);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CStatusPolling_playerPropertyChanged_InSetByUserField(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked && e != null)
                {
                    RenlaNix.CEventData oE = (RenlaNix.CEventData)e;
                    RenlaNix.DragDropChannel _DragDropChannel = (RenlaNix.DragDropChannel)((object[])oE.objParameters)[0];

                    // Same machine and channel filter as above; [2] is forwarded as a uint.
                    if (_DragDropChannel.RoutageMachineNum == this.PlayerMachineID && _DragDropChannel.ChannelNum == this.PlayerChannelNumberIndex + 1)
                    {
                        if (InSetByUserInField != null)
                            InSetByUserInField((uint)((object[])oE.objParameters)[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Out counterpart of the In handler, with the same payload layout.
        /// </summary>
        private void CStatusPolling_playerPropertyChanged_OutSetByUser(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked && e != null)
                {
                    RenlaNix.CEventData oE = (RenlaNix.CEventData)e;
                    RenlaNix.DragDropChannel _DragDropChannel = (RenlaNix.DragDropChannel)((object[])oE.objParameters)[0];
                    if (_DragDropChannel.RoutageMachineNum == this.PlayerMachineID && _DragDropChannel.ChannelNum == this.PlayerChannelNumberIndex + 1)
                    {
                        TimeCode _FrameIn = (TimeCode)((object[])oE.objParameters)[2];
                        TimeCode _TimeCodeTOD = (TimeCode)((object[])oE.objParameters)[3];
                        TimeCode _TimeCodeUSR = (TimeCode)((object[])oE.objParameters)[4];

                        if (OutSetByUser != null)
                        {
                            if (m_TCToDisplay == TC_PRIMARY.TC_TIME_OF_DAY)
                            {
                                OutSetByUser(_TimeCodeTOD);
                            }
                            else
                            {
                                OutSetByUser(_TimeCodeUSR);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Out counterpart of the In field handler.
        /// </summary>
        private void CStatusPolling_playerPropertyChanged_OutSetByUserField(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked && e != null)
                {
                    RenlaNix.CEventData oE = (RenlaNix.CEventData)e;
                    RenlaNix.DragDropChannel _DragDropChannel = (RenlaNix.DragDropChannel)((object[])oE.objParameters)[0];

                    if (_DragDropChannel.RoutageMachineNum == this.PlayerMachineID && _DragDropChannel.ChannelNum == this.PlayerChannelNumberIndex + 1)
                    {
                        if (OutSetByUserInField != null)
                            OutSetByUserInField((uint)((object[])oE.objParameters)[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// [2] carries the new next clip ID for this channel.
        /// </summary>
        private void StatusPollingClient_playerPropertyChanged_IDNextClip(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked && e != null)
                {
                    RenlaNix.CEventData oE = (RenlaNix.CEventData)e;
                    RenlaNix.DragDropChannel _DragDropChannel = (RenlaNix.DragDropChannel)((object[])oE.objParameters)[0];
                    if (_DragDropChannel.RoutageMachineNum == this.PlayerMachineID && _DragDropChannel.ChannelNum == this.PlayerChannelNumberIndex + 1)
                    {
                        if (NextClipChanged != null)
                            NextClipChanged((IDLSMEx)((object[])oE.objParameters)[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void StatusPollingClient_ipDirectorZalneVelChanged_lockTimeline(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked)
                {
                    RenlaNix.CEventData oE = (RenlaNix.CEventData)e;
                    // Matches [3] against the channel's serial number and [0] against its channel
                    // number, both parsed from their string forms.
                    if ((IpDirectorZalneVelChanged_IsTimelineLocked != null) && (int.Parse(((object[])oE.objParameters)[3].ToString()) == m_ChannelInfo.LsmSerialNumber) && (int.Parse(((object[])oE.objParameters)[0].ToString()) == m_ChannelInfo.ChannelNum))
                            IpDirectorZalneVelChanged_IsTimelineLocked(this);                    
                                
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void StatusPollingClient_playerPropertyChanged_IDClip(object sender, EventArgs e)
        {
            // Pour l'instant, on ne trappe pas cet event car trop tot :
            // IDLsmEx n'est mis à jour qu'après, lors du RefreshIdLsm
        }

        /// <summary>
        /// Fires for any PGM or PRV change. LoadChannelInfo rebuilds the name suffix and PgmPrvType
        /// before subscribers are told.
        /// </summary>
        private void CStatusPolling_ipDirectorZalneVelChanged_IsPGMOrPRV(object sender, EventArgs e)
        {
            try
            {
                if (IsPlayerLinked)
                {
                    LoadChannelInfo();
                    if (IpDirectorZalneVelChanged_IsPGMOrPRV != null)
                        IpDirectorZalneVelChanged_IsPGMOrPRV();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region private methodes

        private void Event_IpClientChannelNotify(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData cEA = (RenlaNix.CEventData)e;
                // For change or delete notifications, [1] of the payload holds the serial number,
                // channel type and channel number. Channel info is reloaded only for this channel
                // with type 1.
                if (cEA.intCommande == Convert.ToInt32((byte)C_IP_COMMAND.IP_CHANGE) || cEA.intCommande == Convert.ToInt32((byte)C_IP_COMMAND.IP_DEL))
                {
                    if (IsPlayerLinked)
                    {
                        int NewLsmSerialNumber = (int)((object[])((object[])cEA.objParameters)[1])[0];
                        byte MSCType = (byte)((object[])((object[])cEA.objParameters)[1])[1];
                        byte Num = (byte)((object[])((object[])cEA.objParameters)[1])[2];
                        if (NewLsmSerialNumber == ChannelInfo.LsmSerialNumber && MSCType == 1 && Num == ChannelInfo.ChannelNum)
                        {
                            LoadChannelInfo();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Acts only when the updated item is the one loaded; matching uses the asset item ID, and
        /// the asset ID is not compared. The current element is made pending again and the tracked
        /// clip is reset, so the next refresh reloads the info and keeps the element link.
        /// </summary>
        private void PerformAssetItemUpdated(int _AssetItemID, int _AssetID)
        {
            try
            {
                if (this.m_PlayerIsLinked && m_CurrentAssetItemID == _AssetItemID)
                {
                    if (m_LoadManagement.CurrentElemPlaylistID > 0)
                    {
                        m_LoadManagement.NextElemPlaylistID = m_LoadManagement.CurrentElemPlaylistID;
                    }
                    m_OldIDLSMEx.Reset(true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData cEA = (RenlaNix.CEventData)e;

                // IP_CHANGE reloads channel info and IP_DEL is ignored. The asset update commands
                // pass each updated asset item to PerformAssetItemUpdated.
                if (cEA.intCommande == Convert.ToInt32((byte)C_IP_COMMAND.IP_CHANGE))
                {
                    if (IsPlayerLinked)
                    {
                        LoadChannelInfo();
                    }
                }
                else if (cEA.intCommande == Convert.ToInt32((byte)C_IP_COMMAND.IP_DEL))
                { }
                else if (cEA.intCommande == Convert.ToInt32((byte)AssetUpdatedCommand.ONE_ASSET_UPDATE))
                {
                    // Single-update payload: [1][0] is the asset item ID and [1][3] the asset ID.
                    int Val1 = (int)((object[])((object[])cEA.objParameters)[1])[0];
                    int AssetID = (int)((object[])((object[])cEA.objParameters)[1])[3];
                    PerformAssetItemUpdated(Val1, AssetID);

                }

                else if (cEA.intCommande == Convert.ToInt32((byte)AssetUpdatedCommand.MULTIPLE_ASSET_UPDATE))
                {

                    // Multiple-update payload: [1][0] is the asset ID and [1][1] the list of
                    // updated items.
                    int VarAssetID = (int)((object[])((object[])cEA.objParameters)[1])[0];

                    AssetUpdatedInfoList myAssetUpdatedInfoList = (AssetUpdatedInfoList)((object[])((object[])cEA.objParameters)[1])[1];

                    foreach (AssetUpdatedInfo assetUpdatedInfo in myAssetUpdatedInfoList.AssetUpdatedInfos)
                    {
                        PerformAssetItemUpdated(assetUpdatedInfo.AssetItemID.Value, VarAssetID);
                    }
                }
                else if (cEA.intCommande == Convert.ToInt32((byte)AssetUpdatedCommand.ONE_ASSET_UPDATED))
                {
                    int Val1 = (int)((object[])((object[])cEA.objParameters)[1])[0];

                    int AssetID = (int)((object[])((object[])cEA.objParameters)[1])[3];
                    PerformAssetItemUpdated(Val1, AssetID);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a PLAYLIST_UPDATE for the element this player has loaded or on air; it is
        /// ignored when neither is known or the player is unlinked. For a loaded element, the
        /// element is made pending again, a refresh is forced and CurrentElemPlUpdated is raised at
        /// once. For an on-air element, a refresh is forced and the tracked clip is reset.
        /// </summary>
        public void Event_PlaylistNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {
                if (m_LoadManagement.CurrentElemPlaylistID > 0 || m_LoadManagement.CurrentElemIDONAIR > 0)
                {
                    RenlaNix.CEventData cEA = (RenlaNix.CEventData)e;
                    if (cEA.intCommande == Convert.ToInt32((byte)PlaylistNotifyCommand.PLAYLIST_UPDATE))
                    {
                        if (IsPlayerLinked == true)
                        {
                            if (m_LoadManagement.CurrentElemPlaylistID == (int)((object[])((object[])cEA.objParameters)[1])[0] || m_LoadManagement.CurrentElemIDONAIR == (int)((object[])((object[])cEA.objParameters)[1])[0])
                            {
                                if (m_LoadManagement.CurrentElemPlaylistID > 0)
                                {
                                    m_LoadManagement.NextElemPlaylistID = m_LoadManagement.CurrentElemPlaylistID;
                                    ForceRefreshIDLsm();

                                    if (CurrentElemPlUpdated != null)
                                    {
                                        CurrentElemPlUpdated(this);
                                    }
                                }
                                else
                                {
                                    // Bounds before the update, or 0 when no element is loaded.
                                    // For example, 100/500 becoming 120/500 raises the A/B roll
                                    // event.
                                    uint oldVBorneIn = 0, oldVBorneOut = 0;
                                    if (m_LoadManagement.CurrentPlaylistElem != null)
                                    {
                                        oldVBorneIn = m_LoadManagement.CurrentPlaylistElem.VideoBorneIn.Value;
                                        oldVBorneOut = m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value;
                                    }

                                    ForceRefreshIDLsm();
                                    m_OldIDLSMEx.Reset(true);

                                    // When rolling with an A/B roll subscriber, the refresh runs
                                    // immediately instead of waiting for the next read, so the new
                                    // bounds can be compared now.
                                    if (m_StatePlayer == enumStatePlayer.ROLL && CurrentElemPlABRollUpdated != null)
                                    {
                                        RefreshIDLsmFromInfoPlayer();

                                        if (oldVBorneIn != m_LoadManagement.CurrentPlaylistElem.VideoBorneIn.Value || oldVBorneOut != m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value)
                                        {
                                            CurrentElemPlABRollUpdated(this, m_LoadManagement.CurrentElemIDONAIR);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Reads this channel's PlayerItem and Player rows (matched by channel number index + 1 and
        /// serial number = machine ID) into m_ChannelInfo, then builds the display name from the
        /// database name plus suffixes. NULL columns fall back to -1 for IDs, 0 for bytes and an
        /// empty camera string. No row, or no connection, leaves m_ChannelInfo unchanged.
        /// </summary>
        private void LoadChannelInfo()
        {
            SqlDataReader DataReader = null;
            CIpRemoteDb.CIpRemoteDb CIpDB = null;
            try
            {
                uint CurrentMachineID = this.PlayerMachineID;
                Byte CurrentNum = (Byte)(this.PlayerChannelNumberIndex + 1);

                CIpDB = new CIpRemoteDb.CIpRemoteDb("PlayerXT - LoadChannelInfo", m_LogType);
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TorvoLinRDef_Status = TorvoLinReturnCode.General.Default.NOT_OK;
                if (CIpDB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    string strSQLQuery = "select PlayerItem.LsmSerialNum, PlayerItem.Name, Player.MSListID, Player.MSListPos, Player.MSListType, Player.FillKeyID, Player.FillKeyPos, Player.FillKeyType, ";
                    strSQLQuery += "PlayerItem.PlayerLiveTrainLsmSN, PlayerItem.PlayerLiveTrainCamera, Player.MSUnsync, PlayerItem.Name, PlayerItem.Mode ";
                    strSQLQuery += "from Player, PlayerItem where Player.ID = PlayerItem.PlayerID and  PlayerItem.Num = @1 ";
                    strSQLQuery += "and PlayerItem.LsmSerialNum =@2";

                    if (CIpDB.Select(ref DataReader, strSQLQuery, CurrentNum, (int)CurrentMachineID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (DataReader.Read() == true)
                        {
                            if (m_ChannelInfo == null) { m_ChannelInfo = new CChannelInfos(); }
                            m_ChannelInfo.LsmSerialNumber = DataReader.GetInt32(0);
                            m_ChannelInfo.ChannelNum = CurrentNum;
                            m_ChannelInfo.NumUser = CPlayerControler.sGetNumUser(m_ChannelInfo.LsmSerialNumber);
                            // Control rights are captured here, so CanIControl only reflects
                            // permission changes after the next reload.
                            m_ChannelInfo.CanIControl = UserManager.CUserManager.UserManager.CanViewPlayer(m_ChannelInfo.LsmSerialNumber, (byte)m_ChannelInfo.ChannelIndex, true);
                            m_ChannelInfo.DefaultName = DataReader.GetString(1).Trim();
                            m_ChannelInfo.ChannelName = DataReader.GetString(1).Trim();

                            if (m_ChannelInfo.ChannelName == ("PGM" + CurrentNum))
                            {
                                m_ChannelInfo.ChannelName = m_ChannelInfo.DefaultName;
                            }
                            m_ChannelInfo.Type = LsmChannelType.PLAYER;

                            //Sync Info 
                            int MSListID = -1;
                            if (!DataReader.IsDBNull(2))
                            {
                                MSListID = DataReader.GetInt32(2);
                            }
                            m_ChannelInfo.MSListID = MSListID;

                            byte MSListPos = 0;
                            if (!DataReader.IsDBNull(3))
                            {
                                MSListPos = DataReader.GetByte(3);
                            }
                            m_ChannelInfo.MSListPos = MSListPos;

                            byte MSListType = 0;
                            if (!DataReader.IsDBNull(4))
                            {
                                MSListType = DataReader.GetByte(4);
                            }
                            m_ChannelInfo.MSListType = MSListType;

                            int FillKeyID = -1;
                            if (!DataReader.IsDBNull(5))
                            {
                                FillKeyID = DataReader.GetInt32(5);
                            }
                            m_ChannelInfo.FillKeyID = FillKeyID;

                            byte FillKeyPos = 0;
                            if (!DataReader.IsDBNull(6))
                            {
                                FillKeyPos = DataReader.GetByte(6);
                            }
                            m_ChannelInfo.FillKeyPos = FillKeyPos;

                            byte FillKeyType = 0;
                            if (!DataReader.IsDBNull(7))
                            {
                                FillKeyType = DataReader.GetByte(7);
                            }
                            m_ChannelInfo.FillKeyType = FillKeyType;

                            int PlayerLiveTrainLsmSN = 0;
                            if (!DataReader.IsDBNull(8))
                            {
                                PlayerLiveTrainLsmSN = DataReader.GetInt32(8);
                            }
                            m_ChannelInfo.PlayerLiveTrainLsmSN = PlayerLiveTrainLsmSN;

                            string PlayerLiveTrainCamera = "";
                            if (!DataReader.IsDBNull(9))
                            {
                                PlayerLiveTrainCamera = DataReader.GetString(9);
                            }
                            m_ChannelInfo.PlayerLiveTrainCamera = PlayerLiveTrainCamera;

                            byte MSUnSync = 0;
                            if (!DataReader.IsDBNull(10))
                            {
                                MSUnSync = DataReader.GetByte(10);
                            }
                            m_ChannelInfo.MSUnsync = MSUnSync;

                            // Column 12 is applied only when it is not NULL; otherwise Mode keeps
                            // its previous value.
                            if (!DataReader.IsDBNull(12))
                            {
                                m_ChannelInfo.Mode = (RenlaNix.CIPRemoteConstants.Mode)DataReader.GetByte(12);
                            }
                            m_ChannelInfo.RoutageMachineNum = CurrentMachineID;
                            // The reader is closed before the scalar query reuses the same
                            // connection.
                            DataReader.Close();
                            DataReader = null;

                            // A timeline sync group appends its ID to the name, for example "
                            // [12]" for MSListID 12, when the count query succeeds.
                            if (MSListID != -1 && MSListType == Convert.ToByte((int)RenlaNix.CIPRemoteConstants.SyncType.TIME_LINE))
                            {
                                strSQLQuery = "SELECT Count(*) FROM Player WHERE MSListID = @1";
                                object Obj = null;
                                //Ecriture Query
                                TorvoLinRDef_Status = CIpDB.Scalar(ref Obj, strSQLQuery, MSListID);

                                if (TorvoLinRDef_Status == TorvoLinReturnCode.General.Default.OK && Obj != DBNull.Value)
                                {
                                    int NumberOfChannelsLocked = Convert.ToInt32(Obj);
                                    m_ChannelInfo.ChannelName += " [" + MSListID + "]";
                                }
                            }

                            // Fill or key members get the matching resource string appended.
                            if (FillKeyID != -1)
                            {
                                if (FillKeyType == Convert.ToByte((int)RenlaNix.CIPRemoteConstants.SyncType.FILL))
                                {
                                    m_ChannelInfo.ChannelName += JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_FILL");
                                }
                                else if (FillKeyType == Convert.ToByte((int)RenlaNix.CIPRemoteConstants.SyncType.KEY))
                                {
                                    m_ChannelInfo.ChannelName += JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_KEY");
                                }
                            }

                            //Pgm/Prv
                            m_ChannelInfo.PgmPrvType = (byte)0;
                            // PgmPrvType is 1 for PGM, 2 for PRV and 0 otherwise, with the
                            // matching suffix. The name is rebuilt from the database on each call,
                            // so suffixes never pile up.
                            if (this.IPDirectorZalneVel.IsPGM.Value == true)
                            {
                                m_ChannelInfo.PgmPrvType = (byte)1;
                                m_ChannelInfo.ChannelName += JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_PGM");
                            }
                            else if (this.IPDirectorZalneVel.IsPRV.Value == true)
                            {
                                m_ChannelInfo.PgmPrvType = (byte)2;
                                m_ChannelInfo.ChannelName += JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_PRV");
                            }
                        }
                        else
                        {

                            DataReader.Close();
                            DataReader = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (DataReader != null)
                {
                    DataReader.Close();
                    DataReader = null;
                }
                if (CIpDB != null)
                {
                    CIpDB.Destroy();
                    CIpDB = null;
                }
            }
        }

        #endregion

        #region Static threads

        /// <summary>
        /// Thread executing the state machine of the player
        /// </summary>
        private static void s_DoStateMachine()
        {
            // Each pass locks the list and steps every instance. An exception in a pass is logged
            // and the next pass runs; ThreadAbortException ends the thread.
            try
            {
                while (true)
                {
                    try
                    {
                        lock (s_PlayerXTList)
                        {
                            for (int i = 0; i < s_PlayerXTList.Count; i++)
                            {
                                s_PlayerXTList[i].DoStateMachine();
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(111, ex);
                    }
                    // Sleeps outside the lock, so construction and Destroy can take the list
                    // between passes. Each instance is stepped roughly ten times a second.
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(111, ex);
            }
        }

        #endregion

        /// <summary>
        /// One step per pass. Once linked, the state moves PLAY_NOK, INIT_PLAY, WAIT_INIT_PLAY, and
        /// ForceStatusPlayer then runs each pass until it sets a real state. VerifStatusPlayer
        /// keeps a running state in line with the player. Losing the link sends any other state to
        /// DESINIT_PLAY and then PLAY_NOK, where it waits for the next link.
        /// </summary>
        private void DoStateMachine()
        {
            try
            {
                switch (StatePlayer)
                {
                    case enumStatePlayer.PLAY_NOK:
                        if (m_PlayerIsLinked)
                        {
                            StatePlayer = enumStatePlayer.INIT_PLAY;
                            DiffModePlayer = enumDiffModePlayer.NONE;

                        }
                        break;
                    case enumStatePlayer.INIT_PLAY:
                        if (m_PlayerIsLinked == false)
                        {
                            StatePlayer = enumStatePlayer.DESINIT_PLAY;
                            DiffModePlayer = enumDiffModePlayer.NONE;
                        }
                        else
                        {
                            // check status
                            StatePlayer = enumStatePlayer.WAIT_INIT_PLAY;
                            DiffModePlayer = enumDiffModePlayer.NONE;
                        }
                        break;
                    case enumStatePlayer.DESINIT_PLAY:
                        StatePlayer = enumStatePlayer.PLAY_NOK;
                        DiffModePlayer = enumDiffModePlayer.NONE;
                        break;
                    // Stays here, calling ForceStatusPlayer on each pass, until polled data yields
                    // a state, or ERROR if the device is not available.
                    case enumStatePlayer.WAIT_INIT_PLAY:
                        if (m_PlayerIsLinked == false)
                        {
                            StatePlayer = enumStatePlayer.DESINIT_PLAY;
                            DiffModePlayer = enumDiffModePlayer.NONE;
                        }
                        else
                        {
                            ForceStatusPlayer();
                        }
                        break;
                    // Outside a roll group, or in a roll group but not in a clip mode, the full
                    // status is read again. VerifStatusPlayer then runs in every case.
                    case enumStatePlayer.ROLL:
                        if (m_PlayerIsLinked == false)
                        {
                            StatePlayer = enumStatePlayer.DESINIT_PLAY;
                            DiffModePlayer = enumDiffModePlayer.NONE;
                            break;
                        }
                        InfoPlayer rollInfoPlayer = StatusPollingClient.GetInfoPlayers(m_PlayerMachineID).InfoPlayerList[m_PlayerChannelNumberIndex].Value;
                        if ((rollInfoPlayer.RollGroup.Value == 255) || (rollInfoPlayer.RollGroup.Value == 0))
                        {
                            ForceStatusPlayer();
                        }
                        else
                        {
                            if ((DiffModePlayer != enumDiffModePlayer.CLIP_EDIT) && (DiffModePlayer != enumDiffModePlayer.CLIP_DIFF))
                            {
                                ForceStatusPlayer();
                            }
                        }
                        VerifStatusPlayer();
                        break;
                    case enumStatePlayer.PLAY_IDLE:
                    case enumStatePlayer.CUEING:
                    case enumStatePlayer.READY:
                    case enumStatePlayer.PLAYING_CLIP:
                    case enumStatePlayer.PLAYING_LIVE:
                    case enumStatePlayer.CUEING_PLST:
                    case enumStatePlayer.READY_PLST:
                    case enumStatePlayer.PLAYING_PLST:
                    // ERROR is included here: while linked it is retried on every pass and left
                    // once the device is available and polled again.
                    case enumStatePlayer.ERROR:
                        if (m_PlayerIsLinked == false)
                        {
                            StatePlayer = enumStatePlayer.DESINIT_PLAY;
                            DiffModePlayer = enumDiffModePlayer.NONE;
                        }
                        else
                        {
                            VerifStatusPlayer();
                        }
                        break;
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the state and mode unconditionally from the device status and the polled status
        /// byte. An unavailable device or a null CAVSP gives ERROR; no polled data leaves both
        /// unchanged. Unlike getStatusForThePlayer and VerifStatusPlayer, DIFF plus FLIP on a
        /// non-timeline always gives PLST_DIFF here, whatever ForceMode holds.
        /// </summary>
        private void ForceStatusPlayer()
        {
            try
            {
                if (m_AVSP == null)
                {
                    StatePlayer = enumStatePlayer.ERROR;
                    DiffModePlayer = enumDiffModePlayer.NONE;
                }
                else
                {
                    //Changement d'état du statut du player
                    byte SPCurrentState = (byte)m_AVSP.GetStatus(m_PlayerMachineID, (byte)ChannelType.PLAYER);
                    if (SPCurrentState != (byte)CInfoApplication.Status.Available)
                    {
                        StatePlayer = enumStatePlayer.ERROR;
                        DiffModePlayer = enumDiffModePlayer.NONE;
                        return;
                    }

                    InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(m_PlayerMachineID);
                    if (infoPlayers != null)
                    {
                        byte Status = (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.Status.Value);
                        if ((Status & (byte)Flg.FLG_STA_DIFF) != 0)
                        {
                            if ((Status & (byte)Flg.FLG_STA_FLIP) != 0)
                            {
                                if (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.IsTimeLine.Value != 0)
                                {
                                    DiffModePlayer = enumDiffModePlayer.TL_DIFF;
                                }
                                else
                                {
                                    DiffModePlayer = enumDiffModePlayer.PLST_DIFF;
                                }
                            }
                            else
                            {
                                if (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.IsTimeLine.Value != 0)
                                {
                                    DiffModePlayer = enumDiffModePlayer.TL_EDIT;
                                }
                                else
                                {
                                    DiffModePlayer = enumDiffModePlayer.PLST_EDIT;
                                }
                            }
                        }
                        else
                        {
                            if ((Status & (byte)Flg.FLG_STA_FLIP) != 0)
                            {
                                DiffModePlayer = enumDiffModePlayer.CLIP_DIFF;
                            }
                            else
                            {
                                DiffModePlayer = enumDiffModePlayer.CLIP_EDIT;
                            }
                        }

                        // A roll group other than 0 and 255 overrides the status and sets ROLL.
                        if ((infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.RollGroup.Value != 255) && (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.RollGroup.Value != 0))
                        {
                            StatePlayer = enumStatePlayer.ROLL;
                        }
                        else
                        {
                            if ((DiffModePlayer == enumDiffModePlayer.CLIP_EDIT) || (DiffModePlayer == enumDiffModePlayer.CLIP_DIFF))
                            {
                                // Low four bits of the status in clip modes: 0x01 gives
                                // PLAYING_LIVE, 0x03 CUEING, 0x04 READY, 0x08 PLAYING_CLIP, and
                                // anything else PLAY_IDLE. Example: low bits 0x08 in CLIP_DIFF
                                // give PLAYING_CLIP.
                                switch (Status & 0x0F)
                                {
                                    case 0x01:
                                        StatePlayer = enumStatePlayer.PLAYING_LIVE;
                                        break;
                                    case 0x03:
                                        StatePlayer = enumStatePlayer.CUEING;
                                        break;
                                    case 0x04:
                                        StatePlayer = enumStatePlayer.READY;
                                        break;
                                    case 0x08:
                                        StatePlayer = enumStatePlayer.PLAYING_CLIP;
                                        break;
                                    default:
                                        StatePlayer = enumStatePlayer.PLAY_IDLE;
                                        break;
                                }

                            }
                            else
                            {
                                // In playlist and timeline modes, 0x03, 0x04 and 0x08 map to the
                                // PLST states and everything else to PLAY_IDLE.
                                switch (Status & 0x0F)
                                {
                                    case 0x00:
                                        StatePlayer = enumStatePlayer.PLAY_IDLE;
                                        break;
                                    case 0x03:
                                        StatePlayer = enumStatePlayer.CUEING_PLST;
                                        break;
                                    case 0x04:
                                        StatePlayer = enumStatePlayer.READY_PLST;
                                        break;
                                    case 0x08:
                                        StatePlayer = enumStatePlayer.PLAYING_PLST;
                                        break;
                                    case 0x01:
                                    case 0x02:
                                    default:
                                        StatePlayer = enumStatePlayer.PLAY_IDLE;
                                        break;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Works like ForceStatusPlayer, but changes the state only when the low bits give a
        /// different known state, and returns whether it did; ERROR also returns true. Low values
        /// it doesn't list, and 0x01 or 0x02 in playlist modes, keep the current state, where
        /// ForceStatusPlayer would set PLAY_IDLE.
        /// </summary>
        private bool VerifStatusPlayer()
        {
            try
            {
                bool bAnswer = false;

                if (m_AVSP == null)
                {
                    StatePlayer = enumStatePlayer.ERROR;
                    DiffModePlayer = enumDiffModePlayer.NONE;
                    return true;
                }
                //Changement d'état du statut du player
                byte SPCurrentState = (byte)m_AVSP.GetStatus(m_PlayerMachineID, (byte)ChannelType.PLAYER);
                // While the device stays unavailable, every pass assigns ERROR again. The setter
                // clears the clip tracking each time but raises the event only once.
                if (SPCurrentState != (byte)CInfoApplication.Status.Available)
                {
                    StatePlayer = enumStatePlayer.ERROR;
                    DiffModePlayer = enumDiffModePlayer.NONE;
                    return true;
                }

                InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(m_PlayerMachineID);
                if (infoPlayers != null)
                {
                    // Same DIFF/FLIP table as getStatusForThePlayer, assigned through the
                    // property, so DiffModePlayerChanged fires on each real change and the builder
                    // follows.
                    byte Status = (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.Status.Value);
                    if ((Status & (byte)Flg.FLG_STA_DIFF) != 0)
                    {
                        if ((Status & (byte)Flg.FLG_STA_FLIP) != 0)
                        {
                            if (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.IsTimeLine.Value != 0)
                            {
                                DiffModePlayer = enumDiffModePlayer.TL_DIFF;
                            }
                            else if (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.ForceMode.Value == 0)
                            {
                                DiffModePlayer = enumDiffModePlayer.PLST_DIFF;
                            }
                            else
                            {
                                DiffModePlayer = enumDiffModePlayer.PLST_EDIT;
                            }
                        }
                        else
                        {
                            if (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.IsTimeLine.Value != 0)
                            {
                                DiffModePlayer = enumDiffModePlayer.TL_EDIT;
                            }
                            else
                            {
                                DiffModePlayer = enumDiffModePlayer.PLST_EDIT;
                            }
                        }
                    }
                    else
                    {
                        if ((Status & (byte)Flg.FLG_STA_FLIP) != 0)
                        {
                            DiffModePlayer = enumDiffModePlayer.CLIP_DIFF;
                        }
                        else
                        {
                            DiffModePlayer = enumDiffModePlayer.CLIP_EDIT;
                        }
                    }

                    if ((infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.RollGroup.Value != 255) && (infoPlayers.InfoPlayerList[m_PlayerChannelNumberIndex].Value.RollGroup.Value != 0))
                    {
                        StatePlayer = enumStatePlayer.ROLL;
                    }
                    else
                    {
                        if ((DiffModePlayer == enumDiffModePlayer.CLIP_EDIT) || (DiffModePlayer == enumDiffModePlayer.CLIP_DIFF))
                        {
                            switch (Status & 0x0F)
                            {
                                case 0x00:
                                    if (StatePlayer != enumStatePlayer.PLAY_IDLE)
                                    {
                                        StatePlayer = enumStatePlayer.PLAY_IDLE;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x03:
                                    if (StatePlayer != enumStatePlayer.CUEING)
                                    {
                                        StatePlayer = enumStatePlayer.CUEING;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x04:
                                    if (StatePlayer != enumStatePlayer.READY)
                                    {
                                        StatePlayer = enumStatePlayer.READY;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x08:
                                    if (StatePlayer != enumStatePlayer.PLAYING_CLIP)
                                    {
                                        StatePlayer = enumStatePlayer.PLAYING_CLIP;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x01:
                                    if (StatePlayer != enumStatePlayer.PLAYING_LIVE)
                                    {
                                        StatePlayer = enumStatePlayer.PLAYING_LIVE;
                                        bAnswer = true;
                                    }
                                    break;
                            }

                        }
                        else
                        {
                            switch (Status & 0x0F)
                            {
                                case 0x01:
                                case 0x02:
                                    break;

                                case 0x00:
                                    if (StatePlayer != enumStatePlayer.PLAY_IDLE)
                                    {
                                        StatePlayer = enumStatePlayer.PLAY_IDLE;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x03:
                                    if (StatePlayer != enumStatePlayer.CUEING_PLST)
                                    {
                                        StatePlayer = enumStatePlayer.CUEING_PLST;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x04:
                                    if (StatePlayer != enumStatePlayer.READY_PLST)
                                    {
                                        StatePlayer = enumStatePlayer.READY_PLST;
                                        bAnswer = true;
                                    }
                                    break;
                                case 0x08:
                                    if (StatePlayer != enumStatePlayer.PLAYING_PLST)
                                    {
                                        StatePlayer = enumStatePlayer.PLAYING_PLST;
                                        bAnswer = true;
                                    }
                                    break;
                            }
                        }
                    }
                }

                return bAnswer;
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        #endregion


        #region LTC

        /// <summary>
        /// Current SDTI timecode from the polling cache. The count output is dropped, and null is
        /// returned on error.
        /// </summary>
        public TimeCode GetLtc()
        {
            TimeCode tcReturn = null;

            try
            {
                byte Count = 0;
                tcReturn = StatusPollingClient.GetSDTITcIn(out Count);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return tcReturn;
        }


        #endregion

        private void CheckLimit(bool _Froward, bool _EditMode, bool _IsPlayVar) { }

        #region XTCommand

        /// <summary>
        /// Keeps the existing builder when its type already fits, so the builder's state survives
        /// refreshes. Clip modes choose the live builder for a train asset item and the clip
        /// builder otherwise; NONE keeps the previous builder. A null CurrentAssetItem in a clip
        /// mode is logged and leaves the builder unchanged.
        /// </summary>
        private void UpdateXTCommand()
        {
            try
            {
                switch (m_DiffModePlayer)
                {
                    case enumDiffModePlayer.CLIP_DIFF:
                    case enumDiffModePlayer.CLIP_EDIT:
                        if (m_LoadManagement.CurrentAssetItem.IsTrain.Value)
                        {
                            if (!(m_XTCommand is XTLiveCommand)) m_XTCommand = new XTLiveCommand(this);
                        }
                        else
                        {
                            if (!(m_XTCommand is XTClipCommand)) m_XTCommand = new XTClipCommand(this);
                        }
                        break;
                    case enumDiffModePlayer.PLST_DIFF:
                    case enumDiffModePlayer.PLST_EDIT:
                        if (!(m_XTCommand is XTPlaylistCommand)) m_XTCommand = new XTPlaylistCommand(this);
                        break;
                    case enumDiffModePlayer.TL_DIFF:
                    case enumDiffModePlayer.TL_EDIT:
                        if (!(m_XTCommand is XTTimelineCommand)) m_XTCommand = new XTTimelineCommand(this);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Subscribed in the constructor, so each mode change replaces the builder.
        /// </summary>
        private void XTStateMachine_DiffModePlayerChanged(enumDiffModePlayer _OldState, enumDiffModePlayer _NewState)
        {
            try
            {
                UpdateXTCommand();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lets callers reload the channel name, rights and PGM/PRV information on demand.
        /// </summary>
        internal void ForceRefreshChannelInfo()
        {
            try
            {
                LoadChannelInfo();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Replays the current In, Out and field values through the same handlers, using a payload
        /// in the layout they expect. It then raises the state and mode events with the old value
        /// equal to the new one, so subscribers receive the current values. It blocks the caller
        /// for 500 ms first. The mode event also runs this instance's own handler, which reselects
        /// the builder.
        /// </summary>
        public void ResendEvents()
        {
            try
            {
                Thread.Sleep(500);

                InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(this.PlayerMachineID);
                if (infoPlayers != null && PlayerChannelNumberIndex < infoPlayers.InfoPlayerList.Length)
                {
                    DragDropChannel _DragDropChannel = new DragDropChannel();
                    _DragDropChannel.RoutageMachineNum = this.PlayerMachineID;
                    _DragDropChannel.ChannelNum = (byte)(this.PlayerChannelNumberIndex + 1);
                    _DragDropChannel.ChannelType = (byte)ChannelType.PLAYER;

                    // [1] and [2] both carry InSetByUser, [3] the TOD value and [4] the user
                    // value, matching what the In handler reads.
                    CStatusPolling_playerPropertyChanged_InSetByUser(this, new RenlaNix.CEventData((int)0, new object[] {_DragDropChannel,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.InSetByUser.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.InSetByUser.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.InSetByUserTOD.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.InSetByUserUSR.Value }));

                    CStatusPolling_playerPropertyChanged_OutSetByUser(this, new RenlaNix.CEventData((int)0, new object[] {_DragDropChannel,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.OutSetByUser.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.OutSetByUser.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.OutSetByUserTOD.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.OutSetByUserUSR.Value }));

                    CStatusPolling_playerPropertyChanged_InSetByUserField(this, new RenlaNix.CEventData((int)0, new object[] {_DragDropChannel,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.InSetByUserField.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.InSetByUserField.Value }));

                    CStatusPolling_playerPropertyChanged_OutSetByUserField(this, new RenlaNix.CEventData((int)0, new object[] {_DragDropChannel,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.OutSetByUserField.Value,
                                                            infoPlayers.InfoPlayerList[this.PlayerChannelNumberIndex].Value.OutSetByUserField.Value }));




                }
                if (StatePlayerChanged != null)
                {
                    StatePlayerChanged(this.m_StatePlayer, this.m_StatePlayer);
                }
                if (DiffModePlayerChanged != null)
                {
                    DiffModePlayerChanged(this.m_DiffModePlayer, this.m_DiffModePlayer);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion

        #region internal class

        /// <summary>
        /// Channel to write in LockCurrentChannel and UnLockCurrentChannel. Num is the channel
        /// number counted from 1, and the mask bit is taken from it.
        /// </summary>
        private class CChannelLockInfo
        {
            public byte Num;
            public byte ChannelType;
            public uint MachineID;

            public CChannelLockInfo(byte _ChannelType, uint _MachineID, byte _Num)
            {
                Num = _Num;
                ChannelType = _ChannelType;
                MachineID = _MachineID;

            }
        }

        #endregion
    }
}
