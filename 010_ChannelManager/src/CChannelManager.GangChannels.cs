/*
 * Lists the player channels linked to a given player and sets or clears the timeline lock of one
 * channel. SetLockTimeline sends a lock flag for one player channel to its machine through the
 * AVSP multicam commands, and when unlocking it also puts that channel back to live. The three
 * GetMy… methods share one pattern. Each opens a CIpRemoteDb connection and runs one join of
 * Player, Storage and PlayerItem, filtered by a value taken from the given player. It maps each
 * row into a PlayerInfo, adds live state read from StatusPollingClient, keeps only rows the user
 * manager lets the user view, and closes the reader and connection in finally. They differ only in
 * the WHERE filter (multiview list, fill/key ID or roll group), and each returns a list, possibly
 * empty, or null when the connection, the query or the row handling fails.
 */
#region Using...
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using CAVSP;
using CIpRemoteCom;
using CIpRemoteDb;
using UserManager;
using MonitoringManager;

using StatusPollingII;
#endregion

namespace ChannelManager
{
    public partial class CChannelManager : IMonitorable
    {
        #region GearRatio
        /// <summary>
        /// Sets (_lock true) or clears the timeline lock of one player channel. _player.Num is
        /// taken as a 1-based channel number and _player.LsmSerialNum selects the machine. Returns
        /// true once every step has run without throwing; any exception is logged and gives false.
        /// </summary>
        private bool SetLockTimeline(bool _lock, PlayerInfo _player)
        {
            bool Ret = false;
            try
            {
                // A new settings object that carries only the lock flag set here. It is sent below
                // with a channel mask so that only the selected channel is addressed.
                IPDirectorZalneVel ipdChannel = new IPDirectorZalneVel();

                ipdChannel.IsTimeLineLocked.Value = _lock;

                // Channel n becomes bit n-1, so channel 1 gives 0x0001 and channel 3 gives 0x0004.
                // Convert.ToUInt16 throws OverflowException when the shifted int does not fit. For
                // Num 17 the shift gives 65536. For Num 0 the shift count -1 is masked to 31,
                // which gives int.MinValue. Both cases end in the catch and return false.
                ushort channelMask = 0;
                //woker to convert byte size: convert explicitly
                channelMask = Convert.ToUInt16(1 << ( ( _player.Num.Value ) - 1));
                uint msg;
                uint machId;

                // The machine ID is resolved once from the serial number, and both commands below
                // are sent to that machine.
                machId = m_AVSP.GetMachineIDFromSerialNumber(_player.LsmSerialNum.Value);
                // Sends the lock flag for the masked channel. The out message is not read
                // afterwards.
                m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machId, 1, channelMask, ipdChannel, out msg);

                // This descriptor is used only by the Live call when unlocking, but it is built in
                // both cases.
                IDLSMEx Lsm = new IDLSMEx();
                // Channels 1 and 2 pass their own number to GetCameraName. Higher channels pass
                // Num minus 2, so channel 3 passes 1 and channel 4 passes 2.
                if (Convert.ToByte(_player.Num.Value) <= 2)
                {
                    Lsm.Camera.Value = RenlaNix.CUtilities.GetCameraName(Convert.ToByte(_player.Num.Value));
                }
                else
                {
                    Lsm.Camera.Value = RenlaNix.CUtilities.GetCameraName(Convert.ToByte(Convert.ToByte(_player.Num.Value) - 2));
                }
                // LsmID is fixed at 0 and the serial number is copied from the player, so Live
                // targets the same machine as the lock command.
                Lsm.LsmID.Value = 0;
                Lsm.LsmSerialNum.Value = _player.LsmSerialNum.Value;
                // Only unlocking sends Live; locking leaves playback as it is. The byte cast keeps
                // the low eight bits of the mask, so channels 1 to 8 keep their bit, while
                // channels 9 to 16 send a mask of 0.
                if (!_lock)
                {
                    m_AVSP.MulticamPlayCommand.Live(machId, 1, (byte)channelMask, Lsm, 0, out msg);
                }

                // Reached only when nothing above threw.
                Ret = true;
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; the caller sees only false.
                CLog.Log.AddException(m_LogType, ex);
            }

