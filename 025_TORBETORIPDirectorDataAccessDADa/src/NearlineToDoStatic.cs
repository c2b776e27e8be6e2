/*
 * Reads and deletes the NearlineToDo rows tied to the asset of a given asset item. Each method
 * opens its own remote database connection through the infrastructure factory and hands it back to
 * the factory in a finally block. The lookup turns each row into a directory/asset pair, while the
 * delete passes back whatever the database delete call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class NearlineToDoStatic : IDANearlineToDoStatic
    {
        /// <summary>
        /// Category name passed both to connection creation and to every exception log entry.
        /// </summary>
        protected string m_LogType = "DADataObject";

        public ReturnCodeGeneric<List<IDATargetIDAssetID>> GetNearlineIDAssetIDFromAssetItemID(int _assetItem)
        {
            #region code
            // Starts as NOT_OK with a null list, which is what the caller gets if the connection
            // is not CONNECTED, the select fails or an exception is logged.
            ReturnCodeGeneric<List<IDATargetIDAssetID>> result = new ReturnCodeGeneric<List<IDATargetIDAssetID>>(ReturnCode.NOT_OK,null); ;
            IInfraRemoteDb dbConn = null;
            SqlDataReader reader = null;


            try
            {
                dbConn = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTargetIDAssetIDFromAssetItemID", m_LogType);
                if (dbConn.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    IDATargetIDAssetID tmpIDATargetIDAssetID;
                    int directoryID;
                    int assetID;

                    // Matches rows through the asset item's AssetID rather than the item ID
                    // itself; @1 is bound to _assetItem.
                    string strSQL = "SELECT DirectoryID, AssetID FROM NearlineToDo WHERE AssetID in (SELECT AssetID FROM AssetItem WHERE ID=@1)";

                    result.ReturnCode = dbConn.Select(ref reader, strSQL, _assetItem);
                    // The list is created only after a successful select, so a query with no
                    // matching rows returns OK with an empty list, not null.
                    if (result == ReturnCode.OK)
                    {
                        result.ReturnValue = new List<IDATargetIDAssetID>();
                        while (reader.Read())
                        {
                            // A null column becomes -1; for example, a row with a null DirectoryID
                            // and AssetID 7 yields the pair (-1, 7).
                            if (!reader.IsDBNull(0)) directoryID = reader.GetInt32(0); else directoryID = -1;
                            if (!reader.IsDBNull(1)) assetID = reader.GetInt32(1); else assetID = -1;

                            tmpIDATargetIDAssetID = DAFactory.Instance.CreateIDATargetIDAssetID("GetTargetIDAssetIDFromAssetItemID", directoryID, assetID);
                            result.ReturnValue.Add(tmpIDATargetIDAssetID);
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
                    // The reader is closed before its connection is destroyed, and any exception
                    // thrown during cleanup is logged rather than rethrown.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (dbConn != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbConn);
                        dbConn = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
            #endregion
        }


        /// <summary>
        /// There is no catch here, so an exception from creating the connection or from the delete
        /// reaches the caller once the connection has been released.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteFromAssetItemID(int _assetItem)
        {
            #region code
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK,0);
            IInfraRemoteDb dbConn = null;
            
            try
            {
                dbConn = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteFromAssetItemID", m_LogType);
                // If the connection is not CONNECTED, the result code becomes
                // NONE_DATABASE_CONNECTED instead of staying NOT_OK.
                if (dbConn.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string strSQL = string.Format(
                            "DELETE FROM NearlineToDo WHERE AssetID IN (SELECT AssetID FROM AssetItem WHERE ID=@1)");

                    // The entire result, code and value, is replaced by what Delete returns.
                    result = dbConn.Delete(strSQL, _assetItem);
                }
                else result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }

            finally
            {
                try
                {
                    if (dbConn != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbConn);
                        dbConn = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

            }

            return result;   
            #endregion           
        }
    }
}
