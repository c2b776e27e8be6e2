/*
 * Reads AssetItem, Storage, Asset and MediaItem rows from the SQL database through the remote DB
 * wrapper. It uses them to build clip objects for thumbnails, map Louth IDs to AssetItem IDs and
 * back, list recording channels and tell whether an item is a train. Each method opens its own
 * connection from InfraFactoryDataAccess, runs its query and maps the rows into factory-made
 * objects, then in finally closes any reader before destroying the connection. Failures are logged
 * with m_LogType and turned into default results (NOT_OK codes, -1, null, false or partial lists)
 * rather than thrown. GetClipsForThumbnails calls itself to fetch the source clips of light clips
 * and links them through SourceClip.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static class of the AssetItem, made for different static methods that are called by others classes and/or addons.
    /// </summary>
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Get the list of clips in the database which corresponds to the submitted clip ID list.
        /// </summary>
        /// <param name="_TC">Timecode that will be used for the "This" object creation, if this timecode is not empty</param>
        /// <param name="_linkedTrains">List of linked trains</param>
        /// <param name="_assetItemIDs">List of assetItemIDs that need to be retreived.</param>
        /// <returns>List of clips with all the data required to build thumbnails.</returns>
        public List<IDAXFileClip> GetClipsForThumbnails(InfraLibrary.TimeCode _TC, List<int> _linkedTrains, params int[] _assetItemIDs)
        {
            string request = string.Empty;
            IInfraRemoteDb remoteDB = null;


            ReturnCode rReturn = ReturnCode.NOT_OK;
            // The reader is declared outside the try so the finally block can still close it if an
            // exception interrupts reading.
            SqlDataReader sqlReader = null;
            List<IDAXFileClip> _retList = new List<IDAXFileClip>();
            // Maps each light clip read from the rows to the AssetItem ID of its source, so that
            // all sources can be fetched in one follow-up query once the reader is closed; keying
            // on the clip object lets the same instance held in _retList receive SourceClip.
            Dictionary<IDAXFileClip, int> _lightClipSources = new Dictionary<IDAXFileClip, int>();
            try
            {
                // The connection is released only in the finally block, so it is still held while
                // the recursive call for light-clip sources opens its own connection below.
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipsForThumbnails", m_LogType);

                // When not connected, nothing is read, no error is logged and the list comes back
                // empty.
                if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Builds the IN list by appending each integer ID with a trailing comma and
                    // then dropping the last character; for IDs 5 and 9 the text goes from "
                    // IN(5,9," to " IN(5,9)".
                    string ids = " IN(";
                    for (int idx = 0; idx < _assetItemIDs.Length; idx++)
                    {
                        ids += _assetItemIDs[idx] + ",";
                    }
                    ids = ids.Remove(ids.Length - 1, 1) + ")";

                    // Rows are read by ordinal below, so the column order here matters: 0 is
                    // AI1.ID, 7 the TC-in, 9 MSListID, 10 and 11 the limits, 12 to 18 the storage
                    // connection fields, 22 IsLight and 23 SourceAssetItemId; DISTINCT collapses
                    // identical rows produced by the joins.
                    request = "SELECT DISTINCT AI1.ID, AI1.ClipMaterialID, AI1.ClipLouthID, NumUser, AI1.LsmID, AI1.Camera, AI1.VideoFormat, AI1.AssetItemTodTCIn, AI1.ProtectOut, MSListID, AI1.AssetItemTodLimitIn, AI1.AssetItemTodLimitOut, Storage.IpAddress, Storage.Port, Storage.IpAddress2, Storage.Port2, Storage.[User], Storage.Pass, Storage.SerialNumber, AI1.[Type], MediaItem.FullPath, AI2.DiffStatus, AI1.IsLight, AI1.SourceAssetItemId ";
                    // The left outer join keeps a clip even when no AssetItem sharing its
                    // MediaItem meets the IsMaster condition; DiffStatus (column 21) is then NULL
                    // and the clip's DiffStatus is left unset.
                    request += "FROM AssetItem AI1 LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.IsMaster=@3, Storage, Asset, MediaItem ";
                    request += "WHERE AI1.AssetID = Asset.ID ";
                    request += "AND AI1.MediaItemID = MediaItem.ID ";
                    request += "AND AI1.StorageID = Storage.ID ";
                    // Only items flagged online on storage whose State is not 1 are returned;
                    // requested IDs filtered out here are simply absent from the result, with
                    // nothing logged.
                    request += "AND Storage.State != 1 ";
                    request += "AND AI1.Online = 1 ";
                    request += "AND AI1.ID " + ids;
                    
                    // The trailing arguments are passed as query parameters; of them, only @3 is
                    // referenced in the text, in the IsMaster join condition.
                    if (remoteDB.Select(out sqlReader, request, 0,1,(byte)2) == ReturnCode.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // A new clip is created per row and filled only from non-NULL columns,
                            // so a NULL column leaves whatever the factory set, except XTNumUser,
                            // which is forced to 0.
                            IDAXFileClip tmp = FactoryPrivate.Instance.CreateIDAXFileClip();
                            tmp.IPClipID = sqlReader.GetInt32(0);
                            if (!sqlReader.IsDBNull(1)) { tmp.ClipMaterialID = sqlReader.GetString(1); }
                            if (!sqlReader.IsDBNull(2)) { tmp.ClipLouthID = sqlReader.GetString(2); }
                            if (!sqlReader.IsDBNull(3)) { tmp.XTNumUser = sqlReader.GetByte(3); } else { tmp.XTNumUser = 0; }
                            if (!sqlReader.IsDBNull(4)) { tmp.LSMID = sqlReader.GetInt16(4); }
                            if (!sqlReader.IsDBNull(5)) { tmp.Camera = sqlReader.GetString(5); }
                            if (!sqlReader.IsDBNull(6))
                            {
                                // Only the low three bits are kept, so a stored 0x0D becomes 0x05,
                                // and this masked value is the format used to build the timecodes
                                // below.
                                tmp.VideoFormat = sqlReader.GetByte(6);
                                tmp.VideoFormat &= 0x07;// get rid of TC and DF flag
                            }

                            // Create TC using the format from the clip, or using the DF submitted in parameters
                            if (_TC.IsNull)
                            {
                                // Create the TC list from the retreived timecode (AssetItemTodTCIn in the the database)

                                if (tmp.LSMID != 0)
                                {
                                    // Columns 7, 10 and 11 are read with GetInt64 without a NULL
                                    // check, so rows taking this branch must carry all three
                                    // values; LimitIn and LimitOut are filled only in this branch.
                                    tmp.TC = new TimeCode(tmp.VideoFormat);
                                    tmp.TC.FromDB((UInt64)sqlReader.GetInt64(7) /* AssetItemTodTCIn */);

                                    tmp.LimitIn = new TimeCode(tmp.VideoFormat);
                                    tmp.LimitIn.FromDB((UInt64)sqlReader.GetInt64(10) /* AssetItemTodLimitIn */);

                                    tmp.LimitOut = new TimeCode(tmp.VideoFormat);
                                    tmp.LimitOut.FromDB((UInt64)sqlReader.GetInt64(11) /* AssetItemTodLimitOut */);
                                }
                                else
                                {
                                    // Any special clip does not have any timecode.
                                    tmp.TC = TimeCode.Empty;
                                }
                            }
                            else
                            {
                                // A supplied timecode overrides the per-row values: every clip
                                // gets its own Clone of _TC, and LimitIn and LimitOut are not read
                                // from the database in this case.
                                tmp.TC = (TimeCode)_TC.Clone();
                            }

                            // HasLinkedClip is false only when MSListID is NULL and the clip ID is
                            // not in _linkedTrains; either condition alone marks it linked.
                            // _linkedTrains must not be null, or the exception is logged and only
                            // the clips read so far are returned.
                            if (sqlReader.IsDBNull(9) && !_linkedTrains.Contains(tmp.IPClipID))
                            {
                                tmp.HasLinkedClip = false;
                            }
                            else
                            {
                                tmp.HasLinkedClip = true;
                            }

                            // Storage connection details are copied into every clip, so each clip
                            // carries the addresses, ports, login and serial number of the storage
                            // it sits on.
                            if (!sqlReader.IsDBNull(12)) { tmp.xtIPAddress1 = sqlReader.GetString(12); }
                            if (!sqlReader.IsDBNull(13)) { tmp.xtPort1      = sqlReader.GetInt32(13); }
                            if (!sqlReader.IsDBNull(14)) { tmp.xtIPAddress2 = sqlReader.GetString(14); }
                            if (!sqlReader.IsDBNull(15)) { tmp.xtPort2      = sqlReader.GetInt32(15); }
                            if (!sqlReader.IsDBNull(16)) { tmp.xtLogin      = sqlReader.GetString(16); }
                            if (!sqlReader.IsDBNull(17)) { tmp.xtPassword   = sqlReader.GetString(17); }
                            if (!sqlReader.IsDBNull(18)) { tmp.LsmSerialNum = sqlReader.GetInt32(18); }
                            if (!sqlReader.IsDBNull(19)) { tmp.AssetItemType = (InfraLibrary.CIPRemoteConstants.AssetItemType)sqlReader.GetByte(19); } // Type
                            if (!sqlReader.IsDBNull(20)) { tmp.FullPath = sqlReader.GetString(20).Trim(); } // MediaItem Name
                            if (!sqlReader.IsDBNull(21)) { tmp.DiffStatus = sqlReader.GetByte(21); } // Diff status (lost master)
                            if (!sqlReader.IsDBNull(22)) 
                            { 
                                tmp.IsLight = sqlReader.GetBoolean(22); // Is the clip light ?
                                // A source ID is recorded only when IsLight is true and
                                // SourceAssetItemId is not NULL; light clips without one keep
                                // SourceClip unset.
                                if (tmp.IsLight && !sqlReader.IsDBNull(23)) { _lightClipSources[tmp] = sqlReader.GetInt32(23); } // Source AssetItemId (if clip is light)
                            }

                            _retList.Add(tmp);
                        }

                        // Closing and nulling here makes the later null checks and the finally
                        // block skip a second close.
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to retreive clip list");
                    }
                    // Closes a reader left behind when Select did not return OK.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                }

                // associate clip and clip source for light clips
                if (_lightClipSources.Count > 0)
                {
                    // Fetches all source clips in one query with the same _TC and _linkedTrains;
                    // that call in turn resolves the sources of any light clips among them before
                    // the links are made here.
                    List<IDAXFileClip> xdcamRetrievedSources = GetClipsForThumbnails(_TC, _linkedTrains, _lightClipSources.Values.ToArray());
                    foreach (KeyValuePair<IDAXFileClip, int> pair in _lightClipSources)
                    {
                        // Matches on IPClipID; a source dropped by the query filters (offline, or
                        // on storage with State 1) leaves the light clip's SourceClip unset.
                        IDAXFileClip sourceAss = xdcamRetrievedSources.FirstOrDefault(x => x.IPClipID == pair.Value);

                        if (sourceAss != null)
                        {
                            pair.Key.SourceClip = sourceAss;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and the method still returns _retList with every clip
                // added before the failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so a failure while closing or destroying is logged
                // rather than replacing the return value.
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return _retList;
        }

        /// <summary>
        /// Find the Louth ID for a clip corresponding to specific LSM SerialNumber, LsmID and Camera.
        /// </summary>
        /// <param name="_newAuxTrackClip">Clip</param>
        /// <returns>Code error and Louth ID</returns>
        public ReturnCodeGeneric<string> GetClipLouthId(IDAIDLSMEx _newAuxTrackClip)
        {
            IInfraRemoteDb    p_dbConnection = null;
            // Starts as NOT_OK with an empty string; only a non-null, non-DBNull scalar switches
            // it to OK.
            ReturnCodeGeneric<string> rCode  = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);
            object res = null;

            try
            {
                // Unlike the other lookups, the connection Status is not checked here; the outcome
                // of Scalar alone decides the result.
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTrainLouthID", m_LogType);


                // Scalar yields one value, so if several online items match this serial, LsmID and
                // camera, a single Louth ID comes back; Online and Type are both bound to the byte
                // 1, and the three key values are converted from the clip's .Value fields before
                // binding.
                if (p_dbConnection.Scalar(out res, "SELECT ClipLouthID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Online = @4 AND Type=@5", Convert.ToInt32(_newAuxTrackClip.LsmSerialNum.Value), Convert.ToInt16(_newAuxTrackClip.LsmID.Value), Convert.ToString(_newAuxTrackClip.Camera.Value), (byte)1, (byte)1) == ReturnCode.OK)
                {
                    // Both a missing value and a database NULL leave the result NOT_OK with an
                    // empty string.
                    if (res != null && res != DBNull.Value)
                    {
                        rCode.ReturnValue = Convert.ToString(res);
                        rCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rCode;
        }

        /// <summary>
        /// Find the Louth ID for a clip corresponding to specific LSM SerialNumber, LsmID and Camera.
        /// </summary>
        /// <param name="_lsmSerialNum">LSM Serial Number</param>
        /// <param name="_cam">Camera</param>
        /// <returns>Code error and train Louth ID</returns>
        public ReturnCodeGeneric<string> GetTrainLouthID(uint _lsmSerialNum, char _cam)
        {
            string request = string.Empty;
            IInfraRemoteDb p_dbConnection = null;
            ReturnCode rCode;
            SqlDataReader p_sqlReader = null;
            // Callers get NOT_OK with an empty string when nothing matches, the query fails, the
            // connection is down or an exception is caught.
            ReturnCodeGeneric<string> rReturn = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, "");

            try
            {
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTrainLouthID", m_LogType);

                if (p_dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Selects the LsmID 0 rows for the given serial and camera, restricted to the
                    // Type and Status bound as @3 and @4.
                    request = "Select ClipLouthID from AssetItem where LsmSerialNum = @1 and LsmID = 0 and Camera = @2 and Type =@3 and Status = @4";

                    rCode = p_dbConnection.Select(out p_sqlReader, request, _lsmSerialNum, _cam, (byte)CIPRemoteConstants.AssetItemType.Clip, (byte)1);

                    if (rCode == InfraLibrary.ReturnCode.OK)
                    {
                        // Every row is read and each non-NULL Louth ID overwrites the previous
                        // one, so rows holding "A" then "B" give "B".
                        while (p_sqlReader.Read())
                        {
                            if (p_sqlReader.IsDBNull(0) == false)
                            {
                                rReturn.ReturnValue = p_sqlReader.GetString(0);
                                rReturn.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }

                    if (p_sqlReader != null)
                    {
                        p_sqlReader.Close();
                        p_sqlReader = null;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed, so it never
                    // outlives the connection it reads from.
                    if (p_sqlReader != null)
                    {
                        p_sqlReader.Close();
                        p_sqlReader = null;
                    }
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rReturn;
        }

        /// <summary>
        /// Find the clip ID with retreiving information from the data base using the Louth ID.
        /// </summary>
        /// <param name="_louthID">Louth ID of the clip</param>
        /// <returns>Error code and clip ID</returns>
        public ReturnCodeGeneric<int> GetIdFromLouthID(string _louthID)
        {
            string request = string.Empty;
            IInfraRemoteDb p_dbConnection = null;
            ReturnCode rCode = ReturnCode.NOT_OK;
            object res = null;

            // -1 with NOT_OK is returned when no item has this Louth ID, the value is not an int,
            // the connection is down or anything throws.
            ReturnCodeGeneric<int> rReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1); 

            try
            {
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdFromLouthID", m_LogType);

                if (p_dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // There is no Type filter, so an AssetItem of any type with this Louth ID can
                    // match; GetClipXTIdFromLouthID differs only by restricting to Type Clip.
                    request = "select ID from AssetItem where ClipLouthID = @1";

                    rCode = p_dbConnection.Scalar(out res, request, _louthID);

                    if (rCode == InfraLibrary.ReturnCode.OK)
                    {
                            // The is int test rejects null, DBNull and any non-int value in one
                            // check.
                            if (res != null && res is int)
                            {
                                rReturn.ReturnValue = (int)res;
                                rReturn.ReturnCode = ReturnCode.OK;
                            }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rReturn;
        }

        /// <summary>
        /// Find the clip ID with retreiving information from the data base using the Louth ID.
        /// </summary>
        /// <param name="_louthID">Louth ID of the clip</param>
        /// <returns>Error code and clip ID</returns>
        public ReturnCodeGeneric<int> GetClipXTIdFromLouthID(string _louthID)
        {
            string request = string.Empty;
            IInfraRemoteDb p_dbConnection = null;
            ReturnCode rCode = ReturnCode.NOT_OK;
            object res = null;

            ReturnCodeGeneric<int> rReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdFromLouthID", m_LogType);

                if (p_dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Same lookup as GetIdFromLouthID plus Type = Clip, so items of other types
                    // are ignored even when they carry this Louth ID.
                    request = "select ID from AssetItem where ClipLouthID = @1 and Type = @2";

                    rCode = p_dbConnection.Scalar(out res, request, _louthID, (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType.Clip);

                    if (rCode == InfraLibrary.ReturnCode.OK)
                    {
                        if (res != null && res is int)
                        {
                            rReturn.ReturnValue = (int)res;
                            rReturn.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rReturn;
        }


        /// <summary>
        /// Return recorder and channel list from database.
        /// </summary>
        /// <returns>Recorder and Channel List & Status Code</returns>
        public ReturnCodeGeneric<List<IDAPlaylistChannelInfos>> GetRecorderListFromDB()
        {
            string request = string.Empty;
            IInfraRemoteDb p_dbConnection = null;
            ReturnCode rCode = ReturnCode.NOT_OK;
            SqlDataReader p_sqlReader = null;
            // The value stays null with NOT_OK unless the query succeeds; a successful query with
            // no rows gives OK and an empty list.
            ReturnCodeGeneric<List<IDAPlaylistChannelInfos>> rGeneric = new ReturnCodeGeneric<List<IDAPlaylistChannelInfos>>(ReturnCode.NOT_OK, null);
            List<IDAPlaylistChannelInfos> myList = new List<IDAPlaylistChannelInfos>();
            try
            {
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRecorderListFromDB", m_LogType);

                if (p_dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Read by ordinal below: 0 LsmSerialNum, 1 Camera, 2 AssetItem.Name, 3
                    // Storage.NumUser, 4 Storage.Name, 5 Storage.SerialNumber.
                    request = "select AssetItem.LsmSerialNum,AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name, Storage.SerialNumber,AssetItem.Online ";
                    request += "from AssetItem,Storage ";
                    request += "where AssetItem.LsmSerialNum = Storage.SerialNumber ";
                    // Only rows with LsmID 0 are listed, joined to their storage through the LSM
                    // serial number.
                    request += "and (AssetItem.LsmID = 0) AND ";
                    // The online flag and the ONLINE storage state are written into the text as
                    // numbers rather than bound as parameters.
                    request += "(AssetItem.Online = " + (byte)1 + ") and (Storage.State =" + System.Convert.ToByte(InfraLibrary.CIPRemoteConstants.StorageState.ONLINE) + ") " ;// recorderOnly
                    // The user manager's AssetItemClause is inserted as is to narrow the rows;
                    // Mode and Type are bound as @1 and @2 from the Select call below, and cameras
                    // equal to a single space are excluded.
                    request += " AND " + DAStatic.Instance.UserManager.AssetItemClause + " AND (AssetItem.Camera <> ' ') AND (AssetItem.Mode = @1) AND (AssetItem.Type = @2) ";// mode enregistrement (0)
                    // This ordering fixes the order of the returned list: by NumUser, then serial,
                    // then camera.
                    request += "order by Storage.NumUser, AssetItem.LsmSerialNum,AssetItem.Camera";

                    rCode = p_dbConnection.Select(out p_sqlReader, request, (byte)CIPRemoteConstants.DBAssetItem.Mode.RECORDING, (byte)CIPRemoteConstants.AssetItemType.Clip);
                    if (rCode == InfraLibrary.ReturnCode.OK)
                    {
                        while (p_sqlReader.Read())
                        {
                            // The camera is trimmed first; its first character then gives the
                            // channel number through GetCameraID.
                            string sCam = p_sqlReader.GetString(1);// cam
                            sCam = sCam.Trim();
                            string defaultName = "";
                            string channelName;
                            IDAPlaylistChannelInfos tmpOut = FactoryPrivate.Instance.CreateIDAPlaylistChannelInfos();
                            tmpOut.ChannelNum = (int)InfraLibrary.MulticamUtilities.GetCameraID(sCam[0]);
                            // DefaultName joins the two-digit NumUser, the trimmed storage name
                            // and REC plus the channel number, so NumUser 3, storage name "SRV "
                            // and channel 2 give "03_SRV_REC2".
                            defaultName = p_sqlReader.GetByte(3).ToString("00") + "_" + p_sqlReader.GetString(4).Trim() + "_REC" + tmpOut.ChannelNum;
                           
                            // Si la colonne ChannelName est vide, on y met DefaultName sinon on met ChannelName
                            if (p_sqlReader.IsDBNull(2) == false)
                            {
                                channelName = p_sqlReader.GetString(2);
                            }
                            else
                                channelName = defaultName;
                            
                                
                            // Only a NULL Name falls back to DefaultName; a blank Name trims to an
                            // empty ChannelName.
                            channelName = channelName.Trim();
                            
                            tmpOut.DefaultName = defaultName;
                            tmpOut.PlayerLiveTrainCamera = sCam;
                            tmpOut.PlayerLiveTrainLsmSN = (UInt32)p_sqlReader.GetInt32(0);
                            tmpOut.ChannelName = channelName;
                            tmpOut.LockRoutageMachineNum = p_sqlReader.GetByte(3); // on doit locker sur le numero unique du serveur
                            // RoutageMachineNum takes the storage serial number while
                            // LockRoutageMachineNum takes NumUser; the LSM serial is stored twice,
                            // as PlayerLiveTrainLsmSN and LsmSerialNumber.
                            tmpOut.RoutageMachineNum = (UInt32)p_sqlReader.GetInt32(5);
                            tmpOut.LsmSerialNumber = (UInt32)p_sqlReader.GetInt32(0);
                            myList.Add(tmpOut);
                        }

                        rGeneric.ReturnValue = myList;
                        rGeneric.ReturnCode = ReturnCode.OK;
                    }

                    if (p_sqlReader != null)
                    {
                        p_sqlReader.Close();
                        p_sqlReader = null;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (p_sqlReader != null)
                    {
                        p_sqlReader.Close();
                        p_sqlReader = null;
                    }
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rGeneric;
        }

        /// <summary>
        /// Return channel infos of one recorder with the louth id of the recorder.
        /// </summary>
        /// <param name="_recorderLouthID">LouthID of the recorder.</param>
        /// <returns>Channel infos.</returns>
        public ReturnCodeGeneric<IDAPlaylistChannelInfos> GetChannelFromRecLouthID(string _recorderLouthID)
        {
            string request = string.Empty;
            IInfraRemoteDb p_dbConnection = null;
            // The result carries the Select return code and the channel, so OK with a null value
            // means the query ran but no row had this Louth ID.
            ReturnCodeGeneric<IDAPlaylistChannelInfos> rCode = new ReturnCodeGeneric<IDAPlaylistChannelInfos>(ReturnCode.NOT_OK, null);
            SqlDataReader p_sqlReader = null;
            IDAPlaylistChannelInfos chann = null;
            try
            {
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetChannelFromRecLouthID", m_LogType);

                if (p_dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    request = "select AssetItem.LsmSerialNum,AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name, Storage.SerialNumber ";
                    // Same columns as GetRecorderListFromDB, but selected only by ClipLouthID,
                    // with no LsmID, online, state or user filter.
                    request += "from AssetItem,Storage where AssetItem.LsmSerialNum = Storage.SerialNumber and ClipLouthID = @1";

                    rCode.ReturnCode = p_dbConnection.Select(out p_sqlReader, request, _recorderLouthID);

                    // The cast reads back the ReturnCode stored just above in the generic result.
                    if ((ReturnCode)rCode == InfraLibrary.ReturnCode.OK)
                    {
                        // When several rows match, a new object is built for each and only the
                        // last one is kept.
                        while (p_sqlReader.Read())
                        {
                            chann = DAFactory.Instance.CreateIDAPlaylistChannelInfos("GetChannelFromREcLouthID");
                            chann.LsmSerialNumber = (UInt32)p_sqlReader.GetInt32(0);
                            // Fields are derived as in GetRecorderListFromDB, except that the
                            // camera is not trimmed before its first character is taken or before
                            // it is stored in PlayerLiveTrainCamera, and LockRoutageMachineNum is
                            // not filled.
                            chann.ChannelType = 0;
                            chann.ChannelNum = (int)InfraLibrary.MulticamUtilities.GetCameraID(p_sqlReader.GetString(1)[0]);
                            chann.DefaultName = p_sqlReader.GetByte(3).ToString("00") + "_" + p_sqlReader.GetString(4).Trim() + "_REC" + chann.ChannelNum;
                            // The fallback to DefaultName happens only for a NULL Name; a non-NULL
                            // Name is trimmed.
                            chann.ChannelName = p_sqlReader.IsDBNull(2) ? chann.DefaultName : p_sqlReader.GetString(2).Trim();
                            chann.RoutageMachineNum = (UInt32)p_sqlReader.GetInt32(5);
                            chann.PlayerLiveTrainCamera = p_sqlReader.GetString(1);
                            chann.PlayerLiveTrainLsmSN = chann.LsmSerialNumber;
                        }
                        rCode.ReturnValue = chann;
                    }
                    if (p_sqlReader != null)
                    {
                        p_sqlReader.Close();
                        p_sqlReader = null;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (p_sqlReader != null)
                    {
                        p_sqlReader.Close();
                        p_sqlReader = null;
                    }
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rCode;
        }

        /// <summary>
        /// Returns if clip is a train or not
        /// </summary>
        /// <param name="_assetItemId">AssetItem id</param>
        /// <returns>True if is a train, else false</returns>
        public bool IsATrain(int _assetItemId)
        {
            string request = string.Empty;
            IInfraRemoteDb p_dbConnection = null;
            ReturnCode rCode = ReturnCode.NOT_OK;
            object res = null;
            // Starts as false, so a failed connection, a failed query or an exception reads the
            // same as an item that is not a train.
            bool rReturn = false;

            try
            {
                p_dbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsATrain", m_LogType);

                if (p_dbConnection.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Counts rows with this ID that have Type Clip and LsmID 0; any count above
                    // zero means true.
                    request = "select Count(0) from AssetItem where ID = @1 and Type = @2 and LsmID = 0";

                    rCode = p_dbConnection.Scalar(out res, request, _assetItemId, (byte)CIPRemoteConstants.AssetItemType.Clip);

                    if (rCode == InfraLibrary.ReturnCode.OK)
                    {
                        // The count comes back as an object; anything that is not a positive int,
                        // including null or DBNull, gives false.
                        if (res == null || res == DBNull.Value || !(res is int) || ((int)res) <= 0)
                        {
                            rReturn = false;
                        }
                        else
                        {
                            rReturn = true;
                        }
                    }
                    else
                    {
                        // A failed select is logged here and the method still returns false.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "IsATrain - Error during select in Clip");
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (p_dbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(p_dbConnection);
                        p_dbConnection = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return rReturn;
        }
    }
}