            return Ret;
        }
        #endregion

        /// <summary>
        /// Returns the online channels whose Player row has the same MSListID and MSListType as
        /// _player, each filled with polled live state. The result is an empty list when nothing
        /// matches or nothing is viewable, and null when the connection, the query or any row
        /// fails.
        /// </summary>
        public List<PlayerInfo> GetMyGangChannels(PlayerInfo _player)
        {
            // Per-row working values are declared outside the loop. Their defaults are no PGM/PRV
            // mode, lock user -1 and roll group 255.
            CIpRemoteDb.CIpRemoteDb mCDSN = null;
            SqlDataReader mSqlDataReader = null;
            int mChannelSN = 0;
            IPDirectorZalneVels IpDirectorZalneVels = null;
            byte mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
            int mLockUserID = -1;
            byte mRollGroupID = 255;

            try
            {
                // One connection per call; it is destroyed in finally on every path.
                mCDSN = new CIpRemoteDb.CIpRemoteDb("GetMyGangChannels", m_LogType);
                List<PlayerInfo> mListChannelInfo = new List<PlayerInfo>();

                // Status 1 is the only value handled. Any other status falls through to the null
                // return after finally destroys the connection object.
                if (mCDSN.Status == 1)
                {
                    // The order of the select list fixes the ordinals read below (0 to 17), so
                    // adding or moving a column means updating every GetXxx index. @1 to @3 are
                    // bound in the order of the object array passed to Select, while the DETECTED
                    // state is concatenated into the text as a number.
                    string mQuery = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,"
                                 + " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel "
                                 + "from Player, Storage, PlayerItem "
                                 + "WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 " // We not used Player.Online > Valued to 0 only if all channel are not online.
                                 + " AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!="
                                 + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.DETECTED)
                                 + " AND Player.MSListID = @2 AND Player.MSListType = @3";

                    // Rows are read only when Select returns OK; any other code ends in the null
                    // return.
                    if (mCDSN.Select(ref mSqlDataReader, mQuery, new object[] { (byte)1, _player.MSListID.Value, _player.MSListType.Value }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        while (mSqlDataReader.Read())
                        {
                            // Resetting here stops a row without polled data from inheriting the
                            // previous row's serial number, lock user, PGM/PRV mode or roll group.
                            PlayerInfo mPlayerInfo = new PlayerInfo();
                            mChannelSN = 0;
                            IpDirectorZalneVels = null;
                            mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                            mLockUserID = -1;
                            mRollGroupID = 255;

                            // Columns 0, 1, 2, 13, 14 and 15 are read with no null check. A NULL
                            // in any of them throws, and the whole call returns null instead of a
                            // partial list.
                            mPlayerInfo.LsmSerialNum.Value = mSqlDataReader.GetInt32(0);
                            mPlayerInfo.Num.Value = mSqlDataReader.GetByte(1);
                            mPlayerInfo.Name.Value = mSqlDataReader.GetString(2);

                            if (!mSqlDataReader.IsDBNull(3))
                                mPlayerInfo.PlayerLiveTrainLsmSN.Value = mSqlDataReader.GetInt32(3);
                            if (!mSqlDataReader.IsDBNull(4))
                                mPlayerInfo.PlayerLiveTrainCamera.Value = mSqlDataReader.GetString(4);

                            // A NULL MSListID becomes -1. The other nullable columns leave the
                            // PlayerInfo values untouched when NULL.
                            if (!mSqlDataReader.IsDBNull(5))
                                mPlayerInfo.MSListID.Value = mSqlDataReader.GetInt32(5);
                            else
                                mPlayerInfo.MSListID.Value = -1;
                            if (!mSqlDataReader.IsDBNull(6))
                                mPlayerInfo.MSListPos.Value = mSqlDataReader.GetByte(6);
                            if (!mSqlDataReader.IsDBNull(7))
                                mPlayerInfo.MSListType.Value = mSqlDataReader.GetByte(7);
                            if (!mSqlDataReader.IsDBNull(8))
                                mPlayerInfo.MSUnsync.Value = mSqlDataReader.GetByte(8);
                            // The join makes Storage.SerialNumber equal to LsmSerialNum. It is
                            // kept only as the key for the polling lookup, and NULL or 0 skips
                            // that lookup.
                            if (!mSqlDataReader.IsDBNull(9))
                                mChannelSN = mSqlDataReader.GetInt32(9);
                            if (!mSqlDataReader.IsDBNull(10))
                                mPlayerInfo.FillKeyID.Value = mSqlDataReader.GetInt32(10);
                            if (!mSqlDataReader.IsDBNull(11))
                                mPlayerInfo.FillKeyType.Value = mSqlDataReader.GetByte(11);
                            if (!mSqlDataReader.IsDBNull(12))
                                mPlayerInfo.FillKeyPos.Value = mSqlDataReader.GetByte(12);
                            mPlayerInfo.PlayerID.Value = mSqlDataReader.GetInt32(13);
                            // A stored Mode of 0 means Native; any other byte means AVC_Intra.
                            if (mSqlDataReader.GetByte(14) == 0)
                                mPlayerInfo.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.Native;
                            else
                                mPlayerInfo.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.AVC_Intra;
                            if (mSqlDataReader.GetByte(15) == 0)
                                mPlayerInfo.Role.Value = RenlaNix.CIPRemoteConstants.Role.Copy;
                            else
                                mPlayerInfo.Role.Value = RenlaNix.CIPRemoteConstants.Role.Copy;

                            if (mChannelSN > 0)
                            {
                                // The polled snapshot for the machine can be null, in which case
                                // all the defaults set at the top of the loop stay.
                                IpDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels((uint)mChannelSN);
                            }

                            if (IpDirectorZalneVels != null)
                            {
                                // The polled list is indexed by channel number minus one, so
                                // channel 1 reads entry 0. An index outside the list throws, which
                                // the catch turns into a null result for the whole call.
                                mLockUserID = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.LockUserID;

                                // PGM takes precedence: a channel flagged both PGM and PRV is
                                // reported as PGM.
                                if (IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsPGM == true)
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM);
                                }
                                else if (IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsPRV == true)
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV);
                                }
                                else
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                                }

                                mPlayerInfo.LockTimeline.Value = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsTimeLineLocked;
                                // The RollGroupID on the result comes from this polled value; with
                                // no polled data it stays 255.
                                mRollGroupID = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.RollGroup.Value;
                            }
                            if (!mSqlDataReader.IsDBNull(17))
                                mPlayerInfo.IndexChannel.Value = mSqlDataReader.GetByte(17);
                            else
                                mPlayerInfo.IndexChannel.Value = 255; // CHANNEL_NONE


