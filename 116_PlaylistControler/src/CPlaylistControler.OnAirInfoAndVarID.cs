/*
 * Looks up playlist, asset, clip and slot data for the playlist controller, and refreshes the
 * on-air, cued and loaded flags on the current playlist's elements. Most methods are static. Each
 * one opens its own CIpRemoteDb object, runs one or two parameterized queries, reads the result,
 * and releases the reader and the database object in a finally block. Exceptions are logged
 * through m_LogType rather than thrown, so callers get a default value (0, -1, true, false, an
 * empty string or a partly filled list) on failure. The VarID lookups order the matching playlist
 * IDs by the caller's list of serial numbers. SetOnairInfo is the only instance method, and it
 * also records the on-air and cued elements in m_elemOnAir and m_elemCued.
 */
using System;
using System.Collections.Generic;
using RenlaNix;

namespace PlaylistControler
{
    public partial class CPlaylistControler : MonitoringManager.IMonitorable, PlayerControler.IChannelView
    {
        #region methodes public
        /// <summary>
        /// Collects every non-null AssetID linked to the given log ID, in the order the reader
        /// returns them. Any exception is logged and the list gathered up to that point is
        /// returned, so a failure part-way can yield a partial or empty list instead of an error.
        /// </summary>
        public static List<int> GetLogAssets(int _logId)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            List<int> assetList = new List<int>();

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetLogAsset", m_LogType);
                const string SELECT_ASSET_WITH_LOG_ID = "Select AssetID from LogAsset where LogID = @1";

