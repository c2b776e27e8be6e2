/*
 * Adds rows to and removes rows from LogsheetAssetMaterielID, which ties a logsheet to an asset, a
 * materiel ID and a ProtectedMedia flag. Each method creates its own remote database handle, runs
 * one INSERT or DELETE only when the handle is CONNECTED, and destroys the handle in finally.
 * Queries use positional markers @1, @2 and so on, bound in order to the extra arguments passed to
 * Update or Delete. Every method returns a ReturnCodeGeneric<int> that starts as NOT_OK with 0,
 * takes over the database result when one comes back, and forces the value back to 0 whenever the
 * code is not OK. Exceptions are logged and reported as NOT_OK.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Manage table LogsheetAssetMaterielID
    /// </summary>
    internal class LogsheetAssetMaterielIdStatic : IDALogsheetAssetMaterielIdStatic
    {
        /// <summary>
        /// the Log name
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Add the media of an asset item to the logsheet as protected media
        /// </summary>
        /// <param name="_logsheetId"></param>
        /// <param name="_assetItemId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> ProtectByAssetItem(int _logsheetId, int _assetItemId)
        {
            // The handle is declared before the try so finally can destroy it even when creation
            // or the query throws.
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> iReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteById", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The INSERT...SELECT copies AssetID and ClipMaterialID from the AssetItem row
                    // whose ID is @2 and always sets ProtectedMedia to 1, with @1 as the logsheet.
                    // If no AssetItem has that ID, the statement inserts nothing.
                    const string sQuery = @"
              INSERT INTO 
                LogsheetAssetMaterielID
                  (LogsheetID, AssetID, MaterielID, ProtectedMedia) 
                  SELECT 
                    @1,AssetItem.AssetID, AssetItem.ClipMaterialID,1 
                  FROM 
                    AssetItem 
                  WHERE 
                    AssetItem.ID = @2";

                    // set the query

                    ReturnCodeGeneric<int> returnDelete = remoteDb.Update(sQuery, _logsheetId, _assetItemId);
                    // A null from Update leaves the NOT_OK default in place; otherwise the
                    // database result replaces iReturn entirely, both code and value.
                    if (returnDelete != null)
                    {
                        iReturn = returnDelete;
                    }

                    // reset the value if not OK
                    if (iReturn != ReturnCode.OK)
                    {
                        // Clearing the value keeps callers from reading a number that came back
                        // together with a failed code.
                        iReturn.ReturnValue = 0;
                    }
                }
                else
                {
                    // When the handle is not connected no SQL runs, and the result is
                    // NONE_DATABASE_CONNECTED with value 0.
                    iReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                iReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                    remoteDb = null;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Insert a LogsheetAssetMaterialId in the Logsheet
        /// </summary>
        /// <param name="_logsheetId"></param>
        /// <param name="_assetId"></param>
        /// <param name="_materialID"></param>
        /// <param name="_isProtectMedia"></param>
        public ReturnCodeGeneric<int> InsertLogsheetMaterialId(int _logsheetId, int _assetId, string _materialID, bool _isProtectMedia)
        {
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> iReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertWithMaterialIdFromAssetItemClipMaterialId", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Markers map to arguments by position: @1 is the logsheet, @2 the asset, @3
                    // the materiel ID string and @4 the protect flag.
                    const string sQuery = "INSERT INTO LogsheetAssetMaterielID(LogsheetID,AssetID, MaterielID, ProtectedMedia) VALUES(@1,@2, @3, @4)";

                    // set the query

                    ReturnCodeGeneric<int> returnInsert = remoteDb.Update(sQuery, _logsheetId, _assetId, _materialID, _isProtectMedia);
                    // The same hand-over as the other methods: the result from Update is kept only
                    // when it is not null.
                    if (returnInsert != null)
                    {
                        iReturn = returnInsert;
                    }

                    // reset the value if not OK
                    if (iReturn != ReturnCode.OK)
                    {
                        iReturn.ReturnValue = 0;
                    }
                }
                else
                {
                    iReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                iReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                    remoteDb = null;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Insert a LogsheetAssetMaterielID without a MaterielID
        /// Take the ClipMaterielID from the AssetItem
        /// </summary>
        /// <param name="_logsheetId"></param>
        /// <param name="_assetId"></param>
        /// <param name="_isProtectMedia"></param>
        public ReturnCodeGeneric<int> InsertWithMaterialIdFromAssetItemClipMaterialId(int _logsheetId, int _assetId, bool _isProtectMedia)
        {
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> iReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertWithMaterialIdFromAssetItemClipMaterialId", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // @2 appears twice but is bound once. TOP 1 limits the insert to a single row
                    // even when several AssetItem rows of the asset carry a ClipMaterialID, and
                    // nothing is inserted when none of them does.
                    const string sQuery = @"
              INSERT INTO LogsheetAssetMaterielID (LogsheetID, AssetID, MaterielID, ProtectedMedia)
              SELECT TOP 1 @1, @2, ClipMaterialID, @3 FROM AssetItem WHERE AssetID = @2 AND ClipMaterialID IS NOT NULL";

                    // set the query

                    ReturnCodeGeneric<int> returnInsert = remoteDb.Update(sQuery, _logsheetId, _assetId, _isProtectMedia);
                    if (returnInsert != null)
                    {
                        // The database result, with its code and value, becomes the method's
                        // result unchanged unless the code is not OK.
                        iReturn = returnInsert;
                    }

                    // reset the value if not OK
                    if (iReturn != ReturnCode.OK)
                    {
                        iReturn.ReturnValue = 0;
                    }
                }
                else
                {
                    iReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                iReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                    remoteDb = null;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Deletes the rows of one logsheet whose AssetID appears in the given list, leaving that
        /// logsheet's other assets in place.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteByLogsheeIdAndAssetId(int _logsheetId, List<int> _assetIds)
        {
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> iReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            // A null or empty list returns NOT_OK with 0 before any handle is opened, because an
            // empty IN list would not form a valid statement.
            if (_assetIds == null || _assetIds.Count == 0)
                return iReturn;
            
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IDs are joined into the statement text: for logsheet 7 and IDs [4, 9] it
                    // ends with "AssetID IN  (4, 9)", and only @1 is bound, to 7.
                    string sQuery = "DELETE FROM LogsheetAssetMaterielID WHERE LogsheetID = @1 AND AssetID IN " +
                                    " (" + string.Join(", ", _assetIds) + ")";

                    // set the query

                    ReturnCodeGeneric<int> returnDelete = remoteDb.Delete(sQuery, _logsheetId);
                    // Delete returns a ReturnCodeGeneric<int> here, so its value is what Delete
                    // reports and is not counted by this method.
                    if (returnDelete != null)
                    {
                        iReturn = returnDelete;
                    }

                    // reset the value if not OK
                    if (iReturn != ReturnCode.OK)
                    {
                        iReturn.ReturnValue = 0;
                    }
                }
                else
                {
                    // Without a connection the list is never used and the result is
                    // NONE_DATABASE_CONNECTED with value 0.
                    iReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // The code is set to NOT_OK here because iReturn may already hold the object that
                // Delete returned.
                iReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                    remoteDb = null;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Delete all media from the logsheet
        /// </summary>
        /// <param name="_logsheetId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId)
        {
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> iReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // T-SQL accepts DELETE without FROM. With no filter on ProtectedMedia, this
                    // removes every row of the logsheet, protected media included.
                    const string sQuery = "DELETE LogsheetAssetMaterielID WHERE LogsheetID = @1";

                    // set the query

                    ReturnCodeGeneric<int> returnDelete = remoteDb.Delete(sQuery, _logsheetId);
                    if (returnDelete != null)
                    {
                        // As elsewhere, a null from Delete leaves the NOT_OK default with 0.
                        iReturn = returnDelete;
                    }

                    // reset the value if not OK
                    if (iReturn != ReturnCode.OK)
                    {
                        iReturn.ReturnValue = 0;
                    }
                }
                else
                {
                    iReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // After logging, the caller sees NOT_OK, and the finally block still destroys the
                // handle.
                iReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                    remoteDb = null;
                }
            }
            return iReturn;
        }
    }
}
