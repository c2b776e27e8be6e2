/*
 * Manages channel gangs held in the MSListID, MSListPos, MSListType and MSUnsync columns of Player
 * rows, which are found through PlayerItem by LSM serial number and channel number, and pushes
 * timecode and gang state to the channel view. DropGangedChannels and RemoveGC take channels out
 * of gangs, and InsertGC puts a channel into the m_GroupGC group. Each of these opens and destroys
 * its own CIpRemoteDb and calls EventPlayerUpdated for changed channels. RemoveGC and
 * doCheckTCForAPlayerControler share m_GangedChannelsInfos under a lock on it. Values reach
 * m_ChannelView asynchronously through StaticMatrixFunction.DoBeginInvoke, and the static
 * doCheckInfos loop polls every registered controller.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using IpdDataObject;

using RenlaNix;
using TorvoLinReturnCode;
using MonitoringManager;
using StatusPollingII;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        /// <summary>
        /// Remove a ganged channel
        /// </summary>
        public void DropGangedChannels(CExchangeObjects _ExchangeObjects)
        {
            // For each exchange object, dissolves the gang its channel belongs to when that gang
            // has at most two members and is not the m_GroupGC group, then moves the channel into
            // m_GroupGC through InsertGC. The catch sits outside the loop, so an exception skips
            // every object after the failing one; it is logged and the connection is still
            // destroyed in finally.
            int i = 0;
            CIpRemoteDb.CIpRemoteDb m_ipRemoteDb = null;

            try
            {

                m_ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - DropGangedChannels", m_LogType);

                // A null or empty collection makes the method do nothing but open and destroy the
                // connection.
                if (_ExchangeObjects != null && _ExchangeObjects.Count > 0)
                {
                    foreach (CExchangeObject eo in _ExchangeObjects)
                    {
                        // Both subqueries find the MSListID of the player row for this serial and
                        // channel. Example: channel A shares list 7 only with B, so the count is
                        // 2; if 7 also differs from m_GroupGC, both the A and B rows lose their
                        // gang columns. If list 7 has three members, no row changes here. A
                        // channel in no list gives a NULL subquery result, which matches no row.
                        m_ipRemoteDb.Update(out i,
                                        "UPDATE Player " +
                                        " SET MSListID = NULL, " +
                                        " MSListPos = NULL, " +
                                        " MSListType = NULL, " +
                                        " MSUnsync = NULL " +
                                        "WHERE MSListID = (SELECT MSListID FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2)  " +
                                        " AND (SELECT COUNT(0) FROM Player WHERE MSListID = (SELECT MSListID FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2)) <= 2 " +
                                        " AND MSListID <> @3 ",
                                        eo.Channel_SerialNumber,
                                        eo.Channel_Num,
                                        m_GroupGC);
                        // Channel type 1 is passed with _event false, so InsertGC raises no event
                        // of its own; the events are raised below. When m_GroupGC is -1, InsertGC
                        // changes nothing and the channel stays out of any group.
                        InsertGC(eo.Channel_SerialNumber, 1, eo.Channel_Num, false);


                        // Each player returned by GetAllLinkedPlayersWithUnsync gets an update
                        // event, and the channel itself is raised last.
                        List<PlayerItem> list = m_Player.GangManager.GetAllLinkedPlayersWithUnsync();
                        if (list.Count > 0)
                        {
                            for (int j = 0; j < list.Count; j++)
                            {
                                EventPlayerUpdated(list[j].LsmSerialNum.Value, (byte)list[j].Num);
                            }
                        }

                        EventPlayerUpdated(eo.Channel_SerialNumber, eo.Channel_Num);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (m_ipRemoteDb != null)
                {
                    m_ipRemoteDb.Destroy();
                    m_ipRemoteDb = null;
                }
            }
        }


        /// <summary>
        /// Takes one channel out of its gang and tidies the gang left behind: the channel's row is
        /// cleared, a gang reduced to one member is dissolved, and the remaining members are
        /// renumbered from position 0. _ci.MSListID must hold the gang's list ID, because every
        /// query after the first uses it once the channel's own row has been cleared. All work,
        /// including the event calls, runs inside the lock on m_GangedChannelsInfos.
        /// </summary>
        public void RemoveGC(CChannelInfos _ci)
        {
            int nbaffected = 0;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifCode = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            SqlDataReader dr = null;

            try
            {
                lock (m_GangedChannelsInfos)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - RemoveGC", m_LogType);

                    // When the removed channel is the one this controller shows, the cached gang
                    // list is emptied and the view is asked to clear its gang grid and set the
                    // gang button to false. These view calls are queued, not awaited.
                    if (_ci.ChannelNum == CurrentChannelInfo.ChannelNum &&
                        _ci.Type == CurrentChannelInfo.Type &&
                        _ci.LsmSerialNumber == CurrentChannelInfo.LsmSerialNumber)
                    {
                        m_GangedChannelsInfos.Clear();
                        StaticMatrixFunction.DoBeginInvoke(new DelegateEmptyGridGC(m_ChannelView.EmptyGridGC));
                        StaticMatrixFunction.DoBeginInvoke(new DelegateGangButtonChange(m_ChannelView.GangButtonChange), false);
                    }

                    // Clears the gang columns of the player row matching only the serial and
                    // channel; it does not check that the row belonged to _ci.MSListID.
                    ModifCode = ipRemoteDb.Update(out nbaffected,
                            "UPDATE Player " +
                            " SET MSListID = NULL, " +
                            " MSListPos = NULL, " +
                            " MSListType = NULL, " +
                              " MSUnsync = NULL " +
                            " from Player, PlayerITem " +
                            "WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2 ",
                            _ci.LsmSerialNumber, _ci.ChannelNum);

                    if (ModifCode == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Zero affected rows means no Player row matched, so only a log line is
                        // written and no events or regrouping follow.
                        if (nbaffected <= 0)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "CPlayerControler DoRemove : Error doing Gang/UnGang operation"); //Operation a faire en base
                        }
                        else
                        {
                            EventPlayerUpdated(_ci.LsmSerialNumber, (byte)_ci.ChannelNum);

                            // Rows come back only when exactly one player still carries the list
                            // ID; that last member is told to refresh before its gang columns are
                            // cleared below. With two or more members left, the query returns no
                            // row.
                            ModifCode = ipRemoteDb.Select(ref dr,
                                "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num FROM Player INNER JOIN PlayerItem ON Player.ID = PlayerItem.PlayerID WHERE MSListID = @1 AND (SELECT COUNT(0) FROM Player WHERE MSListID = @1) < 2",
                                _ci.MSListID);
                            if (ModifCode == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (dr.Read())
                                {
                                    int lsm = dr.GetInt32(0);
                                    byte chnum = dr.GetByte(1);
                                    EventPlayerUpdated(lsm, chnum);
                                }
                                if (dr != null)
                                {
                                    dr.Close();
                                    dr = null;
                                }

                                //Remove Gang
                                ModifCode = ipRemoteDb.Update(out nbaffected,
                                    "UPDATE Player " +
                                    " SET MSListID = NULL, " +
                                    " MSListPos = NULL, " +
                                    " MSListType = NULL, " +
                                    " MSUnsync = NULL " +
                                    "WHERE MSListID = @1 AND " +
                                    " (SELECT COUNT(0) FROM Player WHERE MSListID = @1) < 2 ",
                                    _ci.MSListID);

                                if (ModifCode == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // al holds the same CChannelInfos objects that are added to
                                    // m_GangedChannelsInfos, and it drives the renumbering loop.
                                    ArrayList al = new ArrayList();
                                    int iMSListPos = 0;

                                    // Members are read in their old position order, so renumbering
                                    // keeps their relative order.
                                    string query = "SELECT MSListPos,LsmSerialNum,Num from Player, PlayerItem where Player.ID = PlayerItem.PlayerID and MSListID = @1 ORDER BY MSListPos ASC";
                                    if (ipRemoteDb.Select(ref dr, query, _ci.MSListID) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        // When the select succeeds, the cache is rebuilt from the
                                        // database whether or not the removed channel was the
                                        // current one. After a gang has been dissolved, the query
                                        // finds no rows and the cache stays empty.
                                        m_GangedChannelsInfos.Clear();
                                        while (dr.Read())
                                        {
                                            CChannelInfos ci = new CChannelInfos();
                                            ci.MSListPos = dr.GetByte(0);
                                            ci.LsmSerialNumber = dr.GetInt32(1);
                                            // Type is not read from the database; every reloaded
                                            // entry is marked as a player channel.
                                            ci.Type = CIPRemoteConstants.LsmChannelType.LsmChannelTypePlayer;
                                            ci.ChannelNum = dr.GetByte(2);
                                            // The list is cleared before this reload, so each
                                            // surviving member appears once.
                                            m_GangedChannelsInfos.Add(ci);
                                            al.Add(ci);
                                        }
                                        if (dr != null)
                                        {
                                            dr.Close();
                                            dr = null;
                                        }

                                        foreach (CChannelInfos ci in al)
                                        {
                                            // Writes consecutive positions starting at 0. Example:
                                            // A at 0, C at 2 and D at 3 remain after B at 1 is
                                            // removed, so A gets 0, C gets 1 and D gets 2.
                                            ipRemoteDb.Update(out nbaffected,
                                                "UPDATE Player " +
                                                " SET MSListID = @1, " +
                                                " MSListPos = @2 " +
                                                " from Player, PlayerItem where Player.ID = PlayerItem.PlayerID and  PlayerItem.LsmSerialNum = @3 AND PlayerItem.Num = @4",
                                                _ci.MSListID, iMSListPos, ci.LsmSerialNumber, ci.ChannelNum);
                                            
                                            // The event is raised for each member before the
                                            // affected count is checked, so a member whose update
                                            // matched no row still gets it.
                                            EventPlayerUpdated(ci.LsmSerialNumber, (byte)ci.ChannelNum);


                                            // A failed member does not advance iMSListPos, so the
                                            // next member takes the same position and no gap is
                                            // left.
                                            if (nbaffected <= 0)
                                            {
                                                Log.CLog.Log.AddLog(m_LogType, "CPlayerControler DoRemove : Error doing Gang/UnGang operation re-order ");
                                                continue;
                                            }
                                            else
                                            {
                                                iMSListPos++;
                                            }
                                        }
                                    }
                                    // The reader is closed at each exit point and again in
                                    // finally; each close sets dr to null so later checks skip it.
                                    if (dr != null)
                                    {
                                        dr.Close();
                                        dr = null;
                                    }
                                }
                                else
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "CPlayerControler DoRemove : Error doing Gang/UnGang operation delete group "); //Operation a faire en base
                                }
                            }
                            if (dr != null)
                            {
                                dr.Close();
                                dr = null;
                            }
                        }
                    }
                    else
                    {
                        // Reached when the first update itself returns an error code, which is
                        // written into the log.
                        Log.CLog.Log.AddError(m_LogType, "CPlayerControler: DoRemove : Error in ipRemoteDB" + ipRemoteDb.ToString() + ".FreeUpdate : Error : " + ModifCode.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
        }


        /// <summary>
        /// Adds a channel to the group in m_GroupGC as its last member. Recorder channels, and a
        /// m_GroupGC of -1, make it return before any update; the connection opened first is still
        /// destroyed in finally. _event decides whether the channel's update event is raised here.
        /// </summary>
        private void InsertGC(int _SerialNumber, byte _ChannelType, byte _ChannelNum, bool _event)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - InsertGC", m_LogType);

                if (_ChannelType == (byte)CIPRemoteConstants.LsmChannelType.LsmChannelTypeRecorder)
                    return;

                if (m_GroupGC == -1)
                {
                    return;
                }

                int nbAffected;
                // The new member goes after the current highest position in the group. If the
                // group has no members yet, MSListPos starts at 0. The member is marked
                // synchronised (MSUnsync = 0) as a
                // SynchroMaster-type list.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifCode = ipRemoteDb.Update(out nbAffected,
                    "UPDATE Player " +
                    " SET MSListID = @1, " +
                    " MSListPos = (SELECT ISNULL(MAX(MSListPos)+1, 0) FROM Player WHERE MSListID = @1), " +
                    " MSListType = @2, " +
                         "MSUnsync = 0 " +
                    " from Player, PlayerItem where Player.ID = PlayerItem.PlayerID and  PlayerItem.LsmSerialNum = @3 AND PlayerItem.Num = @4 ",
                    m_GroupGC, Convert.ToByte(CIPRemoteConstants.SyncType.SynchroMaster), _SerialNumber, _ChannelNum);

                // When the update returns an error code, nothing is logged and no event is raised.
                // Zero affected rows means no player row matched the serial and channel.
                if (ModifCode == TorvoLinReturnCode.General.Default.OK)
                {
                    if (nbAffected <= 0)
                    {
                        Log.CLog.Log.AddLog(m_LogType, "CPlayerControler DoGangUnGang : Error doing Gang/UnGang operation"); //Operation a faire en base
                    }
                    else
                    {
                        if (_event)
                        {
                            EventPlayerUpdated(_SerialNumber, _ChannelNum);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Refreshes one controller's view from cached player state: video format, timecode display
        /// type with user In/Out markers and asset limits, the calculated timecode, the
        /// remaining-time capacity display and the ganged channels' clips. Most parts send a value
        /// only when it differs from the one last stored in an m_Old field. Any exception is
        /// logged, and the rest of that pass is skipped.
        /// </summary>
        private void doCheckTCForAPlayerControler()
        {
          InfoPlayer ip = null;
            try
            {
                // The counter wraps from 255 back to 0: 254 becomes 255, and 255 becomes 0.
                if (m_CounterThreadCheckTC < 255)
                    m_CounterThreadCheckTC++;
                else
                    m_CounterThreadCheckTC = 0;

                // Nothing is refreshed until the player reports ready.
                if (IsPlayerReady == true)
                {
                    // Works from the last cached InfoPlayer; ip may be null, and blocks that
                    // dereference it check for that.
                    ip = m_OldInfoPlay;

                    if (ip != null &&
                        ip.VideoFormatTc.Value != m_OldVideoFormat)
                    {
                        m_OldVideoFormat = ip.VideoFormatTc.Value;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateVideoFormatChanged(m_ChannelView.VideoFormatChanged),
                                                           m_OldVideoFormat);
                    }
                    // The display type is refreshed only when it changed and the main player is
                    // present. A lo-res player also needs a cached InfoPlayer, because its markers
                    // are read from ip below.
                    if (m_Player != null &&
                        m_Player.IsMainPlayerPresent &&
                        m_OldTCToDisplay != m_Player.TCToDisplay &&
                        (IsLoResPlayer == false || ip != null))
                    {
                        m_OldTCToDisplay = m_Player.TCToDisplay;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateDisplayTCTypeChanged(m_ChannelView.DisplayTCTypeChanged), new object[] { m_OldTCToDisplay });

                        if (IsLoResPlayer == false)
                        {
                            try
                            {
                                // Non-lo-res players fetch their markers from status polling for
                                // the player's machine, indexed by the player channel index. An
                                // exception here is logged without stopping the rest of the
                                // refresh.
                                InfoPlayers infoPlayers = StatusPollingClient.GetInfoPlayers(m_Player.PlayerMachineID);

                                if (infoPlayers != null)
                                {
                                    // TOD display uses the TOD marker fields, and any other
                                    // display type uses the USR fields; the lo-res branch below
                                    // picks the same way from ip.
                                    if (m_OldTCToDisplay == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TOD)
                                    {
                                        // affichage des marqueurs utilisateur pour le player principal
                                        m_Player_InSetByUser(infoPlayers.InfoPlayerList[m_Player.PlayerChannelNumberIndex].Value.InSetByUserTOD.Value);
                                        m_Player_OutSetByUser(infoPlayers.InfoPlayerList[m_Player.PlayerChannelNumberIndex].Value.OutSetByUserTOD.Value);
                                    }
                                    else
                                    {
                                        // affichage des marqueurs utilisateur pour le player principal
                                        m_Player_InSetByUser(infoPlayers.InfoPlayerList[m_Player.PlayerChannelNumberIndex].Value.InSetByUserUSR.Value);
                                        m_Player_OutSetByUser(infoPlayers.InfoPlayerList[m_Player.PlayerChannelNumberIndex].Value.OutSetByUserUSR.Value);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Log.CLog.Log.AddException(m_LogType, e);
                            }
                        }
                        else
                        {
                            if (m_OldTCToDisplay == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TOD)
                            {
                                m_Player_InSetByUser(ip.InSetByUserTOD.Value);
                                m_Player_OutSetByUser(ip.OutSetByUserTOD.Value);
                            }
                            else
                            {
                                m_Player_InSetByUser(ip.InSetByUserUSR.Value);
                                m_Player_OutSetByUser(ip.OutSetByUserUSR.Value);
                            }
                        }

                        // Limit and TC In/Out values go to the view with the current item's video
                        // format, except for items whose IsTrain is true.
                        if (!(bool)m_Player.CurrentAssetItem.IsTrain)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateLimitInChanged(m_ChannelView.LimitInChanged),
                                                       m_Player.CurrentAsset.LimitIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value);
                            StaticMatrixFunction.DoBeginInvoke(new DelegateLimitOutChanged(m_ChannelView.LimitOutChanged),
                                                               m_Player.CurrentAsset.LimitOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value);
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.TCInChanged),
                                                               m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value);
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTCOutChanged(m_ChannelView.TCOutChanged),
                                                               m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value);
                        }
                    }

                    // TCCalculated is cloned and compared with the last sent value; when they
                    // differ, the clone is stored and sent.
                    TimeCodeGlobalInfo tCCalculated;

                    if (m_Player != null)
                        if ((tCCalculated = (TimeCodeGlobalInfo)m_Player.TCCalculated.Clone()) != m_OldTc)
                        {
                            m_OldTc = tCCalculated;
                            StaticMatrixFunction.DoBeginInvoke(new DelegateTimeCodeChanged(m_ChannelView.TimeCodeChanged), m_OldTc);
                        }

                    if (ip != null && m_Player != null)
                    {
                        // m_OldRemainingTime is replaced on every pass, and one of the three
                        // capacity calls below is sent on every pass, not only on change.
                        m_OldRemainingTime = (TimeCode)m_Player.RemainingTimeCalculated.Clone();
                        // A null remaining time outside a playlist lock, with NumPLst 255 or 0,
                        // shows an empty timecode. A playlist lock, or any other NumPLst, shows
                        // the time to the next break as a duration. The remaining case is a
                        // non-null remaining time with no playlist lock and NumPLst 255 or 0; it
                        // shows the stored remaining time with its own type.
                        if (ip.RemainingTime.Value.IsNull && m_LockType != LockType.PlayListLock && (ip.NumPLst.Value == 255 || ip.NumPLst.Value == 0))
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateCapacityChanged(m_ChannelView.CapacityChanged),
                                                               new TimeCode(), ip.RemainingTimeType.Value);
                        }
                        else if (m_LockType == LockType.PlayListLock || (ip.NumPLst.Value != 255 && ip.NumPLst.Value != 0))
                        {
                            TimeCode tc = new TimeCode(m_OldVideoFormat, CIPRemoteConstants.TC_TYPE.TC_TYPE_DURATION);

                            // When TimeNextBreak is UInt32.MaxValue, tc is left as constructed,
                            // with no value set from it.
                            if (ip.TimeNextBreak.Value != UInt32.MaxValue)
                                tc.SetIRQ(ip.TimeNextBreak.Value);

                            StaticMatrixFunction.DoBeginInvoke(new DelegateCapacityChanged(m_ChannelView.CapacityChanged), tc, (byte)CIPRemoteConstants.RemainingTimeType.RApi_Player_Duration);
                        }
                        else
                        {
                            StaticMatrixFunction.DoBeginInvoke(new DelegateCapacityChanged(m_ChannelView.CapacityChanged), m_OldRemainingTime, ip.RemainingTimeType.Value);
                        }

                    }

                    // Each ganged channel's clip is refreshed, then the whole list is posted to
                    // the view. The lock stops RemoveGC from rebuilding the list during this loop.
                    lock (m_GangedChannelsInfos)
                    {
                        if (m_GangedChannelsInfos.Count > 0)
                        {
                            for (int i = 0; i < m_GangedChannelsInfos.Count; i++)
                            {
                                GetGCClip(m_GangedChannelsInfos[i], false);
                            }

                            StaticMatrixFunction.DoBeginInvoke(new DelegateUpdateGC_Infos(m_ChannelView.UpdateGC_Infos),
                                                                m_GangedChannelsInfos);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Static polling loop that never ends on its own. Each pass advances a wrapping counter,
        /// runs doCheckInfosForAPlayerControler on every registered controller under s_LockObj,
        /// then sleeps TH_CHECK_INFOS_SLEEP. A ThreadAbortException ends the loop; any other
        /// exception is logged and the loop continues with the next pass.
        /// </summary>
        private static void doCheckInfos()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (s_CounterThreadCheckInfo < 255)
                            s_CounterThreadCheckInfo++;
                        else
                            s_CounterThreadCheckInfo = 0;

                        lock (s_LockObj)
                        {
                            // An exception from one controller ends the pass, so the controllers
                            // after it are not checked until the next pass.
                            for (int i = 0; i < s_PlayerControlers.Count; i++)
                            {
                                s_PlayerControlers[i].doCheckInfosForAPlayerControler();
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, e);
                    }

                    System.Threading.Thread.Sleep(TH_CHECK_INFOS_SLEEP);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
