/*
 * Looks up and updates asset items by fields other than a single loaded item: existence checks on
 * VarId and ClipLouthId, ID lookups by bin, asset, source item or Guid, owner and access writes, a
 * copy of publish rights, and fill-and-key grouping. Most methods get a remote database connection
 * from InfraFactoryDataAccess and run parameterized SQL. The @1, @2... placeholders in that SQL
 * take the trailing arguments in order, and the connection goes back through Destroy in a finally
 * block. Methods that take a transaction borrow its connection and leave its disposal to the
 * caller. Exceptions are logged under m_LogType and turned into a default return value rather than
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using System.Data;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Returns the list reference held in m_MediaItemListHistory itself, so changes a caller
        /// makes to it land in this object's field.
        /// </summary>
        public List<IDAMediaItem> MediaItemListHistory
        {
            get { return this.m_MediaItemListHistory; }
        }

        /// <summary>
        /// Returns the live dictionary from m_StorageModeHistory, keyed by a UInt32 and giving a
        /// Mode for each key; no copy is made.
        /// </summary>
        public Dictionary<UInt32, Mode> StorageModeHistory
        {
            get { return this.m_StorageModeHistory; }
        }

        /// <summary>
        /// Returns the live dictionary from m_MediaItemLouthIDHistory, mapping a Louth ID string to
        /// a media item.
        /// </summary>
        public Dictionary<string, IDAMediaItem> MediaItemLouthIDHistory
        {
            get { return this.m_MediaItemLouthIDHistory; }
        }

        /// <summary>
        /// Returns true only when at least one AssetItem row has the given VarId. A null or empty
        /// id, a connection that is not CONNECTED, a failed query or an exception all give false,
        /// so false means either absent or unknown.
        /// </summary>
        public bool VarIdAlreadyExists(string _varid)
        {
            string SQL = string.Empty;
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(_varid))
                {
                    // The status check comes before querying; a handle that failed to connect is
                    // still handed to Destroy in the finally block.
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("VarIdAlreadyExists", m_LogType);
                    if (ipRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // TOP 1 1 stops at the first match and yields the constant 1, so any
                        // number of duplicate rows still produces a single scalar of 1.
                        SQL = "SELECT TOP 1 1 FROM AssetItem WHERE VarId = @1";

                        var returnCode = ipRemoteDB.Scalar<int>(SQL, _varid);
                        // Both the call outcome and the value must pass. The value must equal 1,
                        // which only a matching row supplies.
                        result = returnCode && returnCode.ReturnValue == 1;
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
                    // The null check covers the empty-id path, where no connection was ever
                    // created.
                    if (ipRemoteDB != null)
                    {
                        (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern as VarIdAlreadyExists but matches the argument against the
        /// ClipLouthId column. It returns false for null or empty input, a disconnected database or
        /// any exception.
        /// </summary>
        public bool UmIdAlreadyExists(string _umid)
        {
            string SQL = string.Empty;
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(_umid))
                {
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UmIdAlreadyExists", m_LogType);
                    if (ipRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        SQL = "SELECT TOP 1 1 FROM AssetItem WHERE ClipLouthId = @1";

                        var returnCode = ipRemoteDB.Scalar<int>(SQL, _umid);
                        result = returnCode && returnCode.ReturnValue == 1;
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
                    if (ipRemoteDB != null)
                    {
                        (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the distinct IDs of asset items whose asset appears in the given bin, skipping
        /// items at or past DELETED status. The result stays the initial null-valued return code
        /// unless the select reports OK; in that case it carries OK and a list that may be empty.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetAssetItemIdsFromBinId(int _binId)
        {
            var returnValues = new ReturnCodeGeneric<List<int>>(null);

            try
            {
                // Get useful variables
                string SQL = string.Empty;
                InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
                ReturnCode result = ReturnCode.NOT_OK;
                SqlDataReader sqlDataReader = null;

                // Get connection 
                try
                {
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIdsFromBinId", m_LogType);
                    if (ipRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // Get the asset item IDs from the database
                        SQL = "SELECT DISTINCT ai.ID FROM BinElem be INNER JOIN AssetItem ai ON be.ElemID = ai.AssetID WHERE be.ElemType = 0 AND status < @2 AND be.BinID = @1;";
                        // @1 is the bin ID and @2 the DELETED status byte, matching the argument
                        // order. Only bin elements with ElemType 0 are joined to AssetItem through
                        // AssetID, and DISTINCT collapses an item reached through more than one
                        // bin entry.
                        result = ipRemoteDB.Select(out sqlDataReader, SQL, _binId, (byte)AssetItemStatus.DELETED);

                        // Check if we have something to read
                        if (result == ReturnCode.OK)
                        {
                            // The list is created only after an OK select; on failure the result
                            // keeps no list.
                            var assetItemIds = new List<int>();

                            // Read each instance
                            while (sqlDataReader.Read())
                            {
                                var assetItemId = sqlDataReader.GetInt32(0);
                                assetItemIds.Add(assetItemId);
                            }

                            returnValues = new ReturnCodeGeneric<List<int>>(ReturnCode.OK, assetItemIds);
                        }
                    }
                }
                catch (Exception ex)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // Close the sqlDataReader
                    try
                    {
                        // The reader is closed before the connection is destroyed, since it reads
                        // through that connection.
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                        // Destroy connection 
                        if (ipRemoteDB != null)
                        {
                            (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                            ipRemoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValues;
        }

        /// <summary>
        /// Picks one viewable asset item belonging to the same asset as the given item ID. The
        /// candidate is either a low-res video, or a normal video whose LsmSerialNum matches a
        /// storage in DISPATCH state that has an IP address.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetItemIDForLoResPlayer(int _AssetItemID)
        {
            string SQL = string.Empty;
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            SqlDataReader sqlDataReader = null;
            const int AssetItemID_null = -1;
            // NOT_OK with a null value is what callers get for a negative ID, no candidate, a
            // failed select or an exception.
            ReturnCodeGeneric<int?> zReturnRes = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                // IDs of 0 and above are queried; -1 and lower return at once.
                if (_AssetItemID > AssetItemID_null)
                {
                    try
                    {
                        // Get useful variable
                        ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDForLoResPlayer", m_LogType);

                        // ORDER BY Mode DESC, Type DESC puts the preferred candidate first. Only
                        // that first row is read, so rows that tie on both columns come back in
                        // whatever order the database returns.
                        SQL = "SELECT AssetItem.ID " +
                              "FROM AssetItem, MediaItem, Asset, Storage " +
                              "WHERE Asset.ID = AssetItem.AssetID AND MediaItem.ID = AssetItem.MediaItemID AND Storage.ID = MediaItem.StorageID " +
                              "AND Asset.ID IN (SELECT AssetID FROM AssetItem WHERE ID=@1) " +
                              "AND (AssetItem.Type=@2 OR (AssetItem.Type=@3 AND EXISTS(SELECT 0 FROM Storage WHERE State=@4 AND IpAddress is not null AND SerialNumber=AssetItem.LsmSerialNum))) " +
                              "ORDER BY AssetItem.Mode DESC, AssetItem.Type DESC ";

                        // Get the videoItems from the database
                        if (ipRemoteDB.Select(out sqlDataReader, SQL, _AssetItemID, (byte)AssetItemType.LOWRES_VIDEO, (byte)AssetItemType.NORMAL_VIDEO, (byte)CIPRemoteConstants.StorageState.DISPATCH) == ReturnCode.OK)
                        {
                            // HasRows guards the single Read; with no candidate, the NOT_OK result
                            // built above is returned unchanged.
                            if (sqlDataReader != null && sqlDataReader.HasRows)
                            {
                                sqlDataReader.Read();
                                zReturnRes.ReturnValue = sqlDataReader.GetInt32(0);
                                zReturnRes.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        // Close the sqlDataReader
                        try
                        {
                            if (sqlDataReader != null)
                            {
                                sqlDataReader.Close();
                                sqlDataReader = null;
                            }
                            // Destroy connection 
                            if (ipRemoteDB != null)
                            {
                                (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                                ipRemoteDB = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return zReturnRes;
        }

        /// <summary>
        /// Returns OK when the given timecode is at or after the train item's in-limit. The ToD
        /// limit applies when the primary timecode source is ONLINE_TIMECODE, and the user limit
        /// otherwise. A TCIN equal to the limit gives OK; one frame earlier gives NOT_OK. A failed
        /// load, a non-train item or an exception give NOT_OK.
        /// </summary>
        public ReturnCode StillExistMaterialOnTrain(int _AssetItemID, TimeCode _TCIN)
        {
            ReturnCode zReturnCode = ReturnCode.NOT_OK;

            try
            {
                IDAAssetItem zAI = DAFactory.Instance.CreateIDAAssetItem("StillExistMaterialOnTrain");
                // Only the ID is set before LoadFromDB(false); IsTrain and the limits tested below
                // are read after that load.
                zAI.ID.Value = _AssetItemID;
                if (zAI.LoadFromDB(false) && zAI.IsTrain)
                {
                    if (zAI.PrimaryTypeTCSource.Value == TC_PRIMARY.ONLINE_TIMECODE)
                    {
                        if (_TCIN >= zAI.AssetItemTodLimitIn.Value)
                        {
                            zReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        if (_TCIN >= zAI.AssetItemUserLimitIn.Value)
                        {
                            zReturnCode = ReturnCode.OK;
                        }
                    }
                }

            }

            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return zReturnCode;
        }

        /// <summary>
        /// Returns the asset item with the given Guid, or null when the lookup finds no match,
        /// finds more than one, or throws.
        /// </summary>
        public IDAAssetItem GetAssetItemByGuid(Guid _guid)
        {
            IDAAssetItem assetItem = null;
            try
            {
                assetItem = DAFactory.Instance.CreateIDAAssetItem("GetAssetItemByGuid");
                assetItem.Guid.Value = _guid;
                List<IDAAssetItem> assetItemList = assetItem.SelectFromDB(false).ReturnValue;
                // Exactly one match is required; duplicate Guids are treated like no match and
                // give null.
                if (assetItemList != null && assetItemList.Count == 1)
                    assetItem = assetItemList[0];
                else
                    assetItem = null;
            }
            catch (Exception ex)
            {
                assetItem = null;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return assetItem;
        }

        /// <summary>
        /// Maps a source item Guid to the ID of the online asset item with Type 1 and isTrain 1
        /// built on it. It returns Int32.MinValue for Guid.Empty, no match, a null column or any
        /// failure, so callers must test for that value rather than for zero or -1.
        /// </summary>
        public int getAssetItemIDFromSourceItemGuid(Guid _SourceItemID)
        {
            string SQL = string.Empty;
            int _AssetItemID = Int32.MinValue;
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            object zSQLReturnValue = null;

            try
            {
                if (_SourceItemID != Guid.Empty)
                {
                    // The chain runs from SourceItem (by Guid and LIVE_TRAIN type) to its online
                    // MediaItem, then to the AssetItem. @1 serves both Online checks. Each
                    // subquery is compared with =, so SQL Server raises an error when one returns
                    // several rows; that error ends as a logged exception and Int32.MinValue.
                    SQL = "select ID from assetitem where Type = 1 and isTrain = 1 AND Online = @1 AND MediaItemID = (SELECT ID FROM MediaItem where Online = @1 AND SourceItemID = (SELECT ID FROM SourceItem where Guid = @2 AND [Type] = @3))";

                    // Get useful variable
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getAssetItemIDFromSourceItemGuid", m_LogType);
                    // The Guid is passed as its string form. Null and DBNull are rejected first
                    // because Convert.ToInt32 gives 0 for null and throws for DBNull.
                    if (ipRemoteDB.Scalar(out zSQLReturnValue, SQL, OnlineStatus.ON, _SourceItemID.ToString(), SourceItemType.LIVE_TRAIN) == ReturnCode.OK && zSQLReturnValue != null && zSQLReturnValue != DBNull.Value)
                    {
                        _AssetItemID = System.Convert.ToInt32(zSQLReturnValue);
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
                    // Destroy connection 
                    if (ipRemoteDB != null)
                    {
                        (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return _AssetItemID;
        }

        /// <summary>
        /// Reads the VideoFormat of the AssetItem row with the largest ID and casts that byte to
        /// LSM_Video. An empty table, a null column or any failure yields PixelRatioMask0.
        /// </summary>
        public LSM_Video GetVideoFormatForLastAIInDB()
        {
            string SQL = string.Empty;
            LSM_Video videoFormat = LSM_Video.PixelRatioMask0;
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            object zSQLReturnValue = null;

            try
            {
                // TOP 1 with ORDER BY ID DESC picks the largest ID whatever its status or online
                // state.
                SQL = "SELECT TOP 1 VideoFormat FROM AssetItem ORDER by ID DESC";

                // Get useful variable
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getAssetItemIDFromSourceItemGuid", m_LogType);
                if (ipRemoteDB.Scalar(out zSQLReturnValue, SQL) == ReturnCode.OK && zSQLReturnValue != null && zSQLReturnValue != DBNull.Value)
                {
                    // Convert.ToByte throws for values outside 0 to 255, which the catch turns
                    // into the default format.
                    videoFormat = (LSM_Video)System.Convert.ToByte(zSQLReturnValue);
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
                    // Destroy connection 
                    if (ipRemoteDB != null)
                    {
                        (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return videoFormat;
        }

        /// <summary>
        /// Keeps the items whose Mode and Type pair has its flag set in _filter, preserving input
        /// order. Only the four FILE/LIVE by NORMAL_VIDEO/LOWRES_VIDEO pairs can pass; every other
        /// mode or type is dropped. A null or empty input, or an exception, returns null rather
        /// than an empty list.
        /// </summary>
        public List<IDAAssetItem> FilterWithModeAndType(List<IDAAssetItem> _assetItems, AssetItemTypeModeFilter _filter)
        {
            List<IDAAssetItem> zList = null;

            try
            {
                if (_assetItems != null && _assetItems.Count > 0)
                {
                    zList = new List<IDAAssetItem>();
                    bool zSelect;
                    foreach (IDAAssetItem listItem in _assetItems)
                    {
                        zSelect = false;
                        // Each test masks the filter byte with one flag and compares the result to
                        // that flag. Example: a filter of FILE_NORMAL | LIVE_LORES keeps a FILE
                        // normal video and a LIVE low-res video but drops a FILE low-res one.
                        if (listItem.Mode.Value == Mode.FILE && listItem.Type.Value == AssetItemType.NORMAL_VIDEO && ((((byte)_filter) & ((byte)AssetItemTypeModeFilter.FILE_NORMAL))) == ((byte)AssetItemTypeModeFilter.FILE_NORMAL))
                        {
                            zSelect = true;
                        }
                        else if (listItem.Mode.Value == Mode.LIVE && listItem.Type.Value == AssetItemType.NORMAL_VIDEO && ((((byte)_filter) & ((byte)AssetItemTypeModeFilter.LIVE_NORMAL))) == ((byte)AssetItemTypeModeFilter.LIVE_NORMAL))
                        {
                            zSelect = true;
                        }
                        else if (listItem.Mode.Value == Mode.FILE && listItem.Type.Value == AssetItemType.LOWRES_VIDEO && ((((byte)_filter) & ((byte)AssetItemTypeModeFilter.FILE_LORES))) == ((byte)AssetItemTypeModeFilter.FILE_LORES))
                        {
                            zSelect = true;
                        }
                        else if (listItem.Mode.Value == Mode.LIVE && listItem.Type.Value == AssetItemType.LOWRES_VIDEO && ((((byte)_filter) & ((byte)AssetItemTypeModeFilter.LIVE_LORES))) == ((byte)AssetItemTypeModeFilter.LIVE_LORES))
                        {
                            zSelect = true;
                        }
                        if (zSelect)
                        {
                            zList.Add(listItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                zList = null;
            }

            return zList;
        }

        /// <summary>
        /// Passes a null transaction, so the callee opens and destroys its own connection.
        /// </summary>
        public bool SetUserValue(int UserID, int AssetItemID)
        {
            return SetUserValue(null, UserID, AssetItemID);
        }
        /// <summary>
        /// Makes UserID the owner of the asset item. It first writes the owner row of
        /// AssetItemAccess (IsProprio true), inserting one when no row was changed, then sets
        /// AssetItem.Owner. With a transaction its connection is borrowed; without one a connection
        /// is created here. Any step reporting failure is logged and gives false.
        /// </summary>
        public bool SetUserValue(IDADBTransaction _transaction, int UserID, int AssetItemID)
        {
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> result = null;
            bool zRes = false;
            string zSQLCommand = string.Empty;

            try
            {
                if (_transaction != null)
                {
                    // The transaction must be a PrivateDBTransaction; any other type gives a null
                    // connection, and the call ends in the logged-exception path with false.
                    ipRemoteDB = (_transaction as PrivateDBTransaction).IPRemoteDB;
                }
                else
                {
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);
                }
                // This sentinel UserID switches the first statement to a DELETE of the owner row.
                // Every statement still receives UserID, AssetItemID and the flag as @1, @2 and
                // @3, even when a placeholder is unused.
                if (UserID == int.MaxValue - 1)// XT generic value
                {
                    zSQLCommand = "DELETE FROM AssetItemAccess WHERE AssetItemID = @2 AND IsProprio = @3";
                }
                else
                {
                    zSQLCommand = "UPDATE AssetItemAccess SET UserID = @1 WHERE AssetItemID = @2 AND IsProprio = @3";
                }
                // ReturnValue is compared with zero below; zero or less means no owner row was
                // touched and leads to an insert.
                result = ipRemoteDB.Update(zSQLCommand, UserID, AssetItemID, true);

                if (result == ReturnCode.OK)
                {
                    zRes = true;
                    // A new owner row is inserted with IsProprio 1, then Owner is set from
                    // Users.Login. If the ID has no Users row, the subquery yields no value and
                    // Owner is set to NULL.
                    if (result.ReturnValue <= 0)
                    {
                        zSQLCommand = "INSERT INTO AssetItemAccess(UserID,AssetItemID,IsProprio) Values (@1,@2,@3)";
                        if (ipRemoteDB.Insert(zSQLCommand, UserID, AssetItemID, 1) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot Insert AssetItemAccess whith User " + UserID);
                            zRes = false;
                        }
                        else
                        {
                            zSQLCommand = "UPDATE AssetItem SET Owner = (SELECT Login FROM Users WHERE ID = @1) WHERE ID = @2";
                            if (ipRemoteDB.Update(zSQLCommand, UserID, AssetItemID) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot update AssetItem/Owner whith User " + UserID);
                                zRes = false;
                            }
                        }
                    }
                    else
                    {
                        // At least one owner row was changed. For the sentinel, Owner gets a fixed
                        // label instead of a Login lookup.
                        if (UserID == int.MaxValue - 1)// XT generic value
                        {
                            zSQLCommand = "UPDATE AssetItem SET Owner = 'XT Generic User' where ID = @2";
                        }
                        else
                        {
                            zSQLCommand = "UPDATE AssetItem SET Owner = (SELECT Login FROM Users where ID = @1) where ID = @2";
                        }
                        if (ipRemoteDB.Update(zSQLCommand, UserID, AssetItemID) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot update AssetItem/Owner whith User " + UserID);
                            zRes = false;
                        }
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot update AssetItemAccess whith User " + UserID);
                    zRes = false;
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
                    // Only a connection created here is destroyed; a connection borrowed from the
                    // transaction stays open for the caller's later commands.
                    if (_transaction == null && ipRemoteDB != null)
                    {
                        (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return zRes;
        }

        /// <summary>
        /// Copies every non-owner access grant (IsProprio 0) held by any asset item of _assetID
        /// onto _assetItemID, then runs the stored procedure that updates published groups for that
        /// item. It needs a non-null PrivateDBTransaction, whose connection is used but never
        /// destroyed here. It returns true once the select succeeds, whatever the insert and
        /// procedure results.
        /// </summary>
        public bool SetPublishInfoFromOtherAsseItem(IDADBTransaction _transaction, int _assetItemID, int _assetID)
        {
            SqlDataReader sqlDataReader = null;
            bool bResult = false;

            try
            {
                InfraRemoteDB.IInfraRemoteDb remoteDb = (_transaction as PrivateDBTransaction).IPRemoteDB;
                const string SELECT_STATEMENT = "SELECT DISTINCT UserID FROM AssetItemAccess WHERE AssetItemID IN " +
                                                              "(SELECT ID FROM AssetItem WHERE AssetID=@1) AND IsProprio=0";

                List<int> zListUser = new List<int>();
                if (remoteDb.Select(out sqlDataReader, SELECT_STATEMENT, _assetID))
                {
                    while (sqlDataReader.Read())
                    {
                        zListUser.Add(sqlDataReader.GetInt32(0));
                    }

                    // The reader is closed before the inserts because a SqlClient connection
                    // cannot run another command while a reader is open on it, unless multiple
                    // active result sets are enabled.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }

                    // DISTINCT in the select means each user is inserted once, even when several
                    // items of the asset hold the same grant.
                    for (int i = 0; i < zListUser.Count; i++)
                    {
                        remoteDb.Insert("INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES(@1,@2,0)", _assetItemID, zListUser[i]);
                    }

                    // @AssetItemID passes the target item; the return-value parameter is created
                    // but its value is never read.
                    remoteDb.ExecuteProcedure("TorbetorSp_UpdatePublishedGroupsForAnAssetItem", InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@AssetItemID", _assetItemID, ParameterDirection.Input, SqlDbType.Int),
                                                                                         InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@return_value", ParameterDirection.ReturnValue, SqlDbType.Int)
                                              );

                    bResult = true;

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
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                }
                catch (Exception ex)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Puts _asset into the fill-and-key group of its partner clip, found through the online
        /// asset item whose ClipLouthID equals _clip.FillAndKeyLouthID. If the partner's asset
        /// already has a group ID, _asset joins it at the next position. If neither side has a
        /// group, a new one is created for _asset and the partner assets. The return code stays OK
        /// on every path, including logged exceptions; the list holds the partner asset items only
        /// when a new group was made.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> SetFillAndKey(IDAClip _clip, IDAAsset _asset)
        {
            InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<List<IDAAssetItem>> result = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.OK, new List<IDAAssetItem>());
            SqlDataReader sqlDataReader = null;
            object queryResult = null;
            int FillAndKeyId = -1;
            Guid GuidFillAndKey = Guid.Empty;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlinkFillKey", m_LogType);

                // Get information if FillAndKeyID Already defined for the Train
                string SQL = "Select FillAndKeyID, FillAndKeyGuid from Asset where ID IN (Select AssetID from AssetItem where ClipLouthID = @1 and Online = @2)";
                // @1 is the partner's Louth ID and @2 the ON status byte. Only the first returned
                // row is read, so when several online items match, the first asset row decides.
                if (ipRemoteDB.Select(out sqlDataReader, SQL, _clip.FillAndKeyLouthID.Value, (byte)OnlineStatus.ON) == ReturnCode.OK)
                {
                    // This branch needs a row with a non-null FillAndKeyID; a missing row or a
                    // null ID falls through to the else-if below.
                    if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                    {
                        if (!sqlDataReader.IsDBNull(0))
                        {
                            FillAndKeyId = sqlDataReader.GetInt32(0);
                        }
                        if (!sqlDataReader.IsDBNull(1))
                        {
                            GuidFillAndKey = sqlDataReader.GetGuid(1);

                        }
                        // The reader is closed here because the Scalar and Update below run on the
                        // same connection.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                        // If _asset is already in the partner's group, the method returns at once
                        // with the empty list; the finally block still destroys the connection.
                        if (_asset.FillKeyID.Value == FillAndKeyId)
                            return result; // No need to set  the FillAndKeyId

                        // determine FillAndKeyPos
                        SQL = "Select Max(FillAndKeyPos) From Asset, AssetItem where AssetItem.AssetID = Asset.ID and FillAndKeyID = @1 and AssetItem.Online = @2";
                        // MAX over a group with no online members yields DBNull, and a non-byte
                        // result also skips the branch; either way _asset is left unchanged.
                        if ((ipRemoteDB.Scalar(out queryResult, SQL, FillAndKeyId, (byte)OnlineStatus.ON) == ReturnCode.OK) && (queryResult != DBNull.Value) && (queryResult is byte) && ((byte)queryResult >= 0))
                        {
                            int maxFillAndKeyPos = (byte)queryResult;

                            _asset.FillKeyID.Value = FillAndKeyId;
                            _asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Specific;
                            // The new position is one past the current maximum. Example: members
                            // at positions 1 and 2 give 3. The byte cast wraps a maximum of 255 to
                            // 0.
                            _asset.FillKeyPos.Value = (Byte)(maxFillAndKeyPos + 1);
                            // Joining the group clears the MS list link and gang Guid on _asset.
                            // These changes stay in memory; this branch does not save _asset.
                            _asset.MSListID.SetToNull();
                            _asset.MSListPos.SetToNull();
                            _asset.GangGuid.SetToNull();

                            _asset.FillKeyGuid.Value = GuidFillAndKey;


                            // The partner's assets get the same group ID and Guid with position 0
                            // and the Independent type, and their MS list and gang fields are
                            // cleared.
                            SQL = "Update Asset set FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3, FillAndKeyGuid=@5, MSListID = NULL, MSListPos = NULL, GangGuid = NULL where ID IN(Select AssetID from AssetItem where ClipLouthID = @4 and AssetItem.Online = @6)";
                            ipRemoteDB.Update(SQL, FillAndKeyId, 0, CIPRemoteConstants.FillAndKeyType.Independent, _clip.FillAndKeyLouthID.Value, GuidFillAndKey, (byte)OnlineStatus.ON);
                        }
                    }
                    // No existing link
                    // In ALL case As we have decided that Independant  Clip should be "alone in the group" we have to create a new the FillAndKeygroup
                    else if (_asset.FillKeyID.IsNull || _asset.FillKeyID.Value == 0)
                    {
                        // Reached when the partner's asset has no group and _asset has none. If
                        // _asset already has a group while the partner has none, nothing is
                        // changed and the reader is left for the finally block.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                        // The fallback of 1 is replaced when the procedure succeeds; if the
                        // procedure fails, nothing below runs.
                        int NewFillAndKeyID = 1;

                        // Get the next value for Clip FillAndKey 
                        InfraRemoteDB.IInfraParameterData zfillAndKeyId = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("SetFillAndKey", "@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);
                        // The stored procedure's return value supplies the new group ID through
                        // the ReturnValue parameter.
                        if ((ipRemoteDB.ExecuteProcedure("TorbetorSp_GetNextClipFillAndKeyID", zfillAndKeyId)) == ReturnCode.OK)
                        {
                            NewFillAndKeyID = System.Convert.ToInt32(zfillAndKeyId.Value);

                            // Create New guid for FillAndKeyGroup
                            var zNewGuidFillAndKey = Guid.NewGuid();
                            _asset.FillKeyID.Value = NewFillAndKeyID;
                            _asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Specific;
                            // _asset becomes position 1 of the new group and is saved with
                            // UpdateInDB before the partners are touched.
                            _asset.FillKeyPos.Value = 1;


                            _asset.FillKeyGuid.Value = zNewGuidFillAndKey;
                            _asset.MSListID.SetToNull();
                            _asset.MSListPos.SetToNull();
                            _asset.GangGuid.SetToNull();

                            _asset.UpdateInDB(false);

                            // Update all Asset that should have the same FillAndKeyGroup
                            var assetItem = DAFactory.Instance.CreateIDAAssetItem("SetFillAndKey") as IDAPrivateAssetItem;
                            // Loads the online partner asset items by Louth ID so they can be
                            // returned. The partner assets are regrouped only if this load
                            // succeeds.
                            ReturnCodeGeneric<List<IDAAssetItem>> resultQuery = assetItem.SelectFromDB("Select * from AssetItem where ClipLouthID =@1 and Online = @2", new Object[] { _clip.FillAndKeyLouthID.Value, OnlineStatus.ON }, false);
                            if (resultQuery)
                            {
                                result.ReturnValue = resultQuery.ReturnValue;

                                SQL = "Update Asset set FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3, FillAndKeyGuid=@5, MSListID = NULL, MSListPos = NULL, GangGuid=null where ID IN(Select AssetID from AssetItem where ClipLouthID = @4 and AssetItem.Online = @6)";
                                // Writes the same group fields as the join branch, using the new
                                // ID and Guid with position 0 and the Independent type.
                                ipRemoteDB.Update(SQL, NewFillAndKeyID, 0, CIPRemoteConstants.FillAndKeyType.Independent, _clip.FillAndKeyLouthID.Value, zNewGuidFillAndKey, (byte)OnlineStatus.ON);
                            }

                        }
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
                    // Closes any reader still open after an early return or an exception, or on
                    // the path where neither branch ran.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        (InfraFactoryDataAccess.Instance).Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }
    }
}
