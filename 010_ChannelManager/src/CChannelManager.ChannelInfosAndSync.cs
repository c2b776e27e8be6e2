/*
 * Reads channel, recorder and VTR descriptions by combining database rows with live state cached
 * by StatusPollingClient, and writes player grouping changes back to the database. Each database
 * method opens its own CIpRemoteDb, runs its query, and maps the rows into Channel, Recorder or
 * CXTNode objects. When anything is caught, these methods log it and return null or the rows
 * gathered so far. The polled-state getters return cached InfoRecorder or InfoPlayer entries for a
 * machine and report through an out flag whether that entry's update bit is set. SetDefaultPlayer,
 * SetDefaultRecorder and SynchronizePlayer change shared selections or rows, then call
 * BroadCastChannelUpdated for each affected player so its channel is announced again.
 */
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using IpdDataObject;
using RenlaNix;
using CIpRemoteDb;
using StatusPollingII;
using UserManager;
using System.Windows.Forms;
using MonitoringManager;
using CLog = Log.CLog;

namespace ChannelManager
{
    public partial class CChannelManager : IMonitorable
    {
        /// <summary>
        /// Builds one Channel per row of the LSM channel query, filling it from columns 0 to 9 and
        /// from the lock, PGM/PRV and roll-group state polled for _RoutageMachineNum. It returns an
        /// empty list when the database is not connected, the query is null or the select fails. It
        /// returns null when an exception is caught, so callers must handle both results.
        /// </summary>
        public List<Channel> GetChannelInfos(int _SerialNum, uint _RoutageMachineNum, byte _NumUser, string _Name)
        {
            // Declared outside both try blocks so the outer finally can destroy the connection
            // however the inner block exits.
            CIpRemoteDb.CIpRemoteDb DB = null;
            // Closed and cleared by the inner finally, whether the read loop ends normally or
            // throws.
            SqlDataReader dataReader = null;
            try
            {
                // Stays null when _RoutageMachineNum is 0, which leaves every channel with the
                // default lock, mode and roll-group values set below.
                IPDirectorZalneVels IpDrZalneVel = null;
                List<Channel> ChannelsList = new List<Channel>();
                try
                {
                    DB = new CIpRemoteDb.CIpRemoteDb("GetChannelInfos", this.m_LogType);

                    if (DB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        // BuildLSMChannelsQuery may give null, in which case no select runs and
                        // the empty list is returned.
                        string Command = BuildLSMChannelsQuery(_SerialNum);
                        if (Command != null && DB.Select(ref dataReader, Command) == TorvoLinReturnCode.General.Default.OK)
                        {
                            while (dataReader.Read())
                            {
                                // Columns 5 to 9 may be NULL and each has a fallback: -1 for the
                                // list ID, 0 for list position, list type and live-train serial,
                                // and an empty string for the camera.
                                int MSListID = -1;
                                if (!dataReader.IsDBNull(5))
                                {
                                    MSListID = dataReader.GetInt32(5);
                                }

                                byte MSListPos = 0;
                                if (!dataReader.IsDBNull(6))
                                {
                                    MSListPos = dataReader.GetByte(6);
                                }

                                byte MSListType = 0;
                                if (!dataReader.IsDBNull(7))
                                {
                                    MSListType = dataReader.GetByte(7);
                                }

                                int PlayerLiveTrainLsmSN = 0;
                                if (!dataReader.IsDBNull(8))
                                {
                                    PlayerLiveTrainLsmSN = dataReader.GetInt32(8);
                                }
                                string PlayerLiveTrainCamera = "";
                                if (!dataReader.IsDBNull(9))
                                {
                                    PlayerLiveTrainCamera = dataReader.GetString(9);
                                }

                                Channel Item = new Channel();
                                Item.NumUser.Value = _NumUser;
                                Item.LsmSerialNumber.Value = dataReader.GetInt32(0);
                                // Column 1 holds the source item type as an int, and
                                // Convert.ToByte throws OverflowException outside 0 to 255, which
                                // ends the whole read with a null result.
                                byte type = Convert.ToByte(dataReader.GetInt32(1));

                                // Torbetor and VTR items map directly to their channel types, and
                                // a raw value of 255 becomes Player. Any other value leaves
                                // Item.Type as the Channel constructor set it.
                                switch (type)
                                {
                                    case (byte)CIPRemoteConstants.SourceItemType.Torbetor:
                                        Item.Type.Value = (byte)ChannelType.TORBETOR;
                                        break;
                                    case (byte)CIPRemoteConstants.SourceItemType.VTR:
                                        Item.Type.Value = (byte)ChannelType.VTR;
                                        break;
                                    default:
                                        if (type == 255)
                                        {
                                            Item.Type.Value = (byte)ChannelType.Player;
                                        }
                                        break;
                                }

                                // These are the values used when no polled state is available:
                                // lock ID -1 and unlocked, NEUTRAL mode, and roll group 255.
                                int lockUserID = -1;
                                byte pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NEUTRAL);
                                bool isLocked = false;
                                byte rollGroup = 255;
                                // The polled snapshot is requested again for every row rather than
                                // once per call.
                                if (_RoutageMachineNum > 0)
                                    IpDrZalneVel = StatusPollingClient.GetIpDirectorZalneVels(_RoutageMachineNum);
                                if (IpDrZalneVel != null)
                                {
                                    // Branches on the type just mapped, so player channels and all
                                    // other channel types read different slots of the same polled
                                    // list.
                                    byte type_ = Item.Type.Value;
                                    byte channelNum = dataReader.GetByte(2);
                                    if (type_ == (byte)ChannelType.Player)
                                    {
                                        // Players index the polled channel list by their 1-based
                                        // number, so player channelNum 1 reads slot 0. A channelNum of 0 would
                                        // index -1 and throw, which the outer catch logs before
                                        // the method returns null.
                                        lockUserID = IpDrZalneVel.IPDirecorZalneVelList[channelNum - 1].Value.LockUserID;
                                        // Any non-zero lock user ID counts as locked, and the ID
                                        // itself is also kept on the channel.
                                        if (lockUserID != 0)
                                        {
                                            isLocked = true;
                                        }

                                        // PGM takes precedence over PRV when both flags are set on
                                        // the polled entry.
                                        if (IpDrZalneVel.IPDirecorZalneVelList[channelNum - 1].Value.IsPGM)
                                        {
                                            pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM);
                                        }
                                        else if (IpDrZalneVel.IPDirecorZalneVelList[channelNum - 1].Value.IsPRV)
                                        {
                                            pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV);
                                        }
                                        else
                                        {
                                            pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NEUTRAL);
                                        }

                                        // Only player channels copy a roll group, so every other
                                        // type keeps the default 255.
                                        rollGroup = IpDrZalneVel.IPDirecorZalneVelList[channelNum - 1].Value.RollGroup.Value;
                                    }
                                    else
                                    {
                                        // Non-player channels read the same polled list shifted
                                        // past the player slots: channelNum 1 reads slot 8 and channelNum 2
                                        // reads slot 9. Player slots therefore occupy indexes 0 to
                                        // 7.
                                        lockUserID = IpDrZalneVel.IPDirecorZalneVelList[channelNum + 7].Value.LockUserID;
                                        if (lockUserID != 0)
                                        {
                                            isLocked = true;
                                        }

                                        // Uses the same PGM-over-PRV precedence as the player
                                        // branch, but this branch reads no roll group.
                                        if (IpDrZalneVel.IPDirecorZalneVelList[channelNum + 7].Value.IsPGM)
                                        {
                                            pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM);
                                        }
                                        else if (IpDrZalneVel.IPDirecorZalneVelList[channelNum + 7].Value.IsPRV)
                                        {
                                            pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV);
                                        }
                                        else
                                        {
                                            pgmPrvMode = Convert.ToByte(CIPRemoteConstants.PgmPrvType.NEUTRAL);
                                        }
                                    }
                                }

