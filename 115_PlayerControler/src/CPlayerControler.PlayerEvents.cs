/*
 * Event handlers for the player object and for IP client notifications, plus a public method that
 * re-sends asset item data to the channel view. Each handler wraps its work in a try block and
 * logs any exception through CLog.Log.AddException with m_LogType, so the exception does not reach
 * the code that raised the event. View updates are mostly handed to
 * StaticMatrixFunction.DoBeginInvoke with their arguments packed in an object array. The handlers
 * share cached m_Old* values, force-refresh flags, the In/Out memories (m_TcIn, m_TcOut,
 * m_FieldIn, m_FieldOut) and control flags. Many of them act only when m_IsLinkedToPGM is true and
 * finish by calling Check2ndControlState.
 */
using static RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using RenlaNix;
using IpdDataObject;
using Log;
using CAVSP;

using MMEPlayerWrapper;
using MonitoringManager;
using IpdUtilities;

using EdlManager;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        #region Event Handler Player
        /// <summary>
        /// Reacts to a player state change. On ERROR it resets every cached value. For a channel
        /// linked to PGM it then reports the player's current state, read from m_Player.StatePlayer
        /// and not from _NewState, to the view.
        /// </summary>
        private void m_Player_StatePlayerChanged(enumStatePlayer _OldState, enumStatePlayer _NewState)
        {
            try
            {
                #region If State is Error
                // The reset uses sentinels such as int.MaxValue, uint.MaxValue and -1, the same
                // way m_OldSpeedD is used below. Stored "old" values will then differ from the
                // next real reading and be sent again.
                if (_NewState == enumStatePlayer.ERROR)
                {
                    // This inner try means a failure while resetting is logged, and the PLAY_IDLE
                    // and linked-channel steps below still run.
                    try
                    {
                        this.m_BorneInBackUp = 0;
                        this.m_BorneOutBackUp = 0;
                        this.m_clipIPInfos = new CClipIPInfos();
                        this.m_clipIPInfoUpdatable = new CClipIPInfosUpdatable();
                        this.m_ConfigMulticam = new ConfigMulticam();
                        this.m_CptTrainLimit = 0;
                        this.m_EditIn = false;
                        this.m_EditOut = false;
                        this.m_FieldIn = 0;
                        this.m_FieldOut = 0;
                        // After an error the controller goes back to being the primary controller
                        // with control and no secondary controller.
                        this.m_HasControl = true;
                        this.m_HasSecondaryControler = false;
                        this.m_IsPrimaryControler = true;
                        this.m_IsSecondaryControler = false;
                        this.m_IsTimeline = false;
                        this.m_IsTimelineElem = false;
                        this.m_IsWorkstationChannel = false;
                        this.m_LastSetLimitBorneIn = uint.MaxValue;
                        this.m_LastSetLimitBorneOut = uint.MaxValue;
                        this.m_LimitInOnAir = uint.MaxValue;
                        this.m_LimitOutOnAir = uint.MaxValue;
                        this.m_LockType = LockType.None;
                        this.m_LogicalNewClipName = "";
                        this.m_LogicalNewClipNameUpdated = false;
                        this.m_OldAssetItemID = 0;
                        this.m_oldElemPlID = -1;
                        this.m_oldElemPlONAIRID = -1;
                        this.m_OldField = int.MaxValue;
                        this.m_OldImgMode = LsmChannelImgMode.HD1080i;
                        this.m_OldInfoPlay = new InfoPlayer();
                        this.m_OldIsPlayerReady = true;
                        this.m_OldLoopMode = byte.MaxValue;
                        this.m_OldLsmChannelMode = LsmChannelMode.NOT_READY;
                        this.m_OldOnAir = false;
                        this.m_OldRemainingTime = new TimeCode();
                        this.m_OldSpeedD = int.MaxValue;
                        this.m_OldSpeedN = int.MaxValue;
                        this.m_OldStatePlayer = enumStatePlayer.PLAY_IDLE;
                        this.m_OldTc = new TimeCodeGlobalInfo();
                        this.m_OldTCToDisplay = TC_PRIMARY.TC_NONE;
                        this.m_PlaylistLoadedID = -1;
                        this.m_ResetMemoryElemPLAt = DateTime.MaxValue;
                        this.m_TcIn = new TimeCode();
                        this.m_TcOut = new TimeCode();
                        this.m_TimeLineLoadedID = -1;

                        // End cue and post roll caches are zeroed along with the rest. They are
                        // the same instance fields even without the this. prefix.
                        m_oldEndCuePls = 0;
                        m_oldEndCueDuration = 0;
                        m_oldPostRollPls = 0;
                        m_oldpostRollDuration = 0;
                    }
                    catch (Exception p)
                    {
                        CLog.Log.AddException(m_LogType, p);
                    }
                }

                // PLAY_IDLE clears only the loaded playlist and timeline IDs and keeps the other
                // caches. The ERROR branch also sets both IDs to -1.
                if (_NewState == enumStatePlayer.PLAY_IDLE)
                {
                    this.m_PlaylistLoadedID = -1;
                    this.m_TimeLineLoadedID = -1;
                }
                #endregion

                // Everything below runs only for a channel linked to PGM. For other channels the
                // state change goes no further than the resets above.
                if (m_IsLinkedToPGM)
                {
                    // infoPlay may be null. In that case m_IsClipListMode keeps its value, but the
                    // view is still told of the state, with a null info.
                    InfoPlayer infoPlay = GetCurrentInfoPlay();

                    if (infoPlay != null)
                    {
                        // READY_PLST sets clip list mode to true, PLAYING_CLIP and PLAYING_LIVE
                        // set it to false, and any other state leaves the previous value.
                        if (m_Player.StatePlayer == enumStatePlayer.READY_PLST)
                        {
                            m_IsClipListMode = true;
                        }
                        else if (m_Player.StatePlayer == enumStatePlayer.PLAYING_CLIP)
                        {
                            m_IsClipListMode = false;                            
                        }
                        else if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        {
                            m_IsClipListMode = false;
                        }
                        
                    }

                    // The comparison only avoids a redundant write. Afterwards m_OldStatePlayer
                    // always equals the current player state.
                    if (this.m_OldStatePlayer != m_Player.StatePlayer)
                    {
                        this.m_OldStatePlayer = this.m_Player.StatePlayer;

                    }

                    StaticMatrixFunction.DoBeginInvoke(new CPlayerControler.DelegatePlayerStateChanged(m_ChannelView.PlayerStateChanged), new object[] { this.m_Player.StatePlayer, infoPlay });
                    this.m_OldSpeedD = System.Int32.MaxValue; //The SpeedD must be refreshed in the next loop
                    this.m_ForceLoopModeRefresh = true;//The LoopMode must be refreshed in the next loop

                    this.m_ForceEndCuePreRollRefresh = true;//The EndCue + PreRoll must be refreshed in the next loop

                    // Runs after the view has been queued and the refresh flags are raised.
                    this.Check2ndControlState();
                }


            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Unlike the other handlers here, this one calls m_ChannelView directly instead of going
        /// through DoBeginInvoke. Only the new mode is passed on.
        /// </summary>
        private void m_Player_DiffModePlayerChanged(enumDiffModePlayer _OldState, enumDiffModePlayer _NewState)
        {
            try
            {
                m_ChannelView.DiffModePlayerChanged(_NewState);
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Only the playlist element ID reaches the view. The state machine argument is not
        /// forwarded.
        /// </summary>
        private void m_Player_CurrentPlABRollUpdated(PlayerControler.Player.XTStateMachine _xtStateMachine, int _elemPlsID)
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateElemPlsABRollUpdateChanged(m_ChannelView.ElemPlsABRollUpdated), new object[] { _elemPlsID });
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        private void m_Player_PlayerOcxDestroyed()
        {
            try
            {
                // ai is called only when it is not null, so with nothing assigned the event has no
                // effect.
                if (ai != null)
                    ai();
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        void m_Player_CurrentPlUpdated(PlayerControler.Player.XTStateMachine _xtStateMachine)
        {
            try
            {
                // The work is done by CurrentElemPlUpdated. This wrapper only adds the exception
                // logging.
                CurrentElemPlUpdated();
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        private void m_Player_NextClipChanged(IDLSMEx _NextClip)
        {
            try
            {
                // GetNumUser is evaluated here, before the call is queued. If CurrentAssetItem or
                // its serial cannot be read, the exception is logged and the view gets no
                // next-clip update.
                StaticMatrixFunction.DoBeginInvoke(new DelegateNextClipIDChanged(m_ChannelView.NextClipIDChanged), new object[] { _NextClip, this.GetNumUser(m_Player.CurrentAssetItem.LsmSerialNum.Value) });
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        private void m_Player_IpDirectorZalneVelChanged_IsPGMOrPRV()
        {
            try
            {
                // For a linked channel, the channel info is pushed first and then the PGM/PRV flag
                // computed from CurrentChannelInfo.IsPgmPrvMode(). The control state is checked
                // after that.
                if (m_IsLinkedToPGM)
                {
                    StaticMatrixFunction.DoBeginInvoke(new DelegatePlayerInfoChanged(m_ChannelView.PlayerInfoChanged), new object[] { CurrentChannelInfo });

                    if (CurrentChannelInfo.IsPgmPrvMode())
                    {
                        StaticMatrixFunction.DoBeginInvoke(new DelegatePGMPRVMode(m_ChannelView.PGMPRVMode), new object[] { true });
                    }
                    else
                    {
                        StaticMatrixFunction.DoBeginInvoke(new DelegatePGMPRVMode(m_ChannelView.PGMPRVMode), new object[] { false });
                    }

                    this.Check2ndControlState();
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }
        #endregion

        #region mis à jour in et out memoires dans Thread récupération LoadManagement
        /// <summary>
        /// Out field memory, which has three cases. A real value is stored as given. uint.MaxValue
        /// on a non-train item stays uint.MaxValue when m_TCNullAllowed is true, and otherwise
        /// falls back to ProtectOut. On a train, uint.MaxValue is stored. Example: MaxValue, not a
        /// train, null not allowed, ProtectOut 5000 gives m_FieldOut = 5000. The view is notified
        /// in every case.
        /// </summary>
        private void m_Player_OutSetByUserInField(uint _NewBorneOut)
        {
            try
            {
                if (_NewBorneOut != uint.MaxValue)
                {
                    m_FieldOut = _NewBorneOut;
                    StaticMatrixFunction.DoBeginInvoke(new DelegateFieldOutChanged(m_ChannelView.MemoryFieldOutChanged), new object[] { m_FieldOut, this.m_OldVideoFormat });
                }
                else if ((bool)m_Player.CurrentAssetItem.IsTrain == false)
                {
                    if (m_TCNullAllowed)
                        m_FieldOut = _NewBorneOut;
                    else
                        m_FieldOut = m_Player.CurrentAssetItem.ProtectOut.Value;

                    StaticMatrixFunction.DoBeginInvoke(new DelegateFieldOutChanged(m_ChannelView.MemoryFieldOutChanged), new object[] { m_FieldOut, this.m_OldVideoFormat });
                }
                else
                {
                    m_FieldOut = _NewBorneOut;
                    StaticMatrixFunction.DoBeginInvoke(new DelegateFieldOutChanged(m_ChannelView.MemoryFieldOutChanged), new object[] { m_FieldOut, this.m_OldVideoFormat });
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Same three cases as the Out field handler, with ProtectIn as the fallback. Neither field
        /// handler signals m_ManualResetEventCreationClip; only the timecode handlers do.
        /// </summary>
        private void m_Player_InSetByUserInField(uint _NewBorneIn)
        {
            try
            {
                InfoPlayer info = m_Player.InfoPlayer;

                if (_NewBorneIn != uint.MaxValue)
                {
                    m_FieldIn = _NewBorneIn;
                    StaticMatrixFunction.DoBeginInvoke(new DelegateFieldInChanged(m_ChannelView.MemoryFieldInChanged), new object[] { m_FieldIn, this.m_OldVideoFormat });
                }
                else if ((bool)m_Player.CurrentAssetItem.IsTrain == false)
                {
                    if (m_TCNullAllowed)
                        m_FieldIn = _NewBorneIn;
                    else
                        m_FieldIn = m_Player.CurrentAssetItem.ProtectIn.Value;

                    StaticMatrixFunction.DoBeginInvoke(new DelegateFieldInChanged(m_ChannelView.MemoryFieldInChanged), new object[] { m_FieldIn, this.m_OldVideoFormat });
                }
                else
                {
                    m_FieldIn = _NewBorneIn;
                    StaticMatrixFunction.DoBeginInvoke(new DelegateFieldInChanged(m_ChannelView.MemoryFieldInChanged), new object[] { m_FieldIn, this.m_OldVideoFormat });
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Out timecode memory. A non-null value is stored. A null value on a non-train item is
        /// kept when m_TCNullAllowed is true. Otherwise it is replaced by the item's limit out: the
        /// time-of-day limit when TCToDisplay is TC_TIME_OF_DAY, else the user limit. A train gets
        /// a fresh TimeCode built from m_OldVideoFormat.
        /// </summary>
        private void m_Player_OutSetByUser(TimeCode _NewTcOut)
        {
            try
            {
                if (_NewTcOut.IsNull == false)
                {
                    m_TcOut = _NewTcOut;
                    StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCOutChanged), new object[] { m_TcOut, this.m_OldVideoFormat });
                }
                else if ((bool)m_Player.CurrentAssetItem.IsTrain == false)
                {
                    if (m_TCNullAllowed)
                        m_TcOut = _NewTcOut;
                    else
                    {
                        if (m_Player.TCToDisplay == TC_PRIMARY.TC_TIME_OF_DAY)
                            m_TcOut = m_Player.CurrentAssetItem.AssetItemTodLimitOut.Value;
                        else
                            m_TcOut = m_Player.CurrentAssetItem.AssetItemUserLimitOut.Value;
                    }
                    StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCOutChanged), new object[] { m_TcOut, this.m_OldVideoFormat });
                }
                else
                {
                    m_TcOut = new TimeCode(this.m_OldVideoFormat);
                    StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCOutChanged), new object[] { m_TcOut, this.m_OldVideoFormat });
                }

                // Signals waiters only after the view update has been queued. If an exception is
                // thrown earlier, the catch skips this Set. A ManualResetEvent stays signaled
                // until it is reset.
                m_ManualResetEventCreationClip.Set();
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// In timecode memory, following the Out handler's rules for null values, with the
        /// time-of-day or user limit in.
        /// </summary>
        private void m_Player_InSetByUser(TimeCode _NewTcIn)
        {
            try
            {
                if (_NewTcIn.IsNull == false)
                {
                    // Special case for a non-null value. A playlist element with ID above 0 is
                    // loaded, the current asset item ID is 0, and the new In is at IRQ 0. Example:
                    // element 12, item 0, ToIRQ() 0 gives m_TcIn = CurrentAsset.TCIn. A null
                    // CurrentPlaylistElem stops the test at its first operand.
                    if (m_Player.CurrentPlaylistElem != null && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_Player.CurrentAssetItem.ID.Value == 0 && ((_NewTcIn.ToIRQ() == 0)))
                    {
                        m_TcIn = m_Player.CurrentAsset.TCIn.Value;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCInChanged), new object[] { m_TcIn, this.m_OldVideoFormat });

                    }
                    else
                    {
                        m_TcIn = _NewTcIn;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCInChanged), new object[] { m_TcIn, this.m_OldVideoFormat });

                    }
                }
                else
                {
                    InfoPlayer info = m_Player.InfoPlayer;
                    if ((bool)m_Player.CurrentAssetItem.IsTrain == false)
                    {
                        if (m_TCNullAllowed)
                            m_TcIn = _NewTcIn;
                        else
                        {
                            if (m_Player.TCToDisplay == TC_PRIMARY.TC_TIME_OF_DAY)
                                m_TcIn = m_Player.CurrentAssetItem.AssetItemTodLimitIn.Value;
                            else
                                m_TcIn = m_Player.CurrentAssetItem.AssetItemUserLimitIn.Value;
                        }
                    }
                    else
                    {
                        m_TcIn = new TimeCode(this.m_OldVideoFormat);
                    }

                    StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCInChanged), new object[] { m_TcIn, this.m_OldVideoFormat });

                }
                // Set only when no exception was thrown earlier, as in the Out handler.
                m_ManualResetEventCreationClip.Set();
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Handles a control configuration change. Check2ndControlState runs before m_HasControl
        /// and m_HasSecondaryControler are read.
        /// </summary>
        private void m_Player_ConfigPropertyChanged_CtrlPlay()
        {
            try
            {
                Check2ndControlState();

                // With control and a secondary controller, the current state is pushed using
                // this.infoPlayer. Without control but with a secondary controller, the view is
                // told the second control is active. Without a secondary controller nothing is
                // sent.
                if (m_HasControl == true && m_HasSecondaryControler)
                {
                    if (this.m_OldStatePlayer != m_Player.StatePlayer)
                    {
                        this.m_OldStatePlayer = this.m_Player.StatePlayer;

                    }

                    StaticMatrixFunction.DoBeginInvoke(new DelegatePlayerStateChanged(m_ChannelView.PlayerStateChanged), new object[] { m_Player.StatePlayer, this.infoPlayer });
                }

                else if (m_HasControl == false && m_HasSecondaryControler == true)
                {
                    StaticMatrixFunction.DoBeginInvoke(new DelegateSecondControlActif(m_ChannelView.SecondControlActif), new object[] { });
                }

            }

            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }

        }

        #endregion

        #region remove invocable broadcast
        /// <summary>
        /// Broadcasts an INFO_PLAYER update for the given serial and channel through
        /// m_AVSP.IpClientChannelNotify.
        /// </summary>
        private void EventPlayerUpdated(int _SerialNum, byte _ChannelNum)
        {
            try
            {
                m_AVSP.IpClientChannelNotify.BroadCastChannelUpdated(_SerialNum, (byte)E_DATA_TYPE.INFO_PLAYER, _ChannelNum);
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }
        #endregion

        #region Event Handler IpClient
        /// <summary>
        /// Handles a channel notification. Only MODIFY and DELETE are handled, and only on a linked
        /// channel. The view is updated only when the notified channel belongs to this player's
        /// gang.
        /// </summary>
        private void Event_IpClientChannelNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData myEventData = (CEventData)e;

                if (myEventData.intCommande == System.Convert.ToInt32((byte)E_NOTIFY_ACTION.MODIFY)
                    || myEventData.intCommande == System.Convert.ToInt32((byte)E_NOTIFY_ACTION.DELETE))
                {
                    //maj si canal relié au pgm
                    if (m_IsLinkedToPGM == true)
                    {
                        // objParameters must be an object array whose element 1 is an object array
                        // of serial, LSM type and LSM number. Any other layout throws on the cast,
                        // and the exception is logged.
                        int m_SerialNum = (int)((object[])((object[])myEventData.objParameters)[1])[0];
                        byte m_LsmType = (byte)((object[])((object[])myEventData.objParameters)[1])[1];
                        byte m_LsmNum = (byte)((object[])((object[])myEventData.objParameters)[1])[2];
                        bool flagFindChannel = false;

                        // Without a GangManager, flagFindChannel stays false and the notification
                        // is ignored.
                        if (m_Player.GangManager != null)
                        {
                            List<PlayerItem> pList = m_Player.GangManager.GetAllLinkedPlayersWithUnsync();

                            foreach (PlayerItem pi in pList)
                            {
                                // A match needs an equal serial and number and the normal LSM
                                // type. Example: parameters [x, [1234, LSM_TYPE_NORMAL, 2]] match
                                // a linked player with serial 1234 and number 2. The loop stops at
                                // the first match.
                                if (m_SerialNum == pi.LsmSerialNum.Value && m_LsmType == (byte)E_LSM_TYPE.LSM_TYPE_NORMAL && m_LsmNum == pi.Num.Value)
                                {
                                    flagFindChannel = true;
                                    break;
                                }
                            }
                        }

                        if (flagFindChannel == true)
                        {
                            // In roll engine mode the channel info is not refreshed, but the view
                            // still gets the current CurrentChannelInfo. Otherwise the player is
                            // forced to refresh before RefreshChannelInformation reads it.
                            if (!m_RollEngineMode)
                            {
                                m_Player.ForceRefreshChannelInfo();
                                RefreshChannelInformation();
                            }

                            //maj infos infopaly + is PGMPRV
                            StaticMatrixFunction.DoBeginInvoke(new DelegatePlayerInfoChanged(m_ChannelView.PlayerInfoChanged), new object[] { CurrentChannelInfo });

                            if (CurrentChannelInfo.IsPgmPrvMode())
                            {
                                StaticMatrixFunction.DoBeginInvoke(new DelegatePGMPRVMode(m_ChannelView.PGMPRVMode), new object[] { true });
                            }
                            else
                            {
                                StaticMatrixFunction.DoBeginInvoke(new DelegatePGMPRVMode(m_ChannelView.PGMPRVMode), new object[] { false });
                            }

                            Check2ndControlState();
                        }
                    }
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Handles an asset item notification on a linked channel. MODIFY refreshes the LSM status
        /// and the channel info, then pushes that info to the view. DELETE refreshes the status and
        /// may clear the loaded playlist element.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData myEventData = (CEventData)e;

                if (myEventData.intCommande == System.Convert.ToInt32((byte)E_NOTIFY_ACTION.MODIFY))
                {
                    if (m_IsLinkedToPGM)
                    {
                        CheckLsmManagementStatus();
                        RefreshChannelInformation();
                        StaticMatrixFunction.DoBeginInvoke(new DelegatePlayerInfoChanged(m_ChannelView.PlayerInfoChanged), new object[] { CurrentChannelInfo });
                    }
                }
                else if (myEventData.intCommande == System.Convert.ToInt32((byte)E_NOTIFY_ACTION.DELETE) && m_IsLinkedToPGM)
                {
                    CheckLsmManagementStatus();

                    // Applies when either the player or s_ElemPlaylistLoaded_PlaylistElemID still
                    // shows an element. The stored IDs are cleared only when
                    // ElemPlaylistLoadedChanged has subscribers, just before it is raised with -1,
                    // -1.
                    if (m_Player.CurrentElemPlaylistID != -1 || s_ElemPlaylistLoaded_PlaylistElemID != -1)
                    {
                        if (ElemPlaylistLoadedChanged != null)
                        {
                            s_ElemPlaylistLoaded_PlaylistItemID = -1;
                            s_ElemPlaylistLoaded_PlaylistElemID = -1;
                            ElemPlaylistLoadedChanged(-1, -1);
                        }
                    }
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }

        /// <summary>
        /// Handles an applied make-clip operation. It acts only for the view that requested it, or
        /// for the shuttle and remote view pairings named below.
        /// </summary>
        private void EventMakeClipApply(object sender, EventArgs e)
        {
            try
            {
                if (m_ChannelView != null)
                {
                    CEventData myEventData = (CEventData)e;

                    // Element 0 of objParameters is compared to m_ChannelView by reference. The
                    // other two tests match on type name substrings.
                    if (m_ChannelView == ((object[])myEventData.objParameters)[0]
                        //tricks horrible pour shuttle + frmIpDirector, remote avec frmIpDirector
                        || (m_ChannelView.GetType().Name.Contains("CShuttlePro") && (((object[])myEventData.objParameters)[0].GetType().Name.Contains("frmIpDirector")))
                        || (m_ChannelView.GetType().Name.Contains("CRemoteB") && (((object[])myEventData.objParameters)[0].GetType().Name.Contains("frmIpDirector"))))
                    {
                        // Timelines and timeline elements keep their current In/Out. In all other
                        // cases they are reset before the view is told the make-clip was applied.
                        if (!IsTimeline && !IsTimelineElem)
                        {
                            ResetInOutToOriginalValue();
                        }
                        StaticMatrixFunction.DoBeginInvoke(new DelegateMakeClipApplied(m_ChannelView.MakeClipApplied), new object[] { });
                    }
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }
        #endregion

        /// <summary>
        /// Re-sends the data of an updated asset item. When it is the current item, data is
        /// reloaded from load management and pushed to the view. Ganged channel entries that show
        /// the same clip ID are then refreshed.
        /// </summary>
        public void PerformAssetItemUpdated(int _AssetItemID, int _AssetID)
        {
            try
            {
                if (m_Player.CurrentAssetItem.ID.Value == _AssetItemID)
                {
                    // The reload comes first, so every value read below comes from the refreshed
                    // item.
                    m_Player.GetLoadedInfoFromLoadManagement(m_Player.CurrentAssetItemID);

                    if ((bool)m_Player.CurrentAssetItem.IsTrain == false)
                    {
                        // The lock on CurrentAsset covers reading its ID, protected status and
                        // name while those three updates are queued.
                        lock (m_Player.CurrentAsset)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateClipIDChanged(m_ChannelView.ClipIDChanged), new object[] { CurrentVirtualClipID, GetNumUser(this.CurrentVirtualClipID.LsmSerialNum.Value) });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateClipProtectedStatusChanged(m_ChannelView.ClipProtectedStatusChanged), new object[] { m_Player.CurrentAssetItem.ProtectedStatus.Value });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateClipNameChanged(m_ChannelView.ClipNameChanged), new object[] { m_Player.CurrentAsset.Name.Value });
                        }
                        // The timecode memories are sent unless null In/Out is allowed and m_TcIn
                        // is null. Example: m_TCNullAllowed true and m_TcIn null leaves the view's
                        // null marks in place.
                        if (m_TCNullAllowed == false || m_TcIn.IsNull == false)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCInChanged), new object[] { m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTCOutChanged(m_ChannelView.MemoryTCOutChanged), new object[] { m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.TCInChanged), new object[] { m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTCOutChanged(m_ChannelView.TCOutChanged), new object[] { m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                        }
                        StaticMatrixFunction.DoBeginInvoke(new DelegateLimitInChanged(m_ChannelView.LimitInChanged), new object[] { m_Player.CurrentAsset.LimitIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                        StaticMatrixFunction.DoBeginInvoke(new DelegateLimitOutChanged(m_ChannelView.LimitOutChanged), new object[] { m_Player.CurrentAsset.LimitOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
                        // Same condition for the field bornes. Limits and protects are always
                        // sent.
                        if (m_TCNullAllowed == false || m_TcIn.IsNull == false)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateFieldInChanged(m_ChannelView.MemoryFieldInChanged), new object[] { m_Player.CurrentAssetItem.BorneIn.Value, this.m_OldVideoFormat });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateFieldInChanged(m_ChannelView.MemoryFieldOutChanged), new object[] { m_Player.CurrentAssetItem.BorneOut.Value, this.m_OldVideoFormat });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateBorneInChanged(m_ChannelView.BorneInChanged), new object[] { m_Player.CurrentAssetItem.BorneIn.Value });
                            StaticMatrixFunction.DoBeginInvoke(new DelegateBorneOutChanged(m_ChannelView.BorneOutChanged), new object[] { m_Player.CurrentAssetItem.BorneOut.Value });
                        }
                        StaticMatrixFunction.DoBeginInvoke(new DelegateProtectInChanged(m_ChannelView.ProtectInChanged), new object[] { m_Player.CurrentAssetItem.ProtectIn.Value });
                        StaticMatrixFunction.DoBeginInvoke(new DelegateProtectOutChanged(m_ChannelView.ProtectOutChanged), new object[] { m_Player.CurrentAssetItem.ProtectOut.Value });
                        SendClipIPInfoToView();

                        // m_mustRefresh is raised when the reloaded asset In or Out differs from
                        // the cached m_TcIn or m_TcOut. It is never cleared here.
                        if ((m_Player.CurrentAsset.TCIn.Value != m_TcIn) || (m_Player.CurrentAsset.TCOut.Value != m_TcOut))
                        {
                            m_mustRefresh = true;
                        }
                    }
                    else if ((bool)m_Player.CurrentAssetItem.IsTrain == true)
                    {
                        // A train shows its train name, protected status 0, and empty limits built
                        // from m_OldVideoFormat.
                        StaticMatrixFunction.DoBeginInvoke(new DelegateClipNameChanged(m_ChannelView.ClipNameChanged), new object[] { GetTrainName(m_Player.CurrentAssetItem.GetIDLSMEx()).ToString() });
                        StaticMatrixFunction.DoBeginInvoke(new DelegateClipProtectedStatusChanged(m_ChannelView.ClipProtectedStatusChanged), new object[] { (short)0 });
                        StaticMatrixFunction.DoBeginInvoke(new DelegateLiveTrainChanged(m_ChannelView.LiveTrainChanged), new object[] { GetTrainName(m_Player.CurrentAssetItem.GetIDLSMEx()).ToString() });

                        StaticMatrixFunction.DoBeginInvoke(new DelegateLimitInChanged(m_ChannelView.LimitInChanged), new object[] { new TimeCode(this.m_OldVideoFormat), m_Player.CurrentAssetItem.VideoFormat.Value });
                        StaticMatrixFunction.DoBeginInvoke(new DelegateLimitOutChanged(m_ChannelView.LimitOutChanged), new object[] { new TimeCode(this.m_OldVideoFormat), m_Player.CurrentAssetItem.VideoFormat.Value });
                    }
                }

                // Runs whether or not the current item matched, because ganged channels can show
                // the same clip.
                lock (m_GangedChannelsInfos)
                {
                    bool tmpBool = false;
                    for (int i = 0; i < m_GangedChannelsInfos.Count; i++)
                    {
                        if (m_GangedChannelsInfos[i].ClipForGC.IPClipID == _AssetItemID)
                        {
                            // The loop does not stop at a match, so every matching entry is
                            // refreshed. The view then gets a single update if at least one
                            // GetGCClip returned true.
                            if (GetGCClip(m_GangedChannelsInfos[i], true) == true)
                            {
                                tmpBool = true;
                            }
                        }
                    }

                    if (tmpBool == true)
                    {
                        StaticMatrixFunction.DoBeginInvoke(new DelegateUpdateGC_Infos(m_ChannelView.UpdateGC_Infos), new object[] { m_GangedChannelsInfos });
                    }
                }
            }
            catch (Exception p)
            {
                CLog.Log.AddException(m_LogType, p);
            }
        }
    }
}
