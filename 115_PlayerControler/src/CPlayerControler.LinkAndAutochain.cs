/*
 * Links this player controller to a playout channel, or to the player of another controller. It
 * also unlinks it, opens channels and passes autochain, live, pause and play commands to the
 * current player object. LinkToPGM picks the player object: an OCX player for machine ID
 * uint.MaxValue, a PlayersXT player for any other machine, or a player handed in by another
 * controller. It then subscribes the player and notification events and queues view updates
 * through DoBeginInvoke. UnLink removes the same subscriptions, destroys the player only if this
 * controller owns it, puts a PlayerNone in its place and resets the cached channel state.
 * m_Player, m_IsLinkedToPGM and m_IsLinkedToAnExistingPlayerControler are the shared state that
 * both paths read and change. Relinking goes through UnLink(true) first, so the view is told about
 * the change only once, at the end of the new link.
 */
using IpClientChannelNotify = CAVSP.IpClientChannelNotify;
using IpClientUserNotify = CAVSP.IpClientUserNotify;
using IpClientAssetItemNotify = CAVSP.IpClientAssetItemNotify;
using IpClientTimeLineNotify = CAVSP.IpClientTimeLineNotify;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Log;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using UserManager;
using JallaDex;
using TorvoLinReturnCode;
using ComponentManager;
using ShuttlePro;
using ErrorManager;
using IpdInterfaces;

