/*
 * Removes players and sources from their MS groups and fill/key pairs in the database, and pairs
 * two player channels as program and preview. Both unsynchronize methods open a CIpRemoteDb, begin
 * one ReadUncommitted transaction and work in three passes. The first pass clears the link of each
 * listed item. The second recounts what is left of each collected group and either clears it or
 * renumbers its positions from 0. The third adds backup or main counterparts. The caller's list
 * grows in place, is broadcast through BroadCastChannelUpdated only after a commit, and any
 * failure sets the returned flag, which triggers a rollback instead.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data;

using System.Windows.Forms;
using IpdDataObject;
using CIpRemoteDb;

using CIpRemoteCom;


using RenlaNix;
using TorvoLinReturnCode.General;

namespace ChannelManager
{ 
    public partial class CChannelManager : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Unsynchronize Player!
        /// </summary>
        /// <param name="_PlayerToUnsync"></param>
        /// <returns></returns>
        /// 
        public bool UnSynchronizePlayer(List<PlayerInfo> _PlayerToUnsync)
        {
            // Returns true on failure: m_Error starts false and is set when a database step
            // reports a non-OK code, an exception is thrown or the connection is not CONNECTED.
            CIpRemoteDb.CIpRemoteDb m_DataBase = null;
            // Declared outside the try so the finally block can close a reader left open by an
            // exception during the renumbering read.
            SqlDataReader m_DataBaseLector = null;
            bool m_Error = false;
            try
            {
                int m_NbrRowAffected = -1;
                // Entries whose groups the second pass recomputes: PGM/PRV partners the caller did
                // not list, plus the first listed player seen for each MSListID or FillKeyID.
                List<PlayerInfo> m_AffectedChannel = new List<PlayerInfo>();
                
                // Receives each count(*) result and is reused for every query in the second pass.
                object _Value = null;

                // The status is checked instead of relying on an exception: a connection that is
                // not CONNECTED falls to the else branch and fails the whole call.
                m_DataBase = new CIpRemoteDb.CIpRemoteDb("UnSynchronizePlayer", m_LogType);
                if (m_DataBase.Status == RenlaNix.CIPRemoteConstants.ConnectionStatus.CONNECTED)
                {
                    // The transaction must start before any update; if BeginTransaction fails, the
                    // passes below are skipped and the finally block still calls
                    // RollBackTransaction.
                    if (m_Error == false)
                    {
                        //Debut Transaction BDD
                        if (m_DataBase.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                        {
                            m_Error = true;
                        }
                    }

                  
                    if (m_Error == false)
                    {
                        string m_SQLString;
                        bool m_Exist;
                        int i;
                        // First pass. The caller's list is only read in this loop; entries are
                        // appended to it only after the loop ends, so enumerating it here does not
                        // conflict with those additions.
                        foreach (PlayerInfo _Player in _PlayerToUnsync)
                        {
                            //Process all the channels
                            m_NbrRowAffected = 0;

                            //Check if player in PGM or PRV
                            if (_Player.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM))
                            {
                                //Check if the right channel in the ctrl is not in our list
                                foreach (PlayerInfo _ToDisplay in GetPGMorPRVChannels(_Player))
                                {
                                    // A PGM player's partner is the PRV channel returned by
                                    // GetPGMorPRVChannels; if the caller did not list it, it is
                                    // queued so its groups are recomputed in the second pass.
                                    if (_ToDisplay.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV) && !_PlayerToUnsync.Contains(_ToDisplay))
                                    {
                                        m_AffectedChannel.Add(_ToDisplay);
                                    }
                                }

                                //Check if all channel are not PGM anymore
                                int _channelSerialNum = _Player.LsmSerialNum.Value;
                                // The PGM/PRV pair is the player's number and the next one, e.g.
                                // Num 3 resets channels 3 and 4. The byte cast wraps in C#'s
                                // default unchecked context, so Num 255 yields 0.
                                ResetPgmPreviewOnChannel(_channelSerialNum, new byte[] { _Player.Num.Value, (Byte)(_Player.Num.Value + 1) });
                            }
                            // Not an else-if, but the two modes are distinct values, so at most
                            // one branch runs; a player in neither mode skips both.
                            if (_Player.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV))
                            {
                                //Check if the right channel in the ctrl is not in our list
                                foreach (PlayerInfo _ToDisplay in GetPGMorPRVChannels(_Player))
                                {
                                    if (_ToDisplay.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM) && !_PlayerToUnsync.Contains(_ToDisplay))
                                    {
                                        m_AffectedChannel.Add(_ToDisplay);
                                    }
                                }

                                //Check if all channel are not PGM anymore
                                int _channelSerialNum = _Player.LsmSerialNum.Value;
                                // For PRV the partner is one below, e.g. Num 4 resets 4 and 3; Num
                                // 0 wraps to 255.
                                ResetPgmPreviewOnChannel(_channelSerialNum, new byte[] { _Player.Num.Value, (Byte)(_Player.Num.Value - 1) });
                            }

                            //If it's Not a synchro Fill&Key and MS
                            if (_Player.MSListID.Value > 0 && (_Player.MSListType.Value == Convert.ToByte(CIPRemoteConstants.SyncType.MS)))
                            {
                                // Clears the MS link (MSListID, MSListPos and MSUnSync null,
                                // MSListType 0) for rows holding this exact group and position
                                // whose PlayerItem is online; the seven values passed below fill
                                // @1 to @7 in that order.
                                m_SQLString = "UPDATE Player SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnSync = @4 "
                                             + "from Player, PlayerItem WHERE Player.ID = PlayerItem.PlayerID and MSListID = @5 "
                                             + "and MSListPos = @6 AND PlayerItem.Online = @7";

                                // A non-OK code sets m_Error but does not stop the loop; the
                                // remaining updates still run and are then all rolled back in the
                                // finally block.
                                if (m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, null, _Player.MSListID.Value, _Player.MSListPos.Value, Convert.ToByte(CIPRemoteConstants.OnlineStatus.ONLINE)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                {
                                    m_Error = true;
                                }

                                // Only one entry per MSListID is queued, so a group with several
                                // selected members is recomputed once; a PGM/PRV partner already
                                // queued with the same MSListID also counts as a match.
                                m_Exist = false;
                                for (i = 0; i < m_AffectedChannel.Count; i++)
                                {
                                    if (m_AffectedChannel[i].MSListID.Value == _Player.MSListID.Value)
                                    {
                                        m_Exist = true;
                                        break;
                                    }
                                }
                                if (!m_Exist)
                                {
                                    m_AffectedChannel.Add(_Player);
                                }
                            }

                            //If it's not a synchro MS
                            if (_Player.FillKeyID.Value > 0)
                            {
                                // Only FK_SYNC and FK_TRAINING pairs are cleared; a positive
                                // FillKeyID of any other type is left linked and not queued.
                                if (_Player.FillKeyType.Value == Convert.ToByte(CIPRemoteConstants.SyncType.FK_SYNC)
                                    || _Player.FillKeyType.Value == Convert.ToByte(CIPRemoteConstants.SyncType.FK_TRAINING))
                                {
                                    m_SQLString = "UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4 and FillKeyType = @5";
                                    
                                    // Clears FillKeyID, FillKeyPos and FillKeyType on every player
                                    // with this pair id and type, not only on this player.
                                    m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, _Player.FillKeyID.Value, _Player.FillKeyType.Value);

                                    // Deduplicated by FillKeyID across the whole queue, including
                                    // entries that were added for their MS group.
                                    m_Exist = false;
                                    for (i = 0; i < m_AffectedChannel.Count; i++)
                                    {
                                        if (m_AffectedChannel[i].FillKeyID.Value == _Player.FillKeyID.Value)
                                        {
                                            m_Exist = true;
                                            break;
                                        }
                                    }
                                    if (!m_Exist)
                                    {
                                        m_AffectedChannel.Add(_Player);
                                    }
                                }
                            }
                        }

                        //FOR COMMON MS ALL CHILD NOT SELECTED MUST BE UNSYNCRONIZED
                        int j;
                        // Second pass. It runs after the first pass has cleared the listed players
                        // inside the same transaction, so the counts see only members still
                        // linked. The queued objects are not changed here and still carry the old
                        // group ids. Example: a group of three with one member unsynced counts 2
                        // and is renumbered rather than dissolved.
                        for (i = 0; i < m_AffectedChannel.Count; i++)
                        {
                            // Declared as object; it always holds a boxed int, either this 0 or
                            // the converted count, so the (Int32) casts below unbox correctly.
                            object m_ChannelInGangNbr = 0;
                            m_NbrRowAffected = 0;
                            if (m_AffectedChannel[i].MSListID.Value > 0)
                            {
                                m_SQLString = "select count(*) from Player where MSListID= @1";
                                if (m_DataBase.Scalar(ref _Value, m_SQLString, m_AffectedChannel[i].MSListID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                {
                                    m_Error = true;
                                }

                                if (m_Error == false)
                                {
                                    // count(*) is returned as an int by SQL Server; a null or
                                    // other type leaves the count at 0 and the group is skipped.
                                    if (_Value != null && _Value is int)
                                    {
                                        m_ChannelInGangNbr = Convert.ToInt32(_Value);
                                    }

                                    // Zero means no player still carries this MSListID, so there
                                    // is nothing left to clear or renumber.
                                    if (Convert.ToInt32(m_ChannelInGangNbr) > 0)
                                    {
                                        //Synchronize ALL CHILD
                                        foreach (PlayerInfo _Player in GetMyGangChannels(m_AffectedChannel[i]))
                                        {
                                            // Members returned by GetMyGangChannels are appended
                                            // to the caller's list, which grows in place; these
                                            // extra entries are broadcast after commit but never
                                            // go through the first pass.
                                            if (!_PlayerToUnsync.Contains(_Player))
                                            {
                                                _PlayerToUnsync.Add(_Player);
                                            }
                                        }

                                        //only one channel --> Unsynch all the group + there no ref for the multi clip
                                        if ((Int32)m_ChannelInGangNbr == 1 || m_AffectedChannel[i].PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV) || m_AffectedChannel[i].PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM))
                                        {
                                            // The whole group is dissolved when one member remains
                                            // or the queued entry is a PGM or PRV channel: all its
                                            // rows get null MSListID, MSListPos and MSUnSync and
                                            // MSListType 0.
                                            m_SQLString = "UPDATE Player SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnSync = @4 WHERE MSListID = @5";
                                            m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, null, m_AffectedChannel[i].MSListID.Value);
                                        }
                                        else if ((Int32)m_ChannelInGangNbr > 1)
                                        {
                                            //Shift Remaining Channel with our Logic
                                            m_SQLString = "select MSListPos,PlayerItem.LsmSerialNum,PlayerItem.Num from Player,PlayerItem where Player.ID = PlayerItem.PlayerID and MSListID= @1 order by MSListPos asc";
                                            // Two or more members remain: they are renumbered from
                                            // 0 in their current order, each row identified by its
                                            // old position plus LsmSerialNum and Num from
                                            // PlayerItem.
                                            if (m_DataBase.Select(ref m_DataBaseLector, m_SQLString, m_AffectedChannel[i].MSListID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                            {
                                                //Read
                                                int MSListPos = 0;
                                                byte _OriginalMSListPos = 0;
                                                // Parallel lists with one entry per row that has a
                                                // non-null position: the new position, the old one
                                                // and the row's channel key. Rows with null
                                                // MSListPos are skipped and use up no index.
                                                // Example: old positions 0, 2, 5 become 0, 1, 2.
                                                List<int> _MSListPosList = new List<int>();
                                                List<int> _OriginalMSListPosList = new List<int>();
                                                List<int> _LsmSerialNumList = new List<int>();
                                                List<byte> _NumList = new List<byte>();
                                                while (m_DataBaseLector.Read())
                                                {
                                                    if (!m_DataBaseLector.IsDBNull(0))
                                                    {
                                                        // SqlDataReader.GetByte needs a tinyint column; any
                                                        // other type throws, which the outer catch turns
                                                        // into a rollback.
                                                        _OriginalMSListPos = m_DataBaseLector.GetByte(0);
                                                        int m_LsmSerialNum = m_DataBaseLector.GetInt32(1);
                                                        byte m_Num = m_DataBaseLector.GetByte(2);
                                                        _MSListPosList.Add(MSListPos);
                                                        _OriginalMSListPosList.Add(_OriginalMSListPos);
                                                        _LsmSerialNumList.Add(m_LsmSerialNum);
                                                        _NumList.Add(m_Num);

                                                        MSListPos++;
                                                    }
                                                }

                                                //Close Database reader
                                                m_DataBaseLector.Close();
                                                // Nulled so the finally block does not close it a
                                                // second time; all rows are buffered in the lists
                                                // first, so no update runs while the reader is open.
                                                m_DataBaseLector = null;

                                                //Write new MSListPos Value
                                                for (j = 0; j < _MSListPosList.Count; j++)
                                                {
                                                    m_SQLString = "UPDATE Player SET MSListPos = @1 from Player, PlayerItem WHERE Player.ID = PlayerItem.PlayerID and MSListID = @2 and MSListPos = @3 and PlayerItem.LsmSerialNum = @4 and PlayerItem.Num = @5";
                                                    // Old positions were read in ascending order, so
                                                    // each new index j is never above its old position;
                                                    // with distinct positions a row is never moved onto
                                                    // a slot still held by a row not yet processed.
                                                    m_DataBase.Update(out m_NbrRowAffected, m_SQLString, _MSListPosList[j], m_AffectedChannel[i].MSListID.Value, _OriginalMSListPosList[j], _LsmSerialNumList[j], _NumList[j]);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Fill/key recount, run for every queued entry with a positive
                            // FillKeyID, including one queued only for its MS group.
                            if (m_AffectedChannel[i].FillKeyID.Value > 0)
                            {
                                //Check Gang Nbr
                                string m_SQLStringFK = "select count(*) from Player where FillKeyID = @1";
                                if (m_DataBase.Scalar(ref _Value, m_SQLStringFK, m_AffectedChannel[i].FillKeyID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                {
                                    m_Error = true;
                                }

                                if (m_Error == false)
                                {
                                    if (_Value != null && _Value is int)
                                    {
                                        m_ChannelInGangNbr = Convert.ToInt32(_Value);
                                    }

                                    // Any player still in the pair causes all of its rows to be
                                    // unlinked; unlike the MS branch there is no renumbering and
                                    // no single-member rule.
                                    if (Convert.ToInt32(m_ChannelInGangNbr) > 0)
                                    {
                                        //Synchronize ALL CHILD
                                        foreach (PlayerInfo _Player in GetMyFillKeyChannels(m_AffectedChannel[i]))
                                        {
                                            if (!_PlayerToUnsync.Contains(_Player))
                                            {
                                                _PlayerToUnsync.Add(_Player);
                                            }
                                        }

                                        // Matches only on FillKeyID, so every remaining member is
                                        // cleared whatever its FillKeyType; the ID and position
                                        // become null and the type 0.
                                        m_SQLString = "UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4";
                                        m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, m_AffectedChannel[i].FillKeyID.Value);
                                    }
                                }
                            }
                        }



                        //HACK2007
                        {
                            // Third pass: adds the backup or main counterpart of every entry now
                            // in the list, including those added in the second pass. Additions are
                            // gathered and appended after the loop because changing a List while a
                            // foreach enumerates it throws InvalidOperationException. Counterparts
                            // are only broadcast; no database row is changed for them.
                            List<PlayerInfo> _ListPTU = new List<PlayerInfo>();

                            foreach (PlayerInfo _PlayerUnsync in _PlayerToUnsync)
                            {
                                foreach (PlayerInfo _Player in GetMyBackupOrMainChannels(_PlayerUnsync))
                                {
                                    if (!_PlayerToUnsync.Contains(_Player))
                                    {
                                        _ListPTU.Add(_Player);
                                    }
                                }
                            }

                            if (_ListPTU.Count > 0)
                            {
                                _PlayerToUnsync.AddRange(_ListPTU);
                            }
                        }
                    }
                }
                else
                {
                    // A connection that is not CONNECTED fails the call without starting a
                    // transaction.
                    m_Error = true;
                }
            }
            catch (Exception ex)
            {

                // Any exception, such as an invalid cast while reading rows, is logged under
                // m_LogType and turns the outcome into a rollback.
                Log.CLog.Log.AddException(m_LogType, ex);
                m_Error = true;
            }
            finally
            {

                // The transaction is ended here so it runs on both the normal and the exception
                // path. An exception in the try logs and sets m_Error, so the work done up to that
                // point is rolled back.
                try
                {
                    //Fin Transaction BDD
                    if (m_Error == false)
                    {
                        // Broadcasts only follow a successful commit, so listeners hear about
                        // changes that are already stored; each entry is announced as a PLAYER
                        // trigger with its LsmSerialNum and Num.
                        m_DataBase.CommitTransaction();
                        foreach (PlayerInfo _ChannelUnsync in _PlayerToUnsync)
                        {                            
                            BroadCastChannelUpdated(_ChannelUnsync.LsmSerialNum.Value, (byte)CIPRemoteConstants.TriggerType.PLAYER, _ChannelUnsync.Num.Value);
                        }
                    }
                    else
                    {
                        // If the CIpRemoteDb constructor threw, m_DataBase is null and this call
                        // throws; the inner catch logs it.
                        m_DataBase.RollBackTransaction();
                    }


                   
                    //Fin Message
                    if (m_DataBaseLector != null)
                    {
                        // A reader left open, for example by an exception during the renumbering
                        // read, is closed here.
                        m_DataBaseLector.Close();
                        m_DataBaseLector = null;
                    }
                    if (m_DataBase != null)
                    {
                        // The CIpRemoteDb is destroyed after the transaction has been ended either
                        // way.
                        m_DataBase.Destroy(); m_DataBase = null;
                    }

                }
                catch (Exception ex)
                {

                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }


            // true when any step failed, so callers must read the value as an error flag, not as
            // success.
            return m_Error;
            
        }

        /// <summary>
        /// Unsynchronizes sources the way UnSynchronizePlayer handles players, but on the Source
        /// table, mirrors the changes onto Asset rows, and expands and broadcasts the caller's
        /// _SourceItems list rather than _Sources. Returns true on failure.
        /// </summary>
        public bool UnSynchronizeSourceItem(List<Source> _Sources, List<SourceCtrlSourceItem> _SourceItems)
        {
            CIpRemoteDb.CIpRemoteDb m_DataBase = null;
            SqlDataReader m_DataBaseLector = null;
            bool m_Error = false;
            try
            {
                int m_NbrRowAffected = -1;
                // Sources whose groups the second pass recomputes: the first listed source per
                // MSListID or FillKeyID. There is no PGM/PRV step for sources.
                List<Source> m_AffectedChannel = new List<Source>();

                object _Value = null;

                m_DataBase = new CIpRemoteDb.CIpRemoteDb("UnSynchronizePlayer", m_LogType);
                if (m_DataBase.Status == RenlaNix.CIPRemoteConstants.ConnectionStatus.CONNECTED)
                {
                    if (m_Error == false)
                    {
                        //Debut Transaction BDD
                        if (m_DataBase.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                        {
                            m_Error = true;
                        }
                    }

                    if (m_Error == false)
                    {
                        string m_SQLString;
                        bool m_Exist;
                        int i;
                        // First pass over the given sources; _Sources itself is never changed.
                        foreach (Source _Source in _Sources)
                        {
                            //Process all the channels
                            m_NbrRowAffected = 0;
                            //If it's Not a synchro Fill&Key and MS
                            if (_Source.MSListID.Value > 0 && (_Source.MSListType.Value == Convert.ToByte(CIPRemoteConstants.SyncType.MS)))
                            {
                                // Clears the MS link for Source rows in this group at this
                                // source's position; unlike the player query there is no online
                                // filter.
                                m_SQLString = "UPDATE Source SET MSListID = @1, MSListPos = @2, MSListType = @3 WHERE MSListID = @4 and MSListPos = @5";

                                m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, _Source.MSListID.Value, _Source.MSListPos.Value);

                                // Assets are only touched when a Source row changed. The follow-up
                                // sets MSListID and MSListPos to null on training assets
                                // (IsTrain=1) reached from this source through SourceItem,
                                // MediaItem and AssetItem.
                                if (m_NbrRowAffected != 0)
                                {
                                    //Update Asset tables synchro info
                                    m_SQLString = "UPDATE Asset SET MSListID = @1, MSListPos = @2 WHERE ID IN (SELECT AssetID FROM AssetItem, MediaItem WHERE MediaItemID=MediaItem.ID AND SourceItemID IN (SELECT ID FROM SourceItem WHERE SourceID = @3)  AND IsTrain=1)";
                                    m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, _Source.ID.Value);
                                }

                                // Deduplicated by MSListID as in the player version.
                                m_Exist = false;
                                for (i = 0; i < m_AffectedChannel.Count; i++)
                                {
                                    if (m_AffectedChannel[i].MSListID.Value == _Source.MSListID.Value)
                                    {
                                        m_Exist = true;
                                        break;
                                    }
                                }
                                if (!m_Exist)
                                {
                                    m_AffectedChannel.Add(_Source);
                                }
                            }

                            //If it's not a synchro MS
                            if (_Source.FillKeyID.Value > 0)
                            {
                                // Only FK_SYNC and FK_TRAINING pairs are cleared.
                                if (_Source.FillKeyType.Value == Convert.ToByte(CIPRemoteConstants.SyncType.FK_SYNC)
                                    || _Source.FillKeyType.Value == Convert.ToByte(CIPRemoteConstants.SyncType.FK_TRAINING))
                                {
                                    m_SQLString = "UPDATE Source SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4 and FillKeyType = @5";

                                    m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, _Source.FillKeyID.Value, _Source.FillKeyType.Value);
                                    // Asset rows of the same pair get FillAndKeyID null,
                                    // FillAndKeyType 0 and FillAndKeyPos null; the values are
                                    // passed as null, 0, null because the type comes second in
                                    // this query.
                                    if (m_NbrRowAffected != 0)
                                    {
                                        //Update Asset tables FillAndKeyID,FillAndKeyType,FillAndKeyPos info
                                        m_SQLString = "UPDATE Asset SET FillAndKeyID = @1, FillAndKeyType = @2, FillAndKeyPos = @3 WHERE FillAndKeyID = @4";
                                        m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, 0, null, _Source.FillKeyID.Value);
                                    }

                                    m_Exist = false;
                                    for (i = 0; i < m_AffectedChannel.Count; i++)
                                    {
                                        if (m_AffectedChannel[i].FillKeyID.Value == _Source.FillKeyID.Value)
                                        {
                                            m_Exist = true;
                                            break;
                                        }
                                    }
                                    if (!m_Exist)
                                    {
                                        m_AffectedChannel.Add(_Source);
                                    }
                                }
                            }
                        }

                        //FOR COMMON MS ALL CHILD NOT SELECTED MUST BE UNSYNCRONIZED
                        int j;
                        // Declared outside the loop, so when the procedure call fails for one
                        // group, its Asset updates use the id from the previous group, or 0 if
                        // none succeeded.
                        int _NewMSListId = 0;
                        for (i = 0; i < m_AffectedChannel.Count; i++)
                        {
                            int m_ChannelInGangNbr = 0;
                            m_NbrRowAffected = 0;
                            if (m_AffectedChannel[i].MSListID.Value > 0)
                            {
                                // Counts Source rows still in the group after the first pass's
                                // clears in this transaction.
                                m_SQLString = "select count(*) from Source where MSListID= @1";
                                if (m_DataBase.Scalar(ref _Value, m_SQLString, m_AffectedChannel[i].MSListID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                {
                                    m_Error = true;
                                }

                                if (m_Error == false)
                                {
                                    if (_Value != null && _Value is int)
                                    {
                                        m_ChannelInGangNbr = Convert.ToInt32(_Value);
                                    }

                                    if (Convert.ToInt32(m_ChannelInGangNbr) > 0)
                                    {
                                        //Get new MSListId
                                        ParameterData m_ValueReturnedParam = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);
                                        // A new id is read from the stored procedure's return
                                        // value for each group that still has members. It is used
                                        // only by the Asset updates below; the Source rows keep
                                        // being matched by their current MSListID.
                                        if (m_DataBase.ExecuteProcedure(out m_NbrRowAffected, "TorbetorSp_GetNextClipMSListID", m_ValueReturnedParam) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                        {
                                            _NewMSListId = Convert.ToInt32(m_ValueReturnedParam.Value);
                                        }

                                        //Synchronize ALL CHILD
                                        foreach (SourceCtrlSourceItem _SourceItem in GetMyGangSourceItem(m_AffectedChannel[i]))
                                        {
                                            // The group's source items join the caller's
                                            // _SourceItems in place and will be broadcast after
                                            // commit.
                                            if (!_SourceItems.Contains(_SourceItem))
                                            {
                                                _SourceItems.Add(_SourceItem);
                                            }
                                        }


                                        //only one channel --> Unsynch all the group
                                        if ((Int32)m_ChannelInGangNbr == 1)
                                        {
                                            // One remaining source dissolves the group; there is
                                            // no PGM/PRV rule for sources. MSListType becomes 0
                                            // and the ID and position null.
                                            m_SQLString = "UPDATE Source SET MSListID = @1, MSListPos = @2, MSListType = @3 WHERE MSListID = @4";
                                            m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, m_AffectedChannel[i].MSListID.Value);
                                            if (m_NbrRowAffected != 0)
                                            {
                                                //Update Asset tables synchro info
                                                m_SQLString = "UPDATE Asset SET MSListID = @1, MSListPos = @2 WHERE Asset.MSListID = @3";
                                                // Asset rows carrying the id from the procedure get
                                                // MSListID and MSListPos set to null.
                                                m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, _NewMSListId);
                                            }
                                        }
                                        else if ((Int32)m_ChannelInGangNbr > 1)
                                        {
                                            //Shift Remaining Channel with our Logic
                                            m_SQLString = "select MSListPos from Source where MSListID= @1 order by MSListPos asc";
                                            // Two or more remaining: Source positions are
                                            // renumbered from 0 in ascending order, matching rows
                                            // only by MSListID and old position.
                                            if (m_DataBase.Select(ref m_DataBaseLector, m_SQLString, m_AffectedChannel[i].MSListID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                            {
                                                //Read
                                                byte m_OriginMSListPos = 0;
                                                // Old positions of rows with a non-null MSListPos;
                                                // the new position is simply the list index j.
                                                List<byte> m_OriginMSListPosList = new List<byte>();
                                                while (m_DataBaseLector.Read())
                                                {
                                                    if (!m_DataBaseLector.IsDBNull(0))
                                                    {
                                                        m_OriginMSListPos = m_DataBaseLector.GetByte(0);
                                                        m_OriginMSListPosList.Add(m_OriginMSListPos);
                                                    }
                                                }

                                                //Close
                                                m_DataBaseLector.Close();
                                                // Nulled so the finally block skips it; all
                                                // positions are buffered before any update runs.
                                                m_DataBaseLector = null;

                                                //Write
                                                for (j = 0; j < m_OriginMSListPosList.Count; j++)
                                                {
                                                    m_OriginMSListPos = m_OriginMSListPosList[j];

                                                    m_SQLString = "UPDATE Source SET MSListPos = @1 WHERE MSListID = @2 and MSListPos = @3";
                                                    // Example: old positions 1, 3, 4 become 0, 1, 2.
                                                    // Reading in ascending order keeps each new value at
                                                    // most the old one, so with distinct positions no
                                                    // row lands on a slot that an unprocessed row still
                                                    // holds.
                                                    m_DataBase.Update(out m_NbrRowAffected, m_SQLString, j, m_AffectedChannel[i].MSListID.Value, m_OriginMSListPos);
                                                    
                                                    m_SQLString = "UPDATE Asset SET  MSListPos = @1 WHERE Asset.MSListID = @2 AND MSListPos = @3";
                                                    // The same shift applied to Asset rows filed under
                                                    // the procedure's id at the old position.
                                                    m_DataBase.Update(out m_NbrRowAffected, m_SQLString, j, _NewMSListId, m_OriginMSListPos);                                                    
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Fill/key recount as in the player version: all remaining members of
                            // the pair are unlinked, without renumbering and without an Asset
                            // update.
                            if (m_AffectedChannel[i].FillKeyID.Value > 0)
                            {
                                //Check Gang Nbr
                                string m_SQLStringFK = "select count(*) from Source where FillKeyID = @1";
                                if (m_DataBase.Scalar(ref _Value, m_SQLStringFK, m_AffectedChannel[i].FillKeyID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                                {
                                    m_Error = true;
                                }

                                if (m_Error == false)
                                {
                                    if (_Value != null && _Value is int)
                                    {
                                        m_ChannelInGangNbr = Convert.ToInt32(_Value);
                                    }

                                    if (Convert.ToInt32(m_ChannelInGangNbr) > 0)
                                    {
                                        //Synchronize ALL CHILD
                                        foreach (SourceCtrlSourceItem _SourceItem in GetMyFillKeySourceItem(m_AffectedChannel[i]))
                                        {
                                            if (!_SourceItems.Contains(_SourceItem))
                                            {
                                                _SourceItems.Add(_SourceItem);
                                            }
                                        }

                                        m_SQLString = "UPDATE Source SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4";
                                        m_DataBase.Update(out m_NbrRowAffected, m_SQLString, null, null, 0, m_AffectedChannel[i].FillKeyID.Value);
                                    }
                                }
                            }
                        }



                        //HACK2007
                        {
                            // Adds backup or main counterparts, buffered and appended after the
                            // foreach because a List cannot change while it is enumerated.
                            List<SourceCtrlSourceItem> _ListPTU = new List<SourceCtrlSourceItem>();

                            foreach (SourceCtrlSourceItem _PlayerUnsync in _SourceItems)
                            {
                                foreach (SourceCtrlSourceItem _Player in GetMyBackupOrMainSourceItem(_PlayerUnsync))
                                {
                                    if (!_SourceItems.Contains(_Player))
                                    {
                                        _ListPTU.Add(_Player);
                                    }
                                }
                            }

                            if (_ListPTU.Count > 0)
                            {
                                _SourceItems.AddRange(_ListPTU);
                            }
                        }
                    }
                }
                else
                {
                    // Not CONNECTED: the call fails without a transaction.
                    m_Error = true;
                }
            }
            catch (Exception ex)
            {

                Log.CLog.Log.AddException(m_LogType, ex);
                m_Error = true;
            }
            finally
            {

                try
                {
                    //Fin Transaction BDD
                    if (m_Error == false)
                    {
                        // After commit each source item is broadcast as a CH_SOURCE trigger with
                        // its LsmSerialNum and Num plus its SourceID and its own ID.
                        m_DataBase.CommitTransaction();
                        foreach (SourceCtrlSourceItem _ChannelUnsync in _SourceItems)
                        {
                            BroadCastChannelUpdated(_ChannelUnsync.LsmSerialNum.Value, (byte)CIPRemoteConstants.TriggerType.CH_SOURCE, _ChannelUnsync.Num.Value,
                                                    _ChannelUnsync.SourceID.Value, _ChannelUnsync.ID.Value);
                        }
                    }
                    else
                    {
                        m_DataBase.RollBackTransaction();
                    }

                    //Fin Message
                    if (m_DataBaseLector != null)
                    {
                        m_DataBaseLector.Close();
                        m_DataBaseLector = null;
                    }
                    if (m_DataBase != null)
                    {
                        m_DataBase.Destroy(); m_DataBase = null;
                    }

                }
                catch (Exception ex)
                {

                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }


            // true means failure.
            return m_Error;

        }

        /// <summary>
        /// Sets up a program/preview pair from exactly two channels; any other count does nothing
        /// and returns true. Returns true on failure, including when an exception is thrown.
        /// </summary>
        public bool SetPGMPRV(List<PlayerInfo> _PlayerList )
        {
            
             // Stays true unless a later call returns false, so if SetPgmPreviewOnChannel never
             // runs the method reports failure.
             bool  m_Error = true;

            try
            {
                if (_PlayerList.Count == 2)
                {
                    // Becomes true if either channel's LockUserID is the current user's UserID;
                    // the lock is then updated after the pair is set.
                    bool Locked = false;
                    // 0xFF marks a number not yet found. The odd-numbered channel fills m_ToN and
                    // supplies lsmSerialNum1; the even one fills m_ToN1.
                    UInt16 m_ToN= 0xFF;
                    UInt16 m_ToN1= 0xFF;
                    int lsmSerialNum1 = -1;

                    foreach (PlayerInfo _ChannelToSet in _PlayerList)
                    {
                                                             
                        if (Locked == false && _ChannelToSet.LockUserID.Value == 
                            UserManager.CUserManager.UserManager.UserID)    
                        {
                            Locked = true;
                        }
                        // Example: Num 5 and 6 give m_ToN 5 and m_ToN1 6. Num 4 and 6 leave m_ToN
                        // at 0xFF, so nothing is set; when both share a parity the later channel
                        // overwrites the earlier.
                        if(_ChannelToSet.Num.Value%2==1)
                        {
                            lsmSerialNum1 = _ChannelToSet.LsmSerialNum.Value;
                            m_ToN = _ChannelToSet.Num.Value;
                        }
                        else if (_ChannelToSet.Num.Value%2==0) 
                        {
                            m_ToN1 = _ChannelToSet.Num.Value;
                        }
                        else
                        {
                            //Something wrong
                            int tmpSerialNum = _ChannelToSet.LsmSerialNum.Value;

                               m_Error = ResetPgmPreviewOnChannel(tmpSerialNum, new byte[] { _ChannelToSet.Num.Value });
                        }
                    }

                    // Both numbers must be found. The pair is set on the odd channel's
                    // LsmSerialNum, and the even channel's serial is not read. A channel numbered
                    // 255 equals the 0xFF marker, so such a pair is not set.
                    if ( m_ToN!=0xFF && m_ToN1!=0xFF && lsmSerialNum1 !=-1)
                    {
                        m_Error = SetPgmPreviewOnChannel(lsmSerialNum1, (Byte)m_ToN, (Byte)m_ToN1);
                    }
                    // Reached with m_Error false only after SetPgmPreviewOnChannel returned false;
                    // then, if Locked, the result of UpdateLockPlayer for the first list entry
                    // becomes the method's result.
                    if (!m_Error) //fail to set pttch, dec allowchange.
                    {
                        if(Locked)
                         m_Error =  UpdateLockPlayer(true, _PlayerList[0]);
                    }
                   
                }

            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                m_Error = true;
                // Exceptions are logged and reported as failure.
                return m_Error;
            }
            return m_Error;

        }


    }
}
