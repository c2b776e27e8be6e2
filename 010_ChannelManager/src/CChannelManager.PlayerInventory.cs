/*
 * Reads LSM storages and player channels from the remote database and merges each player row with
 * live channel status from status polling, then filters the results by the current user's rights
 * in UserManager. Each query method opens its own CIpRemoteDb, runs a parameterized Select only if
 * the connection reports CONNECTED, and maps columns by ordinal position. The reader is closed and
 * the connection destroyed in a finally block, so this happens on success, on failure and on
 * exception alike. Smaller helpers map a serial number to a user number or machine ID, register a
 * recording channel with status polling, and check whether an LSM application with a given serial
 * appears in m_AVSP's application list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CIpRemoteDb;
using IpdDataObject;
using CIpRemoteCom;
using System.Windows.Forms;
using StatusPollingII;
using RenlaNix;
using CLog = Log.CLog;
using System.Data;
using ErrorManager;



namespace ChannelManager
{
    public partial class CChannelManager : MonitoringManager.IMonitorable
    {
        // accesseurs on-site
        public List<Storage> getXFiles()
        {
            // Builds the list of LSM storages of machine type TORBETOR, ordered by NumUser,
            // keeping only those that are not OFFLINE and that the user may view. Any failure (no
            // connection, a Select result other than OK, or an exception) yields an empty list,
            // never null, unlike the player methods below.
            List<Storage> StorageList = new List<Storage>();
            SqlDataReader reader_Storage = null;
            Storage storage = new Storage();
            CIpRemoteDb.CIpRemoteDb db = null;
            string strSql;

            try
            {
                // A new connection is opened for every call and released in the finally block, so
                // no connection state is shared between calls.
                db = new CIpRemoteDb.CIpRemoteDb("getXFiles", m_LogType);

                // When the connection is not CONNECTED the query is skipped and the method falls
                // through to return the still-empty list.
                if (db.Status == (int)RenlaNix.CIPRemoteConstants.ThreadState.CONNECTED)
                {
                    //Get available LSM
                    strSql = "Select Name, NumUser, State, TypeMachine, TypeSDTI, SpeedSDTI, " + 
                        "AccessOnlyViaSDTI, SerialNumber, NetworkID from Storage where Type = @1 and TypeMachine = @2 order by NumUser";
                    // The parameters bind in order: @1 gets the LSM storage type and @2 gets the
                    // TORBETOR machine type.
                    if (db.Select(ref reader_Storage, strSql,
                        CIPRemoteConstants.StorageType.LSM, CIPRemoteConstants.TypeMachine.TORBETOR) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader_Storage.Read())
                        {
                            storage = new Storage();

                            //Get informations about storages
                            storage.Name.Value = reader_Storage.GetString(0);
                            // Ordinals must match the select list: 0 Name, 1 NumUser, 2 State, 3
                            // TypeMachine, 4 TypeSDTI, 7 SerialNumber, 8 NetworkID. Columns 5
                            // (SpeedSDTI) and 6 (AccessOnlyViaSDTI) are not read.
                            storage.NumUser.Value = reader_Storage.GetByte(1);
                            storage.State.Value = (CIPRemoteConstants.StorageState)reader_Storage.GetByte(2);
                            storage.TypeMachine.Value = (CIPRemoteConstants.TypeMachine)reader_Storage.GetByte(3);
                            storage.TypeSDTI.Value = reader_Storage.GetByte(4);
                            // AccessOnlyViaSDTI is set to 1 for every storage in this list.
                            storage.AccessOnlyViaSDTI.Value = 1;
                            // Both RoutageMachineNum and SerialNumber come from column 7, so a
                            // storage's routing machine number equals its serial number, the same
                            // mapping getRoutageMachine applies.
                            storage.RoutageMachineNum.Value = (uint)reader_Storage.GetInt32(7);
                            storage.SerialNumber.Value = reader_Storage.GetInt32(7);
                            storage.NetworkID.Value = (uint)reader_Storage.GetInt32(8);

                            // The state is checked before the rights call, so offline storages are
                            // dropped without asking UserManager.
                            if (storage.State.Value != CIPRemoteConstants.StorageState.OFFLINE && UserManager.CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(storage.SerialNumber.Value))
                                StorageList.Add(storage);                      
                        }

                        return StorageList;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs in its own try so an exception from Close or Destroy is only logged
                // and does not escape the method.
                try
                {
                    if (reader_Storage != null)
                    {
                        reader_Storage.Close();
                        reader_Storage = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            // Reached when the connection is not CONNECTED, the Select fails, or an exception was
            // caught, so callers get an empty list in each of those cases.
            return StorageList;
        }

        /// <summary>
        /// Convenience overload that filters with the plain player clause rather than the
        /// control-right clause.
        /// </summary>
        public List<PlayerInfo> getAllLsmPlayers()
        {
            return getAllLsmPlayers(false);
        }
        // accesseurs on-site
        public List<PlayerInfo> getAllLsmPlayers(bool _WithControlRight)
        {
            // Returns every online player channel with Mode 0 on a non-offline storage, merged
            // with polled status, or null if the connection, the Select or the row mapping fails.
            // The flag chooses which UserManager clause limits the rows in SQL; per-row view
            // rights are checked again in code.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader_Player = null;

            try
            {
                // Per-row working values; -1, NONE and 255 are what a player gets when its storage
                // has no polled status.
                IPDirectorZalneVels IPDirectorInfosChannels = null;
                byte PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                int LockUserId = -1;
                int SerialNumber = -1;
                byte roll = 255;

                db = new CIpRemoteDb.CIpRemoteDb("getAllLsmPlayers", m_LogType);
                List<PlayerInfo> playersList = new List<PlayerInfo>();
                string PlayerWhereClause = "";
                // The chosen clause is pasted into the SQL text as-is, so it must be a valid
                // boolean condition over the joined tables.
                if (_WithControlRight)
                    PlayerWhereClause = UserManager.CUserManager.UserManager.PlayerControlClause;
                else
                    PlayerWhereClause = UserManager.CUserManager.UserManager.PlayerClause;

                if (db.Status == (int)RenlaNix.CIPRemoteConstants.ThreadState.CONNECTED)
                {
                    // Joins Player, Storage and PlayerItem, keeps only online items with the bound
                    // mode on storages that are not OFFLINE, and orders by storage user number and
                    // name, then serial and channel number.
                    string strSql = "Select PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name, " +
                        "PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType," +
                        " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, " + 
                        "PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel from Player," +
                        " Storage, PlayerItem WHERE PlayerItem.PlayerID = Player.ID and " +
                        "Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 AND " +
                        "PlayerItem.Mode=@2 AND  Storage.State!=" + (byte)CIPRemoteConstants.StorageState.OFFLINE +
                        " AND " + PlayerWhereClause +
                        " ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

                    // Binds @1 to 1 for online items and @2 to 0 for the mode.
                    if (db.Select(ref reader_Player, strSql,
                        (byte)1, (byte)0) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader_Player.Read())
                        {
                            PlayerInfo TemplayerInfo = new PlayerInfo();

                            TemplayerInfo.LsmSerialNum.Value = reader_Player.GetInt32(0);
                            TemplayerInfo.Num.Value = reader_Player.GetByte(1);
                            TemplayerInfo.Name.Value = reader_Player.GetString(2);

                            if (!reader_Player.IsDBNull(3))
                                TemplayerInfo.PlayerLiveTrainLsmSN.Value = reader_Player.GetInt32(3);

                            if (!reader_Player.IsDBNull(4))
                                TemplayerInfo.PlayerLiveTrainCamera.Value = reader_Player.GetString(4);

                            // A null MSListID becomes -1, while the other nullable columns leave
                            // the PlayerInfo default untouched.
                            if (!reader_Player.IsDBNull(5))
                                TemplayerInfo.MSListID.Value = reader_Player.GetInt32(5);
                            else
                                TemplayerInfo.MSListID.Value = -1;

                            if (!reader_Player.IsDBNull(6))
                                TemplayerInfo.MSListPos.Value = reader_Player.GetByte(6);

                            if (!reader_Player.IsDBNull(7))
                                TemplayerInfo.MSListType.Value = reader_Player.GetByte(7);

                            if (!reader_Player.IsDBNull(8))
                                TemplayerInfo.MSUnsync.Value = reader_Player.GetByte(8);

                            // Because of the join on Storage.SerialNumber =
                            // PlayerItem.LsmSerialNum, this value equals column 0 for every row
                            // and cannot be null.
                            if (!reader_Player.IsDBNull(9))
                                SerialNumber = reader_Player.GetInt32(9);

                            if (!reader_Player.IsDBNull(10))
                                TemplayerInfo.FillKeyID.Value = reader_Player.GetInt32(10);

                            if (!reader_Player.IsDBNull(11))
                                TemplayerInfo.FillKeyType.Value = reader_Player.GetByte(11);

                            if (!reader_Player.IsDBNull(12))
                                TemplayerInfo.FillKeyPos.Value = reader_Player.GetByte(12);

                            TemplayerInfo.PlayerID.Value = reader_Player.GetInt32(13);
                            // The query binds Mode to 0, so every row here takes the VIRTUAL
                            // branch.
                            if (reader_Player.GetByte(14) == 0)
                                TemplayerInfo.Mode.Value = CIPRemoteConstants.Mode.VIRTUAL;
                            else
                                TemplayerInfo.Mode.Value = CIPRemoteConstants.Mode.PHYSICAL;

                            // A role byte of 0 maps to PLAYOUT and any other value to RECORDER.
                            if (reader_Player.GetByte(15) == 0)
                                TemplayerInfo.Role.Value = CIPRemoteConstants.Role.PLAYOUT;
                            else
                                TemplayerInfo.Role.Value = CIPRemoteConstants.Role.RECORDER;

                            // LockUserId, PgmPrvMode, roll and IPDirectorInfosChannels are
                            // declared outside the loop and reset for each row, so a row whose
                            // storage has no polled status gets -1, NONE and 255.
                            IPDirectorInfosChannels = null;
                            LockUserId = -1;
                            PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                            roll = 255;
                            // Status is only looked up for a positive serial; with no status the
                            // defaults just set stay in place.
                            if (SerialNumber > 0)
                                IPDirectorInfosChannels = StatusPollingClient.GetIpDirectorZalneVels((uint)SerialNumber);
                            if (IPDirectorInfosChannels != null)
                            {
                                // Num is used as a 1-based channel number: channel 1 reads entry 0
                                // of the polled list.
                                LockUserId = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.LockUserID;
                                // PGM is tested before PRV, so a channel flagged as both is
                                // reported as PGM.
                                if (IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsPGM.Value)
                                    PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM);
                                else if (IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsPRV.Value)
                                    PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV);
                                else
                                    PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);

                                TemplayerInfo.LockTimeline.Value = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsTimeLineLocked.Value;
                                roll = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.RollGroup.Value;
                            }
                            // A null IndexChannel is stored as 255.
                            if (!reader_Player.IsDBNull(17))
                            {
                                TemplayerInfo.IndexChannel.Value = reader_Player.GetByte(17);
                            }
                            else
                            {
                                TemplayerInfo.IndexChannel.Value = (byte)255;
                            }

                            // The roll group shown comes from the polled status. The RollGroupID
                            // column in the query is never read, and 255 is the value when the
                            // row's storage has no status.
                            TemplayerInfo.RollGroupID.Value = roll;
                            // The lock user ID is narrowed to a signed 16-bit value before
                            // widening: 65535 becomes -1, 70000 becomes 4464, and -1 stays -1.
                            TemplayerInfo.LockUserID.Value = (int)(Int16)LockUserId;
                            TemplayerInfo.PgmPrvMode.Value = PgmPrvMode;
                           

                            // Update player's right
                            TemplayerInfo.CanControl.Value = UserManager.CUserManager.UserManager.CanViewRessource(TemplayerInfo.LsmSerialNum.Value,
                                CIPRemoteConstants.LsmChannelType.VIDEO, TemplayerInfo.Num.Value, true);

                            // CanControl is computed before this test, so it only records the
                            // control right; whether the player is listed at all depends on this
                            // view check, and SetDefaultName runs only for players that are kept.
                            if (UserManager.CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(TemplayerInfo.LsmSerialNum.Value))
                            {
                                TemplayerInfo.SetDefaultName();
                                playersList.Add(TemplayerInfo);
                            }
                        }

                        // free datareader
                        reader_Player.Close();
                        // Nulling the reader stops the finally block from closing it a second
                        // time.
                        reader_Player = null;

                        // An empty list here means the query succeeded but no row passed the
                        // filters, which differs from the null returned on failure.
                        return playersList;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Runs after the return value is chosen, so the connection is destroyed even when
                // the list is returned from inside the try.
                try
                {
                    if (reader_Player != null)
                    {
                        reader_Player.Close();
                        reader_Player = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            // Null signals no connection, a failed Select, or an exception while reading rows.
            return null;
        }

        /// <summary>
        /// Same mapping as getAllLsmPlayers, limited to one storage's online Mode 0 players and
        /// always filtered with the plain player clause; returns null on failure.
        /// </summary>
        public List<PlayerInfo> getPlayersOfAStorage(int _lsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader_Player = null;

            try
            {
                IPDirectorZalneVels IPDirectorInfosChannels = null;
                byte PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                int LockUserId = -1;
                int SerialNumber = -1;
                byte roll = 255;

                db = new CIpRemoteDb.CIpRemoteDb("getAllLsmPlayers", m_LogType);
                List<PlayerInfo> playersList = new List<PlayerInfo>();

                if (db.Status == (int)RenlaNix.CIPRemoteConstants.ThreadState.CONNECTED)
                {
                    // The extra condition PlayerItem.LsmSerialNum = @3 limits the rows to the
                    // requested storage.
                    string strSql = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, " +
                        "PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType," +
                        " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos," +
                        "Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel from Player, Storage, PlayerItem WHERE PlayerItem.PlayerID = Player.ID and " +
                        "Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 AND " +
                        "PlayerItem.Mode =@2  AND Storage.State!=" + (byte)CIPRemoteConstants.StorageState.OFFLINE +
                        " AND PlayerItem.LsmSerialNum = @3 AND " + UserManager.CUserManager.UserManager.PlayerClause +
                        " ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

                    // Binds @1 to 1 (online), @2 to 0 (mode) and @3 to the requested serial
                    // number.
                    if (db.Select(ref reader_Player, strSql,
                        (byte)1, (byte)0, _lsmSerialNum) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader_Player.Read())
                        {
                            PlayerInfo TemplayerInfo = new PlayerInfo();

                            TemplayerInfo.LsmSerialNum.Value = reader_Player.GetInt32(0);
                            TemplayerInfo.Num.Value = reader_Player.GetByte(1);
                            TemplayerInfo.Name.Value = reader_Player.GetString(2);

                            if (!reader_Player.IsDBNull(3))
                                TemplayerInfo.PlayerLiveTrainLsmSN.Value = reader_Player.GetInt32(3);

                            if (!reader_Player.IsDBNull(4))
                                TemplayerInfo.PlayerLiveTrainCamera.Value = reader_Player.GetString(4);

                            if (!reader_Player.IsDBNull(5))
                                TemplayerInfo.MSListID.Value = reader_Player.GetInt32(5);
                            else
                                TemplayerInfo.MSListID.Value = -1;

                            if (!reader_Player.IsDBNull(6))
                                TemplayerInfo.MSListPos.Value = reader_Player.GetByte(6);

                            if (!reader_Player.IsDBNull(7))
                                TemplayerInfo.MSListType.Value = reader_Player.GetByte(7);

                            if (!reader_Player.IsDBNull(8))
                                TemplayerInfo.MSUnsync.Value = reader_Player.GetByte(8);

                            if (!reader_Player.IsDBNull(9))
                                SerialNumber = reader_Player.GetInt32(9);

                            if (!reader_Player.IsDBNull(10))
                                TemplayerInfo.FillKeyID.Value = reader_Player.GetInt32(10);

                            if (!reader_Player.IsDBNull(11))
                                TemplayerInfo.FillKeyType.Value = reader_Player.GetByte(11);

                            if (!reader_Player.IsDBNull(12))
                                TemplayerInfo.FillKeyPos.Value = reader_Player.GetByte(12);

                            TemplayerInfo.PlayerID.Value = reader_Player.GetInt32(13);
                            // The mode is bound to 0 in the query, so every row here is VIRTUAL.
                            if (reader_Player.GetByte(14) == 0)
                                TemplayerInfo.Mode.Value = CIPRemoteConstants.Mode.VIRTUAL;
                            else
                                TemplayerInfo.Mode.Value = CIPRemoteConstants.Mode.PHYSICAL;

                            if (reader_Player.GetByte(15) == 0)
                                TemplayerInfo.Role.Value = CIPRemoteConstants.Role.PLAYOUT;
                            else
                                TemplayerInfo.Role.Value = CIPRemoteConstants.Role.RECORDER;

                            // These status variables are not reset per row here; since every row
                            // shares the one storage serial, each row whose status is found
                            // overwrites them with that channel's values.
                            if (SerialNumber > 0)
                                IPDirectorInfosChannels = StatusPollingClient.GetIpDirectorZalneVels((uint)SerialNumber);
                            if (IPDirectorInfosChannels != null)
                            {
                                // As in getAllLsmPlayers, entry Num - 1 of the polled list holds
                                // channel Num.
                                LockUserId = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.LockUserID;
                                if (IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsPGM.Value)
                                    PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM);
                                else if (IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsPRV.Value)
                                    PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV);
                                else
                                    PgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                                roll = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.RollGroup.Value;
                                TemplayerInfo.LockTimeline.Value = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsTimeLineLocked.Value;
                            }
                            if (!reader_Player.IsDBNull(17))
                            {
                                TemplayerInfo.IndexChannel.Value = reader_Player.GetByte(17);
                            }
                            else
                            {
                                TemplayerInfo.IndexChannel.Value = (byte)255;
                            }

                            TemplayerInfo.RollGroupID.Value = roll;
                            // Same 16-bit narrowing as in getAllLsmPlayers: 65535 becomes -1.
                            TemplayerInfo.LockUserID.Value = (int)(Int16)LockUserId;
                            TemplayerInfo.PgmPrvMode.Value = PgmPrvMode;
                            
                            // Update player's right
                            TemplayerInfo.CanControl.Value = UserManager.CUserManager.UserManager.CanViewRessource(TemplayerInfo.LsmSerialNum.Value,
                                CIPRemoteConstants.LsmChannelType.VIDEO, TemplayerInfo.Num.Value, true);

                            // Rows the user may not view are dropped after their fields are
                            // filled; kept rows get their default name first.
                            if (UserManager.CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(TemplayerInfo.LsmSerialNum.Value))
                            {
                                TemplayerInfo.SetDefaultName();
                                playersList.Add(TemplayerInfo);
                            }
                        }

                        // free datareader
                        reader_Player.Close();
                        reader_Player = null;

                        // An empty list means the storage had no matching, viewable players.
                        return playersList;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader_Player != null)
                    {
                        reader_Player.Close();
                        reader_Player = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            // Null signals no connection, a failed Select, or an exception.
            return null;
        }

        // accesseurs on-site
        public PlayerInfo getInfoForAPlayer(int _serialnum, int _channelnum)
        {
            // Looks up one channel by storage serial and channel number, with no mode filter and
            // only on storages with AccessOnlyViaSDTI = 0, and fills a single PlayerInfo. Returns
            // null only when the connection, the Select or the row mapping fails.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader_Player = null;

            try
            {
                IPDirectorZalneVels IPDirectorInfosChannels = null;
                byte pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                int LockUserId = -1;
                byte roll = 255;
                int SerialNumber = -1;
                // Created before the query so it can be returned even when no row matches; in that
                // case it keeps its default values.
                PlayerInfo TemplayerInfo = new PlayerInfo();

                db = new CIpRemoteDb.CIpRemoteDb("getAllLsmPlayers", m_LogType);

                if (db.Status == (int)RenlaNix.CIPRemoteConstants.ThreadState.CONNECTED)
                {
                    // This select list has an extra PgmPrvMode column at ordinal 10, so every
                    // later column is one ordinal higher than in the list methods; that column is
                    // not read, as the mode comes from polled status.
                    string strSql = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, " +
                        "PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType," +
                        " MSUnsync, Storage.SerialNumber, PgmPrvMode, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel from Player, Storage, PlayerItem WHERE PlayerItem.PlayerID = Player.ID and " +
                        "Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1  AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!=" + (byte)CIPRemoteConstants.StorageState.OFFLINE +
                        " AND " + UserManager.CUserManager.UserManager.PlayerClause +
                        " AND PlayerItem.LsmSerialNum = @2 and PlayerItem.Num = @3";

                    // Binds @1 to 1 (online), @2 to the serial number and @3 to the channel
                    // number.
                    if (db.Select(ref reader_Player, strSql,
                        (byte)1, _serialnum, _channelnum) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Every matching row writes into the same object, so if several rows
                        // match, the last one read wins.
                        while (reader_Player.Read())
                        {
                            TemplayerInfo.LsmSerialNum.Value = reader_Player.GetInt32(0);
                            TemplayerInfo.Num.Value = reader_Player.GetByte(1);
                            TemplayerInfo.Name.Value = reader_Player.GetString(2);

                            if (!reader_Player.IsDBNull(3))
                                TemplayerInfo.PlayerLiveTrainLsmSN.Value = reader_Player.GetInt32(3);

                            if (!reader_Player.IsDBNull(4))
                                TemplayerInfo.PlayerLiveTrainCamera.Value = reader_Player.GetString(4);

                            if (!reader_Player.IsDBNull(5))
                                TemplayerInfo.MSListID.Value = reader_Player.GetInt32(5);
                            else
                                TemplayerInfo.MSListID.Value = -1;

                            if (!reader_Player.IsDBNull(6))
                                TemplayerInfo.MSListPos.Value = reader_Player.GetByte(6);

                            if (!reader_Player.IsDBNull(7))
                                TemplayerInfo.MSListType.Value = reader_Player.GetByte(7);

                            if (!reader_Player.IsDBNull(8))
                                TemplayerInfo.MSUnsync.Value = reader_Player.GetByte(8);

                            if (!reader_Player.IsDBNull(9))
                                SerialNumber = reader_Player.GetInt32(9);

                            // FillKeyID is at ordinal 11 here, not 10, because of the extra
                            // PgmPrvMode column.
                            if (!reader_Player.IsDBNull(11))
                                TemplayerInfo.FillKeyID.Value = reader_Player.GetInt32(11);

                            if (!reader_Player.IsDBNull(12))
                                TemplayerInfo.FillKeyType.Value = reader_Player.GetByte(12);

                            if (!reader_Player.IsDBNull(13))
                                TemplayerInfo.FillKeyPos.Value = reader_Player.GetByte(13);

                            TemplayerInfo.PlayerID.Value = reader_Player.GetInt32(14);
                            // With no mode filter in this query, both VIRTUAL and PHYSICAL can
                            // occur.
                            if (reader_Player.GetByte(15) == 0)
                                TemplayerInfo.Mode.Value = CIPRemoteConstants.Mode.VIRTUAL;
                            else
                                TemplayerInfo.Mode.Value = CIPRemoteConstants.Mode.PHYSICAL;

                            if (reader_Player.GetByte(16) == 0)
                                TemplayerInfo.Role.Value = CIPRemoteConstants.Role.PLAYOUT;
                            else
                                TemplayerInfo.Role.Value = CIPRemoteConstants.Role.RECORDER;

                            // The status variables keep their initial -1, NONE and 255 when the
                            // serial is not positive or no status is found.
                            if (SerialNumber > 0)
                                IPDirectorInfosChannels = StatusPollingClient.GetIpDirectorZalneVels((uint)SerialNumber);
                            if (IPDirectorInfosChannels != null)
                            {
                                LockUserId = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.LockUserID.Value;
                                if (IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsPGM.Value)
                                    pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM);
                                else if (IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsPRV.Value)
                                    pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV);
                                else
                                    pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE);
                                roll = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.RollGroup.Value;
                                TemplayerInfo.LockTimeline.Value = IPDirectorInfosChannels.IPDirecorZalneVelList[TemplayerInfo.Num - 1].Value.IsTimeLineLocked.Value;
                            }
                            if (!reader_Player.IsDBNull(18))
                            {
                                TemplayerInfo.IndexChannel.Value = reader_Player.GetByte(18);
                            }
                            else
                            {
                                TemplayerInfo.IndexChannel.Value = (byte)255;
                            }

                            TemplayerInfo.RollGroupID.Value = roll;
                            // Same 16-bit narrowing as in the list methods, so 65535 becomes -1.
                            TemplayerInfo.LockUserID.Value = (int)(Int16)LockUserId;
                            TemplayerInfo.PgmPrvMode.Value = pgmPrvMode;

                            // Update player's right
                            TemplayerInfo.CanControl.Value = UserManager.CUserManager.UserManager.CanViewRessource(TemplayerInfo.LsmSerialNum.Value,
                                CIPRemoteConstants.LsmChannelType.VIDEO, TemplayerInfo.Num.Value, true);

                            // Unlike the list methods, no view-rights check decides whether the
                            // player is returned; only CanControl reflects rights.
                            TemplayerInfo.SetDefaultName();
                        }

                        // free datareader
                        reader_Player.Close();
                        reader_Player = null;

                        // When no row matched, this returns the default PlayerInfo, not null.
                        return TemplayerInfo;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader_Player != null)
                    {
                        reader_Player.Close();
                        reader_Player = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            // Null signals no connection, a failed Select, or an exception.
            return null;
        }

        /// <summary>
        /// The routing machine number is the serial number itself, reinterpreted as unsigned.
        /// </summary>
        public uint getRoutageMachine(int _serialNum)
        {
            return (uint)_serialNum;
        }

        public int	getNumUser(int _serialNum)
		{
            // -1 is returned only when the lookup throws; any value the lookup returns is passed
            // through cast to int.
            int numuser = -1;
            try{
			    numuser = (int)m_AVSP.GetNumUserFromSerialNumber(_serialNum);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return numuser;
		}

        public void	RegisterContinuousRecChannel(int _SerialNum)
		{			
            try{
			    // The machine ID is resolved first; if that lookup throws, no channel is
			    // registered and the exception is only logged.
			    uint MachineID = m_AVSP.GetMachineIDFromSerialNumber(_SerialNum);
			    m_StatusPolling.RegisterRecChannel(GetRecorderMask(_SerialNum), MachineID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
		}

        public bool GetXTStatus(int _SerialNum)
        {
           

            try
            {
                // Locks the list object so other code that locks it cannot change the list during
                // the scan; returning from inside the lock releases it.
                lock (m_AVSP.InfoApplicationList)
                {
                    for (int i = 0; i < m_AVSP.InfoApplicationList.Count; i++)
                    {
                        // Matches an entry whose static socket ID is the LSM application ID and
                        // whose serial text equals the decimal form of the argument, so 42 matches
                        // "42" but not "042".
                        if (((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdSocketStatic == StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID &&
                            ((CInfoApplication)m_AVSP.InfoApplicationList[i]).SerialNum == _SerialNum.ToString())
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            // False means either no matching application was found or the scan threw.
            return false;
        }
    }
}
