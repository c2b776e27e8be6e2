/*
 * Reads source, source-item and player listings for storages out of the SQL database and returns
 * them as lists to the channel manager, along with a count, two flags and two device actions. Each
 * query method opens its own CIpRemoteDb and runs a parameterized Select or Scalar, whose
 * placeholders @1, @2 and so on are bound in order from the trailing arguments. Rows are narrowed
 * by the user manager's SourceItemClause or PlayerClause, which is pasted into the SQL text, and
 * by its per-storage view checks. Exceptions are logged through CLog and not rethrown, so on
 * failure callers get an empty or partial list, zero or false. Each finally block closes any
 * reader still open and calls Destroy on any database it created. GetLoResPlayerofAStorage
 * combines database rows with live channel status from StatusPollingClient, and UpdateLockPlayer
 * pushes lock user IDs to devices through m_AVSP.
 */
using CIpRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using IpdDataObject;
using UserManager;
using CLog = Log.CLog;
using MonitoringManager;
using LorviDor;
using RenlaNix;
using CIpRemoteDb;
using System.Data.SqlClient;
using CIpRemoteCom;
using CodecManager;
using System.Windows.Forms;
using CAVSP;
using StatusPollingII;
using TorvoLinReturnCode;
using IpdConnection;

namespace ChannelManager
{
    public partial class CChannelManager : IMonitorable
    {
        /// <summary>
        /// List of sources of online storages.
        /// </summary>
        public List<Source> GetSourcesOfAStorage(int _lsmSerialNum)
        {
            // Both handles start as null so the finally block can tell which of them were actually
            // created and need closing or destroying.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            // This list is returned as it stands, so it is empty when the database has no
            // instance, when Select does not return OK, or when an exception is thrown before any
            // row is read.
            List<Source> m_sourceList = new List<Source>();

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetSourcesOfAStorage", m_LogType);
                // The query runs only when the wrapper reports HasABDInstance. Any other status
                // skips straight to cleanup and returns the empty list.
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    int currentSourceID = 0;
                    // Storage is joined to SourceItem by serial number. The query keeps only
                    // online recorder items on LSM storages that are not OFFLINE, and the user
                    // clause adds per-user restrictions as raw SQL text.
                    string query = "Select SourceID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    query += " where SourceItem.LsmSerialNum = @1 and Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @2 AND Storage.State != @3 AND SourceItem.Online = @4 and SourceItem.Type = @5 AND " + UserManager.CUserManager.UserManager.SourceItemClause + " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";
                    // Arguments bind in order: @1 is the serial, @2 is LSM, @3 is OFFLINE, @4 is 1
                    // for Online, and @5 is RECORDER.
                    iCodevTorbetor = database.Select(ref sqlResult, query, _lsmSerialNum, (byte)CIPRemoteConstants.StorageType.LSM, (byte)CIPRemoteConstants.StorageState.OFFLINE, (byte)1, (byte)CIPRemoteConstants.SourceItemType.RECORDER);
                    // On any code other than OK the reader is not touched, and the finally block
                    // still closes whatever Select left in sqlResult.
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            // Rows are ordered by storage and SourceItem.Num, not by SourceID, so
                            // consecutive rows of the same source are merged and the list is also
                            // searched for a source whose items are not adjacent.
                            if (currentSourceID != sqlResult.GetInt32(0) && !m_sourceList.Exists(delegate(Source s) { return s.ID.Value == sqlResult.GetInt32(0); }))
                            {
                                // Only the ID is set on the Source. No other field is loaded here.
                                Source source = new Source();
                                source.ID.Value = sqlResult.GetInt32(0);

                                // The query already limits Type to RECORDER, so the first test is
                                // false for every row and the XT view check on the row's
                                // LsmSerialNum decides. currentSourceID moves only when a source
                                // is added, so a hidden source is tested again on its next row.
                                if (sqlResult.GetByte(1) != (byte)CIPRemoteConstants.SourceItemType.RECORDER || CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(sqlResult.GetInt32(2)))
                                {
                                    m_sourceList.Add(source);
                                    currentSourceID = source.ID.Value;
                                }
                            }
                        }
                        // The reader is closed and nulled here so that the finally block does not
                        // close it a second time.
                        sqlResult.Close();
                        sqlResult = null;
                    }
                }
            }
            catch (Exception exception)
            {
                // Sources added before the exception stay in the list and are still returned.
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing or destroying is logged and
                // does not replace the return value.
                try
                {
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        // Destroy is called whenever the wrapper was constructed, even when its
                        // status check failed.
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return m_sourceList;
        }

        /// <summary>
        /// List of sources of an Open Channel storage.
        /// </summary>
        public List<Source> GetSourcesOfAOCStorage(int _StorageID)
        {
            // Built like GetSourcesOfAStorage, but it selects by storage ID rather than by LSM
            // serial number.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            List<Source> m_sourceList = new List<Source>();

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetSourcesOfAOCStorage", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    int currentSourceID = 0;
                    string query = "Select SourceID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    // Storage is joined by SourceItem.StorageID, not by serial number. The query
                    // keeps online PLAYER items of an OC storage that is not OFFLINE.
                    query += " where SourceItem.StorageID = Storage.ID and SourceItem.StorageID = @1 AND Storage.Type = @2 AND Storage.State != @3 AND SourceItem.Online = @4 and SourceItem.Type = @5 AND " + UserManager.CUserManager.UserManager.SourceItemClause + " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";
                    // @1 is the storage ID, @2 is OC, @3 is OFFLINE, @4 is 1 for Online, and @5 is
                    // PLAYER.
                    iCodevTorbetor = database.Select(ref sqlResult, query, _StorageID, (byte)CIPRemoteConstants.StorageType.OC, (byte)CIPRemoteConstants.StorageState.OFFLINE, (byte)1, (byte)CIPRemoteConstants.SourceItemType.PLAYER);
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            // Only adjacent rows with the same SourceID are merged. For example,
                            // rows 4, 4, 6 give the list 4 and 6.
                            if (currentSourceID != sqlResult.GetInt32(0))
                            {
                                Source source = new Source();
                                source.ID.Value = sqlResult.GetInt32(0);

                                // No per-storage view check is made here. Every row that passes
                                // the SQL filter and is not adjacent to an identical ID is added.
                                m_sourceList.Add(source);
                                currentSourceID = source.ID.Value;
                            }
                        }
                        sqlResult.Close();
                        sqlResult = null;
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return m_sourceList;
        }

        /// <summary>
        /// List of lores sources of online storages.
        /// </summary>
        public List<Source> GetLoResSourcesOfAStorage(int _lsmSerialNum)
        {
            // Follows GetSourcesOfAStorage, with an extra Mode filter on the source items.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            List<Source> m_sourceList = new List<Source>();

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetSourcesOfAStorage", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    int currentSourceID = 0;
                    string query = "Select SourceID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    // Rows are limited to the given LSM serial, LSM storages, and the join of
                    // Storage to SourceItem by serial number.
                    query += " where SourceItem.LsmSerialNum = @1 and Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @2";
                    // The added condition SourceItem.Mode = @5 is what separates this list from
                    // GetSourcesOfAStorage.
                    query += " AND Storage.State != @3 AND SourceItem.Online = @4 and SourceItem.Mode = @5 and SourceItem.Type = @6";
                    query += " AND " + UserManager.CUserManager.UserManager.SourceItemClause;
                    query += " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";
                    // Arguments bind in order: serial, LSM, OFFLINE, 1 for Online, 1 for Mode, and
                    // RECORDER for @6.
                    iCodevTorbetor = database.Select(ref sqlResult, query, _lsmSerialNum, (byte)CIPRemoteConstants.StorageType.LSM, (byte)CIPRemoteConstants.StorageState.OFFLINE, (byte)1, (byte)1, (byte)CIPRemoteConstants.SourceItemType.RECORDER);
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            // Only consecutive duplicates are skipped here. Unlike
                            // GetSourcesOfAStorage, the list is not searched for an ID that was
                            // already added.
                            if (currentSourceID != sqlResult.GetInt32(0))
                            {
                                Source source = new Source();
                                source.ID.Value = sqlResult.GetInt32(0);

                                // Every row is a recorder because of the Type filter, so inclusion
                                // depends only on CanViewOnePlayerOrRecorderFromXT for the row's
                                // serial.
                                if (sqlResult.GetByte(1) != (byte)CIPRemoteConstants.SourceItemType.RECORDER || CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(sqlResult.GetInt32(2)))
                                {
                                    m_sourceList.Add(source);
                                    currentSourceID = source.ID.Value;
                                }
                            }
                        }
                        sqlResult.Close();
                        sqlResult = null;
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return m_sourceList;
        }

        /// <summary>
        /// List of used channel by source of online storages.
        /// </summary>
        public List<SourceCtrlSourceItem> GetSourcesItemsOfAStorage(int _lsmSerialNum)
        {
            // Returns one fully loaded SourceCtrlSourceItem per visible online item of an LSM
            // storage.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            List<SourceCtrlSourceItem> m_sourceList = new List<SourceCtrlSourceItem>();

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetSourcesItemsOfAStorage", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    // The query selects SourceItem.ID, not SourceID, so each item becomes its own
                    // entry. There is no Type or State filter, so recorders and players on any
                    // storage state both come back.
                    string query = "Select SourceItem.ID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    query += " where SourceItem.LsmSerialNum = @1 AND SourceItem.StorageID = Storage.ID and Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @2 AND SourceItem.Online = @3 ";
                    query += " AND " + UserManager.CUserManager.UserManager.SourceItemClause;
                    query += " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";
                    // Only three arguments are needed: serial, LSM and 1 for Online.
                    iCodevTorbetor = database.Select(ref sqlResult, query, _lsmSerialNum, (byte)CIPRemoteConstants.StorageType.LSM, (byte)1);
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            SourceCtrlSourceItem source = new SourceCtrlSourceItem();
                            source.ID.Value = sqlResult.GetInt32(0);
                            // Items that are not recorders pass without a check. Recorders need
                            // the XT view right on their storage serial.
                            if (sqlResult.GetByte(1) != (byte)CIPRemoteConstants.SourceItemType.RECORDER || CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(sqlResult.GetInt32(2)))
                            {
                                // LoadFromDB(false) fills the rest of the object from its ID.
                                // Items whose load fails are left out of the list.
                                if (source.LoadFromDB(false))
                                {
                                    m_sourceList.Add(source);
                                }
                            }
                        }
                        sqlResult.Close();
                        sqlResult = null;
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return m_sourceList;
        }

        /// <summary>
        /// List of used channel by source of all open channel settings.
        /// </summary>
        public List<SourceCtrlSourceItem> GetSourcesItemsOfAllOC()
        {
            // Lists items of every OC storage at once, with no storage argument.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            List<SourceCtrlSourceItem> m_sourceList = new List<SourceCtrlSourceItem>();

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetSourcesItemsOfAOCSTorage", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    string query = "Select SourceItem.ID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    // Unlike the other queries, this one applies no SourceItemClause.
                    // Storage.State must equal @3 rather than differ from OFFLINE.
                    query += " where Storage.Type = @1 AND SourceItem.StorageID = Storage.ID AND SourceItem.Online = @2  AND Storage.State = @3";
                    query += " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";
                    // @1 is OC, @2 is 1 for Online, and @3 is the byte 2.
                    iCodevTorbetor = database.Select(ref sqlResult, query, (byte)CIPRemoteConstants.StorageType.OC, (byte)1, (byte)2);
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            SourceCtrlSourceItem source = new SourceCtrlSourceItem();
                            source.ID.Value = sqlResult.GetInt32(0);
                            // Each row triggers its own LoadFromDB call, so the number of database
                            // round trips grows with the number of items.
                            if (source.LoadFromDB(false))
                            {
                                m_sourceList.Add(source);
                            }
                        }
                        sqlResult.Close();
                        sqlResult = null;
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return m_sourceList;
        }

        /// <summary>
        /// List of used channel by source of an open channel storage.
        /// </summary>
        public List<SourceCtrlSourceItem> GetSourcesItemsOfAOCSTorage(int _StorageID)
        {
            // Like GetSourcesItemsOfAllOC, but limited to one OC storage and filtered by the user
            // clause.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            List<SourceCtrlSourceItem> m_sourceList = new List<SourceCtrlSourceItem>();

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetSourcesItemsOfAOCSTorage", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    string query = "Select SourceItem.ID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    // @1 is the storage ID and is joined through SourceItem.StorageID. There is no
                    // State filter here.
                    query += " where SourceItem.StorageID = @1 AND SourceItem.StorageID = Storage.ID  AND Storage.Type = @2 AND SourceItem.Online = @3  AND " + UserManager.CUserManager.UserManager.SourceItemClause;
                    query += " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";
                    iCodevTorbetor = database.Select(ref sqlResult, query, _StorageID, (byte)CIPRemoteConstants.StorageType.OC, (byte)1);
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            SourceCtrlSourceItem source = new SourceCtrlSourceItem();
                            source.ID.Value = sqlResult.GetInt32(0);
                            byte type = sqlResult.GetByte(1);
                            // Every type of item is kept as long as LoadFromDB succeeds. No view
                            // check is made on the row's storage.
                            if (source.LoadFromDB(false))
                            {
                                m_sourceList.Add(source);
                            }
                        }
                        sqlResult.Close();
                        sqlResult = null;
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return m_sourceList;
        }


        /// <summary>
        /// Nb of "active" gang player for this group
        /// No control on number of gang recorder, etc.
        /// </summary>
        public int GetNbGangPlayerForThisGroup(int _MsListID)
        {
            // Returns 0 when the database is unavailable, when Scalar fails, or when an exception
            // occurs, so 0 cannot be told apart from an error.
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;

            object result = null;
            int iNbRecorder = 0;

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetNbGangChannelForThisGroup", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    // Counts the Player rows whose MSListID equals the given group. No online or
                    // state filter is applied.
                    string query = "select count(*) from Player where MSListID= @1";
                    iCodevTorbetor = database.Scalar(ref result, query, _MsListID);
                    // A DBNull result leaves the count at 0. Scalar must also return OK before the
                    // value is used.
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        // Convert.ToInt32 turns the boxed count into an int. For example, three
                        // matching players return 3.
                        iNbRecorder = Convert.ToInt32(result);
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return iNbRecorder;
        }

        /// <summary>
        /// <see cref="GetLoResPlayerofAStorage(int)"/>
        /// </summary>
        public List<PlayerInfo> GetLoResPlayers()
        {
            // -1 fails the later _lsmSerialNum > -1 test, so no serial filter is added and live
            // players on all storages are listed.
            return GetLoResPlayerofAStorage(-1);
        }

        /// <summary>
        /// List of lores player items of online storages.
        /// </summary>
        public List<PlayerInfo> GetLoResPlayerofAStorage(int _lsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;
            List<PlayerInfo> m_playerList = new List<PlayerInfo>();

            try
            {
                IPDirectorZalneVels ipdirectorZalneVel = null;
                // These defaults of no PGM/PRV state, no lock user and roll group 255 are also the
                // values written again for each row.
                Byte lBStatus = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                Int32 UserID = -1;
                Int32 IDDebug = -1;
                Byte iByteSearch = 255;

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
                database = new CIpRemoteDb.CIpRemoteDb("GetLoResPlayer", m_LogType);
                if (database.Status == (int)CIpRemoteConstants.DatabaseStatus.HasABDInstance)
                {
                    string query;
                    if (_lsmSerialNum > -1)
                        query = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,";
                    else
                        query = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,";
                    // Column order fixes the indexes read below: 0 is LsmSerialNum, 9 is
                    // Storage.SerialNumber, 14 is Player.ID, 15 is Role and 17 is IndexChannel.
                    query += " MSUnsync, Storage.SerialNumber, PlayerItem.Mode, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel from Player, Storage, PlayerItem WHERE ";
                    // Storage must be online-accessible directly (AccessOnlyViaSDTI 0) and not
                    // OFFLINE. The OFFLINE byte is written into the SQL text as a number.
                    query += " PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!=" + Convert.ToByte(CIPRemoteConstants.StorageState.OFFLINE);
                    // The serial is an int, so it is concatenated into the SQL as a plain integer
                    // literal rather than bound as a parameter.
                    if (_lsmSerialNum > -1)
                        query += " AND PlayerItem.LsmSerialNum = " + _lsmSerialNum;
                    // Only LIVE mode players are kept, and PlayerClause applies the user's
                    // restrictions as SQL text.
                    query += " AND PlayerItem.Mode = @2 AND " + UserManager.CUserManager.UserManager.PlayerClause;
                    query += " ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";
                    // @1 is 1 for PlayerItem.Online and @2 is LIVE for PlayerItem.Mode.
                    iCodevTorbetor = database.Select(ref sqlResult, query, (byte)1, (byte)CIPRemoteConstants.Mode.LIVE);
                    if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlResult.Read())
                        {
                            PlayerInfo player = new PlayerInfo();

                            // Columns 0, 1, 2, 14 and 15 are read without null checks, so a NULL
                            // in any of them throws. The catch then returns the players read so
                            // far.
                            player.LsmSerialNum.Value = sqlResult.GetInt32(0);
                            player.Num.Value = sqlResult.GetByte(1);
                            player.Name.Value = sqlResult.GetString(2);
                            if (!sqlResult.IsDBNull(3))
                            {
                                player.PlayerLiveTrainLsmSN.Value = sqlResult.GetInt32(3);
                            }
                            if (!sqlResult.IsDBNull(4))
                            {
                                player.PlayerLiveTrainCamera.Value = sqlResult.GetString(4);
                            }

                            // A NULL MSListID becomes -1. UpdateLockPlayer treats any negative
                            // value as not belonging to a gang.
                            if (!sqlResult.IsDBNull(5))
                            {
                                player.MSListID.Value = sqlResult.GetInt32(5);
                            }
                            else
                            {
                                player.MSListID.Value = -1;
                            }
                            if (!sqlResult.IsDBNull(6))
                            {
                                player.MSListPos.Value = sqlResult.GetByte(6);
                            }
                            if (!sqlResult.IsDBNull(7))
                            {
                                player.MSListType.Value = sqlResult.GetByte(7);
                            }
                            if (!sqlResult.IsDBNull(8))
                            {
                                player.MSUnsync.Value = sqlResult.GetByte(8);
                            }
                            // Column 9 is the storage serial from the join. Below, it is the key
                            // used to fetch polled status for that machine.
                            if (!sqlResult.IsDBNull(9))
                            {
                                IDDebug = sqlResult.GetInt32(9);
                            }

                            // Mode byte 0 maps to CLIP, and any other value maps to LIVE.
                            if (sqlResult.GetByte(10) == 0) // Clip Mode
                                player.Mode.Value = CIPRemoteConstants.Mode.CLIP;
                            else //Live mode
                                player.Mode.Value = CIPRemoteConstants.Mode.LIVE;

                            if (!sqlResult.IsDBNull(11))
                            {
                                player.FillKeyID.Value = sqlResult.GetInt32(11);
                            }
                            if (!sqlResult.IsDBNull(12))
                            {
                                player.FillKeyType.Value = sqlResult.GetByte(12);
                            }
                            if (!sqlResult.IsDBNull(13))
                            {
                                player.FillKeyPos.Value = sqlResult.GetByte(13);
                            }
                            // PlayerID comes from Player.ID, which the join ties to
                            // PlayerItem.PlayerID.
                            player.PlayerID.Value = sqlResult.GetInt32(14);

                            // Role byte 0 is ENTRY, and any other value is EXIT.
                            if (sqlResult.GetByte(15) == 0)
                            {
                                player.Role.Value = CIPRemoteConstants.Role.ENTRY;
                            }
                            else
                            {
                                player.Role.Value = CIPRemoteConstants.Role.EXIT;
                            }

                            // ipdirectorZalneVel, UserID, lBStatus and iByteSearch are declared
                            // outside the loop and reset for each row, so a row whose storage has
                            // no polled info gets -1, NONE and 255.
                            ipdirectorZalneVel = null;
                            UserID = -1;
                            lBStatus = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                            iByteSearch = 255;
                            // Status is looked up only for positive serials, and the serial is
                            // cast to uint for the polling client.
                            if (IDDebug > 0)
                                ipdirectorZalneVel = StatusPollingClient.GetIpDirectorZalneVels((uint)IDDebug);

                            if (ipdirectorZalneVel != null)
                            {
                                // The status list is indexed by Num - 1, so channel 1 reads entry
                                // 0 and channel 3 reads entry 2.
                                UserID = ipdirectorZalneVel.IPDirecorZalneVelList[player.Num.Value - 1].Value.LockUserID.Value;
                                // PGM is checked first, so a channel flagged both PGM and PRV is
                                // reported as PGM.
                                if (ipdirectorZalneVel.IPDirecorZalneVelList[player.Num.Value - 1].Value.IsPGM.Value)
                                {
                                    lBStatus = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM);
                                }
                                else if (ipdirectorZalneVel.IPDirecorZalneVelList[player.Num.Value - 1].Value.IsPRV.Value)
                                {
                                    lBStatus = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV);
                                }
                                else
                                {
                                    lBStatus = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                                }

                                player.LockTimeline.Value = ipdirectorZalneVel.IPDirecorZalneVelList[player.Num.Value - 1].Value.IsTimeLineLocked.Value;
                                // The roll group comes from polled status, not from column 16.
                                // Without status it stays 255.
                                iByteSearch = ipdirectorZalneVel.IPDirecorZalneVelList[player.Num.Value - 1].Value.RollGroup.Value;

                            }
                            // A NULL IndexChannel becomes 255.
                            if (!sqlResult.IsDBNull(17))
                                player.IndexChannel.Value = sqlResult.GetByte(17);
                            else
                                player.IndexChannel.Value = 255;
                            player.RollGroupID.Value = iByteSearch;
                            player.LockUserID.Value = UserID;
                            player.PgmPrvMode.Value = lBStatus;
                            // CanControl is computed for every row. Whether the row is kept
                            // depends only on the XT view check that follows.
                            player.CanControl.Value = CUserManager.UserManager.CanViewRessource(player.LsmSerialNum.Value, CIPRemoteConstants.LsmChannelType.PLAYER, player.Num.Value, true);
                            if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(player.LsmSerialNum.Value))
                            {
                                // SetDefaultName is called only on players that are added to the
                                // result.
                                player.SetDefaultName();
                                m_playerList.Add(player);
                            }
                        }
                        sqlResult.Close();
                        sqlResult = null;
                    } //Select > OK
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return m_playerList;
        }

        public bool IsSomeLsmHiAndOtherLo()
        {
            // Returns true when the online items visible to the user come back with more than one
            // distinct Mode value.
            SqlDataReader res = null;
            CIpRemoteDb.CIpRemoteDb database = null;
            bool someLsmHiAndOtherLo = false;
            int nbLsmPresence = 0;
            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("GetNbLoResPlayers", m_LogType);
                // UNION removes duplicate rows, so each distinct Mode appears once across source
                // items and player items. For example, modes 0 and 1 give two rows, while only
                // mode 1 gives one.
                string query = "SELECT SourceItem.Mode FROM SourceItem, Storage WHERE SourceItem.LsmSerialNum=Storage.SerialNumber AND State=@2 AND Online=@1 AND SourceItem.Type =@2 AND " + UserManager.CUserManager.UserManager.SourceItemClause + " UNION " +
                                " SELECT PlayerItem.Mode FROM PlayerItem, Storage WHERE PlayerItem.LsmSerialNum=Storage.SerialNumber AND State=@2 AND Online=@1 AND " + UserManager.CUserManager.UserManager.PlayerClause;

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor;
                // Arguments bind in order: @1 gets 1 and @2 gets 2. Both State and SourceItem.Type
                // are compared with @2.
                iCodevTorbetor = database.Select(ref res, query, (byte)1, (byte)2, (byte)2);
                // Loop over results
                if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK)
                {
                    while (res.Read())
                    {
                        nbLsmPresence++;
                    }
                    res.Close();
                    res = null;

                    // Two or more distinct modes set the flag. Zero or one row leaves it false.
                    if (nbLsmPresence > 1)
                        someLsmHiAndOtherLo = true;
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
                    if (res != null)
                    {
                        res.Close();
                        res = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            return someLsmHiAndOtherLo;
        }

        public void RegisterPlayChannel(int _SerialNum, byte _ChannelNum)
        {
            try
            {
                // The storage serial is mapped to an AVSP machine ID, and status polling registers
                // the channel on that machine. Any failure is only logged, so the caller receives
                // no result.
                uint LSMMachineID = m_AVSP.GetMachineIDFromSerialNumber(_SerialNum);
                m_StatusPolling.RegisterPlayChannel(_ChannelNum, LSMMachineID);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        #region Ajout d'une méthode permettant de savoir si une source dispose d'un associé HiRec.
        /// <summary>
        /// Checks whether the source has any CLIP-mode item that is a recorder or a player.
        /// </summary>
        public bool HasRecHiAssociated(Source _source)
        {
            CIpRemoteDb.CIpRemoteDb database = null;
            SqlDataReader sqlResult = null;

            object result = null;
            bool hasHiRecAssociated = false;

            try
            {
                database = new CIpRemoteDb.CIpRemoteDb("HasRecHiAssociated", m_LogType);
                // Scalar yields the ID from the first matching row only, which is enough for a
                // yes/no test.
                string query = "Select ID from SourceItem where SourceID = @1 and Mode = @2 and (Type = @3 OR Type = @4)";
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iCodevTorbetor = database.Scalar(ref result, query, _source.ID.Value, (byte)CIPRemoteConstants.Mode.CLIP, (byte)CIPRemoteConstants.SourceItemType.RECORDER, (byte)CIPRemoteConstants.SourceItemType.PLAYER);
                if (iCodevTorbetor == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                {
                    // With no matching row the result is not a boxed int, so the method returns
                    // false. Any integer ID makes it true.
                    if (result is int)
                    {
                        hasHiRecAssociated = true;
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
                    if (sqlResult != null)
                    {
                        sqlResult.Close();
                        sqlResult = null;
                    }
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }

            return hasHiRecAssociated;
        }
        #endregion

        /// <summary>
        /// Returns false for a null player or an exception. Otherwise it returns true, even when
        /// there was no channel to send to.
        /// </summary>
        private bool UpdateLockPlayer(bool _lock, PlayerInfo _player)
        {
            try
            {
                if (_player == null)
                {
                    return false;
                }

                uint MsgId;

                // Récupérer la liste des channels du groupe de game
                // Ou juste la réponse s'il fait partie d'aucun groupe logik !!!
                List<PlayerInfo> ChannelList = new List<PlayerInfo>();
                // The branches are tried in order: gang membership (MSListID 0 or more), then
                // PGM/PRV state, then roll groups 1 to 254, then the player alone. For example, a
                // PGM player in gang 3 takes the gang branch.
                if (!_player.MSListID.IsNull && _player.MSListID.Value >= 0)
                    ChannelList = GetMyGangChannels(_player);
                else if (_player.PgmPrvMode.Value != Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE))
                {
                    ChannelList = GetPGMorPRVChannels(_player);
                    // In the PGM/PRV branch the player itself is appended to the list returned by
                    // GetPGMorPRVChannels.
                    ChannelList.Add(_player);
                }
                else if (!_player.RollGroupID.IsNull && _player.RollGroupID.Value > 0 && _player.RollGroupID.Value < 255)
                    ChannelList = GetMyAbRollChannels(_player);
                else
                    ChannelList.Add(_player);

                // This guard skips sending when a helper returned null or an empty list.
                if (ChannelList != null && ChannelList.Count > 0)
                {
                    IPDirectorZalneVel selectedChannelsInfo;
                    foreach (PlayerInfo cChannel in ChannelList)
                    {
                        selectedChannelsInfo = new IPDirectorZalneVel();

                        if (_lock)
                        {
                            // Locking stamps the current user's ID on each channel and unlocking
                            // writes 0. A fresh IPDirectorZalneVel is built per channel, so
                            // only LockUserID is set on the object sent to the device.
                            selectedChannelsInfo.LockUserID.Value = CUserManager.UserManager.UserID;
                        }
                        else
                        {
                            selectedChannelsInfo.LockUserID.Value = 0;
                        }
                        //Selection du channel
                        UInt16 SelectedChannel = 0;
                        // Subtraction binds before the shift, so the mask is 1 << (Num - 1).
                        // Channel 3 gives 4 and channel 1 gives 1. Num above 16 overflows UInt16,
                        // and the throw makes the method return false.
                        SelectedChannel = Convert.ToUInt16(1 << cChannel.Num.Value - 1);

                        // Each channel is sent to the machine of its own storage serial, so a
                        // group spread over several storages gets one command per channel.
                        m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_AVSP.GetMachineIDFromSerialNumber(cChannel.LsmSerialNum.Value), (byte)1, SelectedChannel, selectedChannelsInfo, out MsgId);
                    }
                }
                // Reaching this line means every send returned without throwing. Results reported
                // through MsgId are not checked.
                return true;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                return false;
            }
        }
    }
}
