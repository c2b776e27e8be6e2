/*
 * Provides the read-only queries the playlist controller relies on. Database lookups cover channel
 * lists, playlist fields, storage state and synchro routing numbers. Live status reads return the
 * current timecode and field of players and recorders. Each database method creates its own
 * CIpRemoteDb, runs one Select or Scalar, and in a finally block closes any reader and calls
 * Destroy, so no connection outlives a call. Errors are logged through CLog and turned into a
 * sentinel result (null, "", 0, false, UInt32.MaxValue, an empty timecode or LTC1) instead of
 * being thrown. Low-resolution players are read from their controller's own InfoPlayer rather than
 * from StatusPollingII. The ReorderSelectedItems overloads sort ascending by selection sort.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;


using JallaDex;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;
using IpdDataObject;
using CLog = Log.CLog;

using MonitoringManager;

using PlayerControler;

using UserManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {

        #region CASTOR

        /// <summary>
        /// retreive the player channel list connected to channel, for CA-VSP xt
        /// establish a list for each xt  (LsmSerialNumber, NetworkName, Channel, OriginalChannel)
        /// </summary>
        /// <returns></returns>
        public ArrayList refreshChannelNetworkListFromDB(int _Serialnumber)
        {
            // Declared outside the try so the finally block can close the reader and destroy the
            // connection whatever path the method takes.
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader aReader = null;
            ArrayList lChannelNetworkList = new ArrayList();
            try
            {
                string theSqlOrder;

                // If the connection status is not OK, nothing runs and the method falls through to
                // return null, which callers can tell apart from an empty list.
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("refreshChannelNetworkListFromDB", m_LogType);
                if (aIpRemoteDb.Status == (byte)(TorvoLinReturnCode.General.Default.OK))
                {

                    // Selects online players whose storage is not the given serial number,
                    // excluding SDTI-only storages and keeping only storages in State 2, the same
                    // state IsXtManaged tests. PlayerClause is spliced in directly before "and"
                    // with no separator, so it must end in whitespace for the statement to parse.
                    theSqlOrder = "Select PlayerItem.LsmSerialNum,PlayerItem.Name, " +
                                    "PlayerItem.Num,Storage.NumUser,Storage.Name, cast(Storage.NumUser as varchar)+'_'+Storage.Name as LsmName, Storage.SerialNumber from PlayerItem " +
                                    "JOIN Storage ON PlayerItem.LsmSerialNum = Storage.SerialNumber " +
                                    "where PlayerItem.LsmSerialNum<>" + _Serialnumber +
                    " and PlayerItem.Online=" + Convert.ToByte(CIPRemoteConstants.OnlineStatus.ON_LINE) + " AND Storage.AccessOnlyViaSDTI=0 AND " + CUserManager.UserManager.PlayerClause +
                                    "and Storage.State=" + (byte)2 + " ";
                    // Sorting by storage user number and name first keeps all channels of one
                    // storage together, then orders them by player number.
                    theSqlOrder += "ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

                    // When Select fails, the empty list is still returned at the end of this
                    // block, so an empty result does not prove there are no channels.
                    if (aIpRemoteDb.Select(ref aReader, theSqlOrder) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (aReader.Read())
                        {
                            // Column indexes follow the select list: 0 LsmSerialNum, 1 player
                            // name, 2 player number, 3 Storage.NumUser, 4 Storage.Name, 5 the
                            // computed LsmName alias, 6 Storage.SerialNumber.
                            int lSerialNumber = aReader.GetInt32(0);
                            string lPlayerItemName = aReader.GetString(1);
                            byte lPlayerItemNum = aReader.GetByte(2);
                            // Every entry built here gets channel type 1.
                            byte lChannelType = 1;
                            byte lDevice = aReader.GetByte(3);
                            string lLsmName = aReader.GetString(4);
                            string lLsmFriendlyName = aReader.GetString(5);

                            // The device number is padded to two digits. For example, NumUser 3,
                            // storage name "XT1 " and player number 2 give "03_XT1_PGM_2".
                            string defaultName = lDevice.ToString("00") + "_" + lLsmName.Trim() + "_PGM_" + lPlayerItemNum;

                            ChannelInfos lChannelInfos = new ChannelInfos();
                            lChannelInfos.DefaultName = defaultName;
                            lChannelInfos.ChannelName = defaultName;
                            lChannelInfos.LsmSerialNumber = lSerialNumber;
                            lChannelInfos.ChannelType = lChannelType;
                            lChannelInfos.ChannelNum = lPlayerItemNum;
                            // By the join condition, Storage.SerialNumber equals LsmSerialNum, so
                            // the routing machine number is the storage serial as uint.
                            lChannelInfos.RoutageMachineNum = (uint)aReader.GetInt32(6);
                            lChannelInfos.LsmName = lLsmFriendlyName;
                            lChannelNetworkList.Add(lChannelInfos);
                        }
                        // Nulling after Close keeps the finally block from closing the reader a
                        // second time.
                        aReader.Close();
                        aReader = null;
                    }
                    // Returning from inside the try still runs the finally block, so the
                    // connection is destroyed before the list reaches the caller.
                    return lChannelNetworkList;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Cleanup has its own try so a failure while closing is logged and does not
                // replace the method's result with an exception.
                try
                {
                    if (aReader != null)
                    {
                        aReader.Close();
                        aReader = null;
                    }


                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Reached only after an exception or when the connection status was not OK.
            return null;
        }
        #endregion CASTOR

        #region DB

        /// <summary>
        /// Only a player controller linked to PGM is queried. Its current channel index selects one
        /// entry from the polled player list. Otherwise the result is a new default InfoPlayer,
        /// never null.
        /// </summary>
        public InfoPlayer GetCurrentInfoPlay()
        {

            try
            {
                if ((m_PlayerControler != null) && (m_PlayerControler.IsLinkedToPGM))
                {
                    IpdDataObject.InfoPlayers theInfoPlay = StatusPollingII.StatusPollingClient.GetInfoPlayers(m_PlayerControler.MachineID);
                    // The index is only checked against the upper bound; any indexing exception is
                    // caught below and the default InfoPlayer is returned.
                    if ((theInfoPlay != null) && (m_PlayerControler.CurrentChannelInfo.ChannelIndex < theInfoPlay.InfoPlayerList.Length))
                    {
                        return theInfoPlay.InfoPlayerList[m_PlayerControler.CurrentChannelInfo.ChannelIndex].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return new InfoPlayer() ;
        }

        /// <summary>
        /// Reads the display playlist number of the PlaylistItem with the given ID, trimmed. It
        /// returns "" when there is no row, the column is null, the select fails, or an exception
        /// occurs.
        /// </summary>
        public string getPlaylistNum(int _playListID)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader aReader = null;
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getPlaylistNum", m_LogType);

                object aJobId = null;
                string theSqlOrder;

                // @1 is bound to the first value passed after the SQL text in Scalar.
                theSqlOrder = "select DisplayLsmPlaylistNum from PlaylistItem where ID = @1";

                if (aIpRemoteDb.Scalar(ref aJobId, theSqlOrder, _playListID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {

                    // Scalar leaves null when no row matches and DBNull.Value when the column is
                    // null; both cases fall through to "".
                    if ((aJobId != null) && (aJobId != DBNull.Value))
                    {
                        return aJobId.ToString().Trim();
                    }

                }
                else
                {
                    // Only a failed Scalar is logged; a missing row returns "" without a log
                    // entry.
                    CLog.Log.AddError(m_LogType, "getPlaylistNum - Error during select");
                }

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (aReader != null)
                    {
                        aReader.Close();
                        aReader = null;
                    }

                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return "";
        }

        /// <summary>
        /// Reads the storage serial number of the PlaylistItem with the given ID; 0 means not found
        /// or failed. The connection tag and error text reuse "getPlaylistNum", so log entries from
        /// the two methods look alike.
        /// </summary>
        public int getPlaylistSerialNum(int _playListID)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader aReader = null;
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getPlaylistNum", m_LogType);

                object aJobId = null;
                string theSqlOrder;

                theSqlOrder = "select LsmSerialNum from PlaylistItem where ID = @1";

                if (aIpRemoteDb.Scalar(ref aJobId, theSqlOrder, _playListID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if ((aJobId != null) && (aJobId != DBNull.Value))
                    {
                        // This is an unboxing cast, so the column value must be an Int32. Any
                        // other type throws, is logged, and yields 0.
                        return (int)aJobId;
                    }

                }
                else
                {
                    CLog.Log.AddError(m_LogType, "getPlaylistNum - Error during select");
                }

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (aReader != null)
                    {
                        aReader.Close();
                        aReader = null;
                    }

                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the IsTimeLine flag of the playlist with the given ID, or false when the row is
        /// missing or the read fails.
        /// </summary>
        public bool IsTimeLine(int _PlaylistID)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsTimeLine", m_LogType);

                object aResultId = null;
                string theSqlOrder;

                theSqlOrder = "Select IsTimeLine from PlaylistItem where ID = @1";

                // A DBNull result passes this null check but fails the bool cast below; the
                // exception is caught and false is returned.
                if ((aIpRemoteDb.Scalar(ref aResultId, theSqlOrder, _PlaylistID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && (aResultId != null))
                {
                    return (bool)(aResultId);
                }

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return false;
        }


        #endregion DB

        /// <summary>
        /// Reordonne les éléments selectionés dans l'ordre croissant
        /// </summary>
        /// <param name="_Selectedrows"></param>
        /// <returns></returns>
        public static List<int> ReorderSelectedItems(List<int> _Selectedrows)
        {
            // The values are copied so the caller's list keeps its original order.
            List<int> lOrderedSelectedrows = new List<int>();

            try
            {
                foreach (int li in _Selectedrows)
                {
                    lOrderedSelectedrows.Add(li);
                }

                // This is a selection sort: each pass finds the smallest value from i onward and
                // swaps it into position i. For example, [5,2,4] becomes [2,5,4] after pass 0 and
                // [2,4,5] after pass 1.
                for (int i = 0; i < lOrderedSelectedrows.Count; i++)
                {
                    int lTmp;
                    int lIndexTmp = i;
                    int j = i + 1;

                    lTmp = lOrderedSelectedrows[i];
                    for (; j < lOrderedSelectedrows.Count; j++)
                    {
                        // The strict comparison keeps the first of equal values, and duplicates
                        // stay in the result.
                        if (lTmp > lOrderedSelectedrows[j])
                        {
                            lTmp = lOrderedSelectedrows[j];
                            lIndexTmp = j;
                        }
                    }
                    // The old value at i is written to the minimum's slot before the minimum is
                    // written to i. When the minimum is already at i, both writes store the same
                    // value.
                    lOrderedSelectedrows[lIndexTmp] = lOrderedSelectedrows[i];
                    lOrderedSelectedrows[i] = lTmp;
                }
                return lOrderedSelectedrows;
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Null comes back only after an exception, for example when the input list is null and
            // the foreach throws.
            return null;
        }

        /// <summary>
        /// Reordonne les éléments selectionés dans l'ordre croissant
        /// </summary>
        /// <param name="_Items"></param>
        public static void ReorderSelectedItems(List<PlaylistCtrlPlaylistElem> _Items)
        {
            // Sorts the caller's list in place by IpdPosition.Value and returns nothing.
            try
            {
                PlaylistCtrlPlaylistElem lTmp;
                int lIndex = 0;
                int lIndexTmp = 0;
                int j = 0;

                for (lIndex = 0; lIndex < _Items.Count; lIndex++)
                {
                    lIndexTmp = lIndex;
                    j = lIndex + 1;

                    lTmp = _Items[lIndex];
                    for (; j < _Items.Count; j++)
                    {
                        // A null element or null IpdPosition throws here. Swaps already made are
                        // kept, so the list can be left partly sorted with only a log entry.
                        if (lTmp.IpdPosition.Value > _Items[j].IpdPosition.Value)
                        {
                            lTmp = _Items[j];
                            lIndexTmp = j;
                        }
                    }
                    // The same two-step swap as the int overload: the element at lIndex moves to
                    // the minimum's slot, then the minimum moves to lIndex.
                    _Items[lIndexTmp] = _Items[lIndex];
                    _Items[lIndex] = lTmp;
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Reordonne les éléments selectionés dans l'ordre croissant
        /// </summary>
        /// <param name="_Items"></param>
        public static void ReorderSelectedItems(ClonableList<DataObject<PlaylistCtrlPlaylistElem>> _Items)
        {
            // The wrapper objects stay at their indexes; only their Value properties are
            // exchanged. Anything holding a wrapper reference will therefore see a different
            // element after the sort.
            try
            {
                PlaylistCtrlPlaylistElem lTmp;
                int lIndex = 0;
                int lIndexTmp = 0;
                int j = 0;

                for (lIndex = 0; lIndex < _Items.Count; lIndex++)
                {
                    lIndexTmp = lIndex;
                    j = lIndex + 1;

                    lTmp = _Items[lIndex].Value;
                    for (; j < _Items.Count; j++)
                    {
                        if (lTmp.IpdPosition.Value > _Items[j].Value.IpdPosition.Value)
                        {
                            lTmp = _Items[j].Value;
                            lIndexTmp = j;
                        }
                    }
                    // The Value at lIndex must be copied out before it is overwritten on the next
                    // line; lTmp already holds the minimum.
                    _Items[lIndexTmp].Value = _Items[lIndex].Value;
                    _Items[lIndex].Value = lTmp;
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// retrun true if Xt is state=2
        /// </summary>
        /// <returns></returns>
        public static bool IsXtManaged(int _SerialNum)
        {
            // Returns true when a Storage row of type XT in State 2 exists for the serial number,
            // and false on no row or any failure.
            bool lIsXtManaged = false;
            CIpRemoteDb.CIpRemoteDb lIpRemoteDb = null;
            try
            {
                object lSelectResult = null;
                lIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsXtManaged", m_LogType);

                // The three values bind in order to @1 serial number, @2 XT type and @3 state 2.
                if (lIpRemoteDb.Scalar(ref lSelectResult, "SELECT ID FROM Storage WHERE SerialNumber=@1 AND Type=@2 AND State=@3", _SerialNum, (byte)RenlaNix.CIPRemoteConstants.LSM_TYPE.XT,(byte)2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // A null result (no row) or DBNull does not count as managed.
                    if ((lSelectResult != null) && (lSelectResult != DBNull.Value))
                    {
                        lIsXtManaged = true; 
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (lIpRemoteDb != null)
                    {
                        lIpRemoteDb.Destroy();
                        lIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return lIsXtManaged;
        }
        /// <summary>
        /// return true si le XT est up
        /// </summary>
        /// <returns></returns>
        public static bool IsXtUp(int _SerialNum)
        {
            // Runs the same query as IsXtManaged, including State 2, but also requires the
            // returned ID to be a positive Int32. The connection is tagged "IsXtManaged".
            bool lIsXtUp = false;
            CIpRemoteDb.CIpRemoteDb lIpRemoteDb = null;
            try
            {
                object lSelectResult = null;
                lIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsXtManaged", m_LogType);

                if (lIpRemoteDb.Scalar(ref lSelectResult, "SELECT ID FROM Storage WHERE SerialNumber=@1 AND Type=@2 AND State=@3", _SerialNum, (byte)RenlaNix.CIPRemoteConstants.LSM_TYPE.XT, (byte)2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The type check makes a non-Int32 ID give false instead of an invalid-cast
                    // exception. An ID of 0 or below also gives false.
                    if ((lSelectResult != DBNull.Value) && (lSelectResult !=null) && (lSelectResult is int) && ((int)lSelectResult > 0))
                    {
                        lIsXtUp = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (lIpRemoteDb != null)
                    {
                        lIpRemoteDb.Destroy();
                        lIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return lIsXtUp;
        }



        /// <summary>
        /// Looks up which synchro DB manages the storage with the given serial number. The return
        /// value says whether the query succeeded; the out value is UInt32.MaxValue when no value
        /// is known.
        /// </summary>
        static public bool GetNumRoutageSynchroDBManagingThisLsm(int _LsmSerialNum, out uint _numRoutageSynchroDB)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader aReader = null;
            object objDBRet;
            bool bRetVal = false;


            // The out parameter is set before any work, so an exception still leaves the caller
            // with the MaxValue sentinel.
            _numRoutageSynchroDB = UInt32.MaxValue;

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBManagingThisLsm", m_LogType);

                objDBRet = null;

                // bRetVal is still false here, so this block runs on every call.
                if (bRetVal == false)
                {
                    if (aIpRemoteDb.Status == (byte)TorvoLinReturnCode.General.Default.OK)
                    {
                        // The subquery resolves the Storage ID from the serial number. The outer
                        // query takes the first SynchroManaging row for that resource with type
                        // ESynchroManaging.SP.
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lScalarResult = aIpRemoteDb.Scalar(ref objDBRet, "SELECT TOP 1 SynchroManaging FROM RessourceManagement WHERE RessourceID=(SELECT ID FROM  Storage WHERE SerialNumber = @1) AND RessourceType=@2", _LsmSerialNum, (int)ESynchroManaging.SP);
                        if (lScalarResult == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (objDBRet != null && objDBRet != DBNull.Value)
                            {
                                // The value is unboxed as int, then converted to uint. In the
                                // default unchecked context, a stored -1 becomes 4294967295, the
                                // same as the sentinel.
                                _numRoutageSynchroDB = (uint)((int)objDBRet);
                            }
                            else
                            {
                                _numRoutageSynchroDB = UInt32.MaxValue;
                            }

                            // True means the query ran, not that a value was found. A caller must
                            // also compare the out value with UInt32.MaxValue.
                            bRetVal = true;
                        }
                        else
                        {
                            bRetVal = false;
                            CLog.Log.AddError(m_LogType,
                              "GetNumRoutageSynchroDBManagingThisLsm - Error in aIpRemoteDb.FreeScalar - Error : " +
                              lScalarResult.ToString()
                              );
                        }
                    }
                    else
                    {
                        bRetVal = false;
                    }
                }
                // Restores the sentinel on every failing path so a false result never comes with a
                // usable number.
                if (bRetVal == false) _numRoutageSynchroDB = UInt32.MaxValue;

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (aReader != null)
                    {
                        aReader.Close();
                        aReader = null;
                    }

                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

            }

            return bRetVal;
        }

        /// <summary>
        /// Returns the NumRoutage of the SynchroDBWatchDog row marked Master, with the same success
        /// flag and MaxValue sentinel rules as GetNumRoutageSynchroDBManagingThisLsm.
        /// </summary>
        static public bool GetNumRoutageSynchroDBMaster(out uint _numRoutageSynchroDB, uint _MyMachineID)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader aReader = null;
            object objDBRet;
            bool bRetVal = false;


            _numRoutageSynchroDB = UInt32.MaxValue;

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBMaster", m_LogType);

                objDBRet = null;

                if (bRetVal == false)
                {
                    if (aIpRemoteDb.Status == (byte)TorvoLinReturnCode.General.Default.OK)
                    {
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lScalarResult = aIpRemoteDb.Scalar(ref objDBRet, "SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = @1", (byte)ESynchroDBStatus.Master);
                        if (lScalarResult == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (objDBRet != null && objDBRet != DBNull.Value)
                            {
                                _numRoutageSynchroDB = (uint)((int)objDBRet);
                            }
                            else
                            {
                                _numRoutageSynchroDB = UInt32.MaxValue;
                            }

                            bRetVal = true;
                        }
                        else
                        {
                            bRetVal = false;
                            // The logged text names GetNumRoutageSynchroDBManagingThisLsm, so
                            // failures from both methods appear under that name in the log.
                            CLog.Log.AddError(m_LogType,
                              "GetNumRoutageSynchroDBManagingThisLsm - Error in aIpRemoteDb.FreeScalar - Error : " +
                              lScalarResult.ToString()
                              );
                        }
                    }
                    else
                    {
                        bRetVal = false;
                    }
                }
                if (bRetVal == false) _numRoutageSynchroDB = UInt32.MaxValue;

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (aReader != null)
                    {
                        aReader.Close();
                        aReader = null;
                    }

                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

            }

            return bRetVal;
        }

        /// <summary>
        /// For a low-resolution player, the timecode comes straight from the controller's
        /// InfoPlayer. Otherwise the calculated timecode for the current channel comes from the
        /// polling client.
        /// </summary>
        public static TimeCodeGlobalInfo GrabCurrentTC(CPlayerControler _PlayerControler)
        {
            try
            {
                //CASTOR HIRUNDO (G-VSP)
                if (_PlayerControler.IsLoResPlayer)
                {
                    return _PlayerControler.InfoPlayer.Tc.Value;
                }
                else
                { //< CASTOR HIRUNDO (G-VSP)
                    // Infoplay up to date used for TC display (TRQ#57916)
                    StatusPollingII.InfoPlayerCalculcated[] aInfoPlayers = StatusPollingII.StatusPollingClient.GetInfoPlayersCalculated(_PlayerControler.MachineID);
                    // A clone of TimeCodeGlobalInfo.Empty is returned here and after exceptions,
                    // rather than the Empty instance itself.
                    if (aInfoPlayers == null)
                        return (TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone();

                    // The channel index is not range-checked; an out-of-range index throws and
                    // ends in the empty clone below.
                    return aInfoPlayers[_PlayerControler.CurrentChannelInfo.ChannelIndex].TC_Calculated;
                } //CASTOR HIRUNDO (G-VSP)
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return (TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone();
        }

        /// <summary>
        /// Returns a field position for the player's current channel, with UInt32.MaxValue meaning
        /// no position. Low-resolution players compute it from their timecode and the given
        /// element; others return the last Field received by status polling.
        /// </summary>
        public static UInt32 GrabCurrentFields(CPlayerControler _PlayerControler, PlaylistCtrlPlaylistElem _elem)
        {
            try
            {
                List<int> lSelectRowList = new List<int>();

                //CASTOR HIRUNDO (G-VSP)
                if (_PlayerControler.IsLoResPlayer)
                {
                    UInt32 lM_Fields = UInt32.MaxValue;
                    if (_elem != null)
                    {
                        // For a virtual clip, the primary timecode converted by ToIRQ is added to
                        // VideoBorneIn. For example, a conversion of 100 plus VideoBorneIn 50
                        // gives 150.
                        if (_elem.IsVirtualClip.Value)
                        {
                            lM_Fields = _PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value.ToIRQ() + _elem.VideoBorneIn.Value;
                        }
                        else if (_elem.LimitInPrimary.Value <= _PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value)
                        {
                            // Past LimitInPrimary, the value still requires the timecode to be
                            // before LimitOutPrimary, unless ProtectOut is 0 or below or equals
                            // MaxValue.
                            if (_elem.LimitOutPrimary.Value > _PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value || _elem.ProtectOut.Value <= 0 || _elem.ProtectOut.Value == UInt32.MaxValue)
                            {
                                // The duration between the current timecode and LimitInPrimary is
                                // converted by ToIRQ and ProtectIn is added. For example, a
                                // converted duration of 250 plus ProtectIn 25 gives 275.
                                lM_Fields = TimeCode.GetDuration(_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value, _elem.LimitInPrimary.Value).ToIRQ() + _elem.ProtectIn.Value;
                            }
                        }
                    }
                    return lM_Fields;
                }
                else //< CASTOR HIRUNDO (G-VSP)
                {
                    IpdDataObject.InfoPlayers theInfoPlayers = StatusPollingII.StatusPollingClient.GetInfoPlayers(_PlayerControler.MachineID);
                    if (theInfoPlayers == null)
                        return UInt32.MaxValue;

                    //TRQ 35654 : get the CurrentField (the last receveid CurrentField)
                    return theInfoPlayers.InfoPlayerList[_PlayerControler.CurrentChannelInfo.ChannelIndex].Value.Field.Value;
                } //CASTOR HIRUNDO (G-VSP)
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return UInt32.MaxValue;
        }


        /// <summary>
        /// A machine ID of UInt32.MaxValue selects the low-resolution path. That path reads the
        /// first low-resolution controller and ignores _playerNumberIndex.
        /// </summary>
        public static UInt32 GrabPlayerCurrentFields(uint _playerMachineID, int _playerNumberIndex)
        {
            try
            {
                List<int> lSelectRowList = new List<int>();

                if (_playerMachineID == UInt32.MaxValue)
                {
                    //g-lite
                    List<CPlayerControler> PlayerControlerList = CPlayerControler.GetAllLoResPlayerControler();

                    // With no low-resolution controller, control falls to the final MaxValue
                    // return.
                    if (PlayerControlerList.Count > 0)
                        return PlayerControlerList[0].InfoPlayer.Field.Value;
                }
                else
                {
                    IpdDataObject.InfoPlayers theInfoPlayers = StatusPollingII.StatusPollingClient.GetInfoPlayers(_playerMachineID);
                    if (theInfoPlayers == null)
                        return UInt32.MaxValue;

                    //TRQ 35654 : get the CurrentField (the last receveid CurrentField)
                    return theInfoPlayers.InfoPlayerList[_playerNumberIndex].Value.Field.Value;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return UInt32.MaxValue;
        }

        /// <summary>
        /// Returns the last polled field of one recorder channel, or UInt32.MaxValue when the
        /// recorder has no polled data or the read fails.
        /// </summary>
        public static UInt32 GrabRecorderCurrentField(uint _recorderMachineID, int _recorderChannelNumberIndex)
        {
            try
            {
                InfoRecorders lInfoRecorders = StatusPollingII.StatusPollingClient.GetInfoRecorders(_recorderMachineID);
                if (lInfoRecorders == null)
                    return UInt32.MaxValue;

                return lInfoRecorders.InfoRecorderList[_recorderChannelNumberIndex].Value.Field.Value;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return UInt32.MaxValue;
        }


        /// <summary>
        /// Returns the primary timecode type of one recorder channel. When there is no data or the
        /// read fails, Timecode_LTC1 is returned, which cannot be told apart from a real LTC1
        /// reading.
        /// </summary>
        public static CIPRemoteConstants.TC_PRIMARY GrabRecorderTCPrimaryType(uint _recorderMachineID, int _recorderChannelNumberIndex)
        {
            try
            {
                InfoRecorders lInfoRecorders = StatusPollingII.StatusPollingClient.GetInfoRecorders(_recorderMachineID);
                if (lInfoRecorders == null)
                    return CIPRemoteConstants.TC_PRIMARY.Timecode_LTC1;

                return lInfoRecorders.InfoRecorderList[_recorderChannelNumberIndex].Value.Tc.Value.PrimaryTcType.Value;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return CIPRemoteConstants.TC_PRIMARY.Timecode_LTC1;
        }


        /// <summary>
        /// Returns the primary timecode of one player channel, or of the first low-resolution
        /// controller when the machine ID is UInt32.MaxValue. A clone of TimeCode.Empty comes back
        /// when there is no data, but an exception returns null, so callers must handle both.
        /// </summary>
        public static TimeCode GrabPlayerCurrentTC(uint _playerMachineID, int _playerNumberIndex)
        {
            try
            {
                if (_playerMachineID == UInt32.MaxValue)
                {
                    //G-Lite
                    List<CPlayerControler> playerControlerList = CPlayerControler.GetAllLoResPlayerControler();
                    if (playerControlerList.Count > 0)
                        return playerControlerList[0].InfoPlayer.Tc.Value.PrimaryTc.Value;
                }
                else
                {
                    IpdDataObject.InfoPlayers aInfoPlayers = StatusPollingII.StatusPollingClient.GetInfoPlayers(_playerMachineID);
                    if (aInfoPlayers == null)
                        return (TimeCode)TimeCode.Empty.Clone();

                    return aInfoPlayers.InfoPlayerList[_playerNumberIndex].Value.Tc.Value.PrimaryTc.Value;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
                return null;
            }
            return (TimeCode)TimeCode.Empty.Clone();
        }


        #region SETTINGS
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_ClipLouthID"></param>
        /// <returns></returns>
        public static string GetDisplayLsmKey(string _ClipLouthID)
        {
            // Builds a display label for an AssetItem from its name and DisplayLsmKey, or the
            // localized "NONE" when no row matches.
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader aReader = null;
            string lDisplayLseAssetKey = "";
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetDisplayLsmKey", m_LogType);
                // Only the first matching row is used. For example, Name "Goal " and key "12A"
                // give "Goal  ( 12A)": two spaces before the parenthesis and none before the
                // closing one.
                string theSqlOrder = "SELECT DisplayLsmKey, Name FROM AssetItem WHERE ClipLouthID = @1";
                if (aIpRemoteDb.Select(ref aReader, theSqlOrder, _ClipLouthID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (aReader.Read())
                    {
                        // A DBNull in either column makes GetString throw. The label then stays ""
                        // because the assignment never completes.
                        lDisplayLseAssetKey = aReader.GetString(1).Trim() + "  ( " + aReader.GetString(0).Trim() + ")";
                    }

                    // "NONE" is used only when Select succeeded but no row was read; a failed
                    // Select leaves "".
                    if (lDisplayLseAssetKey == "")
                    {
                        lDisplayLseAssetKey = JallaDex.JallaDex.RsxMgr.GetString("NONE");
                    }

                    aReader.Close();
                    aReader = null;
                }

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (aReader != null)
                    {
                        aReader.Close();
                        aReader = null;
                    }

                    if (aIpRemoteDb != null)
                    {
                        aIpRemoteDb.Destroy();
                        aIpRemoteDb = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

            }

            return lDisplayLseAssetKey;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public static string GetDisplayLsmID(int _AssetID)
        {
          // Builds the same kind of label for an Asset from its name and VirtualLsmID. Unlike
          // GetDisplayLsmKey, null columns are tolerated.
          CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
          SqlDataReader aReader = null;
          string lDisplayLsmID = "";
          string lName = "";
          string lVirtualLsmID = "";

          try
          {
            aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetDisplayLsmID", m_LogType);
            string theSqlOrder = "SELECT VirtualLsmID, Name FROM Asset WHERE ID = @1";
            if( aIpRemoteDb.Select( ref aReader, theSqlOrder, _AssetID ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK )
            {
              if( aReader.Read() )
              {
                // VirtualLsmID is read as Int16, so the column must be a smallint or GetInt16
                // throws and the label stays "".
                if( !aReader.IsDBNull( 0 ) ) // not null
                   lVirtualLsmID = aReader.GetInt16( 0 ).ToString(); // lsm id field

                if( !aReader.IsDBNull( 1 ) ) // not null
                  lName = aReader.GetString( 1 );
              }

              // Each part may be empty. For example, name "Clip" with ID 7 gives "Clip  ( 7)", and
              // name "Clip" with a null ID gives "Clip  ( )".
              lDisplayLsmID = lName + "  ( " + lVirtualLsmID + ")";

              // "NONE" replaces the label only when both parts are empty, which also covers the
              // case where no row matched.
              if( lName == "" && lVirtualLsmID == "" )
              {
                lDisplayLsmID = JallaDex.JallaDex.RsxMgr.GetString( "NONE" );
              }

              aReader.Close();
              aReader = null;
            }

          }
          catch( Exception Ex )
          {
            CLog.Log.AddException( m_LogType, Ex );
          }
          finally
          {
            try
            {
              if( aReader != null )
              {
                aReader.Close();
                aReader = null;
              }

              if( aIpRemoteDb != null )
              {
                aIpRemoteDb.Destroy();
                aIpRemoteDb = null;
              }
            }
            catch( Exception ex )
            {
              CLog.Log.AddException( m_LogType, ex );
            }
          }

          return lDisplayLsmID;

        } //function : GetDisplayLsmID

        #endregion SETTINGS
    }



}