                            // Applied after the polling block so that rows without polled data
                            // carry the defaults reset at the top of the loop.
                            mPlayerInfo.RollGroupID.Value = mRollGroupID;
                            mPlayerInfo.LockUserID.Value = mLockUserID;
                            mPlayerInfo.PgmPrvMode.Value = mPgmPrvMode;

                            // Resource Right
                            mPlayerInfo.CanControl.Value = CUserManager.UserManager.CanViewRessource(mPlayerInfo.LsmSerialNum.Value, RenlaNix.CIPRemoteConstants.LsmChannelType.Player, mPlayerInfo.Num.Value, true);

                            //Check is a channel is not displayed by the spliter
                            if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(mPlayerInfo.LsmSerialNum.Value) == true)
                            {
                                // Reached only for channels that CanViewOnePlayerOrRecorderFromXT
                                // accepts. CanControl, set just above, does not decide whether a
                                // row is kept. SetDefaultName runs on kept entries only.
                                mPlayerInfo.SetDefaultName();
                                mListChannelInfo.Add(mPlayerInfo);
                            }
                        }
                        // The reader is closed and nulled before returning so that finally skips
                        // it; finally still runs after this return and destroys mCDSN.
                        mSqlDataReader.Close();
                        mSqlDataReader = null;
                        return mListChannelInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception discards the rows collected so far, and the method returns null.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so that an error while closing or destroying is logged
                // instead of escaping from finally and replacing the return value.
                try
                {
                    if (mSqlDataReader != null)
                    {
                        mSqlDataReader.Close();
                        mSqlDataReader = null;
                    }

                    if (mCDSN != null)
                    {
                        // mCDSN is null here only if its constructor threw.
                        mCDSN.Destroy();
                        mCDSN = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Reached when the status is not 1, Select is not OK, or an exception was caught.
            // Callers can tell this apart from an empty list, which means the query ran but
            // nothing matched or was viewable.
            return null;
        }

        /// <summary>
        /// Returns the online channels whose Player.FillKeyID equals _player.FillKeyID and whose
        /// storage is in the FILL state. The row mapping and the null/empty results are the same as
        /// in GetMyGangChannels, so a change to one mapping usually needs the same change in the
        /// other two methods.
        /// </summary>
        public List<PlayerInfo> GetMyFillKeyChannels(PlayerInfo _player)
        {
            CIpRemoteDb.CIpRemoteDb mCDSN = null;
            SqlDataReader mSqlDataReader = null;
            int mChannelSN = 0;
            IPDirectorZalneVels IpDirectorZalneVels = null;
            byte mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
            int mLockUserID = -1;
            byte mRollGroupID = 255;

            try
            {
                // One connection per call; it is destroyed in finally.
                mCDSN = new CIpRemoteDb.CIpRemoteDb("GetMyFillKeyChannels", m_LogType);
                List<PlayerInfo> mListChannelInfo = new List<PlayerInfo>();

                // Any status other than 1 leads to the null return.
                if (mCDSN.Status == 1)
                {
                    // Unlike the gang query, this adds Storage.State = FILL and filters on
                    // Player.FillKeyID = @2. The select list is identical, so the ordinals below
                    // are shared with the other two methods.
                    string mQuery = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,"
                                 + " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel "
                                 + "from Player, Storage, PlayerItem "
                                 + "WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1" // We not used Player.Online > Valued to 0 only if all channel are not online.
                                 + " AND Storage.State = " + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.FILL)
                                 + " AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!=" + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.DETECTED)
                                 + " AND Player.FillKeyID = @2";

                    // @1 is bound to 1 (online) and @2 to the given player's FillKeyID. A non-OK
                    // result ends in null.
                    if (mCDSN.Select(ref mSqlDataReader, mQuery, new object[] { (byte)1, _player.FillKeyID.Value }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        while (mSqlDataReader.Read())
                        {
                            // Clears the per-row values so that nothing carries over from the
                            // previous row.
                            PlayerInfo mPlayerInfo = new PlayerInfo();
                            mChannelSN = 0;
                            IpDirectorZalneVels = null;
                            mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                            mLockUserID = -1;
                            mRollGroupID = 255;

                            // Non-nullable columns: a NULL here throws and makes the whole call
                            // return null.
                            mPlayerInfo.LsmSerialNum.Value = mSqlDataReader.GetInt32(0);
                            mPlayerInfo.Num.Value = mSqlDataReader.GetByte(1);
                            mPlayerInfo.Name.Value = mSqlDataReader.GetString(2);

                            if (!mSqlDataReader.IsDBNull(3))
                                mPlayerInfo.PlayerLiveTrainLsmSN.Value = mSqlDataReader.GetInt32(3);
                            if (!mSqlDataReader.IsDBNull(4))
                                mPlayerInfo.PlayerLiveTrainCamera.Value = mSqlDataReader.GetString(4);

                            // A NULL MSListID is stored as -1.
                            if (!mSqlDataReader.IsDBNull(5))
                                mPlayerInfo.MSListID.Value = mSqlDataReader.GetInt32(5);
                            else
                                mPlayerInfo.MSListID.Value = -1;
                            if (!mSqlDataReader.IsDBNull(6))
                                mPlayerInfo.MSListPos.Value = mSqlDataReader.GetByte(6);
                            if (!mSqlDataReader.IsDBNull(7))
                                mPlayerInfo.MSListType.Value = mSqlDataReader.GetByte(7);
                            if (!mSqlDataReader.IsDBNull(8))
                                mPlayerInfo.MSUnsync.Value = mSqlDataReader.GetByte(8);
                            // The storage serial number is used only as the key for the polling
                            // lookup below.
                            if (!mSqlDataReader.IsDBNull(9))
                                mChannelSN = mSqlDataReader.GetInt32(9);
                            if (!mSqlDataReader.IsDBNull(10))
                                mPlayerInfo.FillKeyID.Value = mSqlDataReader.GetInt32(10);
                            if (!mSqlDataReader.IsDBNull(11))
                                mPlayerInfo.FillKeyType.Value = mSqlDataReader.GetByte(11);
                            if (!mSqlDataReader.IsDBNull(12))
                                mPlayerInfo.FillKeyPos.Value = mSqlDataReader.GetByte(12);
                            mPlayerInfo.PlayerID.Value = mSqlDataReader.GetInt32(13);
                            // 0 maps to Native; anything else maps to AVC_Intra.
                            if (mSqlDataReader.GetByte(14) == 0)
                                mPlayerInfo.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.Native;
                            else
                                mPlayerInfo.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.AVC_Intra;
                            if (mSqlDataReader.GetByte(15) == 0)
                                mPlayerInfo.Role.Value = RenlaNix.CIPRemoteConstants.Role.Copy;
                            else
                                mPlayerInfo.Role.Value = RenlaNix.CIPRemoteConstants.Role.Copy;

                            if (mChannelSN > 0)
                            {
                                // A null snapshot leaves the row's defaults in place.
                                IpDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels((uint)mChannelSN);
                            }

                            if (IpDirectorZalneVels != null)
                            {
                                // Entry Num-1 holds this channel; channel 2 reads entry 1.
                                mLockUserID = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.LockUserID;

                                // PGM wins over PRV when both flags are set.
                                if (IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsPGM == true)
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM);
                                }
                                else if (IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsPRV == true)
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV);
                                }
                                else
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                                }

                                mPlayerInfo.LockTimeline.Value = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsTimeLineLocked;
                                // The result's RollGroupID is taken from polling, or stays 255
                                // when no polled data exists.
                                mRollGroupID = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.RollGroup.Value;
                            }
                            if (!mSqlDataReader.IsDBNull(17))
                                mPlayerInfo.IndexChannel.Value = mSqlDataReader.GetByte(17);
                            else
                                mPlayerInfo.IndexChannel.Value = 255; // CHANNEL_NONE


                            // Copies the polled or default values onto the result.
                            mPlayerInfo.RollGroupID.Value = mRollGroupID;
                            mPlayerInfo.LockUserID.Value = mLockUserID;
                            mPlayerInfo.PgmPrvMode.Value = mPgmPrvMode;

                            // Resource Right
                            mPlayerInfo.CanControl.Value = CUserManager.UserManager.CanViewRessource(mPlayerInfo.LsmSerialNum.Value, RenlaNix.CIPRemoteConstants.LsmChannelType.Player, mPlayerInfo.Num.Value, true);

                            //Check is a channel is not displayed by the spliter
                            if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(mPlayerInfo.LsmSerialNum.Value) == true)
                            {
                                // Only rows accepted by the view check are named and added.
                                mPlayerInfo.SetDefaultName();
                                mListChannelInfo.Add(mPlayerInfo);
                            }
                        }
                        // The reader is released here so that finally only destroys the
                        // connection.
                        mSqlDataReader.Close();
                        mSqlDataReader = null;
                        return mListChannelInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error; the method then returns null.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Errors during cleanup are logged here rather than thrown.
                try
                {
                    if (mSqlDataReader != null)
                    {
                        mSqlDataReader.Close();
                        mSqlDataReader = null;
                    }

                    if (mCDSN != null)
                    {
                        mCDSN.Destroy();
                        mCDSN = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Null signals a failed connection, a failed query or an exception.
            return null;
        }

        /// <summary>
        /// Returns the online FILL-state channels whose PlayerItem.RollGroupID equals
        /// _player.RollGroupID. Because the query also requires RollGroupID &gt; 0, a player in
        /// roll group 0 gets an empty list rather than null.
        /// </summary>
        public List<PlayerInfo> GetMyAbRollChannels(PlayerInfo _player)
        {
            CIpRemoteDb.CIpRemoteDb mCDSN = null;
            SqlDataReader mSqlDataReader = null;
            int mChannelSN = 0;
            IPDirectorZalneVels IpDirectorZalneVels = null;
            byte mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
            int mLockUserID = -1;
            byte mRollGroupID = 255;

            try
            {
                mCDSN = new CIpRemoteDb.CIpRemoteDb("GetMyFillKeyChannels", m_LogType);
                // The result list is returned only when Select succeeds.
                List<PlayerInfo> mListChannelInfo = new List<PlayerInfo>();

                // Any status other than 1 ends in null.
                if (mCDSN.Status == 1)
                {
                    // The select list and column ordinals match the other two methods; only the
                    // filter differs, using both the FILL state and the roll group.
                    string mQuery = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,"
                                 + " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel "
                                 + "from Player, Storage, PlayerItem "
                                 + "WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1" // We not used Player.Online > Valued to 0 only if all channel are not online.
                                 + " AND Storage.State = " + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.FILL)
                                 + " AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!=" + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.DETECTED)
                                 + " AND PlayerItem.RollGroupID > 0 AND PlayerItem.RollGroupID = @2";

                    // @2 is bound to _player.RollGroupID.Value. When _player came from one of
                    // these methods without polled data, that value is 255, and 255 is what gets
                    // matched.
                    if (mCDSN.Select(ref mSqlDataReader, mQuery, new object[] { (byte)1, _player.RollGroupID.Value }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        while (mSqlDataReader.Read())
                        {
                            // Per-row reset, as in the other methods.
                            PlayerInfo mPlayerInfo = new PlayerInfo();
                            mChannelSN = 0;
                            IpDirectorZalneVels = null;
                            mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                            mLockUserID = -1;
                            mRollGroupID = 255;

                            // A NULL in these columns throws and returns null for the whole call.
                            mPlayerInfo.LsmSerialNum.Value = mSqlDataReader.GetInt32(0);
                            mPlayerInfo.Num.Value = mSqlDataReader.GetByte(1);
                            mPlayerInfo.Name.Value = mSqlDataReader.GetString(2);

                            if (!mSqlDataReader.IsDBNull(3))
                                mPlayerInfo.PlayerLiveTrainLsmSN.Value = mSqlDataReader.GetInt32(3);
                            if (!mSqlDataReader.IsDBNull(4))
                                mPlayerInfo.PlayerLiveTrainCamera.Value = mSqlDataReader.GetString(4);

                            // A NULL MSListID becomes -1.
                            if (!mSqlDataReader.IsDBNull(5))
                                mPlayerInfo.MSListID.Value = mSqlDataReader.GetInt32(5);
                            else
                                mPlayerInfo.MSListID.Value = -1;
                            if (!mSqlDataReader.IsDBNull(6))
                                mPlayerInfo.MSListPos.Value = mSqlDataReader.GetByte(6);
                            if (!mSqlDataReader.IsDBNull(7))
                                mPlayerInfo.MSListType.Value = mSqlDataReader.GetByte(7);
                            if (!mSqlDataReader.IsDBNull(8))
                                mPlayerInfo.MSUnsync.Value = mSqlDataReader.GetByte(8);
                            // The storage serial number is the polling key; NULL or 0 skips
                            // polling.
                            if (!mSqlDataReader.IsDBNull(9))
                                mChannelSN = mSqlDataReader.GetInt32(9);
                            if (!mSqlDataReader.IsDBNull(10))
                                mPlayerInfo.FillKeyID.Value = mSqlDataReader.GetInt32(10);
                            if (!mSqlDataReader.IsDBNull(11))
                                mPlayerInfo.FillKeyType.Value = mSqlDataReader.GetByte(11);
                            if (!mSqlDataReader.IsDBNull(12))
                                mPlayerInfo.FillKeyPos.Value = mSqlDataReader.GetByte(12);
                            mPlayerInfo.PlayerID.Value = mSqlDataReader.GetInt32(13);
                            // 0 maps to Native; any other value maps to AVC_Intra.
                            if (mSqlDataReader.GetByte(14) == 0)
                                mPlayerInfo.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.Native;
                            else
                                mPlayerInfo.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.AVC_Intra;
                            if (mSqlDataReader.GetByte(15) == 0)
                                mPlayerInfo.Role.Value = RenlaNix.CIPRemoteConstants.Role.Copy;
                            else
                                mPlayerInfo.Role.Value = RenlaNix.CIPRemoteConstants.Role.Copy;

                            if (mChannelSN > 0)
                            {
                                // The snapshot may be null; the defaults then stay.
                                IpDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels((uint)mChannelSN);
                            }

                            if (IpDirectorZalneVels != null)
                            {
                                // Channel n reads entry n-1. An out-of-range Num throws and makes
                                // the call return null.
                                mLockUserID = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.LockUserID;

                                // PGM is checked first and so takes precedence over PRV.
                                if (IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsPGM == true)
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM);
                                }
                                else if (IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsPRV == true)
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV);
                                }
                                else
                                {
                                    mPgmPrvMode = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                                }

                                mPlayerInfo.LockTimeline.Value = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.IsTimeLineLocked;
                                // The roll group reported on each result comes from polling, not
                                // from the roll group the query matched on.
                                mRollGroupID = IpDirectorZalneVels.IPDirecorZalneVelList[(byte)mPlayerInfo.Num - 1].Value.RollGroup.Value;
                            }
                            if (!mSqlDataReader.IsDBNull(17))
                                mPlayerInfo.IndexChannel.Value = mSqlDataReader.GetByte(17);
                            else
                                mPlayerInfo.IndexChannel.Value = 255; // CHANNEL_NONE


                            // Defaults apply when no polled data was found.
                            mPlayerInfo.RollGroupID.Value = mRollGroupID;
                            mPlayerInfo.LockUserID.Value = mLockUserID;
                            mPlayerInfo.PgmPrvMode.Value = mPgmPrvMode;

                            // Resource Right
                            mPlayerInfo.CanControl.Value = CUserManager.UserManager.CanViewRessource(mPlayerInfo.LsmSerialNum.Value, RenlaNix.CIPRemoteConstants.LsmChannelType.Player, mPlayerInfo.Num.Value, true);

                            //Check is a channel is not displayed by the spliter
                            if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(mPlayerInfo.LsmSerialNum.Value) == true)
                            {
                                // SetDefaultName runs only on rows that passed the view check.
                                mPlayerInfo.SetDefaultName();
                                mListChannelInfo.Add(mPlayerInfo);
                            }
                        }
                        // The reader is closed and nulled before returning; finally still destroys
                        // the connection.
                        mSqlDataReader.Close();
                        mSqlDataReader = null;
                        return mListChannelInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception drops the partial list and leads to null.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The inner try keeps cleanup failures from escaping finally.
                try
                {
                    if (mSqlDataReader != null)
                    {
                        mSqlDataReader.Close();
                        mSqlDataReader = null;
                    }

                    if (mCDSN != null)
                    {
                        mCDSN.Destroy();
                        mCDSN = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Null marks a failure; an empty list marks a successful query with no visible
            // matches.
            return null;
        }
    }
}
