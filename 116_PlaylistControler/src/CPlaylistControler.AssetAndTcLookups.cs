/*
 * Static lookups that read asset, storage, playlist and playlist-element rows from the remote
 * database, plus timecode/field conversions that go through StatusPollingClient. Each database
 * method follows the same pattern: create a CIpRemoteDb, run one parameterised Select, copy the
 * needed columns from the SqlDataReader, then close the reader and call Destroy in a finally
 * block. Errors are never rethrown; they are logged under m_LogType and the method returns its
 * default instead, such as 0, -1, "", Guid.Empty, an empty list, uint.MaxValue or null. The
 * GetAssetItemIDFromAsset overloads at the end only fill in default arguments and forward to
 * overloads with more parameters.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using IpdDataObject;

using System.Data.SqlClient;
using CIpRemoteDb;
using RenlaNix;
using PlayerControler;
using MonitoringManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable,IChannelView
    {
        #region static functions
        /// <summary>
        /// gets the ID of the AssetItem row matching the given ClipLouthID
        /// </summary>
        /// <param name="_ClipLouthID"></param>
        /// <returns></returns>
        public static int GetAssetItemID(string _ClipLouthID)
        {
            // The connection and reader are declared outside the try so the finally block can
            // release whichever of them was actually created.
            CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
            SqlDataReader Reader = null;
            // Stays 0 when no row matches, when the select fails or when an exception is caught,
            // so callers must treat 0 as "not found".
            int _AssetItemID = 0;
            try
            {
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetDisplayLsmKey", m_LogType);
                string strSQL = "SELECT ID FROM AssetItem WHERE ClipLouthID = @1 and Type = @2";
                // The reader is only read when Select returns the OK code; any other code leaves
                // the result at 0 without logging anything.
                if (m_IpRemoteDb.Select(ref Reader, strSQL, _ClipLouthID, ((byte)CIPRemoteConstants.ObjectType.CLIP)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Only the first matching row is used; if several rows share this ClipLouthID
                    // and type, the others are ignored.
                    if (Reader.Read())
                    {
                        _AssetItemID = Reader.GetInt32(0);
                    }
                    // Closing and nulling the reader here means the finally block skips it and
                    // does not close it a second time.
                    Reader.Close();
                    Reader = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try/catch so a failure in Close or Destroy is logged and the
                // result computed above is still returned.
                try
                {
                    // Do your cleanup here
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (m_IpRemoteDb != null)
                    {
                        m_IpRemoteDb.Destroy();
                        m_IpRemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _AssetItemID;
        }
        /// <summary>
        /// Method to convert Timecode into Field.
        /// </summary>
        /// <param name="_tc">Timecode to convert</param>
        /// <returns>Return a field</returns>
        public static uint ConvertTCToField(char _cam, int _lsmserialnum, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _type)
        {
            // uint.MaxValue is the "no field" sentinel: it is returned for an empty timecode, for
            // a zero answer from the status server and when an exception is caught.
            uint _field = uint.MaxValue;
            try
            {
                // An empty timecode skips the remote call entirely and returns the sentinel.
                if (_tc != TimeCode.Empty)
                {
                    IDLSMEx _IDLsmEx = new IDLSMEx();
                    _IDLsmEx.Camera.Value = _cam;
                    // The recorder index is always MAIN; only the camera and serial number vary
                    // between calls.
                    _IDLsmEx.LsmID.Value = (short)CIPRemoteConstants.RecorderIndex.MAIN;
                    _IDLsmEx.LsmSerialNum.Value = _lsmserialnum;
                    StatusPollingII.StatusPollingClient.GetTcToField(_IDLsmEx, _tc, _type, out _field);
                    // A zero field from GetTcToField is treated as a failed conversion, so field 0
                    // can never be returned. For example, a reply of 0 becomes 4294967295.
                    if (_field == 0) { _field = uint.MaxValue; }
                }
                return _field;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _field;
        }

        public static void ConvertFieldToTC(char _cam, int _lsmserialnum, uint _field, out TimeCode _tcTod, out TimeCode _tcUsr)
        {
            // Both out timecodes are assigned before the try so they hold a definite value even
            // when building the request or the remote call throws.
            _tcTod = new TimeCode();
            _tcUsr = new TimeCode();
            try
            {
                IDLSMEx _IDLsmEx = new IDLSMEx();
                _IDLsmEx.Camera.Value = _cam;
                _IDLsmEx.LsmID.Value = (short)CIPRemoteConstants.RecorderIndex.MAIN;
                _IDLsmEx.LsmSerialNum.Value = _lsmserialnum;
                // The same MAIN-recorder identifier as ConvertTCToField is built here, so the two
                // methods address the same recorder for a given camera and serial number.
                StatusPollingII.StatusPollingClient.GetFieldToTc(_IDLsmEx, _field, out _tcTod, out _tcUsr);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns a list of ChannelInfos, one per recorder camera that is online, or null when the
        /// database status is not 1 or an exception is caught; an OK query with no rows gives an
        /// empty list.
        /// </summary>
        public static ArrayList getRecorderListFromDB()
        {
            CIpRemoteDb.CIpRemoteDb m_dbLocal = null;
            SqlDataReader drLocal = null;
            ArrayList liste;
            string strSQL = "";

            try
            {
                m_dbLocal = new CIpRemoteDb.CIpRemoteDb("getRecorderListFromDB", m_LogType);

                // The list is created before the status check, but it is only returned from inside
                // the status branch; otherwise control falls through to the null return.
                liste = new ArrayList();
                if (m_dbLocal.Status == 1)
                {
                    // Column order matters for the reads below: 0 LsmSerialNum, 1 Camera, 2
                    // AssetItem.Name, 3 Storage.NumUser, 4 Storage.Name, 5 Storage.SerialNumber.
                    // Column 6, Online, is selected but not read.
                    strSQL = "select AssetItem.LsmSerialNum,AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name, Storage.SerialNumber,AssetItem.Online ";
                    strSQL += "from AssetItem,Storage ";
                    strSQL += "where AssetItem.LsmSerialNum = Storage.SerialNumber ";
                    strSQL += "and (AssetItem.LsmID = 0) AND ";
                    // Filters to LsmID 0, online assets on online storage, the current user's
                    // asset clause, a non-blank camera, high capture mode and CLIP type. Rows are
                    // ordered by user number, serial number and camera, so the list comes back in
                    // that order.
                    strSQL += "(AssetItem.Online = " + (byte)1 + ") and (Storage.State =" + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.STORAGE_ONLINE) + ") " + " AND " + global::UserManager.CUserManager.UserManager.AssetItemClause + " AND (AssetItem.Camera <> ' ') AND (AssetItem.Mode = @1) AND (AssetItem.Type = @2) order by Storage.NumUser, AssetItem.LsmSerialNum,AssetItem.Camera";
                    if (m_dbLocal.Select(ref drLocal, strSQL, ((byte)CIPRemoteConstants.CaptureMode.IPENG_CLIP_MODE_HIGH), ((byte)CIPRemoteConstants.ObjectType.CLIP)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {

                        while (drLocal.Read())
                        {
                            string CamLocal = drLocal.GetString(1);
                            string LsmName = drLocal.GetString(2);
                            // Camera and name are trimmed before use; the blank-camera filter in
                            // the query is what lets CamLocal[0] below find a character.
                            CamLocal = CamLocal.Trim();
                            LsmName = LsmName.Trim();
                            ChannelInfos Channel = new ChannelInfos();
                            Channel.ChannelNum = RenlaNix.CUtilities.GetCameraID(CamLocal[0]);
                            // DefaultName is the user number padded to two digits, then the
                            // trimmed storage name and the camera id. For example, NumUser 3,
                            // storage "EVS1 " and a camera id of 2 give "03_EVS1_REC2".
                            string DefaultName = drLocal.GetByte(3).ToString("00") + "_" + drLocal.GetString(4).Trim() + "_REC" + Channel.ChannelNum;
                            Channel.DefaultName = DefaultName;
                            Channel.PlayerLiveTrainCamera = CamLocal;
                            Channel.PlayerLiveTrainLsmSN = drLocal.GetInt32(0);
                            Channel.ChannelName = LsmName;
                            Channel.LockRoutageMachineNum = drLocal.GetByte(3);
                            // Column 5 is Storage.SerialNumber, which the join makes equal to
                            // AssetItem.LsmSerialNum, so RoutageMachineNum carries the same number
                            // as LsmSerialNumber, cast to uint.
                            Channel.RoutageMachineNum = (uint)drLocal.GetInt32(5);
                            Channel.LsmSerialNumber = drLocal.GetInt32(0);
                            liste.Add(Channel);
                        }
                        drLocal.Close();
                        drLocal = null;
                    }
                    // Returning from inside the try still runs the finally block, so the reader
                    // and connection are released before the caller gets the list.
                    return liste;

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (drLocal != null)
                    {
                        drLocal.Close();
                        drLocal = null;
                    }
                    if (m_dbLocal != null)
                    {
                        m_dbLocal.Destroy();
                        m_dbLocal = null;
                    }
                }// try
                catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }

            }
            // Reached only when the status check fails or an exception was caught, which is how
            // callers tell a failure apart from an empty list.
            return null;
        }

        /// <summary>
        /// Returns the ClipLouthID of the training-file clip for recorder LsmID 0 on the given
        /// serial number and camera, or "" when none is found.
        /// </summary>
        public static string GetTrainLouthID(int LsmSerialNumber, int ChannelType, char cam)
        {
            CIpRemoteDb.CIpRemoteDb m_dbLocal = null;
            SqlDataReader drLocal = null;
            string _TrainLouthID = "";
            try
            {
                m_dbLocal = new CIpRemoteDb.CIpRemoteDb("GetTrainLouthID", m_LogType);
                if (m_dbLocal.Status == 1)
                {
                    string strSQL = "Select ClipLouthID from AssetItem where LsmSerialNum = @1 and LsmID = 0 and Camera = @2 and Type =@3 and Status = @4";

                    // Status is compared against the TRAINING_FILE object kind and Type against
                    // CLIP; the ChannelType argument takes no part in the query.
                    if (m_dbLocal.Select(ref drLocal, strSQL, LsmSerialNumber, cam, ((byte)CIPRemoteConstants.ObjectType.CLIP), ((byte)CIPRemoteConstants.ObjectKind.TRAINING_FILE)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Every row is read, and each one overwrites the previous value, so with
                        // several matches the last row the database returns wins.
                        while (drLocal.Read())
                        {
                            _TrainLouthID = drLocal.GetString(0);
                        }
                        drLocal.Close();
                        drLocal = null;
                    }
                }
                // The finally block runs before this value reaches the caller; the return after
                // the finally is reached only after an exception.
                return _TrainLouthID;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (drLocal != null)
                    {
                        drLocal.Close();
                        drLocal = null;
                    }
                    if (m_dbLocal != null)
                    {
                        m_dbLocal.Destroy();
                        m_dbLocal = null;
                    }
                }// try
                catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
            }
            return _TrainLouthID;
        }

        /// <summary>
        /// Instance method that builds a ChannelInfos for the recorder clip with this ClipLouthID.
        /// A new, default-filled object is returned even when nothing matches or the query fails,
        /// so callers cannot rely on null to detect "not found".
        /// </summary>
        private ChannelInfos GetChannelFromRecLouthID(string _RecorderLouthID)
        {
            CIpRemoteDb.CIpRemoteDb m_dbLocal = null;
            SqlDataReader drLocal = null;
            string strSQL;
            ChannelInfos channel = new ChannelInfos();


            try
            {
                m_dbLocal = new CIpRemoteDb.CIpRemoteDb("GetChannelFromRecLouthID", m_LogType);
                if (m_dbLocal.Status == 1)
                {
                    strSQL = "select AssetItem.LsmSerialNum,AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name, Storage.SerialNumber ";
                    // Uses the same storage join and column order as getRecorderListFromDB, but
                    // without the online, mode or user filters, so it also finds offline
                    // recorders.
                    strSQL += "from AssetItem,Storage where AssetItem.LsmSerialNum = Storage.SerialNumber and ClipLouthID = @1";
                    if (m_dbLocal.Select(ref drLocal, strSQL, _RecorderLouthID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {

                        // With several matching rows, each one overwrites the fields, so the last
                        // row wins.
                        while (drLocal.Read())
                        {
                            channel.LsmSerialNumber = drLocal.GetInt32(0);
                            // ChannelType is forced to 0 for every channel built here.
                            channel.ChannelType = 0;
                            channel.ChannelNum = RenlaNix.CUtilities.GetCameraID(drLocal.GetString(1)[0]);
                            channel.ChannelName = drLocal.GetString(2).Trim();
                            channel.DefaultName = drLocal.GetByte(3).ToString("00") + "_" + drLocal.GetString(4).Trim() + "_REC" + channel.ChannelNum;
                            channel.RoutageMachineNum = (uint)drLocal.GetInt32(5);
                            // The camera is stored as read, without the Trim that
                            // getRecorderListFromDB applies, so padded values can differ between
                            // the two methods.
                            channel.PlayerLiveTrainCamera = drLocal.GetString(1);
                            channel.PlayerLiveTrainLsmSN = channel.LsmSerialNumber;
                        }
                        drLocal.Close();
                        drLocal = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (drLocal != null)
                    {
                        drLocal.Close();
                        drLocal = null;
                    }
                    if (m_dbLocal != null)
                    {
                        m_dbLocal.Destroy();
                        m_dbLocal = null;
                    }
                }// try
                catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
            }//finally

            return channel;
        }
        /// <summary>
        /// Returns the IDs of every PlaylistItem whose playlist carries the given FillKeyID with a
        /// FillKeyType other than _curPlType, which gives the items of the other playlists linked
        /// through that fill/key id. Returns an empty list on error.
        /// </summary>
        public static List<int> GetFillKeyPlayListItem(CIPRemoteConstants.FillAndKeyType _curPlType, int _fillKeyID)
        {
            List<int> plItemList = new List<int>();
            CIpRemoteDb.CIpRemoteDb m_dbLocal = null;
            SqlDataReader drLocal = null;

            try
            {
                m_dbLocal = new CIpRemoteDb.CIpRemoteDb("GetFillKeyPlayList", m_LogType);

                string strSQL = "Select ID from PlaylistItem where PlaylistID in (Select ID from Playlist where FillKeyID=@1 and FillKeyType<>@2)";

                // A failed select is logged as an error and leaves the list empty; the reader is
                // only walked on OK.
                if (m_dbLocal.Select(ref drLocal, strSQL, _fillKeyID, _curPlType) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Playlist - GetFillKeyPlayList - Error while getting fillkey playlist with fillkeyID=" + _fillKeyID);
                }
                else
                {
                    while (drLocal.Read())
                    {
                        // NULL IDs are skipped; no de-duplication is done, but each row is a
                        // distinct PlaylistItem ID.
                        if (!drLocal.IsDBNull(0)) plItemList.Add(drLocal.GetInt32(0));

                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (drLocal != null)
                    {
                        drLocal.Close();
                        drLocal = null;
                    }
                    if (m_dbLocal != null)
                    {
                        m_dbLocal.Destroy();
                        m_dbLocal = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return plItemList;
        }

        /// <summary>
        /// True only when the playlist has a FillKeyID and SelectFromDB, run on an object whose
        /// FillKeyID is set to that value, returns more than one playlist. A playlist with no
        /// fill/key id, or whose id yields a single row, gives false, and so does any exception.
        /// </summary>
        public static bool IsFillKeyLinked(int _plID)
        {
            bool ret = false;
            try
            {
                Playlist pList = new Playlist();
                pList.ID.Value = _plID;
                pList.LoadFromDB(false);
                // A null FillKeyID ends the check straight away with false.
                if (!pList.FillKeyID.IsNull)//is key
                {
                    Playlist pListKey = new Playlist();
                    pListKey.FillKeyID.Value = pList.FillKeyID.Value;

                    List<Playlist> list = pListKey.SelectFromDB<Playlist>(false);

                    // A count of exactly 1 gives false, which covers the case where the playlist
                    // itself is the only row returned.
                    if (list.Count > 1)
                    {
                        ret = true;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Despite the parameter name, the query matches on PlaylistItem.ID, so the argument is a
        /// playlist item ID. The result is true when that item's parent playlist has a positive
        /// MSListID or a positive FillKeyID.
        /// </summary>
        public static bool isGangOrFKPl(int _plID)
        {
            bool ret = false;
            CIpRemoteDb.CIpRemoteDb m_dbLocal = null;
            SqlDataReader drLocal = null;
            try
            {
                m_dbLocal = new CIpRemoteDb.CIpRemoteDb("GetFillKeyPlayList", m_LogType);
                //join between playlist and playlistitem
                //id of gang and isgang > 0 or id of fillkey
                string strSQL = "Select MSListID, FillKeyID from Playlist, PlaylistItem where Playlist.ID = PlaylistItem.PlaylistID and PlaylistItem.ID  = @1";
                // The join from PlaylistItem to its parent Playlist yields at most one row per
                // item ID, so only the first row is examined.
                if (m_dbLocal.Select(ref drLocal, strSQL, _plID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (drLocal.Read())
                    {
                        // NULL and non-positive values both count as "not set"; either column
                        // being positive is enough to return true.
                        if (!drLocal.IsDBNull(0)) if (drLocal.GetInt32(0) > 0) ret = true;
                        if (!drLocal.IsDBNull(1)) if (drLocal.GetInt32(1) > 0) ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (drLocal != null)
                    {
                        drLocal.Close();
                        drLocal = null;
                    }
                    if (m_dbLocal != null)
                    {
                        m_dbLocal.Destroy();
                        m_dbLocal = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Thin wrapper over Storage.GetNumUserFromSerialNum that turns any exception into a logged
        /// error and a return value of 0.
        /// </summary>
        public static byte GetNumUser(int _SerialNumber)
        {
            byte _numUser = 0;
            try
            {
                _numUser = Storage.GetNumUserFromSerialNum(_SerialNumber);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _numUser;

        }
        /// <summary>
        /// Reverse of GetNumUser: finds the serial number of the accessible SdtiCF1-mode storage
        /// with this user number, or -1 when there is none or on error.
        /// </summary>
        public static int GetLsmSerialNum(byte _numUser)
        {

            CIpRemoteDb.CIpRemoteDb m_RemoteDb = null;
            SqlDataReader reader = null;
            int _serialnumber = -1;
            try
            {
                m_RemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLsmSeriamNum", m_LogType);
                string strSQL = "SELECT SerialNumber FROM Storage WHERE NumUser = @1 AND Mode = @2 And Accessible = @3";
                // Select success and Read are combined, so a failed query and an empty result both
                // leave -1; with several matches only the first row is used.
                if (m_RemoteDb.Select(ref reader, strSQL, _numUser, (byte)CIPRemoteConstants.Mode.SdtiCF1, true) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && reader.Read())
                {
                    // Casting the SqlInt32 throws SqlNullValueException if the column is NULL; the
                    // catch logs that and -1 is returned.
                    _serialnumber = ((int)reader.GetSqlInt32(0));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (m_RemoteDb != null)
                    {
                        m_RemoteDb.Destroy();
                        m_RemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _serialnumber;
        }
        /// <summary>
        /// Builds a display label "NumUser_Name" for the storage with this serial number. For
        /// example, NumUser 5 and Name "EVS" give "5_EVS", with no zero-padding, unlike
        /// DefaultName. The result is "" when nothing matches.
        /// </summary>
        public static string GetDisplayLsmSerialNum(int _LsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb mIpRemoteDb = null;
            SqlDataReader Reader = null;
            string displayName = "";
            try
            {
                mIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLsmSeriamNum", m_LogType);
                string strSQL = "select Storage.Name, Storage.NumUser from Storage where SerialNumber = @1";
                // The Select return code is not checked here; the method relies on Reader being
                // non-null instead.
                mIpRemoteDb.Select(ref Reader, strSQL, _LsmSerialNum);
                if (Reader != null)
                {
                    while (Reader.Read())
                    {
                        // A non-null NumUser resets the label for this row. If NumUser is NULL,
                        // the name is appended to whatever the label already holds, giving "_Name"
                        // on the first row.
                        if (!Reader.IsDBNull(1)) displayName = Reader.GetByte(1).ToString();
                        // The storage name is appended untrimmed, so trailing spaces stored in the
                        // column stay in the label.
                        if (!Reader.IsDBNull(0)) displayName = displayName + "_" + Reader.GetString(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }//try
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (mIpRemoteDb != null)
                    {
                        mIpRemoteDb.Destroy();
                        mIpRemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return displayName;

        }

        /// <summary>
        /// gets PlaylistElem's id from its playlistitem id and its id position
        /// </summary>
        /// <param name="_playlistItemId"></param>
        /// <param name="_Ipdposition"></param>
        /// <returns></returns>
        public static int GetPlaylistElemIDByIdPosition(int _playlistItemId, int _Ipdposition)
        {
            // -1 means no element exists at that position for this item, the select failed, or an
            // exception was caught.
            CIpRemoteDb.CIpRemoteDb mIpRemoteDb = null;
            SqlDataReader Reader = null;
            int _PlaylistElemID = -1;
            try
            {
                mIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemIDByPosition", m_LogType);
                string strSQL = "Select ID from PlaylistElem where ((PlaylistItemID=@1)and(IpdPosition=@2))";
                // The position is passed as short to match the IpdPosition column, which
                // GetPlaylistElemIpdPosition reads with GetInt16.
                if (mIpRemoteDb.Select(ref Reader, strSQL, _playlistItemId, (short)_Ipdposition) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "GetPlayListElemID: error for playlistitem: " + _playlistItemId + " in position " + _Ipdposition);
                }
                else if (Reader.Read())
                {
                    if (!Reader.IsDBNull(0)) _PlaylistElemID = Reader.GetInt32(0);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (mIpRemoteDb != null)
                    {
                        mIpRemoteDb.Destroy();
                        mIpRemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _PlaylistElemID;
        }

        /// <summary>
        /// gets PlaylistELem's position from its id
        /// </summary>
        /// <param name="_playlistElemId"></param>
        /// <returns></returns>
        public static int GetPlaylistElemIpdPosition(int _playlistElemId)
        {
            CIpRemoteDb.CIpRemoteDb mIpRemoteDb = null;
            SqlDataReader Reader = null;
            // Stays -1 when the element is missing, its IpdPosition is NULL, or the query fails.
            int _pos = -1;
            try
            {
                mIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemPosition", m_LogType);

                string strSQL = "Select IpdPosition from PlaylistElem where ID = @1";
                if (mIpRemoteDb.Select(ref Reader, strSQL, _playlistElemId) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "GetPlaylistElemPosition: error for playlistElem: " + _playlistElemId);
                }
                else
                {
                    // Rows are read in a loop, but matching on the ID normally yields a single
                    // row; any later row would overwrite the result.
                    while (Reader.Read())
                    {
                        // The column is read as Int16 and widened to int, so positions fit the
                        // short range used by GetPlaylistElemIDByIdPosition.
                        if (!Reader.IsDBNull(0)) _pos = Reader.GetInt16(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (mIpRemoteDb != null)
                    {
                        mIpRemoteDb.Destroy();
                        mIpRemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _pos;
        }

        /// <summary>
        /// gets PlaylistELemGuid from its id
        /// </summary>
        /// <param name="_playlistElemId"></param>
        /// <returns></returns>
        public static Guid GetPlaylistElemGuid(int _playlistElemId)
        {
            CIpRemoteDb.CIpRemoteDb mIpRemoteDb = null;
            SqlDataReader Reader = null;
            // Guid.Empty is the "not found" value, covering a missing row, a NULL ElemGuid and a
            // failed query alike.
            Guid _guid = Guid.Empty;
            try
            {
                mIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemPosition", m_LogType);

                string strSQL = "Select ElemGuid from PlaylistElem where ID = @1";
                // The error text below reuses the GetPlaylistElemPosition label, so log entries
                // from this method and the position lookup look alike.
                if (mIpRemoteDb.Select(ref Reader, strSQL, _playlistElemId) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "GetPlaylistElemPosition: error for playlistElem: " + _playlistElemId);
                }
                else
                {
                    while (Reader.Read())
                    {
                        if (!Reader.IsDBNull(0)) _guid = Reader.GetGuid(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (mIpRemoteDb != null)
                    {
                        mIpRemoteDb.Destroy();
                        mIpRemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _guid;
        }

        /// <summary>
        /// gets first playlistELemGuid in a playlistitem's loop
        /// </summary>
        /// <param name="_loopID"></param>
        /// <param name="_playlistItemID"></param>
        /// <returns></returns>
        public static Guid GetFirstPlaylistElemGuidFromLoop(int _loopID, int _playlistItemID)
        {
            CIpRemoteDb.CIpRemoteDb mIpRemoteDb = null;
            SqlDataReader Reader = null;
            Guid _guid = Guid.Empty;
            try
            {
                mIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetFirstPlaylistElemGuidFromLoop", m_LogType);

                // TOP 1 without ORDER BY leaves the choice of the "first" element of the loop to
                // the database.
                string strSQL = "Select TOP 1 ElemGuid from PlaylistElem where IDLoop = @1 and PlaylistItemID = @2";
                // Guid.Empty is returned when the loop has no elements in this playlist item or
                // the query fails.
                if (mIpRemoteDb.Select(ref Reader, strSQL, _loopID, _playlistItemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "GetFirstPlaylistElemGuidFromLoop: error for playlist: " + _playlistItemID);
                }
                else
                {
                    while (Reader.Read())
                    {
                        if (!Reader.IsDBNull(0)) _guid = Reader.GetGuid(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Do your cleanup here
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (mIpRemoteDb != null)
                    {
                        mIpRemoteDb.Destroy();
                        mIpRemoteDb = null;
                    }
                }// try
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _guid;
        }

        //-----------
        //-AssetItem-
        //-----------

        /// <summary>
        /// get AssetItemId in the AssetItem Table with pharaon asset id
        /// </summary>
        /// <param name="_assetID"></param>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_allowFile"></param>
        /// <returns></returns>
        public static int GetAssetItemIDFromAsset(int _assetID, IpdDataObject.PlaylistItem _PlaylistItem, bool _allowFile, System.Windows.Forms.Control _ParentForm)
        {
            // Defaults for the shortest overload: no restore action, then two local flags that are
            // passed by reference so the callee can change them without affecting this caller.
            RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist = CIPRemoteConstants.ActionRestoreForElemPlaylist.NONE;
            bool _multiSelection = false;
            bool _applyAll = true;
            // Forwards to the eight-argument overload by position: _multiSelection (false) fills
            // the ref applyall slot, the literal false fills multiSelection, and _applyAll (true)
            // fills the ref first-time-message flag.
            return GetAssetItemIDFromAsset(_assetID, _PlaylistItem, _allowFile, ref _ActionRestoreForElemPlaylist, _ParentForm,
                                           ref _multiSelection, false, ref _applyAll);
        }

        public static int GetAssetItemIDFromAsset(int _assetID, IpdDataObject.PlaylistItem _PlaylistItem, bool _allowFile, System.Windows.Forms.Control _ParentForm, bool _forceModeHiForAuxClip)
        {
            RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist = CIPRemoteConstants.ActionRestoreForElemPlaylist.NONE;
            bool _multiSelection = false;
            bool _applyAll = true;
            // Same positional mapping as the overload above, with _forceModeHiForAuxClip added as
            // the ninth argument.
            return GetAssetItemIDFromAsset(_assetID, _PlaylistItem, _allowFile, ref _ActionRestoreForElemPlaylist, _ParentForm,
                                           ref _multiSelection, false, ref _applyAll, _forceModeHiForAuxClip);
        }

        public static int GetAssetItemIDFromAsset(int _assetID, IpdDataObject.PlaylistItem _PlaylistItem, ref CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist,
            System.Windows.Forms.Control _ParentForm, ref bool _applyall, bool _multiSelection)
        {
            // A fresh local flag starts as true, so each call through this overload begins as if
            // no "no high content found" message has been shown yet.
            bool _firstTimeMessageNoHiContentFound = true;
            // _allowFile is always true through this overload and the next one.
            return GetAssetItemIDFromAsset(_assetID, _PlaylistItem, true,
            ref _ActionRestoreForElemPlaylist, _ParentForm, ref _applyall,
            _multiSelection, ref _firstTimeMessageNoHiContentFound);
        }

        public static int GetAssetItemIDFromAsset(int _assetID, IpdDataObject.PlaylistItem _PlaylistItem, ref CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist,
            System.Windows.Forms.Control _ParentForm, ref bool _applyall, bool _multiSelection, ref bool firstTimeMessageNoHiContentFound)
        {
            // Same as the previous overload, but the caller's own first-time flag is passed
            // through, so a message state can be shared across repeated calls.
            return GetAssetItemIDFromAsset(_assetID, _PlaylistItem, true,
            ref _ActionRestoreForElemPlaylist, _ParentForm, ref _applyall,
            _multiSelection, ref firstTimeMessageNoHiContentFound);
        }

        public static int GetAssetItemIDFromAsset(int _assetID, IpdDataObject.PlaylistItem _PlaylistItem, bool _allowFile, ref CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist,
            System.Windows.Forms.Control _ParentForm, ref bool _applyall, bool _multiSelection, ref bool firstTimeMessageNoHiContentFound)
        {
            // Adds false as the final argument of the nine-argument overload, which every overload
            // in this group reaches either directly or through this one.
            return GetAssetItemIDFromAsset(_assetID, _PlaylistItem, _allowFile,
            ref _ActionRestoreForElemPlaylist, _ParentForm, ref _applyall,
            _multiSelection, ref firstTimeMessageNoHiContentFound, false);
        }
        #endregion
    }
}