                // The reader comes back through the ref argument, and the loop reads it directly
                // without checking Select's return code; any exception that follows is caught
                // below.
                ipRemoteDatabase.Select(ref dataReader, SELECT_ASSET_WITH_LOG_ID, _logId);
                while (dataReader.Read())
                {
                    // Rows with a NULL AssetID are skipped instead of being turned into a value,
                    // so the list holds only real IDs.
                    if (!dataReader.IsDBNull(0))
                    {
                        assetList.Add(dataReader.GetInt32(0));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The reader is closed before the database object is destroyed, so the reader is
                // released before the object that produced it. The inner try keeps a cleanup
                // failure from escaping the method; it is only logged.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return assetList;
        }

        #endregion

        #region methodes private
        /// <summary>
        /// Walks every element of this playlist once and sets three flags on each: loaded on the
        /// control panel, currently on air, and next (cued). Along the way it stores the matching
        /// on-air and cued elements in m_elemOnAir and m_elemCued. Those two fields are replaced
        /// with fresh objects on every call, so a previous match never survives a refresh in which
        /// it is no longer found. _InfoPlayer is only tested for null; a null value clears both
        /// on-air flags on every element.
        /// </summary>
        private void SetOnairInfo(IpdDataObject.InfoPlayer _InfoPlayer)
        {
            try
            {
                // With no element list, nothing is touched, and m_elemOnAir and m_elemCued keep
                // their previous objects.
                if (null != this.PlaylistElem)
                {
                    m_elemOnAir = new IpdDataObject.PlaylistCtrlPlaylistElem();
                    m_elemCued = new IpdDataObject.PlaylistCtrlPlaylistElem();
                    for (int i = 0; i < this.PlaylistElem.Count; i++)
                    {
                        //Information for ElemLoadedOnControlPanel
                        if (PlaylistItem.ID.Value == global::PlayerControler.CPlayerControler.ElemPlaylistLoaded_PlaylistItemID && this.PlaylistElem[i].Value.ID.Value == global::PlayerControler.CPlayerControler.ElemPlaylistLoaded_PlaylistElemID)
                        {
                            // An element counts as loaded only when both IDs match the values held
                            // statically by CPlayerControler: this playlist's ID against
                            // ElemPlaylistLoaded_PlaylistItemID, and the element's ID against
                            // ElemPlaylistLoaded_PlaylistElemID. An element with the same ID in
                            // another playlist is therefore not marked.
                            this.PlaylistElem[i].Value.ElemLoadedOnControlPanel.Value = true;

                        }
                        else
                        {
                            this.PlaylistElem[i].Value.ElemLoadedOnControlPanel.Value = false;
                        }

                        // On-air and next flags are maintained only while a player controller
                        // exists, is linked to PGM and a player info object was supplied.
                        // Otherwise the else branch below forces both flags false on every
                        // element.
                        if (null != m_PlayerControler && m_PlayerControler.IsLinkedToPGM && null != _InfoPlayer)
                        {
                            //Information for isCurrentElemOnAir
                            if (m_PlayerControler.CurrentElemIDONAIR > 0 && this.PlaylistElem[i].Value.ID.Value == m_PlayerControler.CurrentElemIDONAIR)
                            {
                                // A CurrentElemIDONAIR of zero or below means nothing is on air,
                                // so no element matches. If several elements share the on-air ID,
                                // the last one in list order ends up in m_elemOnAir.
                                this.PlaylistElem[i].Value.isCurrentElemOnAir.Value = true;
                                m_elemOnAir = this.PlaylistElem[i].Value;
                            }
                            else if (this.PlaylistElem[i].Value.isCurrentElemOnAir.Value)
                            {
                                // The flag is cleared only when it is currently set, so an element
                                // that was already off is not written to again.
                                this.PlaylistElem[i].Value.isCurrentElemOnAir.Value = false;
                            }


                            //Information for  isNextElemOnAir
                            if (m_PlayerControler.NextElemIDONAIR > 0 && this.PlaylistElem[i].Value.ID.Value == m_PlayerControler.NextElemIDONAIR)
                            {
                                // Same rule as the on-air flag: NextElemIDONAIR must be positive,
                                // and the last matching element in list order becomes m_elemCued.
                                this.PlaylistElem[i].Value.isNextElemOnAir.Value = true;
                                m_elemCued = this.PlaylistElem[i].Value;

                            }
                            else if (this.PlaylistElem[i].Value.isNextElemOnAir.Value)
                            {
                                this.PlaylistElem[i].Value.isNextElemOnAir.Value = false;

                            }
                        }
                        else
                        {
                            // With no linked player, no element may keep an on-air or next marker
                            // left from an earlier refresh.
                            this.PlaylistElem[i].Value.isCurrentElemOnAir.Value = false;
                            this.PlaylistElem[i].Value.isNextElemOnAir.Value = false;
                        }
                    }

                    // m_elemOnAir is replaced in the loop only by an element whose ID equalled
                    // CurrentElemIDONAIR, which had to be above zero. A positive ID here therefore
                    // means an on-air element was found, and only then are the on-air times
                    // recomputed.
                    if (m_elemOnAir.ID.Value > 0)
                    {
                        this.SetOnAirTimes();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region public static

        public static bool CheckPlaylistPositionCoherence(IpdDataObject.PlaylistItem _playlist)
        {
            return true;
        }

        /// <summary>
        /// Counts the PlaylistElem rows for the given playlist ID. The default is empty, so the
        /// method reports a playlist as empty unless the scalar query succeeds and returns a count
        /// above zero. A failed query, a NULL result or an exception all leave it reported as
        /// empty.
        /// </summary>
        private bool IsPlaylistEmpty(int _PlaylistID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            object ret = null;
            bool bIsEmpty = true;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemCount", m_LogType);

                const string SELECT_COUNT_PLAYLIST_ELEM_FROM_PLAYLISTITEM_ID = "Select count(*) from PlaylistElem where PlaylistItemID = @1";
                // COUNT(*) comes back from SQL Server as an int, which is why the result is tested
                // as Int32 before the cast. Example: a count of 3 sets bIsEmpty to false; a count
                // of 0 leaves it true.
                if ((TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Scalar(ref ret, SELECT_COUNT_PLAYLIST_ELEM_FROM_PLAYLISTITEM_ID, _PlaylistID)) &&
                    (ret != System.DBNull.Value) && (ret is Int32) && ((Int32)ret > 0))
                {
                    bIsEmpty = false;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return bIsEmpty;
        }

        /// <summary>
        /// Looks up the Camera column of the AssetItem with this ClipLouthID and converts its first
        /// non-blank character to a camera number with CUtilities.GetCameraID. The result is 0 when
        /// no row is found, when the value is NULL or not a string, or when an exception occurs.
        /// </summary>
        public static byte GetCamFromClipLouthID(string _ClipLouthID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            object ret = null;
            byte CamNum = 0;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetCamFromClipLouthID", m_LogType);

                const string SELECT_CAM_FROM_LOUTHID = "Select Camera from AssetItem where ClipLouthID = @1";
                if ((TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Scalar(ref ret, SELECT_CAM_FROM_LOUTHID, _ClipLouthID)) &&
                    (ret != System.DBNull.Value) && (ret is String))
                {
                    // Only the first character after trimming is used. A camera value that is
                    // empty or all blanks makes the [0] index throw; that exception is caught and
                    // logged, and CamNum stays 0.
                    CamNum = CUtilities.GetCameraID(((String)ret).Trim()[0]);
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return CamNum;
        }

        /// <summary>
        /// Finds the lowest free slot number in the ten-slot block starting at _Page for one serial
        /// number. A slot is free when no PlaylistItem and no TimeLine on that serial uses it and
        /// the caller has not excluded it. Example: with _Page 20, playlists using 20, TimeLines
        /// using 21 and 22 in the exclusion list, the search tests 20, 21 and 22 and returns 23.
        /// When all ten slots are taken or excluded, or an exception occurs, the result is -1.
        /// </summary>
        public static short CheckPremierEmplacementLibre(short _Page, int _LsmSerialNum, List<short> _LsmPlaylistNumNotToUsed)
        {
            List<short> r = new List<short>();
            System.Data.SqlClient.SqlDataReader reader = null;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            short ret = -1;

            try
            {
                rdb = new CIpRemoteDb.CIpRemoteDb("CheckPremierEmplacementLibre", m_LogType);

                //Playlist
                const string SELECT_LSMPLAYLISTNUM_PLAYLISTITEM_FROM_LSMSERIALNUM = "SELECT LsmPlaylistNum FROM PlaylistItem WHERE (LsmPlaylistNum >= @1) AND (LsmPlaylistNum < @2) AND (LsmSerialNum = @3)";
                // The upper bound is exclusive, so only numbers _Page through _Page + 9 are read,
                // matching the range the search loop scans below.
                if (TorvoLinReturnCode.General.Default.OK == rdb.Select(ref reader, SELECT_LSMPLAYLISTNUM_PLAYLISTITEM_FROM_LSMSERIALNUM, _Page, (_Page + 10), _LsmSerialNum))
                {
                    while (reader.Read())
                    {
                        r.Add(reader.GetInt16(0));
                    }
                }

                //TimeLine
                const string SELECT_TIMELINENUM_TIMELINE_FROM_LSMSERIALNUM = "SELECT LsmTimeLineNum FROM TimeLine WHERE (LsmTimeLineNum >= @1) AND (LsmTimeLineNum < @2) AND (LsmSerialNum = @3)";
                // Playlist and TimeLine numbers share the same slot space, so TimeLine numbers are
                // added to the same used list. A slot taken by either one is skipped.
                if (TorvoLinReturnCode.General.Default.OK == rdb.Select(ref reader, SELECT_TIMELINENUM_TIMELINE_FROM_LSMSERIALNUM, _Page, (_Page + 10), _LsmSerialNum))
                {
                    while (reader.Read())
                    {
                        r.Add(reader.GetInt16(0));
                    }
                }

                int i;
                // The scan runs in ascending order and stops at the first slot that is in neither
                // list, so the lowest free number wins.
                for (i = _Page; i < (_Page + 10); i++)
                {
                    if (false == r.Contains((short)i))
                    {
                        if (false == _LsmPlaylistNumNotToUsed.Contains((short)i))
                        {
                            ret = (short)i;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }

        public static int getCorrespondingHiAssetItem(int _assetItemID)
        {
            // The input ID is the fallback in three cases: the item cannot be loaded, it is
            // neither in Restore mode nor of RESTORE type, or the lookup query fails. Callers can
            // therefore pass any asset item ID and get it back unchanged when no mapping applies.
            int hiassetitemid = _assetItemID;
            try
            {
                IpdDataObject.AssetItem assetItem = new IpdDataObject.AssetItem();
                assetItem.ID.Value = _assetItemID;
                // LoadFromDB is called with false and fills the item from its ID; a false return
                // keeps the original ID as the result.
                if (assetItem.LoadFromDB(false))
                {
                    //On teste que l'assetitem soit vraiment un back-up
                    if (assetItem.Mode.Value.Equals(RenlaNix.CIPRemoteConstants.Mode.Restore) || (assetItem.Type.Value.Equals(RenlaNix.CIPRemoteConstants.AssetItemType.RESTORE)))
                    {
                        //On lance la procedure de recherche de l'asstitem correspondant. Celui-ci doit :
                        // - être en mode Lsm (donc un vrai enregistrement)
                        // - être sur un storage On, afin de ne pas freezer l'appli dans la recherche DB.
                        CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
                        System.Data.SqlClient.SqlDataReader dataReader = null;

                        try
                        {
                            ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("getCorrespondingHiAssetItem", m_LogType);

                            const string SELECT_ASSETITEM_ID_ASSETITEM_STORAGE_REF_ASSETID = "Select AssetItem.ID from AssetItem,Storage where AssetItem.Mode = @1 and AssetID = @2 and AssetItem.Type = @4 and Storage.SerialNumber = AssetItem.LsmSerialNum and Storage.State = @3";
                            if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_ASSETITEM_ID_ASSETITEM_STORAGE_REF_ASSETID, (byte)RenlaNix.CIPRemoteConstants.Mode.Lsm, assetItem.AssetID.Value, (byte)RenlaNix.CIPRemoteConstants.StorageState.Online, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.SHOW))
                            {
                                // A successful query with no matching row sets the result to -1,
                                // unlike the other failure paths, which keep the input ID. Callers
                                // can use this to tell "backup with no live counterpart" apart
                                // from "not a backup".
                                if (dataReader.Read())
                                {
                                    hiassetitemid = dataReader.GetInt32(0);
                                }
                                else
                                {
                                    hiassetitemid = -1;
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                        }
                        finally
                        {
                            try
                            {
                                if (dataReader != null)
                                {
                                    dataReader.Close();
                                    dataReader = null;
                                }

                                if (ipRemoteDatabase != null)
                                {
                                    ipRemoteDatabase.Destroy();
                                    ipRemoteDatabase = null;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return hiassetitemid;
        }

        /// <summary>
        /// Reads AssetItem.AudioType for the clip with this ClipLouthID. An empty ID skips the
        /// query and returns 0. A null ID throws on Length, is caught, and also gives 0, as does a
        /// missing or NULL value.
        /// </summary>
        public static byte GetAudioType(string _louthID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            object ret = null;
            byte amode = 0;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetAudioType", m_LogType);

                if ((_louthID.Length > 0) && (null != ipRemoteDatabase))
                {
                    const string SELECT_AUDIOTYPE_ASSETITEM_REF_LOUTHID = "SELECT AssetItem.AudioType FROM AssetItem WHERE (ClipLouthID = @1)";
                    if ((TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Scalar(ref ret, SELECT_AUDIOTYPE_ASSETITEM_REF_LOUTHID, _louthID)) && (ret != System.DBNull.Value))
                    {
                        // Convert.ToByte throws for values outside 0 to 255. That exception is
                        // caught below and amode stays 0.
                        amode = System.Convert.ToByte(ret);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return amode;
        }

        /// <summary>
        /// Same lookup as the string overload, but keyed on the AssetItem ID. IDs of zero or below
        /// return 0 without touching the database, and conversion or query failures also yield 0.
        /// </summary>
        public static byte GetAudioType(int _AssetItemID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            object ret = null;
            byte amode = 0;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetAudioType", m_LogType);

                if ((_AssetItemID > 0) && (null != ipRemoteDatabase))
                {
                    const string SELECT_AUDIOTYPE_ASSETITEM_REF_ID = "SELECT AssetItem.AudioType FROM AssetItem WHERE (ID = @1)";
                    if ((TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Scalar(ref ret, SELECT_AUDIOTYPE_ASSETITEM_REF_ID, _AssetItemID)) && (ret != System.DBNull.Value))
                    {
                        amode = System.Convert.ToByte(ret);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return amode;
        }

        /// <summary>
        /// Builds a configuration key from the first eight characters of _charParam plus the effect
        /// duration that GetFiedEffectDurationOfTag derives from the same array. Any exception,
        /// including an array shorter than eight or a null array, is logged and gives an empty
        /// string.
        /// </summary>
        public static string GetConfig(char[] _charParam)
        {
            try
            {
                string configKey = "";

                for (int i = 0; i < 8; i++)
                {
                    // Each character is cast to byte, which keeps only its low eight bits. Its
                    // decimal text is appended with no separator. Example: character codes 1, 2,
                    // 0, 0, 0, 0, 0, 10 give "12000000" + "10" = "1200000010" before the duration
                    // is added.
                    configKey += ((byte)_charParam[i]).ToString();
                }

                short EffectDurations = GetFiedEffectDurationOfTag(_charParam);
                // The duration goes at the end as decimal text. A duration of 25 turns
                // "1200000010" into "120000001025".
                configKey += EffectDurations.ToString();

                return configKey;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return "";
            }
        }

        /// <summary>
        /// Tells whether an online PlaylistItem with this VarID exists on the given serial number.
        /// Only the first row returned is examined, and the result is true only when that row's ID
        /// is non-NULL and above zero. No row, a failed query or an exception all give false.
        /// </summary>
        public static bool IsPlaylistOnlineBasedOnVarID(string _varID, int _lsmSN)
        {
            // Initialize variables
            bool bIsOnVar_True = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("IsPlaylistOnlineBasedOnVarID", m_LogType);

                const string SELECT_PLAYLIST_ID_REF_VARID_AND_LSM_SERIAL_NUM = "Select ID from PlaylistItem where VarID = @1" +
                                                                                       " AND LsmSerialNum = @2 and SQLStatus = @3";

                // The && chain short-circuits: Read is called only after a successful Select, and
                // the ID is checked only when a row was actually read.
                if ((TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader,
                                                                            SELECT_PLAYLIST_ID_REF_VARID_AND_LSM_SERIAL_NUM, _varID, _lsmSN, RenlaNix.CIPRemoteConstants.SQLStatus.ONLINE))
                    && (dataReader.Read()) && (!dataReader.IsDBNull(0) && dataReader.GetInt32(0) > 0))
                {
                    bIsOnVar_True = true;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return bIsOnVar_True;
        }

        public static bool ExistVarIdInThisXT(string _varID, int _XtSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            object ret = null;
            bool bExist_True = false;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("ExistVarIdInThisXT", m_LogType);

                const string SELECT_ID_REF_VARID = "Select count(*) from PlaylistItem where VarID = @1 and SQLStatus = @2 and LsmSerialNum = @3 ";
                // A query that does not return OK leaves the result false, the same as a zero
                // count.
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Scalar(ref ret, SELECT_ID_REF_VARID, _varID, RenlaNix.CIPRemoteConstants.SQLStatus.ONLINE, _XtSerialNum))
                {
                    if ((ret != System.DBNull.Value) && (ret is Int32) && ((Int32)ret > 0))
                    {
                        bExist_True = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return bExist_True;
        }

        /// <summary>
        /// Returns the LsmSerialNum of the playlist with this ID, but only while that playlist is
        /// online. The default is 0 when no online row exists, the value is NULL, or the query
        /// fails.
        /// </summary>
        public static int GetPlaylistLsmSerialNum(int _plID)
        {
            // Initialize variables
            int varLsmSerialNum = 0;
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetPlaylistWithThisVarID", m_LogType);

                const string SELECT_LSM_SERIAL_NUM_REF_ID_AND_SQL_STATUS = "Select LsmSerialNum from PlaylistItem where ID = @1 and SQLStatus = @2";
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_LSM_SERIAL_NUM_REF_ID_AND_SQL_STATUS, _plID, RenlaNix.CIPRemoteConstants.SQLStatus.ONLINE))
                {
                    // Every row is read, and each non-NULL value overwrites the previous one, so
                    // if several rows match, the last one read decides the result.
                    while (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                        {
                            varLsmSerialNum = dataReader.GetInt32(0);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return varLsmSerialNum;
        }

        /// <summary>
        /// Returns the IDs of online playlists that share this VarID, restricted to the serial
        /// numbers in _XtSerialNums and ordered by their position in that list. Rows whose serial
        /// number is not in the list are dropped. Example: serials [20, 10] and rows (ID 5, serial
        /// 10), (7, 20), (9, 30) give [7, 5].
        /// </summary>
        public static List<int> GetPlaylistOnlineWithThisVarID(string _varID, List<int> _XtSerialNums)
        {
            // Initialize variables
            List<int> varPl = new List<int>();
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            List<PlaylistIdAndSerialNum> idAndSerialNumListTmp = new List<PlaylistIdAndSerialNum>();

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetPlaylistOnlineWithThisVarID", m_LogType);

                const string SELECT_ID_LSM_SERIAL_NUM_REF_VARID_AND_SQL_STATUS = "Select ID, LsmSerialNum from PlaylistItem where VarID = @1 and SQLStatus = @2";
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_ID_LSM_SERIAL_NUM_REF_VARID_AND_SQL_STATUS, _varID, RenlaNix.CIPRemoteConstants.SQLStatus.ONLINE))
                {
                    while (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                        {
                            if (dataReader.IsDBNull(1))
                            {
                                // A NULL LsmSerialNum uses the single-argument constructor, so its
                                // SerialNum is whatever that constructor sets. It is included
                                // below only if that value appears in _XtSerialNums.
                                idAndSerialNumListTmp.Add(new PlaylistIdAndSerialNum(dataReader.GetInt32(0)));
                            }
                            else
                            {
                                idAndSerialNumListTmp.Add(new PlaylistIdAndSerialNum(dataReader.GetInt32(0), dataReader.GetInt32(1)));
                            }
                        }
                    }

                    //On sauvegarde les xtid selon les priorités imposées par l'ordre de la liste _XtSerialNums
                    for (int i = 0; i < _XtSerialNums.Count; i++)
                    {
                        // The outer loop runs over the priority list and the inner loop over the
                        // rows, so the output follows priority order first and row order second. A
                        // serial number listed twice in _XtSerialNums adds its playlist IDs twice.
                        for (int j = 0; j < idAndSerialNumListTmp.Count; j++)
                        {
                            if (idAndSerialNumListTmp[j].SerialNum == _XtSerialNums[i])
                            {
                                varPl.Add(idAndSerialNumListTmp[j].ID);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return varPl;
        }

        /// <summary>
        /// Same query and priority ordering as GetPlaylistOnlineWithThisVarID, but playlists whose
        /// serial number is not in _XtSerialNums are appended afterwards instead of dropped.
        /// Example: serials [20, 10] and rows (5, 10), (7, 20), (9, 30) give [7, 5, 9].
        /// </summary>
        public static List<int> GetPlaylistWithThisVarID(string _varID, List<int> _XtSerialNums)
        {
            // Initialize variables
            List<int> varPl = new List<int>();
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            List<PlaylistIdAndSerialNum> idAndSerialNumListTmp = new List<PlaylistIdAndSerialNum>();

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetPlaylistWithThisVarID", m_LogType);

                const string SELECT_ID_LSM_SERIAL_NUM_REF_VARID_AND_SQL_STATUS = "Select ID, LsmSerialNum from PlaylistItem where VarID = @1 and SQLStatus = @2";
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_ID_LSM_SERIAL_NUM_REF_VARID_AND_SQL_STATUS, _varID, RenlaNix.CIPRemoteConstants.SQLStatus.ONLINE))
                {
                    while (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                        {
                            if (dataReader.IsDBNull(1))
                            {
                                idAndSerialNumListTmp.Add(new PlaylistIdAndSerialNum(dataReader.GetInt32(0)));
                            }
                            else
                            {
                                idAndSerialNumListTmp.Add(new PlaylistIdAndSerialNum(dataReader.GetInt32(0), dataReader.GetInt32(1)));
                            }
                        }
                    }

                    //On sauvegarde les xtid selon les priorités imposées par l'ordre de la liste _XtSerialNums
                    for (int i = 0; i < _XtSerialNums.Count; i++)
                    {
                        for (int j = 0; j < idAndSerialNumListTmp.Count; j++)
                        {
                            if (idAndSerialNumListTmp[j].SerialNum == _XtSerialNums[i])
                            {
                                varPl.Add(idAndSerialNumListTmp[j].ID);
                            }
                        }
                    }

                    //On sauvegardes les partenaires
                    for (int i = 0; i < idAndSerialNumListTmp.Count; i++)
                    {
                        // This second pass keeps the reader's row order for the remaining
                        // playlists. Each row lands in exactly one of the two passes, apart from
                        // any duplicates in _XtSerialNums.
                        if (!_XtSerialNums.Contains(idAndSerialNumListTmp[i].SerialNum))
                        {
                            varPl.Add(idAndSerialNumListTmp[i].ID);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return varPl;
        }

        /// <summary>
        /// Collects the IDs of all online playlists carrying this UmID, in reader order, skipping
        /// NULL IDs. The list is empty when nothing matches or the query fails.
        /// </summary>
        public static List<int> GetPlaylistWithThisUmID(string _UmID)
        {
            // Initialize variables
            List<int> varPl = new List<int>();
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetPlaylistWithThisUmID", m_LogType);

                const string SELECT_ID_REF_UMID_AND_SQL_STATUS = "Select ID from PlaylistItem where UmID = @1 and SQLStatus = @2";
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_ID_REF_UMID_AND_SQL_STATUS, _UmID, RenlaNix.CIPRemoteConstants.SQLStatus.ONLINE))
                {
                    while (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                        {
                            varPl.Add(dataReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return varPl;
        }

        /// <summary>
        /// Looks up a clip by matching the UmID against AssetItem.ClipLouthID among online items
        /// and returns -1 when none is found. TOP 1 with ORDER BY Type, Mode ascending picks a
        /// single row, so when several items match, the one with the lowest Type wins, with Mode
        /// breaking ties.
        /// </summary>
        public static int GetClipWithThisUmID(string _UmID)
        {
            // Initialize variables
            int clipId = -1;
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetClipWithThisUmID", m_LogType);

                // Ordre de priorité : default DVIO / SHOW / optima
                const string SELECT_ID_REF_CLIPLOUTHID = "Select TOP 1 ID from AssetItem where ClipLouthID = @1 and Online = @2 order by Type ASC, Mode ASC";
                // The online filter is the byte 1 passed as @2.
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_ID_REF_CLIPLOUTHID, _UmID, (byte)1/*Online*/))
                {
                    if ((dataReader.Read()) && (!dataReader.IsDBNull(0)))
                    {
                        clipId = dataReader.GetInt32(0);
                    }

                    // The reader is closed and set to null right after use, so the finally block
                    // only closes it when an exception happened between opening and this point.
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return clipId;
        }

        /// <summary>
        /// Returns the ID of an online AssetItem with this VarID on the given serial number, or -1
        /// when none is found. The query has no ORDER BY, so when several items match, the row
        /// returned first is the one used.
        /// </summary>
        public static int GetClipWithThisVarID(string _varID, int _lsmSerialNumRef)
        {
            // Initialize variables
            int clipId = -1;
            CIpRemoteDb.CIpRemoteDb ipRemoteDatabase = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            try
            {
                ipRemoteDatabase = new CIpRemoteDb.CIpRemoteDb("GetClipWithThisVarID", m_LogType);

                const string SELECT_ID_REF_VARID_AND_LSMSERIALNUM = "Select ID from AssetItem where VarID = @1 and LsmSerialNum = @2 AND Online=@3";
                // Parameters map @1 to VarID, @2 to the serial number and @3 to the byte 1 used as
                // the Online value.
                if (TorvoLinReturnCode.General.Default.OK == ipRemoteDatabase.Select(ref dataReader, SELECT_ID_REF_VARID_AND_LSMSERIALNUM, _varID, _lsmSerialNumRef, (byte)1/*Online*/))
                {
                    if ((dataReader.Read()) && (!dataReader.IsDBNull(0)))
                    {
                        clipId = dataReader.GetInt32(0);
                    }

                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDatabase != null)
                    {
                        ipRemoteDatabase.Destroy();
                        ipRemoteDatabase = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return clipId;
        }

        #endregion
    }
}