using IpdDataObject;
using PlaylistControler;
using System.Timers;
using MonitoringManager;
using Config = RenlaNix.CIPRemoteConstants.Config;
namespace PlayerControler
{
	public partial class CPlayerControler : IMonitorable
    {
        /// <summary>
        /// Gives OK only when a link is actually made or the requested channel is already linked.
        /// Each refusal path returns the initial NOT_OK, and any exception is logged and returns
        /// whatever ret held at that point. _PlayerChannelIndex is one-based, while the PlayerIndex
        /// of views and controllers is zero-based.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGM(uint _MachineID, byte _PlayerChannelIndex, PlayerControler.Player.PlayerBase _LinkToPlayer)
        {
            // Every early "return ret" below depends on this starting value, so a refused link
            // reports NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Set on every call, including calls whose link is refused further down.
                m_IsFirstInitPanel = true;
                GetAllLoResPlayerControlerEvenIfNotMain();

                // Machine ID 0 or 4294967294 with no player given means this controller takes the
                // player of the first low-resolution controller. OK is returned whatever that
                // attempt does, because LinkToExistingPlayerControler returns nothing.
                if (((_MachineID == 4294967294) || (_MachineID == 0)) && _LinkToPlayer == null)
                {
                    LinkToExistingPlayerControler();
                    ret = TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // Cleared for every call that gets past the delegation above, even if the
                    // checks below then refuse the link.
                    m_IsWorkstationChannel = false;

                    // A remote channel index must be 1 to 6, so index 0 or 7 with an ordinary
                    // machine ID falls through and returns NOT_OK. Machine ID uint.MaxValue and a
                    // handed-in player skip the index check.
                    if ((_PlayerChannelIndex > 0 && _PlayerChannelIndex < 7) || _MachineID == uint.MaxValue || _LinkToPlayer != null)
                    {
                        // User view rights are checked only for a remote machine channel. The
                        // serial number is derived from the machine ID and passed with the player
                        // type and index.
                        if (_LinkToPlayer != null || _MachineID == uint.MaxValue ||
                            UserManager.CUserManager.UserManager.CanViewRessource(GetSerialNumBasedOnMachineID(_MachineID), LsmChannelType.LSM_PLAYER, _PlayerChannelIndex, false))
                        {
                            // The exclusivity checks run only when this controller opens a channel
                            // itself, not when it shares another controller's player.
                            if (_LinkToPlayer == null)
                            {
                                //Refuse the link if another control panel already opened this channel
                                IControlPanel[] AllControlePanel = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<IControlPanel>();
                                // A panel conflicts when it has the same machine ID and either the
                                // machine is uint.MaxValue (any panel matches) or its zero-based
                                // PlayerIndex plus one equals the requested index. For example,
                                // PlayerIndex 2 matches index 3.
                                for (int i = 0; i < AllControlePanel.Length; i++)
                                {
                                    if (AllControlePanel[i].MachineID == _MachineID)
                                    {
                                        if (_MachineID == uint.MaxValue || AllControlePanel[i].PlayerIndex + 1 == _PlayerChannelIndex)
                                        {
                                            // The link is refused only when this controller's own
                                            // view is a control panel different from the one
                                            // found. An error is shown on the parent form and
                                            // NOT_OK returned. A playlist view owner is not
                                            // refused here and frees the channel in the next loop
                                            // instead.
                                            if (m_ChannelView is IControlPanel && m_ChannelView != AllControlePanel[i])
                                            {
                                                ErrorManager.CErrorManager.ErrorManager.AddError(GetParentForm(), "CONTROLPANEL_ERROR_CHANNELALREADYOPENED", new object[] { });
                                                return ret;
                                            }
                                        }
                                    }
                                }

                                //Free the channel from the first tab of the other playlist panels
                                IPlaylistView[] AllPlaylistView = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<IPlaylistView>();
                                // Only a playlist view owner does this. Every other playlist view
                                // on the same machine and channel is asked to release the channel
                                // from its first tab (tab 0). The first view that refuses stops
                                // the whole link with NOT_OK.
                                for (int i = 0; i < AllPlaylistView.Length; i++)
                                {
                                    if (m_ChannelView is CPlaylistControler && ((CPlaylistControler)m_ChannelView).View is PlaylistPanel.PlaylistView &&
                                        (object)((CPlaylistControler)m_ChannelView).View != (object)AllPlaylistView[i] && AllPlaylistView[i].MachineID == _MachineID)
                                    {
                                        if (_MachineID == uint.MaxValue || AllPlaylistView[i].PlayerIndex + 1 == _PlayerChannelIndex)
                                        {
                                            if (!AllPlaylistView[i].UnlinkchannelForSpecificTab(0, (System.Windows.Forms.Control)((CPlaylistControler)m_ChannelView).View.ParentForm))
                                                return ret;
                                        }
                                    }
                                }
                            }

                            // Already linked: if a new channel link asks for the same channel
                            // number and machine, nothing changes and OK is returned. Otherwise
                            // the old link is dropped with true, which holds back the unlink
                            // notifications, because this method raises its own once the new link
                            // is made.
                            if (m_IsLinkedToPGM)
                            {
                                if (_LinkToPlayer == null && m_Player.PlayerChannelNumber == GetNumBasedOnNumIndex(_PlayerChannelIndex) && m_Player.PlayerMachineID == _MachineID)
                                {
                                    return TorvoLinReturnCode.General.Default.OK;
                                }

                                UnLink(true);
                            }
                            // Machine ID uint.MaxValue with no handed-in player selects the OCX
                            // player.
                            if (_LinkToPlayer == null && _MachineID == uint.MaxValue)//ipplayer
                            {
                                // An existing OCX player is reused as is. Any other player is
                                // replaced only when licence option 70 is valid on the matrix;
                                // otherwise the user gets an immediate message and m_Player is
                                // left as it was.
                                if ((m_Player == null) || (!(m_Player is Player.PlayerOCX)))
                                {
                                    //grab the OCX Player
                                    if (RenlaNix.StaticMatrixFunction.matrix.IsOptionValid(70))
                                    {
                                        if (m_Player != null)
                                        {
                                            // The old player is destroyed only if this controller
                                            // owns it. A shared player belongs to another
                                            // controller and must stay alive.
                                            if (m_IsLinkedToAnExistingPlayerControler == false)
                                            {
                                                //the player should not be destroyed if it is still linked
                                                m_Player.Destroy();
                                            }
                                            m_Player = null;
                                        }
                                        // The new OCX player is created and owned by this
                                        // controller, so UnLink will destroy it.
                                        m_IsLinkedToAnExistingPlayerControler = false;
                                        m_Player = new Player.PlayerOCX(this);
                                    }
                                    else
                                        RenlaNix.StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_LICENCE_CANNOT_USE_MEDIA_VIEWER"), UserMessageType.IMMEDIATE, -1);
                                }
                            }
                            else if (_LinkToPlayer == null && _MachineID != uint.MaxValue)
                            {
                                //CtrlPlay
                                if ((m_Player == null) || (!(m_Player is Player.PlayersXT)))
                                {
                                    // Same replacement rule as the OCX branch: an existing
                                    // PlayersXT is reused, any other player is destroyed if owned
                                    // and then dropped.
                                    if (m_Player != null)
                                    {
                                        if (m_IsLinkedToAnExistingPlayerControler == false)
                                        {
                                            //the player should not be destroyed if it is still linked
                                            m_Player.Destroy();
                                        }
                                        m_Player = null;
                                    }
                                    m_IsLinkedToAnExistingPlayerControler = false;
                                    m_Player = new Player.PlayersXT(this);
                                }
                            }
                            else if (_LinkToPlayer != null)
                            {
                                // A handed-in player replaces the current one and is marked as
                                // shared, so UnLink will not destroy it. ret becomes OK at once
                                // because no LinkToChannel call is made for a shared player.
                                if (m_Player != null)
                                {
                                    if (m_IsLinkedToAnExistingPlayerControler == false)
                                    {
                                        //the player should not be destroyed if it is still linked
                                        m_Player.Destroy();
                                    }
                                    m_Player = null;
                                }
                                m_IsLinkedToAnExistingPlayerControler = true;
                                m_Player = _LinkToPlayer;
                                ret = (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK);
                            }

                            // This set of player subscriptions is removed one for one in UnLink,
                            // so both lists must be changed together. Removal with a new delegate
                            // works because delegates compare equal by target and method.
                            m_Player.ConfigPropertyChanged_CtrlPlay += new Player.ConfigPropertyChanged_CtrlPlayHandler(m_Player_ConfigPropertyChanged_CtrlPlay);
                            m_Player.InSetByUser += new Player.InSetByUserHandler(m_Player_InSetByUser);
                            m_Player.OutSetByUser += new Player.OutSetByUserHandler(m_Player_OutSetByUser);
                            m_Player.InSetByUserInField += new Player.InSetByUserInFieldHandler(m_Player_InSetByUserInField);
                            m_Player.OutSetByUserInField += new Player.OutSetByUserInFieldHandler(m_Player_OutSetByUserInField);

                            m_Player.IpDirectorZalneVelChanged_IsPGMOrPRV += new Player.IpDirectorZalneVelChanged_IsPGMOrPRVHandler(m_Player_IpDirectorZalneVelChanged_IsPGMOrPRV);
                            m_Player.StatePlayerChanged += new Player.StatePlayerChangedHandler(m_Player_StatePlayerChanged);
                            m_Player.DiffModePlayerChanged += new Player.DiffModePlayerChangedHandler(m_Player_DiffModePlayerChanged);
                            m_Player.NextClipChanged += new Player.NextClipChangedHandler(m_Player_NextClipChanged);
                            m_Player.CurrentElemPlUpdated += new Player.CurrentElemPlUpdatedHandler(m_Player_CurrentPlUpdated);
                            m_Player.CurrentElemPlABRollUpdated += new Player.CurrentElemPlUpdateABRolldHandler(m_Player_CurrentPlABRollUpdated);
                            m_Player.PlayerOcxDestroyed += new Player.PlayerOcxDestroyedHandler(m_Player_PlayerOcxDestroyed);

                            // Only a new channel link calls LinkToChannel, with the channel number
                            // converted from the one-based index. A shared player keeps the OK set
                            // above.
                            if (_LinkToPlayer == null)
                                ret = m_Player.LinkToChannel(sGetNumBasedOnNumIndex(_PlayerChannelIndex), _MachineID);

                            // The notification subscriptions, the linked flag and every view
                            // update below happen only when the link result is OK.
                            if (ret == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                            {
                                //IpClientChannelNotify
                                IpClientChannelNotify.Event_DataReceived +=
                                    new EventHandler(Event_IpClientChannelNotify);
                                //IpClientUserNotify
                                IpClientUserNotify.Event_DataReceived +=
                                    new EventHandler(Event_IpClientUserNotify);
                                //IpClientAssetItemNotify
                                IpClientAssetItemNotify.Event_DataReceived +=
                                    new EventHandler(Event_IpClientAssetItemNotify);
                                // The asset item notification feeds two separate handlers, and
                                // UnLink removes both.
                                IpClientAssetItemNotify.Event_DataReceived +=
                                    new EventHandler(Event_AssetItemNotifyDataReceived);
                                //IpClientTimeLineNotify
                                IpClientTimeLineNotify.Event_DataReceived +=
                                    new EventHandler(Event_TimelineNotifyDataReceived);
                                //Application
                                CAVSP.CAVSP.Event_ApplicationAvailable += new EventHandler(Event_ApplicationAvailable);

                                // Each remote in the matrix list gets the channel change handler.
                                // Both the matrix and its list are checked for null first.
                                if ((StaticMatrixFunction.matrix != null) && (StaticMatrixFunction.matrix.GetRemoteList() != null))
                                {
                                    for(int iRemoteList = 0; iRemoteList < StaticMatrixFunction.matrix.GetRemoteList().Count; ++iRemoteList)
                                        StaticMatrixFunction.matrix.GetRemoteList()[iRemoteList].EventChannelChange += new EventHandler(CPlayerControler_EventChannelChange);
                                }

                                global::IPClipManager.CIPClipManager.m_EventMakeClipApply += new EventHandler(EventMakeClipApply);
                                // Set only after all subscriptions exist, because UnLink does its
                                // cleanup only while this flag is true.
                                m_IsLinkedToPGM = true;

                                Log.CLog.Log.AddLog(555, "LinkToPgm: " + _PlayerChannelIndex + " - MAchineID: " + _MachineID);
                                // Subscribers get the LSM serial number and channel number of the
                                // new link. UnLink raises the same event with the values of the
                                // channel being left.
                                if (OnChannelLinked != null)
                                    OnChannelLinked(m_Player.ChannelInfo.LsmSerialNumber,
                                                            m_Player.ChannelInfo.ChannelNum);
                                RefreshChannelInformation();

                                // View updates are queued through DoBeginInvoke rather than called
                                // directly, so they run after this method has moved on.
                                RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePlayerInfoChanged)m_ChannelView.PlayerInfoChanged, CurrentChannelInfo);

                                //Update the control panel UI according to the PRV / PGM mode
                                if (CurrentChannelInfo.IsPgmPrvMode())
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePGMPRVMode)m_ChannelView.PGMPRVMode, true);
                                else
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegatePGMPRVMode)m_ChannelView.PGMPRVMode, false);

