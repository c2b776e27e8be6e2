/*
 * Reads and writes Asset-table fields for mixed-source lists, thumbnail polling stamps, virtual
 * variant IDs, guid lookups and fill-and-key grouping. Most methods open their own IInfraRemoteDb
 * from InfraFactoryDataAccess, check that it is CONNECTED, run one SQL statement or stored
 * procedure, and pass the connection to Destroy in a finally block. The overloads that take an
 * IDADBTransaction or an IInfraRemoteDb instead run on the caller's connection and leave it open.
 * Errors come back as ReturnCode or ReturnCodeGeneric values rather than exceptions: exceptions
 * are logged under m_LogType, and a disconnected database usually gives NONE_DATABASE_CONNECTED.
 * The three UpdateThumbnailLastQuery methods stamp the server time on assets, playlist elements or
 * logs, and ResetThumbnailTCRefPath sets the asset stamp back to NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{


    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        /// <summary>
        /// Execute GetNextClipMSListID
        /// </summary>
        /// <returns>Return Code from Database + ID found from Database</returns>
        public ReturnCodeGeneric<int> GetNextClipMSListID()
        {
            IInfraRemoteDb ipRemoteDb = null;
            // Starts as NOT_OK with ID 0, so a disconnected database, a failed procedure or an
            // exception all leave 0 as the value; callers must test the code before using the ID.
            ReturnCodeGeneric<int> retCodeValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            
            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNextClipMSListID", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The single parameter is declared with direction ReturnValue, so it receives
                    // the integer the stored procedure hands back with RETURN, not a result set or
                    // an output parameter; the 0 passed here is not what the caller reads.
                    IInfraParameterData[] theParams = new IInfraParameterData[1];
                    theParams[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("GetNextClipMSListID", "@NextValue",
                                                                             ParameterDirection.ReturnValue, SqlDbType.Int, 0);

                    retCodeValue.ReturnCode = ipRemoteDb.ExecuteProcedure("TorbetorSp_GetNextClipMSListID", theParams);
                    if (retCodeValue.ReturnCode == ReturnCode.OK)
                    {
                        // The value is read only after the call returned OK, and Convert.ToInt32
                        // unboxes it. For example, if the procedure returns 17, the result is (OK,
                        // 17).
                        retCodeValue.ReturnValue = Convert.ToInt32(theParams[0].Value);
                    }
                }
                else
                    retCodeValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the conversion, becomes NOT_OK; ReturnValue
                // then stays 0.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The connection is released on every path, and an error from Destroy itself
                // cannot replace the code computed above.
                try 
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception)
                {
                    // no catch wanted, cause in the case of an destroy don't return a remotedb class we lost
                }
            }

            return retCodeValue;
        }
        /// <summary>
        /// Execute UpdateMSListIDAndMSListPos
        /// </summary>
        /// <param name="_MSListID">Type: int</param>
        /// <param name="_clipID">Type: int</param>
        /// <param name="_assetItemIds">Type: System.Collections.Generic.List<System.Int32></param>
        /// <returns>Return Code from Database</returns>
        public ReturnCode UpdateMSListIDAndMSListPos(int _MSListID, int _clipID, List<int> _assetItemIds)
        {
            IInfraRemoteDb ipRemoteDb = null;
            // Only the ReturnCode part of this value is ever set; the int slot stays 0.
            ReturnCodeGeneric<int> retCodeValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try 
	        {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNextClipMSListID", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //need to assign a MSListPos per clip
                    //looping over all clips of the generic lists inside mixed sources lists
                    int MSListPos = 0;
                    // One array is reused for every update: slot 0 holds the list ID for all rows,
                    // and slots 1 and 2 are overwritten on each pass with the position and the
                    // asset item ID, matching @1, @2 and @3.
                    object[] parameters = new object[] { _MSListID, null, null };
                    // Positions follow the order of _assetItemIds and start at 0. For example,
                    // list 5 with items [101, 102, 103] gives the assets of item 101 position 0,
                    // those of 102 position 1 and those of 103 position 2. An empty list runs no
                    // update and returns NOT_OK, and a null list throws here and is logged as
                    // NOT_OK.
                    foreach (int assetItemID in _assetItemIds)
                    {
                        //update asset belonging to the current clip
                        parameters[1] = MSListPos++;
                        parameters[2] = assetItemID;
                        // The subquery maps an AssetItem ID to its owning Asset, so every Asset
                        // that owns the given item is changed; an ID with no AssetItem row changes
                        // no row.
                        retCodeValue.ReturnCode = ipRemoteDb.Update("UPDATE Asset SET MSListID = @1, MSListPos = @2 WHERE Asset.ID IN (Select AssetItem.AssetID From AssetItem where ID = @3)", parameters);
                        // The first failing update stops the loop. Nothing here rolls back the
                        // rows already written, so after a failure only the earlier items in the
                        // list hold the new list ID and positions.
                        if (retCodeValue.ReturnCode != ReturnCode.OK)
                        {
                            break;
                        }
                    }
                }
                else
                    retCodeValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
	        }
	        catch (System.Exception ex)
	        {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
	        }
            finally
            {
                try 
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception)
                {
                    // no catch wanted, cause in the case of an destroy don't return a remotedb class we lost
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute ResetThumbnailTCRefPath
        /// </summary>
        /// <returns>Return Code from Database</returns>
        public ReturnCode ResetThumbnailTCRefPath()
        {
            string sqlQry = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetThumbnailTCRefPath", m_LogType);
                // When the database is not connected this method keeps NOT_OK, not
                // NONE_DATABASE_CONNECTED as most of the other methods here return.
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //after 30 minutes set ThumbnailLastQuery to NULL, so MissingThumbnail holds again all incomplete clips
                    sqlQry = @"UPDATE Asset SET ThumbnailLastQuery=null WHERE ThumbnailLastQuery != null AND (ThumbnailTCRefPath IS NULL AND DATEPART(""mi"",GetDate()-ThumbnailLastQuery)>30) OR (EXISTS(SELECT 0 FROM AssetItem WHERE AssetID=Asset.ID AND LsmID=0 AND Type=@1) AND DATEPART(""mi"",GetDate()-ThumbnailLastQuery)>30)";
                    // @1 receives the clip value of AssetItemType, so the EXISTS branch matches
                    // only assets that own a clip item with LsmID 0. The age test uses the
                    // server's GetDate() on both sides, so it depends on the database clock, not
                    // this process's clock.
                    retCodeValue = ipRemoteDb.Update(sqlQry,
                                                        CIPRemoteConstants.AssetItemType.CLIP);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the result stays NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute GetThumbnailTCRefPath
        /// </summary>
        /// <param name="_assetID">Type: int</param>
        /// <returns>Return Code from Database</returns>
        public ReturnCodeGeneric<string> GetThumbnailTCRefPath(int _assetID)
        {
            string sqlQry = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            // The default value is an empty string, not null, so callers get "" when the column is
            // NULL, the value is not a string, the query fails or the database is not connected.
            ReturnCodeGeneric<string> retCodeValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, "");
            object outObject = null;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ThumbnailTCRefPath", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlQry = "SELECT ThumbnailTCRefPath FROM Asset WHERE ID=@1";

                    // Scalar fills outObject with the first column of the first row, here the path
                    // of the one asset whose ID is @1.
                    retCodeValue.ReturnCode = ipRemoteDb.Scalar(ref outObject, sqlQry, _assetID);
                    // The value is copied only when the call succeeded and produced a non-null,
                    // non-DBNull string; anything else keeps the empty default.
                    if (retCodeValue && outObject != null && outObject != DBNull.Value && outObject is string)
                    {
                        retCodeValue.ReturnValue = (string)outObject;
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// execute UpdateThumbnailLastQuery
        /// </summary>
        /// <param name="_assetItemIDs"></param>
        /// <param name="_replaceByHires"></param>
        /// <returns></returns>
        public ReturnCode UpdateThumbnailLastQueryForClip(List<int> _assetItemIDs, bool _replaceByHires = false)
        {
            string sqlQry = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;

            try
            {
                // A null or empty list opens no connection and returns NOT_OK without touching the
                // database.
                if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                {
                    ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailLastQueryForClip", m_LogType);
                    if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The IDs are written into the SQL text instead of being bound as
                        // parameters. For example, [7, 8, 9] becomes "7,8,9", giving "IN (7,8,9)".
                        string stringAssetItemIDs = string.Join(",", _assetItemIDs);
                        // The join updates each Asset that owns one of the listed items: it stamps
                        // the server time, copies that AssetItem's Mode into
                        // ThumbnailAssetItemMode and stores the hi-res flag from @1.
                        sqlQry = @"UPDATE Asset SET Asset.ThumbnailLastQuery=GetDate(), Asset.ThumbnailAssetItemMode = AssetItem.Mode, Asset.ReplaceByHiresThumbnail = @1
                        FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID
                        WHERE AssetItem.ID IN (" + stringAssetItemIDs + ")";
                        // The bool is sent as 1 or 0 for @1.
                        retCodeValue = ipRemoteDb.Update(sqlQry, _replaceByHires ? 1 : 0);
                    }
                    else
                        retCodeValue = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute UpdateThumbnailLastQueryForPlaylist
        /// </summary>
        /// <param name="_playlistElemID"></param>
        /// <returns></returns>
        public ReturnCode UpdateThumbnailLastQueryForPlaylist(List<int> _playlistElemID)
        {
            string sqlQry = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailLastQueryForPlaylist", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The count is checked only after the connection is open. An empty list runs
                    // nothing and returns NOT_OK. A null list throws here, the exception is
                    // logged, and the connection is still destroyed in finally.
                    if (_playlistElemID.Count > 0)
                    {
                        // The IDs go into the SQL text as numbers. For example, [3, 4] becomes "IN
                        // (3,4)", so the statement is sent without bound parameters.
                        string ids = string.Join(",", _playlistElemID);
                        sqlQry = @"UPDATE IpdBasedPlaylistElem SET ThumbnailLastQuery = GetDate() WHERE ID IN (" +
                                 ids + ")";
                        retCodeValue = ipRemoteDb.Update(sqlQry);
                    }
                }
                else
                    retCodeValue = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try 
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute UpdateThumbnailLastQueryForLog
        /// </summary>
        /// <param name="_logIDs"></param>
        /// <returns></returns>
        public ReturnCode UpdateThumbnailLastQueryForLog(List<int> _logIDs)
        {
            string sqlQry = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;

            try
            {
                // As with clips, a null or empty list opens no connection and returns NOT_OK.
                if (_logIDs != null && _logIDs.Count > 0)
                {
                    ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailLastQueryForLog", m_LogType);
                    if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // For example, log IDs [21, 22] yield "UPDATE Log SET ThumbnailLastQuery =
                        // GetDate() WHERE ID IN (21,22)".
                        string ids = string.Join(",", _logIDs);
                        sqlQry = @"UPDATE Log SET ThumbnailLastQuery = GetDate() WHERE ID IN (" +
                                 ids + ")";
                        retCodeValue = ipRemoteDb.Update(sqlQry);
                    }
                    else
                        retCodeValue = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// GetVirtualVarID
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<string> GetVirtualVarID(IDADBTransaction _transaction, int _AssetID)
        {
            ReturnCodeGeneric<string> retCodeValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            try
            {
                // The transaction must be a PrivateDBTransaction; another implementation fails the
                // cast, and a null transaction fails when IPRemoteDB is read. Both cases are
                // logged as NOT_OK. The transaction's connection is not destroyed here, because
                // the transaction owns it.
                retCodeValue = GetVirtualVarID(((PrivateDBTransaction)_transaction).IPRemoteDB, _AssetID);
            }
            catch (Exception ex)
            {
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retCodeValue;
        }

        /// <summary>
        /// Runs on a connection the caller supplies and never destroys it, so this overload can
        /// take part in a transaction. A null connection throws at the status check and is returned
        /// as NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<string> GetVirtualVarID(IInfraRemoteDb _ipRemoteDb, int _AssetID)
        {
            ReturnCodeGeneric<string> retCodeValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
            string sqlQry = string.Empty;

            try
            {
                object outObject = null;
                if (_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlQry = "SELECT VirtualVarID FROM Asset WHERE ID=@1";

                    retCodeValue.ReturnCode = _ipRemoteDb.Scalar(ref outObject, sqlQry, _AssetID);
                    // A NULL VirtualVarID, a missing row or a value that is not a string leaves
                    // ReturnValue null even when the code is OK.
                    if (retCodeValue.ReturnCode == ReturnCode.OK && outObject != null && outObject != DBNull.Value && outObject is string)
                    {
                        retCodeValue.ReturnValue = (string)outObject;
                    }
                }
                else
                    retCodeValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute GetIDByGuid
        /// </summary>
        /// <param name="_Guid"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetIDByGuid(Guid _Guid)
        {
            // Passing no transaction makes the other overload open, and later destroy, a
            // connection of its own.
            return GetIDByGuid(null, _Guid);
        }

        /// <summary>
        /// Execute GetIDByGuid
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_assetGuid"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetIDByGuid(IDADBTransaction _transaction, Guid _assetGuid)
        {
            string sqlQry = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCodeGeneric<int?> retCodeValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            SqlDataReader sqlReader = null;

            try
            {
                // A supplied transaction lends its open connection; without one, a new connection
                // is created for this call only.
                if (_transaction != null)
                {
                    ipRemoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);
                }
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // TOP 1 without ORDER BY means that, if several assets share the guid, SQL
                    // Server returns one of them in no defined order.
                    sqlQry = "SELECT TOP 1 ID FROM Asset WHERE Guid=@1";
                    retCodeValue.ReturnCode = ipRemoteDb.Select(ref sqlReader, sqlQry, _assetGuid);
                    // When no row matches, the code stays OK and ReturnValue stays null, so the
                    // nullable int separates "not found" from failure.
                    if (retCodeValue.ReturnCode == ReturnCode.OK && sqlReader.Read())
                    {
                        retCodeValue.ReturnValue = sqlReader.GetInt32(0);
                    }
                    // The reader is closed at once on the normal path; the same check in finally
                    // covers the path where an exception left it open.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                }
                else
                    retCodeValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    // Only a connection this method created is destroyed; one borrowed from the
                    // transaction stays open for the caller.
                    if (_transaction == null && ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute IsMediaItemInLogsheetRevelantMediaFromLog
        /// </summary>
        /// <param name="_assetId"></param>
        /// <param name="_logId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> IsAssetInLogsheetRevelantMediaFromLog(int _assetId, int _logId)
        {
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCodeGeneric<bool> retCodeValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                //string format of sql statement
                string sqlStatement = @"SELECT top 1 0 FROM Log JOIN LogAsset ON Log.ID = LogAsset.LogID WHERE Log.ID = @1 AND LogAsset.AssetID = @2";
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsMediaItemInLogsheetRevelantMediaFromLog", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    object scalar = null;
                    // The arguments go in SQL placeholder order, log ID first as @1 and asset ID
                    // as @2, which is the reverse of the method's parameter order.
                    ReturnCode sqlReturnCode = ipRemoteDb.Scalar(ref scalar, sqlStatement.ToString(), _logId, _assetId);

                    if (sqlReturnCode != null)
                    {
                        retCodeValue.ReturnCode = sqlReturnCode;
                    }
                    // The query selects the constant 0 for a matching row, so the answer is
                    // whether any value came back, not what it is. For example, a match yields 0,
                    // which is not null, so the result is true; no match yields null, so it is
                    // false.
                    if (retCodeValue == ReturnCode.OK)
                    {
                        retCodeValue.ReturnValue = (scalar != null && scalar != DBNull.Value);
                    }
                    else
                    {
                        // Any code other than OK is reported as NOT_OK with false, so the caller
                        // cannot tell a failed query from one that simply matched nothing.
                        retCodeValue.ReturnCode = ReturnCode.NOT_OK;
                        retCodeValue.ReturnValue = false;
                    }
                }
                else
                    retCodeValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Here Destroy has no surrounding try, so an exception thrown by Destroy reaches
                // the caller instead of being logged.
                if (ipRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                    ipRemoteDb = null;
                }
            }
            return retCodeValue;
        }

        /// <summary>
        /// Execute GetAssetByAssetGuidAndAssetItemGuid
        /// </summary>
        /// <param name="_assetGuid"></param>
        /// <param name="_assetItemGuid"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAAsset>> GetAssetByAssetGuidAndAssetItemGuid(Guid _assetGuid, Guid _assetItemGuid)
        {
            string sqlQry = string.Empty;
            ReturnCodeGeneric<List<IDAAsset>> retCodeValue = new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
            IDAPrivateAsset ipAsset = null;

            try
            {
                // The query runs through a separate asset data object, which builds the IDAAsset
                // list; this object lives only for the duration of this call.
                ipAsset = FactoryPrivate.Instance.CreateAsset();
                // An asset qualifies only if it has the asset guid and also owns an item with the
                // item guid, so the list can be empty when the two guids do not belong together.
                sqlQry = "SELECT * FROM Asset WHERE Guid=@1 AND ID IN(SELECT AssetID FROM AssetItem WHERE Guid = @2)";
                retCodeValue = ipAsset.SelectFromDB(sqlQry, new object[] { _assetGuid, _assetItemGuid }, false);
            }
            catch (Exception ex)
            {
                retCodeValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try 
                {                
                    // The helper is destroyed on every path, and an error while destroying it is
                    // logged instead of replacing the result.
                    FactoryPrivate.Instance.Destroy(ipAsset);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }
        
        /// <summary>
        /// Execute UpdateAsset
        /// </summary>
        /// <param name="_guid"></param>
        /// <returns></returns>
        public ReturnCode UpdateAsset(Guid _guid)
        {
            string sqlQry = string.Empty;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;
            IInfraRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAsset", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The next FillAndKeyID is one more than the largest already stored, so every
                    // asset sharing this FillAndKeyGuid gets the same new number. For example, if
                    // the highest existing FillAndKeyID is 41, all rows with the given guid get
                    // 42. If no row has a FillAndKeyID yet, the NULL from MAX is taken as 0 and the
                    // rows get 1. The read and the write run as one batch on one connection.
                    sqlQry = "DECLARE @FillAndKeyID integer;" +
                             "SELECT @FillAndKeyID =ISNULL(MAX(FillAndKeyID), 0) + 1  FROM ASSET WHERE FillAndKeyID is not null;" +
                             "UPDATE Asset SET FillAndKeyID=@FillAndKeyID WHERE FillAndKeyGuid=@1;";

                    // The guid is bound as @1, the FillAndKeyGuid shared by the assets that
                    // receive the new number. An exception is only logged and leaves NOT_OK.
                    retCodeValue = ipRemoteDb.Update(sqlQry, _guid);
                }
                else
                    retCodeValue = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try 
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute UpdateAssetFillAndKeyPos
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_guid"></param>
        /// <param name="_key"></param>
        /// <param name="_transaction"></param>
        /// <returns></returns>
        public ReturnCode UpdateAssetFillAndKeyPos(int _pos, Guid _guid, CIPRemoteConstants.FillAndKeyType _key, IDADBTransaction _transaction = null)
        {
            string sqlQry = string.Empty;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;
            IInfraRemoteDb ipRemoteDb = null;

            try
            {
                // With a transaction, the update runs on its connection and becomes part of that
                // transaction's work; without one, it runs on a private connection.
                if (_transaction != null)
                {
                    ipRemoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", m_LogType);
                }
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only rows that match both the group guid and the fill-or-key type are
                    // changed, so the fill and key assets of one group can hold different
                    // positions.
                    sqlQry = "UPDATE Asset SET FillAndKeyPos=@1 WHERE FillAndKeyGuid=@2 AND FillAndKeyType=@3";

                    retCodeValue = ipRemoteDb.Update(sqlQry, _pos, _guid, _key);
                }
                else
                    retCodeValue = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try 
                {                
                    // A borrowed transaction connection is left open; only a connection opened by
                    // this call is destroyed.
                    if (_transaction == null && ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }

        /// <summary>
        /// Execute UpdateAssetVirtualKeywords
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public ReturnCode UpdateAssetVirtualKeywords(int _id)
        {
            string sqlQry = string.Empty;
            ReturnCode retCodeValue = ReturnCode.NOT_OK;
            IInfraRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetVirtualKeywords", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The asset ID and the enum values are written into the text as integers, and
                    // the same ID is also bound as @1 for the WHERE. For example, with _id 12 both
                    // function calls receive 12 and the clip asset type. The call with the
                    // input-path source type fills VirtualKeywords, and the call with the
                    // input-participant type fills VirtualParticipantKeywords.
                    sqlQry = "update Asset " +
                             "SET VirtualKeywords=dbo.TorbetorFct_GetAssetKWsConcat(" + _id + ", " + (Int32)CIPRemoteConstants.KeywordSourceType.InputPath + ", " + (Int32)CIPRemoteConstants.AssetType.Clip + "),VirtualParticipantKeywords=dbo.TorbetorFct_GetAssetKWsConcat(" + _id + ", " + (Int32)CIPRemoteConstants.KeywordSourceType.InputParticipant + ", " + (Int32)CIPRemoteConstants.AssetType.Clip + ") WHERE ID=@1";

                    retCodeValue = ipRemoteDb.Update(sqlQry, _id);
                }
                else
                    retCodeValue = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try 
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retCodeValue;
        }
    }
}
