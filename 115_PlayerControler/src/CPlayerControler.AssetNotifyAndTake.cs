/*
 * Reacts to asset-item and timeline notifications and issues player commands for one player
 * controller. Each notification arrives as a CEventData whose objParameters is an object array,
 * with a CMsgInfo header at index 0 and a command-specific payload array at index 1. The asset
 * handler dispatches on intCommande and updates shared state: the tracked latest-created clip, the
 * ganged-channel infos, the ClipIdDeleteList wait map and the recently loaded clip list. It pushes
 * view updates to the UI thread through StaticMatrixFunction.DoBeginInvoke. Removing the clip
 * loaded in a lo-res player starts a worker thread that waits before closing the file, and a later
 * AssetItemCreated for the same ID can cancel that wait. The command methods cover in/out reset,
 * lock, take and playout changes; they check readiness and lock flags first and log exceptions
 * instead of throwing them.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using UserManager;
using Settings;
using IpdDataObject;
using MonitoringManager;
using RenlaNix;
using ErrorManager;
using ScreenManager;
using ChannelManager;
using LoggingManager;
using Log;
using System.Windows.Forms;
using CAVSP;
using System.Threading;
using CIpDbParamManager;
using PlayerControler.Player;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        #region [ Auto refresh ]

        /// <summary>
        /// Expects e to be a CEventData and objParameters to be an object[] with a CMsgInfo at
        /// index 0. For each handled command, index 1 holds a positional payload array. Any failed
        /// cast or bad index falls into the outer catch, which logs it, so that notification is
        /// dropped.
        /// </summary>
        public void Event_AssetItemNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {
                // Each branch sets this flag when the changed or removed asset item is the one
                // held in m_LatestCreatedClip; the block after the dispatch then queries the
                // newest clip again.
                bool doCheckLatestCreatedClip = false;

                CEventData oParameters = (CEventData)e;
                // Each header cast throws if index 0 is not a CMsgInfo, which ends the handler
                // before any command is dispatched.
                uint MachineID = ((CMsgInfo)((object[])oParameters.objParameters)[0]).MachineID;
                int ReturnedApplicationId = ((CMsgInfo)((object[])oParameters.objParameters)[0]).ApplicationID;
                ulong ticket = ((CMsgInfo)((object[])oParameters.objParameters)[0]).Ticket;
                bool bHasTimeStamp = ((CMsgInfo)((object[])oParameters.objParameters)[0]).HasTimeStamp;
                uint pcTimeStamp = ((CMsgInfo)((object[])oParameters.objParameters)[0]).TimeStamp;
                CClipSummary[] refreshedClips;

                // Unlike the other branches, this one checks the payload shape with as/is. It
                // needs at least six elements, ints at 0 and 3, and an IDLSMEx at 2, so a
                // malformed payload is skipped silently instead of being logged.
                if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetItemModifyTcIn))
                {
                    object[] parameters = (object[])oParameters.objParameters;
                    if (parameters != null && parameters.Length > 1)
                    {
                        object[] data = parameters[1] as object[];
                        if (data != null && data.Length > 5 && data[0] is int && data[2] is IDLSMEx && data[3] is int)
                        {
                            int assetItemID = (int)data[0];
                            IDLSMEx idLsm = (IDLSMEx)data[2];
                            int assetID = (int)data[3];
                            // CurrentAssetItem is read once so that the null check and the ID
                            // comparison see the same object.
                            AssetItem currentAssetItem = CurrentAssetItem;
                            if (currentAssetItem != null && currentAssetItem.ID.Value == assetItemID)
                            {
                                // Raised only when the modified item is the one currently loaded
                                // in this controller.
                                OnAssetItemModifyTcIn(new AssetItemModifyTcInEventArgs() { AssetId = assetID, AssetItemId = assetItemID, IdLsm = idLsm });
                            }
                        }
                    }
                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetItemModify))
                {
                    int assetItemID, lsmID;

                    // Payload index 0 is the asset item ID and index 3 is the LSM ID.
                    assetItemID = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    lsmID = (int)((object[])((object[])oParameters.objParameters)[1])[3];

                    //Auto Refresh Last Created Clips
                    if (m_LatestCreatedClip != null && assetItemID == m_LatestCreatedClip.IPClipID)
                    {
                        doCheckLatestCreatedClip = true;
                    }
                    // The refresh runs whether or not the item matches the latest created clip.
                    PerformAssetItemUpdated(assetItemID, lsmID);
                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetUpdated))
                {
                    int lsmID;
                    AssetUpdatedInfoList assetItemUpdatedInfos;

                    // Payload index 0 is one LSM ID shared by every entry of the list at index 1;
                    // each entry's asset item is refreshed with that LSM ID.
                    lsmID = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    assetItemUpdatedInfos = (AssetUpdatedInfoList)((object[])((object[])oParameters.objParameters)[1])[1];
                    foreach (AssetUpdatedInfo updateInfo in assetItemUpdatedInfos.AssetUpdatedInfos)
                    {
                        //Auto Refresh Last Created Clips
                        if (m_LatestCreatedClip != null && updateInfo.AssetItemID.Value == m_LatestCreatedClip.IPClipID)
                        {
                            doCheckLatestCreatedClip = true;
                        }
                        PerformAssetItemUpdated(updateInfo.AssetItemID.Value, lsmID);
                    }
                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.GangedChannelsInfoChanged))
                {
                    int assetItemID = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    //Auto Refresh Last Created Clips
                    if (m_LatestCreatedClip != null && assetItemID == m_LatestCreatedClip.IPClipID)
                    {
                        doCheckLatestCreatedClip = true;
                    }

                    // Holding the list lock keeps other threads from changing
                    // m_GangedChannelsInfos while it is scanned.
                    lock (m_GangedChannelsInfos)
                    {
                        bool anyClipUpdated = false;
                        for (int i = 0; i < m_GangedChannelsInfos.Count; i++)
                        {
                            // Thanks to the && short-circuit, GetGCClip runs only for entries
                            // whose ClipForGC matches the ID. The view is posted once after the
                            // loop, even when several entries match, and not at all when none
                            // report an update.
                            if (m_GangedChannelsInfos[i].ClipForGC.IPClipID == assetItemID && this.GetGCClip(m_GangedChannelsInfos[i], true))
                            {
                                anyClipUpdated = true;
                            }
                        }
                        if (anyClipUpdated)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateUpdateGC_Infos(m_ChannelView.UpdateGC_Infos), m_GangedChannelsInfos);
                        }
                    }
                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetItemCreated))
                {
                    // Falls back to the see-all choice when no user setting is loaded.
                    CSettingList.ClipToSeeChoice userSettingClip = CSettingList.ClipToSeeChoice.ClipListOnSeeAll;
                    int assetItemID = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    try
                    {
                        if (CUserManager.UserSetting != null)
                        {
                            userSettingClip = CUserManager.UserSetting.Clip_LastCreatedList;
                        }
                        // If a removal wait is pending for this ID, its value becomes
                        // TimeSpan(-1), which has negative ticks. thDoCheckMustUnloadSWP then
                        // leaves its polling loop and skips CloseFile, so a recreated clip cancels
                        // the unload. The inequality test avoids rewriting an entry that is
                        // already -1.
                        lock (ClipIdDeleteList)
                        {
                            if (ClipIdDeleteList.ContainsKey(assetItemID) && ClipIdDeleteList[assetItemID] != new TimeSpan(-1))
                            {
                                ClipIdDeleteList[assetItemID] = new TimeSpan(-1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading settings or touching the wait map is logged, and
                        // handling continues with the default setting.
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    // With ClipListOnSeeAll, every creation is accepted; with any other choice,
                    // only clips whose payload index 3 equals the current user ID are accepted.
                    // Payload index 7 holds the transfer summary of the new clip.
                    if (userSettingClip == CSettingList.ClipToSeeChoice.ClipListOnSeeAll || (int)((object[])((object[])oParameters.objParameters)[1])[3] == UserManager.CUserManager.UserManager.UserID)
                    {
                        CClipSummaryTrsfrt refreshedClip = (CClipSummaryTrsfrt)((object[])((object[])oParameters.objParameters)[1])[7];
                        // The latest clip is updated only when the database parameter enables tree
                        // auto-refresh and the user has READ rights on the new clip.
                        if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AutoRefreshTree)
                        {
                            if (CUserManager.UserManager.CanI(ASSET_ITEM.READ, refreshedClip.IPClipID.Value))
                            {
                                // An existing instance is reused and overwritten field by field;
                                // the same object reference is what gets posted to the view.
                                if (m_LatestCreatedClip == null)
                                {
                                    m_LatestCreatedClip = new CClipSummary();
                                }
                                m_LatestCreatedClip.IPClipID = refreshedClip.IPClipID.Value;
                                m_LatestCreatedClip.ClipName = refreshedClip.ClipName.Value;
                                m_LatestCreatedClip.SourceLouthID = refreshedClip.SourceLouthID.Value;
                                m_LatestCreatedClip.SourceName = refreshedClip.SourceName.Value;
                                // Update Clip Infos with data Received
                                if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.Infos) == CUserManager.LsmIDMode.Virtual)
                                {
                                    m_LatestCreatedClip.DisplayLsmKey = refreshedClip.VirtualDisplayLsmKey.Value;
                                    m_LatestCreatedClip.LsmID = refreshedClip.VirtualLsmID.Value;
                                    m_LatestCreatedClip.Camera = refreshedClip.VirtualCamera.Value;
                                    m_LatestCreatedClip.LsmSerialNum = refreshedClip.VirtualLsmSerialNum.Value;
                                }
                                else
                                {
                                    m_LatestCreatedClip.DisplayLsmKey = refreshedClip.DisplayLsmKey.Value;
                                    m_LatestCreatedClip.LsmID = refreshedClip.LsmID.Value;
                                    m_LatestCreatedClip.Camera = refreshedClip.Camera.Value;
                                    m_LatestCreatedClip.LsmSerialNum = refreshedClip.LsmSerialNum.Value;
                                }
                                m_LatestCreatedClip.VideoFormat = refreshedClip.VideoFormat.Value;
                                m_LatestCreatedClip.VarID = refreshedClip.VarID.Value;
                                m_LatestCreatedClip.LouthID = refreshedClip.LouthID.Value;
                                // The final re-query block excludes AssetItemCreated, so the view
                                // receives only this directly built summary for creations.
                                StaticMatrixFunction.DoBeginInvoke(new DelegateLatestCreatedClipChanged(m_ChannelView.LatestCreatedClipChanged), m_LatestCreatedClip);
                            }
                        }
                    }
                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetItemRemoved))
                {
                    // Payload index 0 is the removed clip's ID.
                    int clipId = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    lock (ClipIdDeleteList)
                    {
                        // An unload is scheduled only for a lo-res player that has the removed
                        // clip loaded. The ContainsKey test keeps duplicate removal notifications
                        // from starting a second thread. The zero TimeSpan is a placeholder that
                        // the thread replaces with the time of day.
                        if (IsLoResPlayer && m_Player.CurrentAssetItem != null && clipId == m_Player.CurrentAssetItem.ID.Value)
                        {
                            if (!ClipIdDeleteList.ContainsKey(clipId))
                            {
                                ClipIdDeleteList.Add(clipId, new TimeSpan());
                                Thread thClipDel = new Thread(thDoCheckMustUnloadSWP);
                                thClipDel.Start(clipId);
                            }
                        }
                    }
                    //Auto Refresh Last Created Clips
                    if (m_LatestCreatedClip != null && clipId == m_LatestCreatedClip.IPClipID)
                    {
                        doCheckLatestCreatedClip = true;
                    }
                    // Also drops the removed ID from the recently loaded clip list.
                    lock (m_LatestLoadedClips)
                    {
                        if (m_LatestLoadedClips.Contains(clipId))
                        {
                            m_LatestLoadedClips.Remove(clipId);
                        }
                    }

                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetsPlayoutInformationsChanged)
                        || oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.AssetsPlayerInformationsChanged))
                {
                    // Payload index 0 is the asset item ID and index 1 is the IDLSMEx. The view is
                    // refreshed only when both match the clip loaded in the player.
                    int assetItemID = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    IDLSMEx idLSM = (IDLSMEx)((object[])((object[])oParameters.objParameters)[1])[1];

                    if (m_Player.CurrentAssetItem != null && idLSM.Equals(m_Player.CurrentAssetItem.GetIDLSMEx()) && m_Player.CurrentAssetItemID == assetItemID)
                    {
                        SendClipIPInfoToView();
                    }
                }
                else if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.GotoClipConfirmation))
                {
                    // Payload indexes 0, 1 and 2 are the asset item ID, the LSM ID and a preload
                    // flag. The view is refreshed when the confirmed item is the loaded one.
                    // Otherwise it is refreshed only when the LSM ID is positive and preload is
                    // set; for example, asset 0, LSM 5 and preload true leads to a refresh.
                    int assetItemId = (int)((object[])((object[])oParameters.objParameters)[1])[0];
                    int lsmId = (int)((object[])((object[])oParameters.objParameters)[1])[1];
                    bool preload = (bool)((object[])((object[])oParameters.objParameters)[1])[2];

                    if (assetItemId > 0 && m_Player.CurrentAssetItemID == assetItemId)
                        SendClipIPInfoToView();
                    else if (lsmId > 0)
                    {
                        if (preload)
                            SendClipIPInfoToView();
                    }
                }

                // Asks for one newest clip. A single result becomes the latest created clip; any
                // other count sets it to null. The value is posted either way, so the view can
                // receive null.
                if (oParameters.intCommande != System.Convert.ToInt32((byte)AVSPCommands.AssetItemCreated) &&
                    AutoRefreshLastCreatedClips && doCheckLatestCreatedClip)
                {
                    refreshedClips = GetLastestCreatedClips(1);
                    if (refreshedClips.Length == 1)
                    {
                        m_LatestCreatedClip = refreshedClips[0];
                    }
                    else
                    {
                        m_LatestCreatedClip = null;
                    }

                    StaticMatrixFunction.DoBeginInvoke(new DelegateLatestCreatedClipChanged(m_ChannelView.LatestCreatedClipChanged), m_LatestCreatedClip);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Event raised when a user modify a TC In
        /// </summary>
        public event EventHandler<AssetItemModifyTcInEventArgs> AssetItemModifyTcIn
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose changes to the aj delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                aj += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                aj -= value;
            }
        }

        /// <summary>
        /// Exceptions from subscribers are caught and logged here and never reach the notification
        /// handler. With a multicast delegate, a throwing subscriber stops the handlers after it in
        /// the invocation list.
        /// </summary>
        protected virtual void OnAssetItemModifyTcIn(AssetItemModifyTcInEventArgs e)
        {
            try
            {
                if (aj != null)
                {
                    aj(this, e);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Runs on its own thread, started by the AssetItemRemoved branch with the boxed clip ID.
        /// It stamps the entry with the current time of day, which has positive ticks, then polls
        /// every 200 ms. Polling stops when the entry turns non-positive after a recreation, or
        /// after WAITBEFOREUNLOAD milliseconds. The file is closed only if the entry is still
        /// positive and the player is a PlayerOCX.
        /// </summary>
        private void thDoCheckMustUnloadSWP(object _ClipID)
        {
            try
            {
                int myClipID = Convert.ToInt32(_ClipID);

                lock (ClipIdDeleteList)
                {
                    // If the entry is already gone, the thread returns without closing anything.
                    if (ClipIdDeleteList.ContainsKey(myClipID))
                        ClipIdDeleteList[myClipID] = DateTime.Now.TimeOfDay;
                    else return;
                }
                DateTime started = DateTime.Now;
                TimeSpan Timeout = ClipIdDeleteList[myClipID];
                // For a WAITBEFOREUNLOAD of 1000, the loop runs about five 200 ms sleeps, unless
                // AssetItemCreated writes TimeSpan(-1) first.
                while (Timeout.Ticks > 0 && (DateTime.Now - started).TotalMilliseconds < WAITBEFOREUNLOAD)
                {
                    Thread.Sleep(200);
                    Timeout = ClipIdDeleteList[myClipID];
                }
                Timeout = ClipIdDeleteList[myClipID];
                if (Timeout.Ticks > 0 && m_Player is PlayerOCX)
                    ((PlayerOCX)m_Player).CloseFile();

                // Removing the entry on this path lets a later removal of the same ID schedule a
                // fresh wait.
                lock (ClipIdDeleteList)
                    if (ClipIdDeleteList.ContainsKey(myClipID))
                        ClipIdDeleteList.Remove(myClipID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles only ErrorNotification. The payload holds an LsmSerialNum, a short, an int error
        /// code and a uint user ID, in that order. The message is added only for the user whose ID
        /// matches, using the IPTIMELINEVISU_CAPTION resource text followed by the error manager's
        /// text for the code.
        /// </summary>
        public void Event_TimelineNotifyDataReceived(object sender, System.EventArgs e)
        {
            try
            {
                CEventData oParameters = (CEventData)e;
                uint MachineID = ((CMsgInfo)((object[])oParameters.objParameters)[0]).MachineID;
                int ReturnedApplicationId = ((CMsgInfo)((object[])oParameters.objParameters)[0]).ApplicationID;
                ulong ticket = ((CMsgInfo)((object[])oParameters.objParameters)[0]).Ticket;
                bool bHasTimeStamp = ((CMsgInfo)((object[])oParameters.objParameters)[0]).HasTimeStamp;
                uint pcTimeStamp = ((CMsgInfo)((object[])oParameters.objParameters)[0]).TimeStamp;

                if (oParameters.intCommande == System.Convert.ToInt32((byte)AVSPCommands.ErrorNotification))
                {
                    LsmSerialNum lsmSerialNo = ((LsmSerialNum)((object[])((object[])oParameters.objParameters)[1])[0]);
                    short StartingByte = (short)((object[])((object[])oParameters.objParameters)[1])[1];
                    int errCode = (int)((object[])((object[])oParameters.objParameters)[1])[2];
                    uint userId = (uint)((object[])((object[])oParameters.objParameters)[1])[3];
                    // The uint user ID is cast to int before it is compared with the current user.
                    if ((int)userId == CUserManager.UserManager.UserID)
                    {
                        RenlaNix.StaticMatrixFunction.matrix.AddUserMessage(System.DateTime.Now, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CAPTION") + " - " + CErrorManager.ErrorManager.GetMessageFromCode(errCode), UserMessageType.Error, errCode);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Event_ApplicationAvailable(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Reset In Out
        /// </summary>
        public void ResetInOutToOriginalValue()
        {
            try
            {
                // A clip whose LsmID is 0 and whose type is list single media has both marks
                // cleared. Otherwise In is set from the asset's TCIn, and Out is set from TCOut,
                // or cleared when TCOut is TimeCode.Empty. A null current item or asset throws,
                // and the exception is logged.
                if (m_Player.CurrentAssetItem.LsmID == 0 && m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.eAssetItemTypeListSingleMedia)
                {
                    ResetInOut(true, true);
                }
                else
                {
                    SetIn(m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAsset.PrimaryType.Value);
                    if (m_Player.CurrentAsset.TCOut.Value != TimeCode.Empty)
                    {
                        SetOut(m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAsset.PrimaryType.Value);
                    }
                    else
                        ResetInOut(false, true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reset In Out player
        /// </summary>
        /// <param name="_ResetIn">bool</param>
        /// <param name="_ResetOut">bool</param>
        public void ResetInOut(bool _ResetIn, bool _ResetOut)
        {
            try
            {
                // Nothing is sent unless the player is ready, marks are not locked and at least
                // one flag is set. The mask ORs the In and Out transfer-type bits, so both flags
                // send both bits.
                if (IsPlayerReady && !IsMarkCommandLocked && (_ResetIn || _ResetOut))
                {
                    byte Mask = (byte)0x00;
                    if (_ResetIn && _ResetOut)
                        Mask = (byte)CIPRemoteConstants.TransferType.eTransferTypeIn | (byte)CIPRemoteConstants.TransferType.eTransferTypeOut;
                    else if (_ResetIn)
                        Mask = (byte)CIPRemoteConstants.TransferType.eTransferTypeIn;
                    else if (_ResetOut)
                        Mask = (byte)CIPRemoteConstants.TransferType.eTransferTypeOut;
                    m_Player.ResetInOut(Mask);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// One static loop serves all controllers. Each pass bumps s_CounterThreadCheckTC, which
        /// goes from 254 to 255 and then wraps to 0. It then checks every registered controller and
        /// sleeps TH_CHECK_TC_SLEEP. A ThreadAbortException ends the loop; other exceptions are
        /// logged and the loop continues.
        /// </summary>
        private static void doCheckTC()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (s_CounterThreadCheckTC < 255)
                            s_CounterThreadCheckTC++;
                        else
                            s_CounterThreadCheckTC = 0;

                        // Count is read again on each iteration, so the loop uses the list size at
                        // that moment.
                        for (int i = 0; i < s_PlayerControlers.Count; i++)
                        {
                            s_PlayerControlers[i].doCheckTCForAPlayerControler();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    Thread.Sleep(TH_CHECK_TC_SLEEP);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #region Lock Players Controler

        /// <summary>
        /// Lock or unlock player depending current state
        /// </summary>
        public void LockPanel()
        {
            // The local lock state is toggled first. When LockTimeline is set, the paired channel
            // also receives a lock command: an even channel pairs with the one below it and an odd
            // channel with the one above, so 4 gives 3 and 3 gives 4.
            int playerToLock = 0;
            try
            {
                if (IsPlayerReady && m_LockType != LockType.FullLock && !IsLoResPlayer)
                {
                    m_Player.Lock = !m_Player.Lock;

                    if (m_Player.LockTimeline)
                    {
                        if ((m_Player.ChannelInfo.ChannelNum % 2) == 0)
                            playerToLock = m_Player.ChannelInfo.ChannelNum - 1;
                        else
                            playerToLock = m_Player.ChannelInfo.ChannelNum + 1;

                        IpdDataObject.IPDirectorZalneVel oIpdIpDirectorZalneVel = new IPDirectorZalneVel();
                        // The lock value sent is the negation of the local Lock value that was
                        // just toggled.
                        oIpdIpDirectorZalneVel.Lock.Value = !m_Player.Lock;

                        // Schema channel display IP-Direcotr >> select fields (1, 2, or 3, not necessary all of them)
                        // swap this compared to use in CIPChannel.GetCaptionFromSchemaMask
                        ushort myChannelMask = (ushort)0;
                        // Sets bit playerToLock-1, so channel 3 gives 1<<2 = 4. A channel above 16
                        // gives 65536, which Convert.ToUInt16 rejects with an OverflowException
                        // that is logged.
                        myChannelMask = Convert.ToUInt16(1 << (playerToLock - 1));

                        uint machineOnServer;
                        uint machineId = m_AVSP.GetMachineIDFromSerialNumber(m_Player.ChannelInfo.LsmSerialNumber);
                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineId, Convert.ToByte(eChannelType.eChannelTypeDecodeChannel), myChannelMask, oIpdIpDirectorZalneVel, out machineOnServer);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion Lock Players Controler

        #region Commands

        /// <summary>
        /// Perfom take between two players
        /// </summary>
        public void Take()
        {
            try
            {
                // A take is sent only when the channel's PgmPrvType is the live channel type.
                if (IsPlayerReady && (CurrentChannelInfo.PgmPrvType == Convert.ToByte(eChannelType.eChannelTypeLiveChannel)))
                {
                    Effects oEffects = new Effects();

                    // VideoEffect
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.TAKE_VIDEO_TYPE, ref oEffects);
                    byte VideoEffect = oEffects.m_VideoFX;

                    // AudioEffect
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.TAKE_AUDIO_TYPE, ref oEffects);
                    byte AudioEffect = oEffects.m_AudioFx;

                    int VideoDuration = 0;
                    int AudioDuration = 0;
                    TimeCode VideoTimeCode = new TimeCode();
                    TimeCode AudioTimeCode = new TimeCode();
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VIDEO_TAKE_TIMECODE, ref VideoTimeCode);
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.AUDIO_TAKE_TIMECODE, ref AudioTimeCode);
                    // The take durations are the user's timecode settings converted by ToIRQ.
                    // Convert.ToInt16 below throws on values above 32767, and the catch logs that.
                    VideoDuration = (int)VideoTimeCode.ToIRQ();
                    AudioDuration = (int)AudioTimeCode.ToIRQ();

                    TakeInfos takeInfos = new TakeInfos();

                    // CnlCheck ORs the numbers for indexes PlayerIndex+1 and PlayerIndex+2, which
                    // covers both players in the pair.
                    byte CnlCheck = (byte)(this.GetNumBasedOnNumIndex((Byte)(this.PlayerIndex + 1)) | this.GetNumBasedOnNumIndex((Byte)(this.PlayerIndex + 2)));

                    // The two entries point at each other. With PlayerIndex 0, entry 0 gets Cnl 1
                    // and entry 1 gets Cnl 0; both carry the same effects and durations.
                    takeInfos.TakeInfoList[this.PlayerIndex].Value.Cnl.Value = (byte)(this.PlayerIndex + 1);
                    takeInfos.TakeInfoList[this.PlayerIndex].Value.CnlCheck.Value = CnlCheck;
                    takeInfos.TakeInfoList[this.PlayerIndex].Value.EffectDurAudio.Value = System.Convert.ToInt16(AudioDuration);
                    takeInfos.TakeInfoList[this.PlayerIndex].Value.EffectDurVideo.Value = System.Convert.ToInt16(VideoDuration);
                    takeInfos.TakeInfoList[this.PlayerIndex].Value.EffectTypeAudio.Value = AudioEffect;
                    takeInfos.TakeInfoList[this.PlayerIndex].Value.EffectTypeVideo.Value = VideoEffect;

                    takeInfos.TakeInfoList[(byte)(this.PlayerIndex + 1)].Value.Cnl.Value = (byte)(this.PlayerIndex);
                    takeInfos.TakeInfoList[(byte)(this.PlayerIndex + 1)].Value.CnlCheck.Value = CnlCheck;
                    takeInfos.TakeInfoList[(byte)(this.PlayerIndex + 1)].Value.EffectDurAudio.Value = System.Convert.ToInt16(AudioDuration);
                    takeInfos.TakeInfoList[(byte)(this.PlayerIndex + 1)].Value.EffectDurVideo.Value = System.Convert.ToInt16(VideoDuration);
                    takeInfos.TakeInfoList[(byte)(this.PlayerIndex + 1)].Value.EffectTypeAudio.Value = AudioEffect;
                    takeInfos.TakeInfoList[(byte)(this.PlayerIndex + 1)].Value.EffectTypeVideo.Value = VideoEffect;

                    m_Player.Take(takeInfos);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Go to live train
        /// </summary>
        /// <param name="_SelectedTrain">CChannelInfos</param>
        /// <param name="_live">bool</param>
        public void GotoTrain(CChannelInfos _SelectedTrain, bool _live)
        {
            try
            {
                if (IsPlayerReady && !IsLiveLocked && _SelectedTrain != null)
                {
                    // LsmID 0 is what DoChangePlayout treats as a live/train source, and only the
                    // first live-train camera character is used.
                    IDLSMEx idLsm = new IDLSMEx();
                    idLsm.LsmSerialNum.Value = _SelectedTrain.PlayerLiveTrainLsmSN;
                    idLsm.Camera.Value = _SelectedTrain.PlayerLiveTrainCamera[0];
                    idLsm.LsmID.Value = (short)0;

                    this.DoChangePlayout(idLsm, _live);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Go to clip for preload feature
        /// </summary>
        /// <param name="_LsmSerialNum">int</param>
        /// <param name="_Camera">string</param>
        /// <param name="_LsmID">short</param>
        public void GotoLinkedClip(int _LsmSerialNum, string _Camera, short _LsmID)
        {
            try
            {
                if (IsPlayerReady && !IsPreloadClipLocked)
                {
                    IDLSMEx idLsm = new IDLSMEx();

                    idLsm.LsmSerialNum.Value = _LsmSerialNum;
                    // Only the first character of _Camera is used, so an empty string throws, and
                    // the exception is logged. This overload passes CheckForGangedClips as false.
                    idLsm.Camera.Value = (char)(_Camera[0]);
                    idLsm.LsmID.Value = _LsmID;

                    this.DoChangePlayout(idLsm, false, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies the selected IDLSMEx into a new one. Through the two-argument overload,
        /// CheckForGangedClips becomes true and _play false.
        /// </summary>
        public void GotoLinkedClip(IDLSMEx _SelectedClip)
        {
            try
            {
                if (IsPlayerReady && !IsPreloadClipLocked && _SelectedClip != null)
                {
                    IDLSMEx idLsm = new IDLSMEx();

                    idLsm.LsmSerialNum.Value = (int)(_SelectedClip.LsmSerialNum);
                    idLsm.Camera.Value = (char)(_SelectedClip.Camera);
                    idLsm.LsmID.Value = (short)(_SelectedClip.LsmID);

                    this.DoChangePlayout(idLsm, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Fills in _play as false.
        /// </summary>
        private void DoChangePlayout(IDLSMEx _idLsm, bool _live, bool CheckForGangedClips)
        {
            this.DoChangePlayout(_idLsm, _live, CheckForGangedClips, false);
        }
        private void DoChangePlayout(IDLSMEx _idLsm, bool _live)
        {
            this.DoChangePlayout(_idLsm, _live, true);
        }

        /// <summary>
        /// Does nothing without InfoPlayer. While playing live, it switches only when both the
        /// current clip and the target have LsmID 0, that is live to live. When not playing live
        /// and both LsmIDs are 0, it goes live if _live is set, preloads in eWait mode if _play is
        /// set, and otherwise preloads paused at start. Any non-zero LsmID leads to a paused
        /// preload.
        /// </summary>
        public void DoChangePlayout(IDLSMEx _idLsm, bool _live, bool CheckForGangedClips, bool _play)
        {
            try
            {
                InfoPlayer infoPlayer = m_Player.InfoPlayer;
                if (infoPlayer != null)
                {
                    // If the player is already in live mode, switch to the new LSM.
                    if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                    {
                        // If the player is currently playing a Live/Train, change it by the new one.
                        if (infoPlayer.IdClip.Value.LsmID.Value == (Int16)(0) && _idLsm.LsmID.Value == (Int16)(0))
                        {
                            m_Player.Live(_idLsm);
                        }
                    }
                    else
                    {
                        // If the player is currently playing a Live/Train, Pause it to play the clip from the start
                        if (infoPlayer.IdClip.Value.LsmID.Value == (Int16)(0) && _idLsm.LsmID.Value == (Int16)(0))
                        {
                            if (_live)
                            {
                                m_Player.Live(_idLsm);
                            }
                            else if (_play)
                            {
                                // Preloads the target at the player's current primary timecode,
                                // using the player's video format and timecode type.
                                m_Player.PreloadClipByTc(_idLsm, infoPlayer.Tc.Value.PrimaryTc.Value, Convert.ToByte(CIPRemoteConstants.AssetItemPlayerMode.ePlayerPauseAtStartOut), Convert.ToByte(CIPRemoteConstants.AssetItemPlayerPriority.eFileClosingPriorityMedium), infoPlayer.VideoFormatTc.Value, Convert.ToByte(CIPRemoteConstants.PreLoadMode.eWait), infoPlayer.Tc.Value.PrimaryTcType.Value, true, false, true, false);
                            }
                            else
                            {
                                m_Player.PreloadClipByTc(_idLsm, infoPlayer.Tc.Value.PrimaryTc.Value, Convert.ToByte(CIPRemoteConstants.AssetItemPlayerMode.ePlayerPauseAtStartOut), Convert.ToByte(CIPRemoteConstants.AssetItemPlayerPriority.eFileClosingPriorityMedium), infoPlayer.VideoFormatTc.Value, infoPlayer.Tc.Value.PrimaryTcType.Value, true, false);
                            }
                        }
                        else
                        {
                            m_Player.PreloadClipByTc(_idLsm, infoPlayer.Tc.Value.PrimaryTc.Value, Convert.ToByte(CIPRemoteConstants.AssetItemPlayerMode.ePlayerPauseAtStartOut), Convert.ToByte(CIPRemoteConstants.AssetItemPlayerPriority.eFileClosingPriorityMedium), infoPlayer.VideoFormatTc.Value, infoPlayer.Tc.Value.PrimaryTcType.Value, true, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Commands
    }
}