                                // Ganged channels are shown only for a channel in a sync list
                                // (MSListID not -1) whose list type is STC.
                                if (CurrentChannelInfo != null && CurrentChannelInfo.MSListID != -1 &&
                                    CurrentChannelInfo.MSListType == Convert.ToByte(SyncType.STC))
                                {
                                    RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateShowGangedChannels)m_ChannelView.ShowGangedChannels, true);
                                }

                                Check2ndControlState();

                                //Update the Source/Destination channel menus in the control panel UI ; INCLUDING gang list menu entries
                                BuildChannelsMenu(true);

                                RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLinkedChannelChanged)m_ChannelView.LinkedChannelChanged);

                                if (OnChannelLinkedDone != null)
                                    OnChannelLinkedDone();

                                //AutoRefreshLastCreatedClips
                                if (AutoRefreshLastCreatedClips)
                                {
                                    // Asks for the single latest clip. Any result other than
                                    // exactly one clip clears the cached clip.
                                    CClipSummary[] clipArray = GetLastestCreatedClips(1);
                                    if (clipArray.Length == 1)
                                        m_LatestCreatedClip = clipArray[0];
                                    else
                                        m_LatestCreatedClip = null;
                                }

                                CheckLsmManagementStatus();

                                // The view is told about the latest clip even when it is null, so
                                // a stale clip from the previous channel disappears.
                                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new CPlayerControler.DelegateLatestCreatedClipChanged(m_ChannelView.LatestCreatedClipChanged), m_LatestCreatedClip);

                                // A new channel link starts with empty timecodes in the current
                                // asset item's video format. A shared OCX player hands over its
                                // user-set in and out. Any other shared player type leaves m_TcIn
                                // and m_TcOut unchanged.
                                if (_LinkToPlayer == null)
                                {
                                    m_TcIn = new TimeCode(m_Player.CurrentAssetItem.VideoFormat.Value);
                                    m_TcOut = new TimeCode(m_Player.CurrentAssetItem.VideoFormat.Value);
                                }
                                else if (_LinkToPlayer is Player.PlayerOCX)
                                {
                                    m_TcIn = m_Player.InfoPlayer.InSetByUser.Value;
                                    m_TcOut = m_Player.InfoPlayer.OutSetByUser.Value;
                                }
                            }
                        }
                    }
                }

            }
            catch (System.Exception e)
            {
                // Any exception, including one from the player or event calls above, is only
                // logged, and the method returns whatever ret held.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// Shares the player of the first low-resolution controller in the list. An empty list does
        /// nothing.
        /// </summary>
        public void LinkToExistingPlayerControler()
        {
            try
            {
                List<CPlayerControler> playerControlerList = GetAllLoResPlayerControler();
                if (playerControlerList.Count > 0)
                {
                    LinkToExistingPlayerControler(playerControlerList[0]);
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Normaly used only in Mediaviewer's mode (not .
        /// </summary>
        /// <param name="_PlayerControler"></param>
        public void LinkToExistingPlayerControler(CPlayerControler _PlayerControler)
        {
            try
            {
                // Nothing happens unless the other controller is linked. A low-resolution
                // controller shares its player object, after this controller drops its own link
                // with true. Any other controller has its channel opened again by machine ID and
                // one-based index (its PlayerIndex plus one).
                if (_PlayerControler.IsLinkedToPGM)//if another player player is a PGM , then link current player
                {
                    if (_PlayerControler.IsLoResPlayer)
                    {
                        if (m_IsLinkedToPGM)
                            UnLink(true);//unlink this one
                        LinkToPGM(0, 0, _PlayerControler.m_Player);
                    }
                    else
                    {
                        LinkToPGM(_PlayerControler.MachineID, (byte)(_PlayerControler.PlayerIndex + 1));
                    }


                }
                return;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// A plain unlink, so the view and OnChannelLinkedDone subscribers are notified.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnLink()
        {
            return UnLink(false);
        }
        /// <summary>
        /// Returns OK only when a link existed and was removed, and NOT_OK when nothing was linked.
        /// _UnlinkBeforeLink true is used by LinkToPGM to hold back the view notification while it
        /// relinks.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnLink(bool _UnlinkBeforeLink)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

            // Captured before m_Player is replaced, so OnChannelLinked can report the channel
            // being left. They stay -1 when nothing was linked.
            int lsmSN = -1;
            int PlayerIndex = -1;

            try
            {
                List<CPlayerControler> allLoResPlayers = GetAllLoResPlayerControlerEvenIfNotMain();
                if (m_IsLinkedToPGM == true)
                {
                    lsmSN = m_Player.ChannelInfo.LsmSerialNumber;
                    PlayerIndex = m_Player.ChannelInfo.ChannelNum;
                    // Playlist state is cleared when either the player or the static loaded
                    // element has a playlist element. The static IDs are reset and the event
                    // raised with -1, -1 only if someone is subscribed.
                    if (m_Player.CurrentElemPlaylistID != -1 || s_ElemPlaylistLoaded_PlaylistElemID != -1)
                    {
                        if (OnChannelPlaylistUpdated != null)
                        {
                            s_ElemPlaylistLoaded_PlaylistItemID = -1;
                            s_ElemPlaylistLoaded_PlaylistElemID = -1;
                            OnChannelPlaylistUpdated(-1, -1);
                        }
                    }

                    // A running jog thread is stopped before the player it drives is torn down.
                    if (m_JogThread != null && m_JogThread.IsAlive)
                    {
                        m_JogThread.Abort();
                        m_JogThread = null;
                    }

                    if (IsLoResPlayer)
                    {
                        // An owning low-resolution controller looks for another linked controller
                        // that shares its player and shows a control panel or playlist view. The
                        // first match becomes the owner: it shows its video panel unless this one
                        // is SMALL, and its OCX player gets it as parent. This controller then
                        // marks itself as sharing, so the destroy step below is skipped.
                        if (!m_IsLinkedToAnExistingPlayerControler)
                        {
                            List<CPlayerControler> pcList = GetAllLoResPlayerControlerEvenIfNotMain();
                            for (int index = 0; index < pcList.Count; index++)
                            {
                                // if a control panel exists and is used by an other user only, switch to an embedded viewer
                                if ((pcList[index] != this) &&
                                    pcList[index].IsLinkedToPGM &&
                                    pcList[index].m_IsLinkedToAnExistingPlayerControler == true &&
                                    (pcList[index].m_ChannelView is IControlPanel ||
                                    (pcList[index].m_ChannelView is CPlaylistControler && ((CPlaylistControler) (pcList[index].m_ChannelView)).View is PlaylistPanel.PlaylistView)))
                                {
                                    // embedded IPLAYER
                                    if (m_videoPanel.VideoDisplayMode != VideoDisplayMode.SMALL)
                                        pcList[index].ShowVideoPanel();

                                    // media viewer
                                    pcList[index].m_IsLinkedToAnExistingPlayerControler = false;
                                    if (pcList[index].Player is PlayerControler.Player.PlayerOCX)
                                        ((PlayerControler.Player.PlayerOCX)pcList[index].Player).SetParentPlayerControl(pcList[index]);
                                    m_IsLinkedToAnExistingPlayerControler = true;
                                    break;
                                }
                            }
                        }

                        // If the ShuttlePro command object belongs to this controller, ownership
                        // moves to the OCX player of the first low-resolution controller, when one
                        // exists.
                        ShuttlePro.ShuttleProCommand sppt = null;
                        if (StaticMatrixFunction.matrix != null)
                        {
                            IRemoteConfig shuttle_config = StaticMatrixFunction.matrix.GetRemote();
                            if (shuttle_config is CShuttlePro)
                            {
                                sppt = ((CShuttlePro)shuttle_config).ShuttleProCommandOCX;
                                if (sppt != null && (sppt.PlayerControler == this))
                                {

                                    // a player are the owner but he was destroyed , return
                                    List<CPlayerControler> pcs = GetAllLoResPlayerControler();
                                    if (pcs != null && pcs.Count > 0)
                                    {
                                        ((CShuttlePro)shuttle_config).ShuttleProCommandOCX = ((PlayerControler.Player.PlayerOCX)pcs[0].Player).GetShuttleProCommand(); // transfer ownership
                                    }
                                }
                            }
                        }
                    }

                    // Cleared before teardown, so a nested UnLink on this controller during the
                    // steps below finds it unlinked and does nothing.
                    m_IsLinkedToPGM = false;

                    // Removes exactly the handlers added in LinkToPGM.
                    m_Player.ConfigPropertyChanged_CtrlPlay -= new Player.ConfigPropertyChanged_CtrlPlayHandler(m_Player_ConfigPropertyChanged_CtrlPlay);
                    m_Player.InSetByUser -= new Player.InSetByUserHandler(m_Player_InSetByUser);
                    m_Player.OutSetByUser -= new Player.OutSetByUserHandler(m_Player_OutSetByUser);
                    m_Player.InSetByUserInField -= new Player.InSetByUserInFieldHandler(m_Player_InSetByUserInField);
                    m_Player.OutSetByUserInField -= new Player.OutSetByUserInFieldHandler(m_Player_OutSetByUserInField);

                    m_Player.IpDirectorZalneVelChanged_IsPGMOrPRV -= new Player.IpDirectorZalneVelChanged_IsPGMOrPRVHandler(m_Player_IpDirectorZalneVelChanged_IsPGMOrPRV);
                    m_Player.StatePlayerChanged -= new Player.StatePlayerChangedHandler(m_Player_StatePlayerChanged);
                    m_Player.DiffModePlayerChanged -= new Player.DiffModePlayerChangedHandler(m_Player_DiffModePlayerChanged);
                    m_Player.NextClipChanged -= new Player.NextClipChangedHandler(m_Player_NextClipChanged);
                    m_Player.CurrentElemPlUpdated -= new Player.CurrentElemPlUpdatedHandler(m_Player_CurrentPlUpdated);
                    m_Player.CurrentElemPlABRollUpdated -= new Player.CurrentElemPlUpdateABRolldHandler(m_Player_CurrentPlABRollUpdated);
                    m_Player.PlayerOcxDestroyed -= new Player.PlayerOcxDestroyedHandler(m_Player_PlayerOcxDestroyed);

                    // Only an owned player is unlinked from its channel and destroyed. A shared
                    // player is left running for its owner.
                    if (m_IsLinkedToAnExistingPlayerControler == false)
                    {
                        // Read before UnlinkToChannel and Destroy, so the check below uses the
                        // state from before teardown.
                        bool isLoRes = IsLoResPlayer;

                        m_Player.UnlinkToChannel();

                        //the player destroy
                        m_Player.Destroy();

                        try
                        {


                            // When an owned low-resolution player is destroyed, every other
                            // low-resolution controller in s_PlayerControlers is unlinked with
                            // false (so their views are told), and any media viewer video is
                            // stopped. The inner try keeps a failure here from skipping the
                            // unsubscriptions that follow.
                            if (isLoRes)
                            {
                                this.VideoPanel.OCXHasBeenStolen = false;
                                foreach (CPlayerControler pc in s_PlayerControlers)
                                {
                                    if (pc != this && pc.IsLoResPlayer)
                                    {
                                        pc.UnLink(false);
                                        if (pc.VideoPanel != null && pc.VideoPanel.CurrentVideoMode == VideoDisplayMode.MEDIAVIEWER)
                                            pc.VideoPanel.StopVideo();
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.CLog.Log.AddException(m_LogType, e);
                        }

                    }
                    //IpClientChannelNotify
                    IpClientChannelNotify.Event_DataReceived -=
                        new EventHandler(Event_IpClientChannelNotify);
                    //IpClientUserNotify
                    IpClientUserNotify.Event_DataReceived -=
                        new EventHandler(Event_IpClientUserNotify);
                    //IpClientAssetItemNotify
                    IpClientAssetItemNotify.Event_DataReceived -=
                        new EventHandler(Event_IpClientAssetItemNotify);
                    IpClientAssetItemNotify.Event_DataReceived -=
                        new EventHandler(Event_AssetItemNotifyDataReceived);

                    IpClientTimeLineNotify.Event_DataReceived -=
                        new EventHandler(Event_TimelineNotifyDataReceived);
                    //Application
                    CAVSP.CAVSP.Event_ApplicationAvailable -= new EventHandler(Event_ApplicationAvailable);

                    // A PlayerNone takes the place of the old player, so code that reads m_Player
                    // after unlinking, such as the reset two steps below, still has an object to
                    // call.
                    m_Player = new Player.PlayerNone();

                    // The channel change handler is removed from every remote in the list,
                    // mirroring the subscription in LinkToPGM.
                    if ((StaticMatrixFunction.matrix != null) && (StaticMatrixFunction.matrix.GetRemote() != null))
                    {
                        for (int i = 0; i < StaticMatrixFunction.matrix.GetRemoteList().Count; i++)
                            StaticMatrixFunction.matrix.GetRemoteList()[i].EventChannelChange -= new EventHandler(CPlayerControler_EventChannelChange);
                    }

                    //unregister the event 
                    global::IPClipManager.CIPClipManager.m_EventMakeClipApply -= new EventHandler(EventMakeClipApply);

                    ret = TorvoLinReturnCode.General.Default.OK;



                    // Reports the serial number and channel number captured before teardown, not
                    // those of the placeholder player.
                    if (OnChannelLinked != null)
                        OnChannelLinked(lsmSN, PlayerIndex);
                    // The placeholder player's asset and asset item are reset.
                    m_Player.CurrentAsset.Reset(true);
                    m_Player.CurrentAssetItem.Reset(true);

                    m_TcIn.SetValue(TimeCode.Empty);
                    m_TcIn = TimeCode.Empty;

                    m_TcOut.SetValue(TimeCode.Empty);
                    m_TcOut = TimeCode.Empty;

                    // Each cached value from the old channel is set back to a marker such as
                    // MaxValue, -1 or a new empty object, and the Force flags are set, so nothing
                    // from the previous channel carries into the next link.
                    m_FieldIn = uint.MaxValue;
                    m_FieldOut = uint.MaxValue;
                    m_OldTc = new TimeCodeGlobalInfo();
                    m_OldSpeedN = int.MaxValue;
                    m_OldSpeedD = int.MaxValue;
                    m_OldLoopMode = byte.MaxValue;
                    m_OldRemainingTime = new TimeCode();
                    m_ForceLoopModeRefresh = true;
                    m_CptTrainLimit = 300;
                    m_OldField = int.MaxValue;
                    m_OldOnAir = false;
                    m_LimitInOnAir = uint.MaxValue;
                    m_LimitOutOnAir = uint.MaxValue;
                    m_OldStatePlayer = enumStatePlayer.PLAY_IDLE;
                    m_OldOnAir = false;
                    infoPlayer = null;

                    //Control for 2nd CP

                    m_HasControl = true;
                    // The second control panel roles are reset: this controller has control and is
                    // neither primary nor secondary, and no parallel mode is set.
                    m_HasSecondaryControler = false;
                    m_IsSecondaryControler = false;
                    m_IsParallelMode = false;
                    m_IsPrimaryControler = false;
                    m_GangedChannelIsUpdating = false;
                    m_IsWorkstationChannel = false;
                    m_DialogResult = false;
                    m_GroupGC = -1;
                    m_IsClipListMode = false;
                    m_ConfigMulticam = null;
                    m_oldEndCuePls = 0;
                    m_oldEndCueDuration = 0;
                    m_oldPostRollPls = 0;
                    m_oldpostRollDuration = 0;
                    m_ForceEndCuePreRollRefresh = true;

                    m_OldCurrentElemPlIDOnair = -1;
                    m_OldNextElemPLID = -1;

                    // The LSM management, remote B and ShuttlePro link flags are cleared along
                    // with the rest of the channel state.
                    m_LsmIsManaged = false;

                    m_IsLinkedToRemoteB = false;

                    m_IsLinkToShuttlePro = false;

                    // The view and OnChannelLinkedDone are notified only on a plain unlink.
                    // LinkToPGM passes true and notifies them itself once the new link is made.
                    if (!_UnlinkBeforeLink)
                    {
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke((DelegateLinkedChannelChanged)m_ChannelView.LinkedChannelChanged);
                        if (OnChannelLinkedDone != null)
                            OnChannelLinkedDone();
                    }
            
                }

                // Runs whether or not anything was linked, logging the view and the current number
                // of low-resolution controllers.
                allLoResPlayers = GetAllLoResPlayerControlerEvenIfNotMain();
                Log.CLog.Log.AddLog(-236, "UnLink : " + m_ChannelView.ToString() + " --- " + allLoResPlayers.Count);
            }

            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// A camera type goes to Live with the camera name built from the channel number and the
        /// serial number. Any other type links the channel, with the serial number standing as the
        /// machine ID.
        /// </summary>
        public void OpenChannel(int _SerialNumber, LsmChannelType _Type, byte _Num)
        {
            try
            {
                if (_Type == LsmChannelType.LSM_CAM)
                    Live(Convert.ToString(RenlaNix.CUtilities.GetCameraName(_Num)), _SerialNumber);
                else
                    LinkToPGM(_SerialNumber, _Num);
                return;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Marked obsolete with its error flag set to true, so any call to this overload fails to
        /// compile.
        /// </summary>
        [Obsolete("This method is deprecated; use OpenChannel(int _SerialNumber, RenlaNix.CIPRemoteConstants.LsmChannelType _Type, byte _Num) instead", true)]
        public void OpenChannel(RenlaNix.DragDropChannel _Channel)
        {
            try
            {
                if (_Channel.ChannelType == (byte)LsmChannelType.LSM_CAM)
                {
                    // A camera channel is turned into an ID with the serial number, camera name
                    // and LsmID 0, and sent to DoChangePlayout with false.
                    IDLSMEx id = new IDLSMEx();
                    id.LsmSerialNum.Value = _Channel.SerialNumber;
                    id.Camera.Value = RenlaNix.CUtilities.GetCameraName(_Channel.ChannelNum);
                    id.LsmID.Value = 0;
                    DoChangePlayout(id, false);
                }
                else
                    LinkToPGM(_Channel.SerialNumber, _Channel.ChannelNum);
                return;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Links to the channel described by the channel info, with the channel number cast to
        /// byte.
        /// </summary>
        public void OpenChannel(CChannelInfos _Channel)
        {
            try
            {
                LinkToPGM(_Channel.LsmSerialNumber, (byte)_Channel.ChannelNum);
                return;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Set next with the desired autochained element. MediaBrowser only.
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_IPClipID"></param>
        public bool SetNextAutochain(GridElementType _Type, int _IPClipID)
        {
            // Returns true only when the grid element resolves to an LSM ID and SetNext does not
            // throw. An exception is logged and gives false.
            IDLSMEx idLsmEx = null;

            try
            {
                if (IsAutochainCapable(_Type, _IPClipID, out idLsmEx))
                {
                    // Only reached with a non-null ID, because IsAutochainCapable returns true
                    // only then.
                    m_Player.SetNext(idLsmEx);
                    return true;
                }
                else
                    return false;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Set next with the desired autochained element. IPDirector only.
        /// </summary>
        /// <param name="_ple"></param>
        public bool SetNextAutochain(PlaylistElem _ple, uint _videoBorneOut)
        {
            // No capability check: the playlist element and its out point go straight to the
            // player. The result is true unless SetNext throws.
            try
            {
                m_Player.SetNext(_ple, _videoBorneOut);
                return true;
            }
            catch(System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Clear the next element.
        /// </summary>
        public bool ClearNextAutochain()
        {
            try
            {
                // Returns true unless the player throws while clearing the next element.
                m_Player.ClearNext();
                return true;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Same resolution as SetNextAutochain, then the element is loaded as current, with _Play
        /// passed on to the player.
        /// </summary>
        public bool SetCurrentAutochain(GridElementType _Type, int _IPClipID, bool _Play)
        {
            IDLSMEx idLsmEx = null;

            try
            {
                if (IsAutochainCapable(_Type, _IPClipID, out idLsmEx))
                {
                    m_Player.SetCurrent(idLsmEx, _Play);
                    return true;
                }
                else
                    return false;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Only Cut and Playout elements qualify, and only while the player is ready. A Cut ID is
        /// mapped to its asset item, while a Playout ID is already the asset item ID. For example,
        /// Playout 42 with a ready player loads asset item 42 and gives true only if it loads and
        /// yields an LSM ID. Any other type, an unready player or a failed load leaves _IDLsm null
        /// and gives false.
        /// </summary>
        private bool IsAutochainCapable(GridElementType _Type, int _IPClipID, out IDLSMEx _IDLsm)
        {
            _IDLsm = null;
            
            int assetItemID = -1;
            try
            {
                if (_Type == GridElementType.Cut || _Type == GridElementType.Playout)
                {                
                    if (IsPlayerReady)
                    {
                        if (_Type == GridElementType.Cut)
                            assetItemID = GetAssetItemIDForAutoChain(_IPClipID);
                        else // Playout
                            assetItemID = _IPClipID;
                    }
                }

                if (assetItemID != -1)
                {
                    AssetItem ai = new AssetItem();
                    ai.ID.Value = assetItemID;

                    if (ai.LoadFromDB(false))
                        _IDLsm = ai.GetIDLSMEx();
                }

                if (_IDLsm != null)
                    return true;
                else
                    return false;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        public void Live()
        {
            try
            {
                // Goes live with an empty camera name and serial number 0, and with the ganged
                // check on.
                Live("", 0);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Live(string _camera, int _lsmSN)
        {
            // The ganged channel check is on by default.
            Live(_camera, _lsmSN, true);
        }

        public void Live(string _camera, int _lsmSN, bool _CheckForGanged)
        {
            try
            {
                // Live is sent only when the player is ready, live is not locked and no update is
                // in progress. The loaded playlist ID is cleared first.
                if (IsPlayerReady && !IsLiveLocked && CheckIfAnUpdateWasNotInProgress())
                {
                    m_PlaylistLoadedID = -1;
                    m_Player.Live(_camera, _lsmSN, _CheckForGanged);
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Pause()
        {
            try
            {
                // Pausing is a play command at speed 0 over SPEED_DENOMI, sent only when the
                // player is ready and transport commands are not locked.
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    short speedN = 0;
                    ushort speedD = (ushort)(RenlaNix.CIPRemoteConstants.SPEED_DENOMI);
                    m_Player.Play(speedN, speedD, true, false);
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Play(short _Speed)
        {
            try
            {
                // In clip list mode, speed 100 goes to PlayFromShuttlePro. Any other speed is
                // clamped to the user's maximum browse speed in both directions: with a maximum of
                // 200, -300 becomes -200 and 150 stays 150. The negation is done in int, so
                // short.MinValue does not overflow.
                if (m_IsClipListMode && _Speed == 100)
                {
                    PlayFromShuttlePro();
                }
                else
                {
                    if (_Speed > 0)
                    {
                        if (UserManager.CUserManager.UserManager.MaxBrowseSpeed < _Speed)
                            _Speed = (short)(UserManager.CUserManager.UserManager.MaxBrowseSpeed);
                    }
                    else
                    {
                        if (UserManager.CUserManager.UserManager.MaxBrowseSpeed < -_Speed)
                            _Speed = (short)(UserManager.CUserManager.UserManager.MaxBrowseSpeed * -1);
                    }
                    // Clamped speeds are always sent with high priority.
                    Play(_Speed, true);
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Play(short _Speed, bool _HiPriority)
        {
            try
            {
                // Edit mode is the opposite of the priority flag, so a high-priority play runs
                // with edit mode off.
                Play(_Speed, _HiPriority, !_HiPriority);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Play(short _Speed, bool _HiPriority, bool _EditMode)
        {
            try
            {
                // Forwards with the fourth argument false.
                Play(_Speed, _HiPriority, _EditMode, false);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
	}
}