                                // Column 2 is read again here, and it is the same value used above
                                // as the polled-list index.
                                Item.Num.Value = dataReader.GetByte(2);
                                Item.Name.Value = dataReader.GetString(3);
                                Item.ActiveState.Value = dataReader.GetByte(4);
                                Item.XTName.Value = _Name;
                                Item.MSListID.Value = MSListID;
                                Item.MSListPos.Value = MSListPos;
                                Item.MSListType.Value = MSListType;
                                Item.PlayerLiveTrainLsmSN.Value = PlayerLiveTrainLsmSN;
                                Item.PlayerLiveTrainCamera.Value = PlayerLiveTrainCamera;
                                // The lock user ID is stored in LockRoutageMachineNum, and -1
                                // there means no polled data was available for this row.
                                Item.LockRoutageMachineNum.Value = lockUserID;
                                Item.Lock.Value = isLocked;
                                Item.PgmPrvMode.Value = pgmPrvMode;
                                Item.RollGroup.Value = rollGroup;
                                Item.RoutageMachineNum.Value = _RoutageMachineNum;
                                // Asks the user manager whether the current user may view this
                                // resource by serial, channel type and number, passing true as the
                                // last argument.
                                Item.CanBeControled.Value = CUserManager.UserManager.CanViewRessource(Item.LsmSerialNumber.Value, (CIPRemoteConstants.LsmChannelType)Item.Type.Value, Item.Num.Value, true);

