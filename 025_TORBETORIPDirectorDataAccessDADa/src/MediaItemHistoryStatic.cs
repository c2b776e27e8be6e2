#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Every public method catches and logs its own exceptions, so callers must check for null
    /// lists or non-OK codes rather than rely on exceptions.
    /// </summary>
    class MediaItemHistoryStatic : IDAMediaItemHistoryStatic
    {
        #region Members
        
        /// <summary>
        /// Category tag passed with every logged exception and with each remote connection this
        /// class creates.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #endregion Members

        #region Constructors

        public MediaItemHistoryStatic()
        {
        }
        #endregion Constructors

        #region IDAMediaItemHistoryStatic Members

        /// <summary>
        /// Passes an empty user name to the three-argument overload.
        /// </summary>
        public List<IDAMediaItemHistory> GetOperationForAsset(int _assetID, CIPRemoteConstants.XmlUpdateOperationType _operationType)
        {
            return GetOperationForAsset(_assetID, _operationType, string.Empty);
        }

        /// <summary>
        /// Wraps the single asset ID in a list. An exception here is logged and returns null.
        /// </summary>
        public List<IDAMediaItemHistory> GetOperationForAsset(int _assetID, CIPRemoteConstants.XmlUpdateOperationType _operationType, string _username)
        {
            List<IDAMediaItemHistory> mediaItemHistoryList = null;
            try
            {
                List<int> assetIDList = new List<int>();
                assetIDList.Add(_assetID);

                mediaItemHistoryList = GetOperationForAsset(assetIDList, _operationType, _username);
                
            }
            catch (Exception exce)
            {
                mediaItemHistoryList = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }

            return mediaItemHistoryList;
        }

        /// <summary>
        /// A value of -1 means no asset item is excluded from the result.
        /// </summary>
        public List<IDAMediaItemHistory> GetOperationForAsset(List<int> _assetIDs, CIPRemoteConstants.XmlUpdateOperationType _operationType, string _username)
        {
            return GetOperationForAsset(_assetIDs, _operationType, _username, -1);
        }

        public List<IDAMediaItemHistory> GetOperationForAsset(List<int> _assetIDs, CIPRemoteConstants.XmlUpdateOperationType _operationType, string _username, int _excludeAssetItemID)
        {
            List<IDAMediaItemHistory> mediaItemHistoryList = null;
            IInfraRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;

            string query;
            int mediaitemid;
            Guid guid;
            int xmlRevision;
            bool isMasterItem = false;

            MediaItemHistory mediaItemHistory;

            try
            {
                // For a null or empty ID list no connection is opened and the method returns null,
                // not an empty list.
                if (_assetIDs != null && _assetIDs.Count > 0)
                {
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetOperationForAsset", m_LogType);
                    mediaItemHistoryList = new List<IDAMediaItemHistory>();

                    // The IDs are joined into the IN list, so {12, 40} gives "AssetItem.AssetID IN
                    // (12,40)". Parameter @1 limits the rows to asset items of the media-item link
                    // file type.
                    query = "SELECT MediaItem.ID, AssetItem.Guid, MediaItem.XMLRevision, AssetItem.IsMaster " +
                            "FROM AssetItem " +
                            "INNER JOIN MediaItem ON AssetItem.MediaItemID=MediaItem.ID " +
                            "WHERE AssetItem.AssetID IN (" + string.Join(",", _assetIDs) + ") " +
                            "AND AssetItem.Type=@1";
                    // The exclusion clause is added only when a real ID is given. The ID is still
                    // passed as the second argument when the clause is left out, and @2 then goes
                    // unused.
                    if (_excludeAssetItemID != -1)
                    {
                        query += " AND AssetItem.ID != @2";
                    }
                    // If Select does not return OK, the method returns the empty list built above
                    // rather than null.
                    if (ipRemoteDB.Select(ref reader, query, (byte)CIPRemoteConstants.AssetItemFileType.MediaItemLinkFile, _excludeAssetItemID) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            // Each column is reset before every row, so a NULL in one row never
                            // keeps the value read from the row before.
                            mediaitemid = 0;
                            guid = Guid.Empty;
                            xmlRevision = 0;
                            isMasterItem = false;
                            if (!reader.IsDBNull(0))
                            {
                                mediaitemid = reader.GetInt32(0);
                            }
                            if (!reader.IsDBNull(1))
                            {
                                guid = reader.GetGuid(1);
                            }
                            if (!reader.IsDBNull(2))
                            {
                                xmlRevision = reader.GetInt32(2);
                            }
                            else
                            {
                                xmlRevision = 0;
                            }
                            if (!reader.IsDBNull(3))
                            {
                                // IsMaster is true only when the stored byte equals
                                // AssetItemMasterType.Yes. Any other value, or NULL, gives false.
                                isMasterItem = (reader.GetByte(3) == (byte)CIPRemoteConstants.AssetItemMasterType.Yes);
                            }
                            // Rows with no positive media item ID or with an empty asset item Guid
                            // are skipped, so the list can hold fewer entries than rows read.
                            if (mediaitemid > 0 && guid != Guid.Empty)
                            {
                                mediaItemHistory = new MediaItemHistory();
                                mediaItemHistory.MediaItemID.Value = mediaitemid;
                                mediaItemHistory.Operation.Value = _operationType;
                                mediaItemHistory.AssetItemGuid.Value = guid;
                                mediaItemHistory.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Todo;
                                mediaItemHistory.ModifiedInRevision.Value = xmlRevision;
                                mediaItemHistory.Username.Value = _username;
                                mediaItemHistory.IsMaster.Value = isMasterItem;
                                mediaItemHistoryList.Add(mediaItemHistory);
                            }
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                // Rows read before the exception are dropped, and the caller gets null.
                mediaItemHistoryList = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed, because it reads
                    // through that connection.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    // In this overload a failure during cleanup also makes the result null, even
                    // when the rows were read without error.
                    mediaItemHistoryList = null;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return mediaItemHistoryList;
        }

        /// <summary>
        /// Passes an empty user name to the three-argument overload.
        /// </summary>
        public List<IDAMediaItemHistory> GetOperationForAssetItem(int _assetItemID, CIPRemoteConstants.XmlUpdateOperationType _operationType)
        {
            return GetOperationForAssetItem(_assetItemID, _operationType, string.Empty);
        }

        /// <summary>
        /// Wraps the single asset item ID in a list. An exception here is logged and returns null.
        /// </summary>
        public List<IDAMediaItemHistory> GetOperationForAssetItem(int _assetItemID, CIPRemoteConstants.XmlUpdateOperationType _operationType, string _username)
        {
            List<IDAMediaItemHistory> mediaItemHistoryList = null;
            try
            {
                List<int> assetItemIDList = new List<int>();
                assetItemIDList.Add(_assetItemID);

                mediaItemHistoryList = GetOperationForAssetItem(assetItemIDList, _operationType, _username);
            }
            catch (Exception exce)
            {
                mediaItemHistoryList = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }

            return mediaItemHistoryList;
        }

        /// <summary>
        /// Same as the asset-ID list form, but it matches AssetItem.ID instead of AssetItem.AssetID
        /// and has no exclusion parameter.
        /// </summary>
        public List<IDAMediaItemHistory> GetOperationForAssetItem(List<int> _assetItemIDs, CIPRemoteConstants.XmlUpdateOperationType _operationType, string _username)
        {
            List<IDAMediaItemHistory> mediaItemHistoryList = null;
            IInfraRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;

            string query;
            string whereClause = string.Empty;

            int mediaitemid;
            Guid guid;
            int xmlRevision;
            bool isMasterItem = false;

            MediaItemHistory mediaItemHistory;

            try
            {
                // A null or empty list returns null without opening a connection.
                if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                {
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetOperationForAssetItem", m_LogType);
                    mediaItemHistoryList = new List<IDAMediaItemHistory>();

                    // Builds the comma-separated IN list, so {7, 9, 15} becomes "7,9,15", with no
                    // comma before the first ID.
                    int i = 0;
                    foreach (int assetItemID in _assetItemIDs)
                    {
                        whereClause = whereClause + (i == 0 ? string.Empty : ",") + assetItemID.ToString();
                        i++;
                    }


                    query = "SELECT MediaItem.ID, AssetItem.Guid, MediaItem.XMLRevision, AssetItem.IsMaster " +
                            "FROM AssetItem " +
                            "INNER JOIN MediaItem ON AssetItem.MediaItemID=MediaItem.ID " +
                            "WHERE AssetItem.ID IN (" + whereClause + ") " +
                            "AND AssetItem.Type=@1";
                    // Only @1 is bound here, the media-item link file type. When Select does not
                    // return OK the result is an empty list.
                    if (ipRemoteDB.Select(ref reader, query, (byte)CIPRemoteConstants.AssetItemFileType.MediaItemLinkFile) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            isMasterItem = false;
                            mediaitemid = 0;
                            guid = Guid.Empty;
                            xmlRevision = 0;
                            if (!reader.IsDBNull(0))
                            {
                                mediaitemid = reader.GetInt32(0);
                            }
                            if (!reader.IsDBNull(1))
                            {
                                guid = reader.GetGuid(1);
                            }
                            if (!reader.IsDBNull(2))
                            {
                                xmlRevision = reader.GetInt32(2);
                            } 
                            else
                            {
                                xmlRevision = 0;
                            }
                            if (!reader.IsDBNull(3))
                            {
                                isMasterItem = (reader.GetByte(3) == (byte)CIPRemoteConstants.AssetItemMasterType.Yes);
                            }
                            // As in the asset overload, rows without a positive media item ID or a
                            // Guid produce no entry.
                            if (mediaitemid > 0 && guid != Guid.Empty)
                            {
                                mediaItemHistory = new MediaItemHistory();
                                mediaItemHistory.MediaItemID.Value = mediaitemid;
                                mediaItemHistory.Operation.Value = _operationType;
                                mediaItemHistory.AssetItemGuid.Value = guid;
                                mediaItemHistory.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Todo;
                                mediaItemHistory.ModifiedInRevision.Value = xmlRevision;
                                mediaItemHistory.Username.Value = _username;
                                mediaItemHistory.IsMaster.Value = isMasterItem;
                                mediaItemHistoryList.Add(mediaItemHistory);
                            }
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                // As in the asset overload, an exception here returns null rather than the rows
                // read before the failure.
                mediaItemHistoryList = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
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
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    // Unlike the asset overload, a cleanup failure here is only logged and the
                    // list already read is still returned.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return mediaItemHistoryList;
        }

        /// <summary>
        /// Runs the transactional AddOperation on a transaction object it creates and destroys
        /// itself. The result is NOT_OK if creating that object throws.
        /// </summary>
        public ReturnCode AddOperation(List<IDAMediaItemHistory> _operations, bool _cancelPendingOperations, bool _resetRevision)
        {
            IDADBTransaction ipRemoteDB = null;
            ReturnCode retCode = ReturnCode.NOT_OK;

            try
            {
                ipRemoteDB = DAFactory.Instance.CreateIDADBTransaction("AddOperation");

                // The inner overload opens, commits or rolls back the transaction. This wrapper
                // only owns the object's lifetime.
                retCode = AddOperation(ipRemoteDB, _operations, _cancelPendingOperations, _resetRevision);
            }
            catch (Exception exce)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        // Destroyed in finally, so the transaction object is released even when
                        // the inner call fails.
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }
        
        /// <summary>
        /// Inserts the given operations on the caller's transaction and commits only if every step
        /// succeeds. The caller keeps ownership of _ipRemoteDB and must destroy it.
        /// </summary>
        public ReturnCode AddOperation(IDADBTransaction _ipRemoteDB, List<IDAMediaItemHistory> _operations, bool _cancelPendingOperations, bool _resetRevision)
        {
            string sMediaItemIDs = string.Empty;
            ReturnCode retCode = ReturnCode.OK;

            try
            {
                List<int> mediaItemIDList = new List<int>();
                // Collects the distinct media item IDs in order. A null _operations list throws
                // here and ends as NOT_OK through the catch, and each element must be a
                // MediaItemHistory or the cast throws.
                foreach (MediaItemHistory mediaItem in _operations)
                {
                    if (!mediaItemIDList.Contains(mediaItem.MediaItemID.Value))
                    {
                        mediaItemIDList.Add(mediaItem.MediaItemID.Value);
                    }
                }

                // The managing modes are read on the transaction's connection before the
                // transaction begins. When this returns null for a non-empty list, the lookups
                // below throw and the method returns NOT_OK.
                Dictionary<int, CIPRemoteConstants.NearlineManagingMode> storageManagingModeByMediaItemID = GetManagingMode(_ipRemoteDB, mediaItemIDList);
                                
                // With an empty _operations list nothing else runs, no transaction is opened, and
                // the result stays OK.
                if (_operations != null && _operations.Count > 0)
                {
                    int i = 0;
                    foreach (int mediaItemID in mediaItemIDList)
                    {
                        // Only media items whose storage has the tested managing mode go into the
                        // ID string. For operations on items 5, 5 and 8, with only item 5 on such
                        // storage, the string is "5".
                        if (storageManagingModeByMediaItemID.ContainsKey(mediaItemID) && storageManagingModeByMediaItemID[mediaItemID] == CIPRemoteConstants.NearlineManagingMode.IPDirector)
                        {
                            sMediaItemIDs = sMediaItemIDs + (i == 0 ? string.Empty : ",") + mediaItemID.ToString();
                            i++;
                        }
                    }
                    // The transaction is opened even when no media item qualifies. In that case
                    // nothing is committed, finally rolls back, and the method still returns OK.
                    _ipRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                    if (!string.IsNullOrEmpty(sMediaItemIDs))
                    {

                        if (_cancelPendingOperations)
                        {
                            string sqlUpdateStatus = @"UPDATE MediaItemHistory SET Status=@4 WHERE MediaItemID IN (" + sMediaItemIDs + ") AND Status IN (@1,@2,@3)";
                            if (((PrivateDBTransaction)_ipRemoteDB).IPRemoteDB.Update(sqlUpdateStatus, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Todo,
                                                                            (byte)CIPRemoteConstants.XmlUpdateOperationStatus.ValidationError, 
                                                                            (byte)CIPRemoteConstants.XmlUpdateOperationStatus.PendingValidation, 
                                                                            (byte)CIPRemoteConstants.XmlUpdateOperationStatus.UnrecoverableError) != ReturnCode.OK)
                            {
                                retCode = ReturnCode.NOT_OK;
                            }
                        }
                        if (retCode == ReturnCode.OK)
                        {
                            // Inserts only operations whose media item qualified, on the same
                            // transaction. It stops at the first insert that does not return OK.
                            foreach (MediaItemHistory mediaItem in _operations)
                            {
                                if (storageManagingModeByMediaItemID.ContainsKey(mediaItem.MediaItemID.Value) && storageManagingModeByMediaItemID[mediaItem.MediaItemID.Value] == CIPRemoteConstants.NearlineManagingMode.IPDirector)
                                {
                                    retCode = mediaItem.InsertInDB(_ipRemoteDB, false);
                                    if (retCode != ReturnCode.OK)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        if (retCode == ReturnCode.OK)
                        {
                            // Clears the XML update error code, its argument, the last try and the
                            // retry counter on each qualifying media item. When _resetRevision is
                            // set, it also sets XmlRevision to NULL.
                            if (((PrivateDBTransaction)_ipRemoteDB).IPRemoteDB.Update(@"UPDATE MediaItem 
                                                                            SET XMLUpdateErrorCode=null, XMLUpdateErrorCodeArg=null, XMLUpdateLastTry=null, XMLUpdateRetryLeft=null" + (_resetRevision ? ", XmlRevision=NULL" : "") +  @"
                                                                            WHERE ID IN (" + sMediaItemIDs + ")") != ReturnCode.OK)
                            {
                                retCode = ReturnCode.NOT_OK;
                            }
                        }
                        if(retCode == ReturnCode.OK)
                        {
                            // The commit is reached only when every earlier step returned OK. Any
                            // failure leaves the transaction open for the rollback in finally.
                            _ipRemoteDB.CommitTransaction();
                        }                        
                    }
                }
            }
            catch (Exception exce)
            {
                retCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    // Rolls back whenever the transaction is still open. That covers failed steps,
                    // exceptions and the case with no qualifying media item.
                    if (_ipRemoteDB.IsTransactionOpened)
                    {
                        _ipRemoteDB.RollBackTransaction();
                    }
                }
                catch (Exception exce)
                {
                    retCode = ReturnCode.NOT_OK;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }
        
        /// <summary>
        /// Maps each media item ID to the managing mode of its storage, through the connection
        /// wrapped by the caller's transaction, which must be a PrivateDBTransaction or the cast
        /// throws.
        /// </summary>
        public Dictionary<int, CIPRemoteConstants.NearlineManagingMode> GetManagingMode(IDADBTransaction _ipRemoteDB, List<int> _mediaItemIDs)
        {
            Dictionary<int, CIPRemoteConstants.NearlineManagingMode> storageManagingModeByMediaItemID = null;
            SqlDataReader reader = null;

            string sql;

            string whereClause = string.Empty;

            try
            {
                // A null or empty list returns null without running a query.
                if (_mediaItemIDs != null && _mediaItemIDs.Count > 0)
                {
                    int i = 0;
                    foreach (int mediaItemID in _mediaItemIDs)
                    {
                        whereClause = whereClause + (i == 0 ? string.Empty : ",") + mediaItemID.ToString();
                        i++;
                    }

                    // Joins each media item to its storage through MediaItem.StorageID. Media
                    // items with no matching storage row are missing from the result.
                    sql = @"SELECT MediaItem.ID, Storage.ManagingMode FROM Storage " +
                               @"INNER JOIN MediaItem ON Storage.ID=MediaItem.StorageID " +
                               @"WHERE MediaItem.ID IN (" + whereClause + ")";

                    if (((PrivateDBTransaction)_ipRemoteDB).IPRemoteDB.Select(ref reader, sql) == ReturnCode.OK)
                    {
                        // The dictionary exists only when Select returns OK. Otherwise the result
                        // stays null.
                        storageManagingModeByMediaItemID = new Dictionary<int, CIPRemoteConstants.NearlineManagingMode>();

                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                // Rows with a NULL ID or mode are skipped. If Add throws on a
                                // repeated ID, the catch only logs it and the entries added so far
                                // are still returned.
                                storageManagingModeByMediaItemID.Add(reader.GetInt32(0), ((CIPRemoteConstants.NearlineManagingMode)reader.GetByte(1)));
                            }
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        // Only the reader is closed here. The connection belongs to the caller's
                        // transaction and stays open.
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return storageManagingModeByMediaItemID;
        }

        /// <summary>
        /// Managing mode of one media item, read as by the list form; false when the item has none.
        /// </summary>
        public bool GetManagingMode(IDADBTransaction _ipRemoteDB, int _mediaItemID, out CIPRemoteConstants.NearlineManagingMode _managingMode)
        {
            // A one-element list reuses the query and mapping of the list form.
            Dictionary<int, CIPRemoteConstants.NearlineManagingMode> modes = GetManagingMode(_ipRemoteDB, new List<int> { _mediaItemID });
            // The out value has to be assigned before the short-circuit below can return false
            // with a null dictionary, and it is then the enum's default.
            _managingMode = default(CIPRemoteConstants.NearlineManagingMode);
            return modes != null && modes.TryGetValue(_mediaItemID, out _managingMode);
        }



        /// <summary>
        /// Removes history rows for every media item stored on _storageID, and returns
        /// NONE_DATABASE_CONNECTED when the new connection is not connected.
        /// </summary>
        public ReturnCode DeletePendingUpdateXMLOperation(int _storageID)
        {
            string sql = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCode retCode = ReturnCode.NOT_OK;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeletePendingUpdateXMLOperation", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The statement has no status filter, so rows in every status are deleted for
                    // the media items on that storage.
                    sql = "DELETE FROM MediaItemHistory " +
                        "WHERE EXISTS " +

                        "(SELECT 1 FROM MediaItem " +
                        "WHERE MediaItem.ID=MediaItemHistory.MediaItemID " +
                        "AND StorageID=@1)";

                    // The storage ID is bound as @1, and the delete's return code is passed
                    // straight to the caller.
                    retCode = ipRemoteDB.Delete(sql, _storageID);
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exce)
            {
                retCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Changes the status of one media item's rows from _oldStatus to _newStatus. Rows in any
        /// other status are left as they are.
        /// </summary>
        public ReturnCode SetStatus(int _mediaItemID, CIPRemoteConstants.XmlUpdateOperationStatus _oldStatus, CIPRemoteConstants.XmlUpdateOperationStatus _newStatus)
        {
            string sql = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCode retCode = ReturnCode.NOT_OK;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetStatus", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Arguments bind to @1, @2 and @3 in the order they are passed, not in the
                    // order the markers appear in the text.
                    sql = "UPDATE MediaItemHistory SET Status=@3 WHERE MediaItemID=@1 AND Status=@2";

                    retCode = ipRemoteDB.Update(sql, _mediaItemID, (byte)_oldStatus, (byte)_newStatus);
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exce)
            {
                retCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }

        /// <summary>
        /// update status from PendingValidation to Done for the location and metadata operations of a media item
        /// </summary>
        /// <param name="_mediaItemID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> SetStatusFromValidatedToDone(int _mediaItemID)
        {
            string sql = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetStatusFromValidatedToDone", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // @2 is PendingValidation and @3 is Done. @4 to @9 are the six location and
                    // metadata operation types, so rows of other operation types keep their
                    // status.
                    sql = "UPDATE MediaItemHistory SET Status=@3 WHERE MediaItemID=@1 AND Status=@2 AND Operation IN (@4,@5,@6,@7,@8,@9)";

                    retCode = ipRemoteDB.Update(sql, _mediaItemID, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.PendingValidation, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Done, (byte)CIPRemoteConstants.XmlUpdateOperationType.AddLocation, (byte)CIPRemoteConstants.XmlUpdateOperationType.AddLocationFromNew, (byte)CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadataOnSingleLocation, (byte)CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadataOnSingleLocationFromNew, (byte)CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadataOnMultipleLocations, (byte)CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadataOnMultipleLocationsFromNew);
                }
                else
                {
                    // The result keeps its initial value of 0 here, and only its code is changed.
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exce)
            {
                retCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }

        public ReturnCodeGeneric<int> UpdateOperationStatusTodoToDone(int _mediaItemID)
        {
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            string sql = null;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateOperationStatusTodoToDone", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sql = "UPDATE MediaItemHistory SET Status=@2 WHERE MediaItemID=@1 and Operation=@3 AND Status IN (@4,@5)";

                    retCode = ipRemoteDB.Update(sql, _mediaItemID, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Done, (byte)CIPRemoteConstants.XmlUpdateOperationType.AddLocation, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Todo, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.PendingValidation);
                }

                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exce)
            {
                retCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }

        public ReturnCodeGeneric<int> UpdateOtherOperationStatusTodoToIgnored(int _mediaItemID, int _operationID)
        {
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            string sql = null;
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateOtherOperationStatusTodoToIgnored", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sql = "UPDATE MediaItemHistory SET Status=@2 WHERE Status=@3 AND ID<>@4 AND MediaItemID=@1";

                    // Unlike the other updates in this class, the two status values are passed as
                    // enum values without a byte cast.
                    retCode = ipRemoteDB.Update(sql, _mediaItemID, CIPRemoteConstants.XmlUpdateOperationStatus.ThePreviousOperationToBeReplaced, CIPRemoteConstants.XmlUpdateOperationStatus.Todo, _operationID);


                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exce)
            {
                retCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }

        public ReturnCodeGeneric<int> UpdateOperationStatusToRejected(int _mediaItemID)
        {
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            string sql = null;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateOperationStatusTodoToDone", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Binding: @1 is the media item, @2 UnrecoverableError, and @3 to @5 the three
                    // pending statuses.
                    sql = "UPDATE MediaItemHistory SET Status=@2 WHERE MediaItemID=@1 AND Status IN (@3,@4,@5)";

                    retCode = ipRemoteDB.Update(sql, _mediaItemID, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.UnrecoverableError, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Todo, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.ValidationError, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.PendingValidation);
                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exce)
            {
                retCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return retCode;
        }

        /// <summary>
        /// Purges finished rows whose OperationDate is more than the given number of minutes before
        /// the database server's current time.
        /// </summary>
        public ReturnCode Delete(int _operationOlderThanInMinutes)
        {
            IInfraRemoteDb ipRemoteDB = null;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only Done, UnrecoverableError and ThePreviousOperationToBeReplaced rows are
                    // removed, so pending rows are never deleted. DATEDIFF counts minute
                    // boundaries crossed, so with 60 a row is removed once 61 boundaries have
                    // passed.
                    return ipRemoteDB.Delete("DELETE FROM MediaItemHistory WHERE DateDiff(minute, OperationDate, GetDate()) > @1 AND Status IN (@2,@3,@4)", _operationOlderThanInMinutes, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Done, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.UnrecoverableError, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.ThePreviousOperationToBeReplaced);
                }
            }
            catch (Exception exce)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            // This is reached when the connection is not connected or an exception was caught. In
            // both cases the code is NOT_OK, not NONE_DATABASE_CONNECTED. The finally block still
            // runs after the early return above.
            return ReturnCode.NOT_OK;
        }

        public ReturnCodeGeneric<List<IDAMediaItemHistory>> GetMediaItemOperationInDB(int _mediaItemID)
        {
            ReturnCodeGeneric<List<IDAMediaItemHistory>> returnTable =
                new ReturnCodeGeneric<List<IDAMediaItemHistory>>(ReturnCode.NOT_OK, null);

            string sql;

            IDAPrivateMediaItemHistory mediaItemHistory = null;

            try
            {
                // Ordering by OperationDate ascending returns the operations in the order they
                // were queued.
                sql = @"SELECT * FROM MediaItemHistory WHERE MediaItemID=@1 AND (Status=@2 OR Status=@3 OR Status=@4) ORDER BY OperationDate ASC";

                mediaItemHistory = FactoryPrivate.Instance.CreateMediaItemHistory();

                // A history object from the private factory runs the select and builds the result
                // list. The four arguments bind to @1 through @4 in order.
                returnTable = mediaItemHistory.SelectFromDB(sql,
                                                            new object[] { _mediaItemID,
                                                            (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Todo,
                                                            (byte)CIPRemoteConstants.XmlUpdateOperationStatus.ValidationError,
                                                            (byte)CIPRemoteConstants.XmlUpdateOperationStatus.PendingValidation },
                                                            false);
            }
            catch (Exception exce)
            {
                // If the exception comes before SelectFromDB returns, the value stays null and
                // only the code is set to NOT_OK.
                returnTable.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
            }
            finally
            {
                try
                {
                    if (mediaItemHistory != null)
                    {
                        DAFactory.Instance.Destroy(mediaItemHistory);
                        mediaItemHistory = null;
                    }
                }
                catch (Exception exce)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exce);
                }
            }

            return returnTable;

        }

        #endregion        
    }
}
