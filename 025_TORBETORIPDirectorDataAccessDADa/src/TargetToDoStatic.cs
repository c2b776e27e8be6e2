/*
 * Reads and deletes TargetToDo rows selected through an AssetItem ID. Each method opens its own
 * remote database connection from InfraFactoryDataAccess and releases it in a finally block. The
 * lookup turns each row into an IDATargetIDAssetID pair built by DAFactory, and the delete passes
 * its SQL to the connection's Delete. Both report through ReturnCodeGeneric, starting from NOT_OK,
 * so any path that does not reach a successful query keeps that code. Calls share no state apart
 * from the log category.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class TargetToDoStatic : IDATargetToDoStatic
    {
        /// <summary>
        /// Log category passed both when creating each connection and with every logged exception.
        /// </summary>
        protected string m_LogType = "DADataObject";
        /// <summary>
        /// Returns the TargetID/AssetID pairs of every TargetToDo row whose AssetID belongs to the
        /// given AssetItem ID. If the connection is not CONNECTED, the result stays NOT_OK with a
        /// null list, and exceptions are logged rather than thrown.
        /// </summary>
        public ReturnCodeGeneric<List<IDATargetIDAssetID>> GetTargetIDAssetIDFromAssetItemID(int _assetItem)
        {
            ReturnCodeGeneric<List<IDATargetIDAssetID>> retVal = new ReturnCodeGeneric<List<IDATargetIDAssetID>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb InfraBankDB = null;
            SqlDataReader oReader = null;

            try
            {
                InfraBankDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(@"GetTargetIDAssetIDFromAssetItemID", m_LogType);
                if (InfraBankDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IN subquery matches all AssetItem rows with this ID, so an unknown ID
                    // gives an OK result with an empty list rather than an error.
                    string sqlCommand = @"SELECT TargetID, AssetID FROM TargetToDo WHERE AssetID in (SELECT AssetID FROM AssetItem WHERE ID = @1)";

                    retVal.ReturnCode = InfraBankDB.Select(ref oReader, sqlCommand, new object[] 
                    {
                        _assetItem
                    });
                    // Rows are read only when the select reports OK; any other code is returned as
                    // is with a null list.
                    if (retVal == ReturnCode.OK)
                    {
                        retVal.ReturnValue = new List<IDATargetIDAssetID>();
                        while (oReader.Read() == true)
                        {
                            IDATargetIDAssetID targetIDAssetID;
                            int iTargetID;
                            int iAssetID;
                            
                            // A NULL column becomes -1, so a row (NULL, 7) yields TargetID -1 and
                            // AssetID 7.
                            if (oReader.IsDBNull(0) == false)
                            {
                                iTargetID = oReader.GetInt32(0);
                            }
                            else
                            {
                                iTargetID = -1;
                            }
                            if (oReader.IsDBNull(1) == false)
                            {
                                iAssetID = oReader.GetInt32(1);
                            }
                            else
                            {
                                iAssetID = -1;
                            }
                            targetIDAssetID = DAFactory.Instance.CreateIDATargetIDAssetID(@"GetTargetIDAssetIDFromAssetItemID", iTargetID, iAssetID);
                            retVal.ReturnValue.Add(targetIDAssetID);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // If reading fails midway, the exception is only logged, and the list filled so
                // far is returned with the code the select set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed, since it reads
                    // through that connection; cleanup failures are logged and do not change
                    // retVal.
                    if (oReader != null)
                    {
                        oReader.Close();
                        oReader = null;
                    }
                    // Destroy the InfraBankDB
                    if (InfraBankDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(InfraBankDB);
                        InfraBankDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Deletes the TargetToDo rows tied to the AssetItem ID and returns the ReturnCodeGeneric
        /// that the connection's Delete gives. Without a connection it returns
        /// NONE_DATABASE_CONNECTED with 0. There is no catch here, so an exception from opening the
        /// connection or from deleting reaches the caller after the finally block has released the
        /// connection.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteFromAssetItemID(int _assetItem)
        {
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb InfraBankDB = null;

            try
            {
                InfraBankDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(@"DeleteFromAssetItemID", m_LogType);
                if (InfraBankDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlCommand = @"DELETE FROM TargetToDo WHERE AssetID IN (SELECT AssetID FROM AssetItem WHERE ID=@1)";

                    retVal = InfraBankDB.Delete(sqlCommand, new object[] 
                    {
                        _assetItem
                    });
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    // Destroy the InfraBankDB
                    if (InfraBankDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(InfraBankDB);
                        InfraBankDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }
    }
}
