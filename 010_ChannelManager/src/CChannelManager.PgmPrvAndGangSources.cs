/*
 * Methods of the channel manager that read player channels, sources and source items from the
 * remote database and act on them. GetPGMorPRVChannels looks up the channel paired with a given
 * player on the same storage unit. It then uses the status polling data for that channel's roll
 * group to keep or drop the channel as PGM or PRV. UpdateLockSourceItem resolves a source item to
 * its source through GetCorrespondingSource and widens the set to the whole gang through
 * GetMyGangSourceItem when the source belongs to a list. It then sends one lock or unlock command
 * per item. Each database method opens its own CIpRemoteDb, checks its Status, runs one query and
 * closes the reader and connection in a finally block. CreateEvent wires the manager's handlers to
 * the status polling, notification and SDTI network events, such as the registered-channels
 * handler at the end.
 */
using System;
using System.Collections.Generic;
using MonitoringManager;
using System.Data.SqlClient;
using CAVSP;
using System.Data;
using TorvoLinReturnCode;
using CIpRemoteDb;
using RenlaNix;
using ErrorManager;
using JalreDor;

using CLog = Log.CLog;

using IpdDataObject;

using CodecManager;

using StatusPollingII;
using UserManager;


namespace ChannelManager
{
    public partial class CChannelManager :  MonitoringManager.IMonitorable
    {
        #region Methods

        #region Public
        
        /// <summary>
        /// Returns the channels paired with _player that pass the PGM/PRV and user-visibility
        /// checks. The result can be empty when no row survives, and is null when the connection
        /// status is not OK, the Select fails or any exception is thrown. _player must be non-null
        /// with Num and LsmSerialNum set.
        /// </summary>
        public List<PlayerInfo> GetPGMorPRVChannels(PlayerInfo _player)
        {
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            // lockUserId, channelInfos, filtrePRVPGM and mask are declared outside the read loop,
            // so a row that does not reassign them keeps the previous row's values. Only
            // rollGroupID is reset at the start of each row.
            int lockUserId = -1;
            IPDirectorZalneVels channelInfos = null;
            byte filtrePRVPGM = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGMandPRV);
            int rollGroupID = 0;
            // 255 is what RollGroupID receives for a row when no status polling data has been
            // found yet.
            byte mask = 255;

            try
            {
                channelInfos = null;

                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMyGangChannels", m_LogType);
                List<PlayerInfo> mTempListePlayer = new List<PlayerInfo>();

                // When the status is not OK, the whole query is skipped and the method falls
                // through to return null.
                if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    // Columns are read back by ordinal, so their order here must match the GetXxx
                    // indexes below. Column 9 (Storage.RoutageMachineNum) feeds rollGroupID and
                    // column 16 is never read. The filter keeps online items on licensed,
                    // non-disabled storage that is not restricted to SDTI access.
                    String sRequest = "Select PlayerItem.LsmSerialNum" +
                                            ", Num" +
                                            ", PlayerItem.Name" +
                                            ", PlayerLiveTrainLsmSN" +
                                            ", PlayerLiveTrainCamera" +
                                            ", MSListID" +
                                            ", MSListPos" +
                                            ", MSListType" +
                                            ", MSUnsync" +
                                            ", Storage.RoutageMachineNum" +
                                            ", FillKeyID" +
                                            ", FillKeyType" +
                                            ", FillKeyPos" +
                                            ", Player.ID" +
                                            ", PlayerItem.Mode" +
                                            ", PlayerItem.Role" +
                                            ", PlayerItem.RollGroupID" +
                                            ", PlayerItem.IndexChannel" +
                                            @" from Player, Storage, PlayerItem WHERE" +
                                            " PlayerItem.PlayerID = Player.ID" +
                                            " and Storage.SerialNumber=PlayerItem.LsmSerialNum" +
                                            " AND PlayerItem.Online=@1" +
                                            " AND Storage.State = " + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.Licensed) +
                                            " AND Storage.AccessOnlyViaSDTI=0"+
                                            " AND Storage.State!=" + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.Disabled) +
                                           " AND PlayerItem.LsmSerialNum = @2";

                    // Channels are paired two by two: an even number pairs with the one below it
                    // and an odd number with the one above. For example, Num 4 queries channel 3
                    // and Num 5 queries channel 6.
                    if (_player.Num.Value % 2 == 0)
                        sRequest += " AND PlayerItem.Num= " + (_player.Num.Value - 1);
                    else
                        sRequest += " AND PlayerItem.Num= " + (_player.Num.Value + 1);