                                ChannelsList.Add(Item);
                            }
                        }
                    }
                    return ChannelsList;
                }
                catch (Exception e)
                {
                    // Logged and swallowed, so control falls through to the final return null
                    // rather than returning the partial list.
                    CLog.Log.AddException(this.m_LogType, e);
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Catches failures raised in the inner finally, such as closing the reader.
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        // Destroy has its own try so that a failure there is logged, and a pending
                        // return of the list still completes.
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return null;
        }

        /// <summary>
        /// Lists the online Torbetor source items of one LSM as Recorders, taking the camera number
        /// from the first character of PlayerLiveTrainCamera. It returns the list when the select
        /// succeeds. It returns null when the database is not connected, when the select fails or
        /// when an exception is caught.
        /// </summary>
        public List<Recorder> GetRecorderInfo(CXTNode _lsm)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader dataReader = null;
            
            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("GetRecorderInfo", this.m_LogType);

                List<Recorder> ListRecorder = new List<Recorder>();
                try
                {
                    if (DB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        // Parameters @1 to @3 bind in order to the LSM serial number, the Torbetor
                        // type and 1 for online.
                        string key = "Select PlayerLiveTrainCamera, Name from SourceItem where LsmSerialNum = @1 and Type = @2 and online = @3";
                        if (DB.Select(ref dataReader, key, _lsm.SerialNumber, CIPRemoteConstants.SourceItemType.Torbetor, 1) == TorvoLinReturnCode.General.Default.OK)
                        {
                            while (dataReader.Read())
                            {
                                // Only the first character of the camera column is used, so a NULL
                                // or empty value throws and the method returns null.
                                byte Num = CUtilities.GetCameraID(dataReader.GetString(0)[0]);
                                string userName = "";
                                // A NULL name becomes an empty user name, and other names are
                                // trimmed of surrounding whitespace.
                                if (!dataReader.IsDBNull(1))
                                {
                                    userName = dataReader.GetString(1);
                                    userName = userName.Trim();
                                }

                                Recorder record = new Recorder();
                                record.LsmSerialNum.Value = _lsm.SerialNumber;
                                record.Num.Value = Num;
                                record.UserName.Value = userName;

                                ListRecorder.Add(record);
                            }

                            // The reader is closed before returning, so both finally blocks find
                            // it already null.
                            dataReader.Close();
                            dataReader = null;

                            return ListRecorder;
                        }
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is checked here as well as in the inner finally, and the
                    // connection is destroyed last.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the polled InfoRecorder at index _num for a machine only when recorder data
        /// exists, its entry is non-null and its update bit is set. In every other case, including
        /// a caught exception, it returns null with exist set to false. exist is therefore true
        /// only when a value is returned.
        /// </summary>
        public InfoRecorder GetRecorderInfo(uint _RoutageMachineNum, int _num, out bool exist)
        {
            try
            {
                exist = true;
                // GetInfoRecorders is called again at each use rather than kept in a local. An
                // _num outside the list throws, and the exception is logged.
                if (StatusPollingClient.GetInfoRecorders(_RoutageMachineNum) != null && StatusPollingClient.GetInfoRecorders(_RoutageMachineNum).InfoRecorderList[_num].Value != null)
                {
                    // The mask has bit _num set, so _num 0 gives 1 and _num 3 gives 8. The cast to
                    // byte keeps only the low eight bits, so _num 8 gives 0.
                    if (StatusPollingClient.IsInfoRecEventUpdated((ushort)(byte)(1 << _num), _RoutageMachineNum))
                    {
                        return StatusPollingClient.GetInfoRecorders(_RoutageMachineNum).InfoRecorderList[_num].Value;
                    }
                    else
                    {
                        exist = false;
                    }
                }
                else
                {
                    exist = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                exist = false;
            }

            return null;
                
        }

        /// <summary>
        /// Unlike the recorder lookup, this returns the polled InfoPlayer whenever player data
        /// exists, even when its update bit is clear. In that case exist reports false while a
        /// value is still returned. It returns null with exist false when no player data exists or
        /// an exception is caught.
        /// </summary>
        public InfoPlayer GetInfoPlayer(uint _RoutageMachineNum, int _num, out bool exist)
        {
            try
            {
                exist = true;
                // The mask is built as in GetRecorderInfo (_num 2 gives 4) and then widened to
                // uint for the player check.
                if (StatusPollingClient.GetInfoPlayers(_RoutageMachineNum) == null || !StatusPollingClient.IsInfoPlayEventUpdated((uint)(byte)(1 << _num), _RoutageMachineNum))
                {
                    exist = false;
                }

                if (StatusPollingClient.GetInfoPlayers(_RoutageMachineNum) != null)
                {
                    return StatusPollingClient.GetInfoPlayers(_RoutageMachineNum).InfoPlayerList[_num].Value;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                exist = false;
            }
            return null;    
        }

        /// <summary>
        /// Converts the zero-based _num to the one-based number that IsRegistredPlay takes, so _num
        /// 0 asks about player 1. It returns false when the check throws.
        /// </summary>
        public bool GetIfPlayerOpen(uint _RoutageMachineNum, int _num)
        {
            // The initial true is always overwritten, either by the check or by the catch.
            bool bRes = true;

            try
            {
                bRes = StatusPollingClient.IsRegistredPlay(_RoutageMachineNum, (byte)(_num + 1));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Builds a CXTNode for one VTR source item when _VTRID is positive, or for all VTRs sorted
        /// by name otherwise. Each node gets its lock user ID from the polled VTR list of its own
        /// routing machine. This method never returns null: failures yield an empty or partial
        /// list.
        /// </summary>
        public List<CXTNode> GetVTRInfo(int _VTRID)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            List<CXTNode> ListVTR = new List<CXTNode>();
            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("GetVTRInfo", this.m_LogType);
                SqlDataReader dataReader = null;
                try
                {
                    string key = "";
                    // With _VTRID 0 or negative the query has no @2, so the ID still passed to
                    // Select is not used by it.
                    if (_VTRID > 0)
                    {
                        key = "Select ID, VtrRoutageMachineNum, Num, Name, Online from SourceItem WHERE Type = @1 AND ID = @2";
                    }
                    else
                    {
                        key = "Select ID, VtrRoutageMachineNum, Num, Name, Online from SourceItem WHERE Type = @1 ORDER BY Name asc";
                    }
                    if (DB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        if (DB.Select(ref dataReader, key, CIPRemoteConstants.SourceItemType.VTR, _VTRID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            while (dataReader.Read())
                            {
                                string name = "";
                                byte vtrNum = 0;
                                byte Online = 0;
                                int ID = 0;
                                int VtrRoutageMachineNum = 0;
                                // Columns 0, 1, 2 and 4 are read without NULL checks, and only
                                // Name is checked for NULL.
                                ID = dataReader.GetInt32(0);
                                VtrRoutageMachineNum = dataReader.GetInt32(1);
                                vtrNum = dataReader.GetByte(2);
                                Online = dataReader.GetByte(4);
                                if (!dataReader.IsDBNull(3))
                                {
                                    name = dataReader.GetString(3).Trim();
                                }

                                // state stays 0. lockUserID stays -1 when the VTR number is 0 or
                                // when no polled entry has a matching VtrID.
                                byte state = 0;
                                int lockUserID = -1;
                                // Each row fetches the polled list for its own
                                // VtrRoutageMachineNum, so rows of one call can draw on different
                                // machines.
                                VtrInfos AllVtrInfo = StatusPollingClient.GetInfoVtrs((uint)VtrRoutageMachineNum);
                                if (vtrNum > 0 && AllVtrInfo != null && AllVtrInfo.ListVtrInfo != null && AllVtrInfo.ListVtrInfo.Length > 0 && vtrNum > 0)
                                {
                                    // Searches linearly for the first entry whose VtrID equals the
                                    // row's Num, so later duplicates are ignored.
                                    for (int i = 0; i < AllVtrInfo.ListVtrInfo.Length; i++)
                                    {
                                        if (AllVtrInfo.ListVtrInfo[i].Value.VtrID.Value == vtrNum)
                                        {
                                            lockUserID = AllVtrInfo.ListVtrInfo[i].Value.LockUserID;
                                            break;
                                        }
                                    }
                                }

                                // The node is tagged both as a Player channel type and as an LSM
                                // VTR type, and a lockUserID of -1 stays -1 after the cast to
                                // short.
                                CXTNode Node = new CXTNode(ID, name, vtrNum, Online, (byte)ChannelType.Player, (byte)CIPRemoteConstants.LsmChannelType.VTR, state, (short)lockUserID, 0, (uint)VtrRoutageMachineNum, CIPRemoteConstants.Mode.Normal, -1);
                                ListVTR.Add(Node);
                            }
                            dataReader.Close();
                            dataReader = null;
                            return ListVTR;
                        }
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return ListVTR;
        }

        /// <summary>
        /// Swaps the user manager's default player and broadcasts an update for both the previous
        /// and the new default, so both affected player channels are announced. Passing null clears
        /// the default and broadcasts only for the old player.
        /// </summary>
        public void SetDefaultPlayer(PlayerInfo _player)
        {
            try
            {
                // Read before the assignment, otherwise the previous default could not be
                // announced.
                PlayerItem oldPlayer = CUserManager.UserManager.DefaultPlayer;
                CUserManager.UserManager.DefaultPlayer = _player;
                if (oldPlayer != null)
                {
                    BroadCastChannelUpdated(oldPlayer.LsmSerialNum.Value, (byte)ChannelType.Player, oldPlayer.Num.Value);
                }
                if (_player != null)
                {
                    BroadCastChannelUpdated(_player.LsmSerialNum.Value, (byte)ChannelType.Player, _player.Num.Value);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }
        
        /// <summary>
        /// Writes the recorder's LSM serial and camera name into the PlayerItem row that matches
        /// the player's serial and number, then broadcasts that player. It returns false only when
        /// the update reports no affected rows. A caught exception is logged and the method then
        /// returns true.
        /// </summary>
        public bool SetDefaultRecorder(SourceCtrlSourceItem _recinfo, PlayerInfo _playerinfo)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            int cmdResult;
            string Command;
            
            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("SetDefaultRecorder", this.m_LogType);

                Command = "Update PlayerItem set PlayerLiveTrainLsmSN = @1, PlayerLiveTrainCamera = @2 WHERE LsmSerialNum = @3 and Num = @4";
                // The recorder number is converted to its camera name form before being stored in
                // PlayerLiveTrainCamera.
                DB.Update(out cmdResult, Command, _recinfo.LsmSerialNum.Value, CUtilities.GetCameraName(_recinfo.Num.Value).ToString(), _playerinfo.LsmSerialNum.Value, _playerinfo.Num.Value);
                // Zero affected rows means no PlayerItem matched the serial and number. The method
                // returns before any broadcast, and finally still destroys the connection.
                if (cmdResult <= 0)
                {
                    return false;
                }
                
                if (_playerinfo != null)
                {
                    BroadCastChannelUpdated(_playerinfo.LsmSerialNum.Value, (byte)ChannelType.Player, _playerinfo.Num.Value);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally 
            {
                try
                {
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Groups the selected players so they share a list ID and position, pulling in fill/key,
        /// PGM/PRV and backup/main partners. It returns null on success or the key
        /// CHANNELEXPLORER_ERROR_SYNCERROR on failure. All writes run in one transaction, which the
        /// finally block commits or rolls back based on the error flag. _playerToSync is extended
        /// in place with the partners found, so the caller sees the enlarged list.
        /// </summary>
        public string SynchronizePlayer(List<PlayerInfo> _playerToSync, Form _callingForm)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader dataReader = null;
            bool error = false;
            // Replaced first by the next free ID from getNextID, and then by the list ID already
            // held by a selected player, if one has it.
            int selectedMSListID = 0;
            // -1 means no selected player has a list ID yet. Once it is set, every other positive
            // list ID in the selection must match it.
            int selectedMSListID_ = -1;
            
            object buf = null;
            // Stays 0 unless a selected player already belongs to a list, in which case it becomes
            // the next free position in that list.
            int MSListPos = 0;
            string ErrorMessageKey = null;
            
            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("SynchronizePlayer", this.m_LogType);
                if (DB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    if (!error)
                    {
                        // ReadUncommitted lets the reads in this transaction see rows that other
                        // connections have not committed yet.
                        if (DB.BeginTransaction(IsolationLevel.ReadUncommitted) != TorvoLinReturnCode.General.Default.OK)
                        {
                            error = true;
                        }
                    }
                    if (!error)
                    {
                        // A negative ID from getNextID is treated as failure and leads to a
                        // rollback.
                        selectedMSListID = getNextID(DB);
                        error = selectedMSListID < 0;
                    }

                    if (!error)
                    {
                        List<PlayerInfo> extraPlayersToDisconnect = new List<PlayerInfo>();
                        foreach (PlayerInfo thisPlayer in _playerToSync)
                        {
                            // Players with a list ID of 0 or less belong to no list yet and don't
                            // affect which ID is chosen.
                            if (thisPlayer.MSListID.Value > 0)
                            {
                                if (selectedMSListID_ == -1)
                                {
                                    selectedMSListID_ = thisPlayer.MSListID.Value;
                                    selectedMSListID = selectedMSListID_;
                                }
                                else if (selectedMSListID_ != thisPlayer.MSListID.Value)
                                {
                                    // Players from two different lists cannot be merged, so the
                                    // loop stops here and the transaction is rolled back.
                                    ErrorMessageKey = "CHANNELEXPLORER_ERROR_SYNCERROR";
                                    error = true;
                                    break;
                                }
                            }
                            // Fill/key partners that are not already selected are gathered in a
                            // separate list, because _playerToSync cannot be extended while it is
                            // being enumerated.
                            if (thisPlayer.FillKeyID.Value > 0)
                            {
                                foreach (PlayerInfo thisFillKeyPlayer in GetMyFillKeyChannels(thisPlayer))
                                {
                                    if (!_playerToSync.Contains(thisFillKeyPlayer))
                                    {
                                        extraPlayersToDisconnect.Add(thisFillKeyPlayer);
                                    }
                                }
                            }
                        }
                        if (extraPlayersToDisconnect.Count > 0)
                        {
                            // The added fill/key partners also take part in the PGM/PRV grouping
                            // below.
                            _playerToSync.AddRange(extraPlayersToDisconnect);
                        }

                        if (!error)
                        {
                            bool controlALock = false;
                            // When joining an existing list, the position is one past the highest
                            // MSListPos in it: a maximum of 3 gives 4, and a missing, zero or
                            // non-byte result gives 1. If the scalar query fails, the position
                            // stays 0.
                            if (selectedMSListID_ > 0)
                            {
                                string queryMSListPos = "SELECT MAX(MSListPos) AS EXPR1 FROM Player WHERE (MSListID = @1)";
                                
                                if (DB.Scalar(ref buf, queryMSListPos, selectedMSListID_) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // The type test expects a byte (tinyint) value, and DBNull
                                    // from an empty list fails the test and falls through to 1.
                                    if (buf != null && buf is byte && (byte)buf > 0)
                                    {
                                        MSListPos = Convert.ToInt32(buf) + 1;
                                    }
                                    else
                                    {
                                        MSListPos = 1;
                                    }
                                }
                            }

                            if (!error)
                            {
                                // Selected players are split by mode. Unselected partners from
                                // GetPGMorPRVChannels are added to the group matching their own
                                // mode and also collected in extraPRVPlayers.
                                List<PlayerInfo> mainPlayers = new List<PlayerInfo>();
                                List<PlayerInfo> backupPlayers = new List<PlayerInfo>();
                                List<PlayerInfo> neutralPlayers = new List<PlayerInfo>();
                                List<PlayerInfo> extraPRVPlayers = new List<PlayerInfo>();
                                bool PgmChannelWasFirstInSelectionList = false;
                                foreach (PlayerInfo thisPlayer in _playerToSync) //SYNCHRONIZE THE SELECTED CHANNELS.
                                {
                                    // If any selected player is locked by the current user, the
                                    // whole set is locked after grouping.
                                    if (!controlALock && thisPlayer.LockUserID.Value == CUserManager.UserManager.UserID)
                                    {
                                        controlALock = true;
                                    }
                                    if (thisPlayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM))
                                    {
                                        if (_playerToSync.IndexOf(thisPlayer) == 0)
                                        {
                                            //IF THE PGM CHANNEL IS THE FIRST IN THE LIST OF SELECTED CHANNEL
                                            //ITS MSLISTPOS MUST BE THE FIRST AS THE WHOLE GANG!
                                            PgmChannelWasFirstInSelectionList = true;
                                        }
                                        mainPlayers.Add(thisPlayer);
                                        foreach (PlayerInfo myPRVbuddy in GetPGMorPRVChannels(thisPlayer))
                                        {
                                            if (myPRVbuddy.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV))
                                            {
                                                // A partner that is already selected is skipped
                                                // here, because it is grouped when the loop reaches
                                                // it.
                                                if (!_playerToSync.Contains(myPRVbuddy))
                                                {
                                                    backupPlayers.Add(myPRVbuddy);
                                                    extraPRVPlayers.Add(myPRVbuddy);
                                                }
                                            }
                                        }
                                    }
                                    if (thisPlayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV))
                                    {
                                        backupPlayers.Add(thisPlayer);
                                        foreach (PlayerInfo myPGMbuddy in GetPGMorPRVChannels(thisPlayer))
                                        {
                                            if (myPGMbuddy.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM))
                                            {
                                                if (!_playerToSync.Contains(myPGMbuddy))
                                                {
                                                    mainPlayers.Add(myPGMbuddy);
                                                    extraPRVPlayers.Add(myPGMbuddy);
                                                }
                                            }
                                        }
                                    }
                                    // neither PGM nor PRV: NEUTRAL in the channel list, NONE in the player lists (getPlayersOfAStorage)
                                    if (thisPlayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.NEUTRAL) || thisPlayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.NONE))
                                    {
                                        neutralPlayers.Add(thisPlayer);
                                    }
                                }
                                // Partners found above join the list only after the loop, for the
                                // same enumeration reason as the fill/key partners.
                                if (extraPRVPlayers.Count > 0)
                                {
                                    _playerToSync.AddRange(extraPRVPlayers);
                                }

                                // Main and backup sets each get their own list ID, with the first
                                // set taking MSListPos and selectedMSListID and the second the
                                // next position and ID. For example, with position 4, ID 10 and a
                                // PGM selected first, the mains get 4 and 10 and the backups get 5
                                // and 11.
                                if ((mainPlayers.Count > 0) && (backupPlayers.Count > 0))
                                {
                                    // An odd combined count, such as two mains and one backup,
                                    // counts as an error and rolls everything back.
                                    if ((mainPlayers.Count + backupPlayers.Count) % 2 == 0)
                                    {
                                        if (PgmChannelWasFirstInSelectionList)
                                        {
                                            UpdatePlayerForGang(mainPlayers, MSListPos, selectedMSListID);
                                            UpdatePlayerForGang(backupPlayers, MSListPos + 1, selectedMSListID + 1);
                                        }
                                        else
                                        {
                                            UpdatePlayerForGang(backupPlayers, MSListPos, selectedMSListID);
                                            UpdatePlayerForGang(mainPlayers, MSListPos + 1, selectedMSListID + 1);
                                        }
                                    }
                                    else
                                    {
                                        error = true;
                                    }
                                }
                                else
                                {
                                    // Without both main and backup players, only the neutral
                                    // players are written here.
                                    UpdatePlayerForGang(neutralPlayers, MSListPos, selectedMSListID);
                                }
                                
                                if (!error)
                                {
                                    // Locking happens only after the rows are written and only
                                    // when no error occurred.
                                    if (controlALock)
                                    {
                                        LockPlayer(true, _playerToSync, _callingForm);
                                    }
                                }

                                // Backup/main partners of every listed player, including those
                                // just added, are appended so they are broadcast on commit.
                                // UpdatePlayerForGang does not write them.
                                List<PlayerInfo> extraPlayersToDisconnect2 = new List<PlayerInfo>();
                                foreach (PlayerInfo thisPlayer in _playerToSync)
                                {
                                    foreach (PlayerInfo myPairedChannel in GetMyBackupOrMainChannels(thisPlayer))
                                    {
                                        if (!_playerToSync.Contains(myPairedChannel))
                                        {
                                            extraPlayersToDisconnect2.Add(myPairedChannel);
                                        }
                                    }
                                }
                                if (extraPlayersToDisconnect2.Count > 0)
                                {
                                    _playerToSync.AddRange(extraPlayersToDisconnect2);
                                }
                            }
                        }
                    }
                }
                else
                {
                    error = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                error = true;
            }
            finally
            {
                try 
                {
                    // Commit and broadcast happen only on success, with one broadcast for each
                    // entry in the enlarged list, partners included.
                    if (!error)
                    {
                        DB.CommitTransaction();
                        foreach (PlayerInfo thisPlayer in _playerToSync)
                        {
                            BroadCastChannelUpdated(thisPlayer.LsmSerialNum.Value, (byte)ChannelType.Player, thisPlayer.Num.Value);
                        }
                        ErrorMessageKey = null;
                    }
                    else
                    {
                        // Any failure, including a caught exception or a disconnected database,
                        // rolls back and returns the error key.
                        DB.RollBackTransaction();
                        ErrorMessageKey = "CHANNELEXPLORER_ERROR_SYNCERROR";
                    }
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return ErrorMessageKey;
        }
    }
}
