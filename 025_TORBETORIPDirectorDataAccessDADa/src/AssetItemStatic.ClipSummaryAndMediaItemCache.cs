/*
 * Reads clip and asset records from the AssetItem table, sometimes joined with MediaItem, Asset or
 * Storage, and returns them wrapped in ReturnCodeGeneric with an OK or NOT_OK code. Every public
 * method creates its own remote database connection through InfraFactoryDataAccess, runs one query
 * whose positional @n parameters follow argument order, and maps the first row or all rows into
 * objects built by FactoryPrivate. Exceptions are logged under the shared m_LogType and turned
 * into NOT_OK, and finally blocks close the reader before handing the connection back, so nothing
 * stays open between calls. The two MediaItemCache entry points both delegate to one protected
 * query builder that differs only in how the asset is identified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    internal partial class AssetItemStatic : IDAAssetItemStatic
    {


        #region Member Variables
        // Log Type
        #endregion
        #region Get Video Storage Info
        public ReturnCodeGeneric<string> GetFirstCamera(short _lsmID, uint _serialNum)
        {
            // Starts as NOT_OK with null and is replaced by whatever Scalar returns, so on a
            // normal run the result code comes from the database layer.
            ReturnCodeGeneric<string> retVal = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb m_DbConnection = null;
            try
            {
                // The connection exists only for this call and is handed back to the factory in
                // the finally block below.
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                // Single-space and null cameras are excluded, and the ascending sort makes TOP 1
                // return the alphabetically first camera: rows with cameras 'C', 'A' and ' ' yield
                // "A". The uint serial is cast to int for the parameter, matching the
                // (uint)GetInt32 read-back used elsewhere in this file.
                retVal = m_DbConnection.Scalar<string>("select TOP 1 Camera FROM AssetItem WHERE Camera is not null and Camera <> ' ' and LsmID=@1 AND LsmSerialNum=@2 order by Camera asc",
                    _lsmID, (int)_serialNum);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Resetting here discards any partial value, so a caller never sees a result from
                // a call that threw.
                retVal = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                // Cleanup has its own try, so an exception from Destroy is only logged and cannot
                // replace the value about to be returned.
                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;

        }
        #endregion
        #region Get IDName
        /// <summary>
        /// Returns the Name and ID of the first AssetItem matching serial number, LSM id and
        /// camera, or NOT_OK with null when nothing matches.
        /// </summary>
        public ReturnCodeGeneric<IDAIDName> GetIDName(uint _LsmSerialNum, short _LsmID, char _Camera)
        {
            ReturnCodeGeneric<IDAIDName> retVal = new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipInfo", m_LogType);
                // A connection that is not CONNECTED skips the query entirely and leaves the
                // NOT_OK default.
                if (m_DbConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string SQLText = "SELECT TOP 1 Name, ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3";
                    // Values bind by position to @1..@3 as serial (cast to int), LSM id and
                    // camera, with the char turned into a one-character string to compare with the
                    // Camera column.
                    ReturnCode rc = m_DbConnection.Select(out m_DataReader, SQLText, (int)_LsmSerialNum, _LsmID, _Camera.ToString());

                    // A missing row leaves NOT_OK with null, the same result as a failed
                    // connection or query.
                    if (rc == ReturnCode.OK && m_DataReader.Read())
                    {

                        // The SELECT lists Name before ID, so column 1 is the ID and column 0 is
                        // the Name, passed to CreateIDName in that order.
                        retVal.ReturnValue = FactoryPrivate.Instance.CreateIDName(m_DataReader.GetInt32(1), m_DataReader.GetString(0));
                        retVal.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal = new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed, each in its own try
                    // so a failure in the first does not skip the second.
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return retVal;
        }

        public ReturnCodeGeneric<IDAIDName> GetIDName(uint _LsmSerialNum, short _LsmID, char _Camera, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.AssetItemType _type)
        {
            ReturnCodeGeneric<IDAIDName> retVal = new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipInfo", m_LogType);
                if (m_DbConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string SQLText = "SELECT TOP 1 Name, ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Status = @4 AND Type=@5";
                    // Parameter order must match @1..@5 in the text: serial, LSM id, camera
                    // string, status, type.
                    ReturnCode rc = m_DbConnection.Select(out m_DataReader, SQLText, (int)_LsmSerialNum, _LsmID, _Camera.ToString() , _status , _type);

                    if (rc == ReturnCode.OK && m_DataReader.Read())
                    {

                        retVal.ReturnValue = FactoryPrivate.Instance.CreateIDName(m_DataReader.GetInt32(1), m_DataReader.GetString(0));
                        retVal.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal = new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return retVal;
        }
        #endregion
        #region GetListClipSummary
        /// <summary>
        /// Builds one summary per AssetItem ID that also passes the user manager's AssetItemClause,
        /// joining in the owning Asset and the MediaItem.
        /// </summary>
        public ReturnCodeGeneric<List<IDAClipSummary>> GetListClipSummary(IDAUserManager _userManager, List<int> _assetItemIds)
        {
            // The default value is an empty list rather than null, so callers always get a list
            // even when the code is NOT_OK.
            ReturnCodeGeneric<List<IDAClipSummary>> retVal = new ReturnCodeGeneric<List<IDAClipSummary>>(ReturnCode.NOT_OK, new List<IDAClipSummary>());
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListClipSummary", m_LogType);
                if (m_DbConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // IDs are written into the text directly, so [5,7,9] becomes "AssetItem.ID IN
                    // (5,7,9)", and an empty list gives "IN ()". AssetItemClause is appended
                    // verbatim after AND, so it must be a complete boolean condition.
                    String SQLText = "SELECT AssetItem.ID, Asset.Name, MediaItem.LouthID, " +
                        "AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum, " +
                        "AssetItem.Camera, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, " +
                        "Asset.VirtualLsmSerialNum, Asset.VirtualCamera, AssetItem.VarID, " +
                        "AssetItem.ClipLouthID, AssetItem.Guid " +
                        "FROM AssetItem, MediaItem, Asset WHERE " +
                        "AssetItem.MediaItemID = MediaItem.ID AND " +
                        "AssetItem.AssetID = Asset.ID AND " +
                        "AssetItem.ID IN (" + String.Join(",", _assetItemIds) + ") AND " +
                        _userManager.AssetItemClause;


                    // No parameters are bound, because every value is already part of the SQL
                    // text.
                    ReturnCode rc = m_DbConnection.Select(out m_DataReader, SQLText);

                    if (rc == ReturnCode.OK)
                    {
                        // Column indexes 0 to 13 follow the SELECT order, so adding or reordering
                        // a selected column means updating every index below.
                        while (m_DataReader.Read())
                        {
                            IDAClipSummary cs = FactoryPrivate.Instance.CreateIDAClipSummary();
                            cs.AssetItemID = m_DataReader.GetInt32(0);
                            // TrimEnd with an empty array trims trailing whitespace only, while
                            // the Trim calls on the other text columns trim both ends. The camera
                            // columns 6 and 10 are kept untrimmed.
                            cs.AssetName = m_DataReader.IsDBNull(1) ? null : m_DataReader.GetString(1).TrimEnd(new Char[] { });
                            cs.MediaItemLouthID = m_DataReader.IsDBNull(2) ? null : m_DataReader.GetString(2).Trim();
                            cs.AssetItemDisplayLsmKey = m_DataReader.IsDBNull(3) ? null : m_DataReader.GetString(3).Trim();
                            cs.AssetItemLsmID = m_DataReader.IsDBNull(4) ? (short?)null : m_DataReader.GetInt16(4);
                            // The serial is stored as a signed 32-bit value and reinterpreted as
                            // uint; in an unchecked context -1 becomes 4294967295.
                            cs.AssetItemLsmSerialNum = m_DataReader.IsDBNull(5) ? (uint?)null : (uint)m_DataReader.GetInt32(5);
                            cs.AssetItemCamera = m_DataReader.IsDBNull(6) ? null : m_DataReader.GetString(6);
                            cs.AssetVirtualDisplayLsmKey = m_DataReader.IsDBNull(7) ? null : m_DataReader.GetString(7).Trim();
                            cs.AssetVirtualLsmID = m_DataReader.IsDBNull(8) ? (short?)null : m_DataReader.GetInt16(8);
                            cs.AssetVirtualLsmSerialNum = m_DataReader.IsDBNull(9) ? (uint?)null : (uint)m_DataReader.GetInt32(9);
                            cs.AssetVirtualCamera = m_DataReader.IsDBNull(10) ? null : m_DataReader.GetString(10);
                            cs.AssetItemVarID = m_DataReader.IsDBNull(11) ? null : m_DataReader.GetString(11).Trim();
                            cs.AssetItemClipLouthID = m_DataReader.IsDBNull(12) ? null : m_DataReader.GetString(12).Trim();
                            // A null Guid column becomes Guid.Empty rather than null, so callers
                            // must test against Guid.Empty.
                            cs.AssetItemGuid = m_DataReader.IsDBNull(13) ? Guid.Empty : m_DataReader.GetGuid(13);
                            retVal.ReturnValue.Add(cs);
                        }
                        // OK is set once the reader is exhausted, even after zero rows, so OK with
                        // an empty list means no matching visible items.
                        retVal.ReturnCode = ReturnCode.OK;
                    }                   
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Rows already added before the exception are dropped and an empty list is
                // returned instead.
                retVal = new ReturnCodeGeneric<List<IDAClipSummary>>(ReturnCode.NOT_OK, new List<IDAClipSummary>(0));
            }
            finally
            {
                try
                {
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return retVal;
        }
        #endregion
        #region Get Clip TC
        /// <summary>
        /// Returns the ProtectIn value and a limit-in timecode for the clip with the given
        /// ClipLouthID. The limit column is chosen by the timecode type.
        /// </summary>
        public ReturnCodeGeneric<IDAProtectInLimitIn> GetClipTc(string _clipLouthId, CIPRemoteConstants.TC_PRIMARY _tcType)
        {
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipTc", m_LogType);
                // TOD picks AssetItemTodLimitIn and USER picks AssetItemUserLimitIn. Both queries
                // keep the same column positions, so the reading code below serves either one.
                string SQLText = "";
                if (_tcType == CIPRemoteConstants.TC_PRIMARY.TOD)
                {
                    SQLText = "Select ProtectIn, AssetItemTodLimitIn from AssetItem where ClipLouthID = @1";
                }
                else if (_tcType == CIPRemoteConstants.TC_PRIMARY.USER)
                {
                    SQLText = "Select ProtectIn, AssetItemUserLimitIn from AssetItem where ClipLouthID = @1";
                }

                if (m_DbConnection.Select(out m_DataReader, SQLText, _clipLouthId) == ReturnCode.OK)
                {
                    if (m_DataReader != null)
                    {
                        // Only the first matching row is used.
                        if (m_DataReader.Read())
                        {
                            // These defaults, 0 and TimeCode.Empty, are what is returned when the
                            // corresponding column is null.
                            ulong protectIn = 0;
                            TimeCode tcLimitIn = TimeCode.Empty;
                            // ProtectIn is read as a 32-bit int and widened to ulong, while the
                            // limit is read as a 64-bit value and decoded by TimeCode.FromDB.
                            if (!m_DataReader.IsDBNull(0)) protectIn = (ulong)m_DataReader.GetInt32(0);
                            if (!m_DataReader.IsDBNull(1)) tcLimitIn.FromDB((ulong)m_DataReader.GetInt64(1));
                            // Returning from inside try still runs the finally block, so the
                            // reader and connection are released before the caller gets the
                            // result.
                            return new ReturnCodeGeneric<IDAProtectInLimitIn>(ReturnCode.OK, FactoryPrivate.Instance.CreateIDAProtectInLimitIn(protectIn, tcLimitIn));
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the NOT_OK return at the end of the
                // method.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                }
                catch (Exception ex){ InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }
            // Reached when Select fails, no row is found, or an exception was caught.
            return new ReturnCodeGeneric<IDAProtectInLimitIn>(ReturnCode.NOT_OK, null);
        }
        #endregion
        #region Get AssetItemName, StoragName & StorageNumUser
        /// <summary>
        /// Joins AssetItem to Storage on the serial number to return the item name together with
        /// the storage name and its NumUser byte.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItemNameStorageNameNumUser> GetAssetItemNameStorageNameNumUser(uint _LsmSerialNum, char _Camera, short _LsmID, CIPRemoteConstants.OnlineStatus _OnlineStatus)
        {
            ReturnCodeGeneric<IDAAssetItemNameStorageNameNumUser> retVal = new ReturnCodeGeneric<IDAAssetItemNameStorageNameNumUser>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemNameStorageNameNumUser", m_LogType);
                if (m_DbConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string SQLText = "select TOP 1 AssetItem.Name, Storage.Name, Storage.NumUser " +
                                     "FROM AssetItem,Storage " +
                                     "WHERE Storage.SerialNumber = AssetItem.LsmSerialNum AND " +
                                     "AssetItem.LsmSerialNum=@1 AND " +
                                     "AssetItem.Camera=@2 AND " +
                                     "AssetItem.LsmID=@3 AND " +
                                     "AssetItem.Online=@4";

                    // Argument order differs from GetIDName: here it is serial, camera, LSM id,
                    // then the online status cast to byte, matching @1..@4.
                    ReturnCode rc = m_DbConnection.Select(out m_DataReader, SQLText, (int)_LsmSerialNum, _Camera.ToString(), _LsmID, (byte)_OnlineStatus);
                    if (rc == ReturnCode.OK)
                    {
                        if (m_DataReader.Read())
                        {
                            IDAAssetItemNameStorageNameNumUser dataObj = FactoryPrivate.Instance.CreateIDAAssetItemNameStorageNameNumUser();
                            // GetString and GetByte throw on a database null, and the catch block
                            // then turns that into NOT_OK with null.
                            dataObj.AssetItemName = m_DataReader.GetString(0);
                            dataObj.StorageName = m_DataReader.GetString(1);
                            dataObj.StorageNumUser = m_DataReader.GetByte(2);
                            retVal.ReturnValue = dataObj;
                        }
                        // OK is set even when no row was read, so OK with a null value means no
                        // matching online item. In GetIDName, a missing row gives NOT_OK instead.
                        retVal.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal = new ReturnCodeGeneric<IDAAssetItemNameStorageNameNumUser>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return retVal;
        }

        /// <summary>
        /// Looks an item up by its AssetItem ID and online status, returning its name, LSM id and
        /// camera plus the joined storage name and NumUser.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItemNameLsmIdCamStorageNameNumUser> GetAssetItemNameLsmIdCamStorageNameNumUser(Int32 _IPClipID, CIPRemoteConstants.OnlineStatus _OnlineStatus)
        {
            ReturnCodeGeneric<IDAAssetItemNameLsmIdCamStorageNameNumUser> retVal = new ReturnCodeGeneric<IDAAssetItemNameLsmIdCamStorageNameNumUser>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemNameStorageNameNumUser", m_LogType);
                if (m_DbConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // There is no TOP 1 here, but only the first row is read, so any further
                    // Storage rows matching the serial number are ignored.
                    string SQLText = "select AssetItem.Name, Storage.Name, Storage.NumUser, AssetItem.LsmId, AssetItem.Camera " +
                                     "FROM AssetItem,Storage where " +
                                     "Storage.SerialNumber = AssetItem.LsmSerialNum AND " +
                                     "AssetItem.ID=@1 AND " +
                                     "AssetItem.Online=@2";


                    ReturnCode rc = m_DbConnection.Select(out m_DataReader, SQLText, _IPClipID, (byte)_OnlineStatus);
                    if (rc == ReturnCode.OK)
                    {
                        if (m_DataReader.Read())
                        {
                            IDAAssetItemNameLsmIdCamStorageNameNumUser dataObj = FactoryPrivate.Instance.CreateIDAAssetItemNameLsmIdCamStorageNameNumUser();
                            dataObj.AssetItemName = m_DataReader.GetString(0);
                            dataObj.StorageName = m_DataReader.GetString(1);
                            dataObj.StorageNumUser = m_DataReader.GetByte(2);
                            dataObj.AssetItemLsmId = m_DataReader.GetInt16(3);
                            dataObj.AssetItemCamera = m_DataReader.GetString(4);
                            retVal.ReturnValue = dataObj;
                        }
                        // As in the method above, a missing row still yields OK with a null value.
                        retVal.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal = new ReturnCodeGeneric<IDAAssetItemNameLsmIdCamStorageNameNumUser>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

                try
                {
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return retVal;
        }
        #endregion
        #region MediaItemCache
        public ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>> GetMediaItemCacheItemsForAsset(int _id)
        {
            // Wrapping the id as the first optional argument makes the builder filter on this
            // asset ID directly.
            Int32? id = _id;
            return GetMediaItemCacheItems(id);
        }

        public ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>> GetMediaItemCacheItemsForAssetItem(int _id)
        {
            Int32? id = _id;
            // Passing null for the asset makes the builder look up the asset through a subquery on
            // this asset item ID.
            return GetMediaItemCacheItems(null, id);
        }

        /// <summary>
        /// At least one argument must have a value; with both null, _assetItemID.Value throws,
        /// which is logged and gives NOT_OK. When both are given, the asset ID wins.
        /// </summary>
        protected ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>> GetMediaItemCacheItems(Int32? _assetID = null, Int32? _assetItemID = null)
        {
            IInfraRemoteDb m_DbConnection = null;
            SqlDataReader m_DataReader = null;

            try
            {
                m_DbConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("methodName", m_LogType);
                if (m_DbConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // For every online item of the asset, MasterAssetItem depends on AI1.Type.
                    // When it equals @3, the value is the ID of an item AI2 with the same
                    // MediaItemID that meets the Online, IsMaster and Type conditions. When it
                    // equals @4, the value is the ID of its source item AI3, matched only when
                    // AI1.IsLight is 1. Otherwise it is null, and the LEFT joins give null when no
                    // partner exists.
                    String SQLText = "SELECT AI1.AssetID, AI1.MediaItemID, AI1.StorageID, AI1.ID, AI1.ClipLouthID, " +
                        "(CASE AI1.Type " +
                        "WHEN @3 THEN AI2.ID " +
                        "WHEN @4 THEN AI3.ID " +
                        "ELSE null " +
                        "END) As MasterAssetItem " +
                        "FROM AssetItem AI1 " +
                        "LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.Online=@2 AND AI2.IsMaster=@1 AND AI2.Type=@3 " +
                        "LEFT OUTER JOIN AssetItem AI3 ON AI1.SourceAssetItemID=AI3.ID AND AI1.IsLight=1 AND AI3.Type=@4 " +
                        "WHERE AI1.Online=@2 AND AI1.AssetID=";
                    // The ID is appended as a number. Asset 42 gives "AI1.AssetID=42", and asset
                    // item 7 gives "AI1.AssetID=(SELECT AssetID FROM AssetItem WHERE ID=7)".
                    if (_assetID.HasValue) SQLText += _assetID.Value;
                    else SQLText += "(SELECT AssetID FROM AssetItem WHERE ID=" + _assetItemID.Value + ")";

                    // By position, @1 and @3 receive 2 and @2 and @4 receive 1. @2, @3 and @4 each
                    // appear twice in the text, so a single value feeds both places.
                    ReturnCode rc = m_DbConnection.Select(out m_DataReader, SQLText, (byte)2, (byte)1, (byte)2, (byte)1);

                    if (rc == ReturnCode.OK)
                    {
                        List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID> dataList = new List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>();
                        // AssetID, MediaItemID and the item ID are read as non-null ints.
                        // StorageID, ClipLouthID and the master ID may be null.
                        while (m_DataReader.Read())
                        {
                            dataList.Add(
                                FactoryPrivate.Instance.CreateIDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID(
                                    m_DataReader.GetInt32(0), 
                                    m_DataReader.GetInt32(1), 
                                    m_DataReader.IsDBNull(2) ? (int?)null : m_DataReader.GetInt32(2), 
                                    m_DataReader.GetInt32(3), 
                                    m_DataReader.IsDBNull(4) ? null : m_DataReader.GetString(4), 
                                    m_DataReader.IsDBNull(5) ? (int?)null : m_DataReader.GetInt32(5)));
                        }
                        // Returning inside try still runs the finally block, which releases the
                        // reader and connection first.
                        return new ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>>(ReturnCode.OK, dataList);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                    if (m_DbConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_DbConnection);
                        m_DbConnection = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }
            // Reached when the connection is not CONNECTED, the query fails, or an exception was
            // caught.
            return new ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>>(ReturnCode.NOT_OK, null);
        }
        #endregion
    }
}