                    // Binds @1 to the online flag 1 and @2 to the caller's storage serial number.
                    object[] parameter = new object[] { (byte)1,  _player.LsmSerialNum.Value };

                    if (pIpRemoteDb.Select(ref sqlDataReader, sRequest, parameter) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            PlayerInfo tempPlayer = new PlayerInfo();
                            rollGroupID = 0;
                            // Ordinals 0, 1, 2, 13, 14 and 15 are read without an IsDBNull check,
                            // so a NULL there throws, is logged by the outer catch, and makes the
                            // method return null.
                            tempPlayer.LsmSerialNum.Value = sqlDataReader.GetInt32(0);
                            tempPlayer.Num.Value = sqlDataReader.GetByte(1);
                            tempPlayer.Name.Value = sqlDataReader.GetString(2);
                            if (sqlDataReader.IsDBNull(3) == false)
                                tempPlayer.PlayerLiveTrainLsmSN.Value = sqlDataReader.GetInt32(3);
                            if (sqlDataReader.IsDBNull(4) == false)
                                tempPlayer.PlayerLiveTrainCamera.Value = sqlDataReader.GetString(4);
                            // A NULL list ID becomes -1 rather than 0, so callers can tell it
                            // apart from a real list ID.
                            if (sqlDataReader.IsDBNull(5) == false)
                                tempPlayer.MSListID.Value = sqlDataReader.GetInt32(5);
                            else
                                tempPlayer.MSListID.Value = -1;
                            if (sqlDataReader.IsDBNull(6) == false)
                                tempPlayer.MSListPos.Value = sqlDataReader.GetByte(6);
                            if (sqlDataReader.IsDBNull(7) == false)
                                tempPlayer.MSListType.Value = sqlDataReader.GetByte(7);
                            if (sqlDataReader.IsDBNull(8) == false)
                                tempPlayer.MSUnsync.Value = sqlDataReader.GetByte(8);
                            if (sqlDataReader.IsDBNull(9) == false)
                                rollGroupID = sqlDataReader.GetInt32(9);
                            if (sqlDataReader.IsDBNull(10) == false)
                                tempPlayer.FillKeyID.Value = sqlDataReader.GetInt32(10);

                            if (sqlDataReader.IsDBNull(11) == false)
                                tempPlayer.FillKeyType.Value = sqlDataReader.GetByte(11);
                            if (sqlDataReader.IsDBNull(12) == false)
                                tempPlayer.FillKeyPos.Value = sqlDataReader.GetByte(12);
                            tempPlayer.PlayerID.Value = sqlDataReader.GetInt32(13);
                            // A Mode byte of 0 maps to Edit, and any other value maps to Direct.
                            if (sqlDataReader.GetByte(14) == 0)
                                tempPlayer.Mode.Value = CIPRemoteConstants.Mode.Edit;
                            else
                                tempPlayer.Mode.Value = CIPRemoteConstants.Mode.Direct;

                            // A Role byte of 0 maps to Master, and any other value maps to
                            // Default.
                            if (sqlDataReader.GetByte(15) == 0)
                                tempPlayer.Role.Value = CIPRemoteConstants.Role.Master;
                            else
                                tempPlayer.Role.Value = CIPRemoteConstants.Role.Default;

                            // The status polling data is fetched only for a positive roll group.
                            // With 0, channelInfos keeps whatever an earlier row loaded, or stays
                            // null.
                            if (rollGroupID > 0)
                                channelInfos = StatusPollingClient.GetIpDirectorZalneVels((uint)rollGroupID);

                            if (channelInfos != null)
                            {
                                // The list is indexed by channel number minus one, so channel 1 is
                                // entry 0. A number outside the list throws, which is caught and
                                // turns the result into null.
                                lockUserId = channelInfos.IPDirecorZalneVelList[tempPlayer.Num - 1].Value.LockUserID.Value;

                                // A PGM partner is skipped when the caller's PgmPrvMode is 1 and
                                // otherwise tagged PGM. A PRV partner is skipped when it is 2 and
                                // otherwise tagged PRV. A partner that is neither is always
                                // skipped, so with status data present, only PGM or PRV partners
                                // are returned.
                                if (channelInfos.IPDirecorZalneVelList[tempPlayer.Num - 1].Value.IsPGM.Value == true)
                                {
                                    if (_player.PgmPrvMode == (Byte)1)
                                        continue;
                                    else
                                        filtrePRVPGM = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM);
                                }
                                else if (channelInfos.IPDirecorZalneVelList[tempPlayer.Num - 1].Value.IsPRV.Value == true)
                                {
                                    if (_player.PgmPrvMode == (Byte)2)
                                        continue;
                                    else
                                        filtrePRVPGM = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV);
                                }
                                else
                                {
                                    filtrePRVPGM = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGMandPRV);
                                    continue;
                                }
                                // The lock-timeline flag and the roll group mask are taken from
                                // the same status entry that decided PGM/PRV.
                                tempPlayer.LockTimeline.Value = channelInfos.IPDirecorZalneVelList[tempPlayer.Num - 1].Value.IsTimeLineLocked.Value;
                                mask = channelInfos.IPDirecorZalneVelList[tempPlayer.Num - 1].Value.RollGroup.Value;
                            }
                            // A NULL channel index becomes 255.
                            if (sqlDataReader.IsDBNull(17) == false)
                                tempPlayer.IndexChannel.Value = sqlDataReader.GetByte(17);
                            else
                                tempPlayer.IndexChannel.Value = 255;

                            tempPlayer.RollGroupID.Value = mask;

                            tempPlayer.LockUserID.Value = lockUserId;
                            tempPlayer.PgmPrvMode.Value = filtrePRVPGM;

                            // CanControl records the view-permission result for this channel. It
                            // does not affect whether the row is returned.
                            tempPlayer.CanControl.Value = CUserManager.UserManager.CanViewRessource(tempPlayer.LsmSerialNum.Value, RenlaNix.CIPRemoteConstants.LsmChannelType.Channel, tempPlayer.Num.Value, true);
                            // The row is added only if the current user can view a player or
                            // recorder on that storage unit. Its default name is set before it is
                            // stored.
                            if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(tempPlayer.LsmSerialNum.Value))
                            {
                                tempPlayer.SetDefaultName();
                                mTempListePlayer.Add(tempPlayer);
                            }
                        }

                        // The reader is closed and nulled before returning, so the finally block
                        // finds nothing to close but still destroys the connection.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                        return mTempListePlayer;
                    }
                }

            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown, and control then reaches the final
                // return null.
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Cleanup has its own try so that a failure in Close or Destroy is logged instead
                // of escaping the finally block and replacing the method's outcome.
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return null;
        }

        /// <summary>
        /// Locks (_lock true, with the current user's ID) or unlocks (LockUserID 0) every channel
        /// tied to _sourceItem's source. Returns false for a null item or any exception. It returns
        /// true otherwise, even when no command was sent. The request IDs of the commands are not
        /// kept or awaited.
        /// </summary>
        private bool UpdateLockSourceItem(bool _lock, SourceCtrlSourceItem _sourceItem)
        {
            try
            {
                if (_sourceItem == null)
                    return false;
                uint requestId;
                // GetCorrespondingSource returns null on a database failure. The next access to
                // sourceGangee.ID then throws, is caught, and yields false.
                Source sourceGangee = GetCorrespondingSource(_sourceItem);
                List<SourceCtrlSourceItem> lstSourceItem = new List<SourceCtrlSourceItem>();
                // A template item with only SourceID set is passed to SelectFromDB to load every
                // item of that source.
                SourceCtrlSourceItem srcCtrlSrcItem = new SourceCtrlSourceItem();
                srcCtrlSrcItem.SourceID.Value = sourceGangee.ID.Value;
                lstSourceItem.AddRange(srcCtrlSrcItem.SelectFromDB<SourceCtrlSourceItem>(true));

                // For a source in a list (MSListID > 0), the items are replaced by all items of
                // every source sharing that list ID and type. If that lookup returns null, nothing
                // is sent and the method still returns true.
                if (sourceGangee.MSListID.Value > 0)
                {
                    lstSourceItem = GetMyGangSourceItem(sourceGangee);
                }
                if (lstSourceItem != null && lstSourceItem.Count > 0)
                {
                    foreach (SourceCtrlSourceItem eachSourceItem in lstSourceItem)
                    {

                        IPDirectorZalneVel channelInfo = new IPDirectorZalneVel();
                        if (_lock)
                            channelInfo.LockUserID.Value = UserManager.CUserManager.UserManager.UserID;
                        else
                            channelInfo.LockUserID.Value = 0;
                        ushort rollGroupNum = 0;

                        // The channel bit is 1 << (Num + 7): Num 1 gives 256, Num 2 gives 512, and
                        // Num 8 gives 32768. Num 9 gives 65536, which Convert.ToUInt16 rejects
                        // with an OverflowException, so the loop stops, the error is logged, and
                        // false is returned after earlier items were already sent.
                        rollGroupNum = Convert.ToUInt16(1 << (eachSourceItem.Num.Value + 7));
                        // The item's serial number is mapped to a machine ID for each command, so
                        // items spread over several storage units are each sent to their own
                        // machine.
                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel
                            (m_AVSP.GetMachineIDFromSerialNumber(eachSourceItem.LsmSerialNum.Value), (byte)1, rollGroupNum, channelInfo, out requestId);
                    }
                }
                   
                return true;
            }
            catch(Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return false;
        }
        /// <summary>
        /// Looks up the Source that owns _sourceitem by joining on the item ID. If no row matches,
        /// it returns a new Source with default values, and if several match, the last one wins. It
        /// returns null on a connection or query failure or an exception.
        /// </summary>
        private Source GetCorrespondingSource(SourceCtrlSourceItem _sourceitem)
        {
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            Source srcToReturn = new Source();

            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingSource", m_LogType);

                if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    // Columns are read by ordinal below, so their order must stay in step with the
                    // GetXxx indexes.
                    String sRequest = "Select SourceID,Source.Name, Source.MSListID, Source.MSListPos,MSListType,MSUnsync";
                    sRequest += " from Source, SourceItem";
                    sRequest += " where SourceItem.ID = @1 AND SourceItem.SourceID = Source.ID";
                    
                    // Only the item's ID is bound, to @1.
                    object[] parameter = new object[] { _sourceitem.ID.Value };

                    if (pIpRemoteDb.Select(ref sqlDataReader, sRequest, parameter) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            srcToReturn.ID.Value = sqlDataReader.GetInt32(0);
                            if (sqlDataReader.IsDBNull(1) == false)
                                srcToReturn.Name.Value = sqlDataReader.GetString(1);
                            if (sqlDataReader.IsDBNull(2) == false)
                                srcToReturn.MSListID.Value = sqlDataReader.GetInt32(2);
                            if (sqlDataReader.IsDBNull(3) == false)
                                srcToReturn.MSListPos.Value = sqlDataReader.GetByte(3);
                            if (sqlDataReader.IsDBNull(4) == false)
                                srcToReturn.MSListType.Value = sqlDataReader.GetByte(4);
                            if (sqlDataReader.IsDBNull(5) == false)
                                srcToReturn.MSUnsync.Value = sqlDataReader.GetByte(5);
                        }
                        // The reader is closed and nulled before returning, and the finally block
                        // still destroys the connection.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                        return srcToReturn;
                    }

                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns every source item whose parent source has the same MSListID and MSListType as
        /// _source, including _source's own items. The result is empty when none match and null on
        /// a connection or query failure or an exception.
        /// </summary>
        public List<SourceCtrlSourceItem> GetMyGangSourceItem(Source _source)
        {
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            List<SourceCtrlSourceItem> SourceItemList = new List<SourceCtrlSourceItem>();
            
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMyGangSourceItem", m_LogType);

                if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    // Both the list ID and the list type must match, so lists of different types
                    // that share an ID are kept apart.
                    String sRequest = "Select SourceItem.ID from SourceItem, Source where MSListID = @1 and MSListType = @2 AND Source.ID = SourceItem.SourceID";
                    
                    object[] parameter = new object[] { _source.MSListID.Value, _source.MSListType.Value  }; 

                    if (pIpRemoteDb.Select(ref sqlDataReader, sRequest, parameter) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            SourceCtrlSourceItem SourceItemTemp = new SourceCtrlSourceItem();
                            SourceItemTemp.ID.Value = sqlDataReader.GetInt32(0);
                            
                            // Each item is completed by LoadFromDB(false) from its ID while the
                            // reader is still open.
                            SourceItemTemp.LoadFromDB(false);
                            SourceItemList.Add(SourceItemTemp);
                        }

                        // The reader is closed and nulled before returning, and the finally block
                        // still destroys the connection.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                        return SourceItemList;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns every source item whose parent source has the same FillKeyID as _source,
        /// including _source's own items. The result is empty when none match and null on a
        /// connection or query failure or an exception.
        /// </summary>
        public List<SourceCtrlSourceItem> GetMyFillKeySourceItem(Source _source)
        {
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            List<SourceCtrlSourceItem> SourceItemList = new List<SourceCtrlSourceItem>();
            
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMyGangSourceItem", m_LogType);

                if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    // Unlike the gang lookup, only FillKeyID is compared; no type column takes
                    // part.
                    String sRequest = "Select SourceItem.ID from SourceItem, Source where FillKeyID = @1 AND Source.ID = SourceItem.SourceID";
                    
                    object[] parameter = new object[] { _source.FillKeyID.Value }; 

                    if (pIpRemoteDb.Select(ref sqlDataReader, sRequest, parameter) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            SourceCtrlSourceItem SourceItemTemp = new SourceCtrlSourceItem();
                            SourceItemTemp.ID.Value = sqlDataReader.GetInt32(0);
                            
                            // Each item is completed by LoadFromDB(false) from its ID while the
                            // reader is still open.
                            SourceItemTemp.LoadFromDB(false);
                            SourceItemList.Add(SourceItemTemp);
                        }

                        sqlDataReader.Close();
                        sqlDataReader = null;
                        return SourceItemList;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the Source rows, not their items, that share _source's MSListID and MSListType,
        /// including _source itself. The result is empty when none match and null on a connection
        /// or query failure or an exception.
        /// </summary>
        public List<Source> GetMyGangSource(Source _source)
        {
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            List<Source> SourceList = new List<Source>();
            
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMyGangSourceItem", m_LogType);

                if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    String sRequest = "Select ID from Source where MSListID = @1 and MSListType = @2";
                    
                    object[] parameter = new object[] { _source.MSListID.Value, _source.MSListType.Value  }; 

                    if (pIpRemoteDb.Select(ref sqlDataReader, sRequest, parameter) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            Source SourceItemTemp = new Source();
                            SourceItemTemp.ID.Value = sqlDataReader.GetInt32(0);

                            // Each Source is filled by LoadFromDB(false) from the ID just read.
                            SourceItemTemp.LoadFromDB(false);
                            SourceList.Add(SourceItemTemp);
                        }

                        sqlDataReader.Close();
                        sqlDataReader = null;
                        return SourceList;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the Source rows that share _source's FillKeyID, including _source itself. The
        /// result is empty when none match and null on a connection or query failure or an
        /// exception.
        /// </summary>
        public List<Source> GetMyFillKeySource(Source _source)
        {
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            List<Source> SourceList = new List<Source>();
            
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMyGangSourceItem", m_LogType);

                if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    String sRequest = "Select ID from Source where FillKeyID = @1";
                    
                    object[] parameter = new object[] { _source.FillKeyID.Value }; 

                    if (pIpRemoteDb.Select(ref sqlDataReader, sRequest, parameter) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            Source SourceItemTemp = new Source();
                            SourceItemTemp.ID.Value = sqlDataReader.GetInt32(0);

                            // Each Source is filled by LoadFromDB(false) from the ID just read.
                            SourceItemTemp.LoadFromDB(false);
                            SourceList.Add(SourceItemTemp);
                        }

                        sqlDataReader.Close();
                        sqlDataReader = null;
                        return SourceList;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return null;
        }

        #endregion

        #region Private

        /// <summary>
        /// Counts the online player items on the storage unit with serial number _lsmSN through a
        /// scalar query. It returns 0 when the connection status is not OK, the scalar call fails,
        /// the result is DBNull, or an exception is thrown.
        /// </summary>
        private int GetPlayerNumbers(int _lsmSN)
        {
            int nbPlayers = 0;

            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            // No reader is ever assigned in this method, so the reader branch of the finally block
            // never runs here.
            SqlDataReader sqlDataReader = null;

            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlayerNumbers", m_LogType);

                try
                {
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;
                    // The serial number is built into the SQL text as a decimal number rather than
                    // bound as a parameter like in the other queries.
                    String sCountPlayer = "SELECT Count(*) from PlayerItem WHERE Online=" + (byte)1 + " and LsmSerialNum = " + _lsmSN.ToString();
                    if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        Object oRes = null;


                        ret = pIpRemoteDb.Scalar(ref oRes, sCountPlayer);
                        if (ret == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            // A DBNull result leaves the count at 0.
                            if (oRes != System.DBNull.Value)
                                nbPlayers = Convert.ToInt32(oRes);
                        }
                        else
                            CLog.Log.AddError(m_LogType, "GetPlayerNumbers Error in m_ipdconnection.pIpRemoteDb.FreeScalar(" + sCountPlayer + ") Error : " + ret.ToString());
                    }
                }
                catch (Exception excep)
                {
                    CLog.Log.AddException(m_LogType, excep);
                }

            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return nbPlayers;
        }
        /// <summary>
        /// Finds the serial number of the application whose machine ID equals _MachineID by
        /// scanning InfoApplicationList while holding a lock on that list. It returns the first
        /// match parsed as an int, or 0 when nothing matches.
        /// </summary>
        private int GetSerialNum(int _MachineID)
        {
            string selectedStr = "";
            try
            {
                lock (m_AVSP.InfoApplicationList)
                {
                    for (int i = 0; i < m_AVSP.InfoApplicationList.Count; i++)
                    {
                        // Each list entry is cast to CInfoApplication, so an entry of another type
                        // throws, is logged, and ends the search with the serial number found so
                        // far.
                        if (((CIpRemoteCom.CInfoApplication)m_AVSP.InfoApplicationList[i]).IdMachine == _MachineID)
                        {
                            selectedStr = ((CIpRemoteCom.CInfoApplication)m_AVSP.InfoApplicationList[i]).SerialNum;
                            break;
                        }
                    }

                }
            }catch(Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }

            // The parse runs after the lock is released and outside the try, so a SerialNum that
            // is not a valid integer throws to the caller.
            if (selectedStr != "")
                return int.Parse(selectedStr);

            return 0;
                  
            
        }

        /// <summary>
        /// Méthode qui retourne le mask d'une source
        /// *******************************************************************************************
        /// Le mask d'une source détermine le nombre de channel de cette source.
        /// 
        /// Par exemple:
        /// mask = 0 = modèle 0;
        /// mask = 1 = modèle 1;
        /// mask = 3 = modèle 2;
        /// mask = 7 = modèle 3;
        /// mask = 15 = modèle 4;
        /// mask = 31 = modèle 5;
        /// mask = 63 = modèle 6;
        /// 
        /// </summary>
        /// <param name="_SerialNum"> SerialNumber de la pvw auquel on souhaite retrouver le mask.</param>
        /// <returns>Retourne le mask associé au SerialNumber.</returns>
        private UInt16 GetRecorderMask(int _SerialNum)
        {

            SqlDataReader sqlDataReader = null;
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;

            // The mask stays 0 unless the count query succeeds and returns a count from 0 to 6.
            UInt16 mask = 0;

            Int32 NumSourceItem = 0;
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetRecorderMask", m_LogType);
                try
                {
                    if (pIpRemoteDb.Status == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Counts the online source items of type 2 on the given storage unit. The
                        // three values after the query text bind @1, @2 and @3 in order.
                        String sRequest = "SELECT count (Num) FROM SourceItem WHERE LsmSerialNum=@1 AND Type=@2 AND Online=@3";
                        if (pIpRemoteDb.Select(ref sqlDataReader, sRequest,
                            // paramètres
                            _SerialNum,
                            2,
                            (byte)1
                            ) == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            // COUNT returns a single row, so one Read is enough. If Read returns
                            // false, the count stays 0.
                            if (sqlDataReader.Read())
                                NumSourceItem = sqlDataReader.GetInt32(0);


                            sqlDataReader.Close();
                            sqlDataReader = null;


                            //Table des valeurs de mask. 
                            switch (NumSourceItem)
                            {
                                case 0:
                                    mask = 0;
                                    break;
                                case 1:
                                    mask = 1; //SeulelementZero
                                    break;
                                case 2:
                                    mask = 3;
                                    break;
                                case 3:
                                    mask = 7;
                                    break;
                                case 4:
                                    mask = 15;
                                    break;
                                case 5:
                                    mask = 31;
                                    break;
                                case 6:
                                    mask = 63;
                                    break;
                            }


                            // This is the only path that returns a computed mask. Every failure
                            // path ends at the final return 0.
                            return mask;
                        }
                    }
                }
                catch (Exception excep)
                {
                    CLog.Log.AddException(m_LogType, excep);
                }
                finally
                {
                    // The inner finally closes the reader, and the outer finally checks for null,
                    // so the reader is never closed twice.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return 0;
        }

        /// <summary>
        /// Subscribes this manager's handlers to the application, notification, status polling and
        /// SDTI network events. Each += adds a further subscription, so calling this twice makes
        /// every handler run twice. An exception from one subscription is logged and skips every
        /// subscription after it.
        /// </summary>
        private void CreateEvent()
        {
            try
            {
                CAVSP.CAVSP.Event_ApplicationAvailable += new EventHandler(DoARefreshApplicationAvailable);
                CAVSP.CAVSP.Event_ApplicationNoMoreAvailable += new EventHandler(DoARefreshApplicationNoMoreAvailable);

                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.IpClientChannelNotify.Event_DataReceived += new EventHandler(Event_IpClientChannelNotify);
                CAVSP.IpClientVtrNotify.Event_DataReceived += new EventHandler(Event_IpClientVtrNotify);
                StatusPollingClient.ipDirectorZalneVelChanged_IsPGM += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPGM);
                StatusPollingClient.ipDirectorZalneVelChanged_IsPRV += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPRV);
                StatusPollingClient.ipDirectorZalneVelChanged_lockTimeline += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_LockTimeline);
                StatusPollingClient.ipDirectorZalneVelChanged_Lock += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_Lock);
                StatusPollingClient.ipDirectorZalneVelChanged_LockUserID += new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_LockUserID);
                // The OnAir change reuses the same handler as the channel notification event.
                StatusPollingClient.ipDirectorZalneVelChanged_OnAir += new EventHandler(Event_IpClientChannelNotify);
                StatusPollingClient.vtrPropertyChanged_LockedUserID += new EventHandler(CStatusPolling_vtrPropertyChanged_LockedUserID);
                StatusPollingClient.recorderPropertyChanged_Status += new EventHandler(CStatusPolling_recorderPropertyChanged_Status);
                StatusPollingClient.eRegisteredChannelsChanged += new EventHandler(CStatusPolling_eRegisteredChannelsChanged);
                StatusPollingClient.ipDirectorZalneVelChanged_RollGroup += new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_RollGroup);
                CAVSP.IpClientCydaRiaNotify.Event_DataReceived += new EventHandler(Event_IpClientCydaRiaNotify);

                SdtiNetworkClient.Instance.StartManagingLsm += new SdtiNetworkClient.StartManagingLsmHandler(Instance_StartManagingLsm);
                SdtiNetworkClient.Instance.StopManagingLsm += new SdtiNetworkClient.StopManagingLsmHandler(Instance_StopManagingLsm);

                // The matrix remote is subscribed only if the matrix and its remote both exist at
                // the moment this runs.
                if(StaticMatrixFunction.matrix!=null && StaticMatrixFunction.matrix.GetRemote()!=null)
                {
                    StaticMatrixFunction.matrix.GetRemote().EventChannelChange += new EventHandler(CChannelManager_EventChannelChange);
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        /// <summary>
        /// Handles a change in registered channels. With at least one parameter, it takes the first
        /// one as a DragDropChannel and raises eChannelUpdated for it. With no parameters, it
        /// raises eRegisterPlayChanged instead. A failed cast is logged and nothing is raised.
        /// </summary>
        private void CStatusPolling_eRegisteredChannelsChanged(object sender, EventArgs e)
        {
            try
            {
                CEventData data = (CEventData)e;
                if (((object[])data.objParameters).Length > 0)
                {
                    DragDropChannel mCh = (DragDropChannel)((object[])data.objParameters)[0];
                    // A channel that has no serial number but has a routing machine number gets
                    // its serial number from the machine ID before it is forwarded.
                    if (mCh.SerialNumber <= 0 && mCh.RoutageMachineNum > 0)
                        mCh.SerialNumber = m_AVSP.GetSerialNumberFromMachineID(mCh.RoutageMachineNum);

                    // The update is forwarded only when the serial number is positive,
                    // eChannelUpdated has subscribers, and the matrix exists. The event is raised
                    // through StaticMatrixFunction.DoBeginInvoke with the channel as its single
                    // argument.
                    if (mCh.SerialNumber > 0 && eChannelUpdated != null && StaticMatrixFunction.matrix!=null)
                        StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new object[] { mCh });
                }
                else
                {
                    // The empty-parameter case raises eRegisterPlayChanged with no arguments, and
                    // only when the matrix exists.
                    if (StaticMatrixFunction.matrix != null)
                        StaticMatrixFunction.DoBeginInvoke(eRegisterPlayChanged, new object[0]);
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
       
        
        #endregion

        #endregion
    }
}
