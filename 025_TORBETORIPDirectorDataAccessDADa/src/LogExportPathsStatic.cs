/*
 * Reads, deletes and counts rows of the LogExportPaths table through remote database handles
 * obtained from InfraFactoryDataAccess. Each method opens its own handle, runs a single SQL
 * statement only when the handle reports CONNECTED, and gives the handle back to the factory in a
 * finally block, so no connection state is kept between calls. Results travel in a
 * ReturnCodeGeneric that starts as NOT_OK and is raised to success only after the query worked.
 * Exceptions are logged under m_LogType instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Manage table LogExportPaths
    /// </summary>
    internal class LogExportPathsStatic : IDALogExportPathsStatic
    {
        /// <summary>
        /// the Log name
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Get all export directories with their xml version and timecode offset
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAAutoExportFilenameWithXmlVersion>> GetExportDirectory()
        {
            // reader and remoteDb are declared outside the try so the finally block can release
            // whatever was created before a failure.
            IInfraRemoteDb remoteDb = null;
            SqlDataReader reader = null;
            // The default result is NOT_OK with a null list, and callers get exactly this when the
            // select fails.
            ReturnCodeGeneric<List<IDAAutoExportFilenameWithXmlVersion>> iReturn = new ReturnCodeGeneric<List<IDAAutoExportFilenameWithXmlVersion>>(ReturnCode.NOT_OK, null);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);
                // No query runs unless the handle is connected; otherwise the method reports
                // NONE_DATABASE_CONNECTED and the list stays null.
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    const string sQuery = "SELECT DirectoryExport, version, TCOffset FROM LogExportPaths";
                    // set the query
                    iReturn.ReturnCode = remoteDb.Select(ref reader, sQuery);
                    // Rows are read only when Select reported OK; on any other code ReturnValue
                    // stays null, while an OK select that finds no rows gives an empty list.
                    if (iReturn == ReturnCode.OK)
                    {
                        var export = new List<IDAAutoExportFilenameWithXmlVersion>();
                        while (reader.Read())
                        { 
                            IDAAutoExportFilenameWithXmlVersion exportDaa = DAFactory.Instance.CreateIDAAutoExportFilenameWithXmlVersion("GetMediaItemIdTypeMetadataSourceByAssetItem");
                            exportDaa.Path = reader.GetString(0);
                            // A NULL version column falls back to an XmlVersion of 2 instead of
                            // leaving the field unset.
                            if (!reader.IsDBNull(1))
                                exportDaa.XmlVersion = reader.GetByte(1);
                            else
                                exportDaa.XmlVersion = (byte)2;                                
                            // The offset is formatted with "D8", which pads to at least eight
                            // digits, so a stored 1500 becomes "00001500"; a NULL offset gives an
                            // empty string rather than null.
                            if (!reader.IsDBNull(2))
                                exportDaa.OffsetTC = reader.GetInt64(2).ToString("D8");
                            else
                                exportDaa.OffsetTC = string.Empty;
                            export.Add(exportDaa);
                        }
                        // The list is attached only after every row has been read, so an exception
                        // inside the loop leaves ReturnValue null and the code NOT_OK.
                        iReturn.ReturnValue = export;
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
                try
                {
                    // The reader is closed before the handle is destroyed, and each release has
                    // its own try so a failure while closing the reader still lets the handle go
                    // back to the factory.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return iReturn;
        }


        /// <summary>
        /// Delete all export paths
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> DeleteAllExportPaths()
        {
            IInfraRemoteDb remoteDb = null;
            // Starts as NOT_OK with false; only an OK result from Delete changes it, so any other
            // code from Delete is not passed on and the caller sees NOT_OK.
            ReturnCodeGeneric<bool> iReturn = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                var query = new StringBuilder();
                // The statement has no WHERE clause and removes every row of LogExportPaths.
                query.Append("delete from LogExportPaths");

                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAllExportPaths", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCode cr = remoteDb.Delete(query.ToString());
                    // Delete returns a plain ReturnCode here, and a null result is handled the
                    // same way as a failure.
                    if (cr != null && cr == ReturnCode.OK)
                    {
                        iReturn.ReturnCode = cr;
                        iReturn.ReturnValue = true;
                    }
                }
                else
                {
                    iReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                // No reset is needed here because success is set only as the last step inside the
                // try.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // This release has no inner try, so an exception from Destroy is not caught by
                // this method.
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                    remoteDb = null;
                }
            }
            return iReturn;
        }
        /// <summary>
        /// Count existing ExportPaths
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> CountExportPaths()
        {
            IInfraRemoteDb remoteDb = null;
            // The default is NOT_OK with a count of 0, which is what is returned on every path
            // that does not succeed.
            ReturnCodeGeneric<int> iReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                const string sQuery = "Select count(0) from LogExportPaths";
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetId", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    object exportPathCount = null;
                    // Scalar fills exportPathCount with the first value of the result; a null code
                    // from Scalar leaves the NOT_OK default, which then sends the method to the
                    // else branch.
                    ReturnCode c = remoteDb.Scalar(ref exportPathCount, sQuery.ToString());
                    if (c != null)
                    {
                        iReturn.ReturnCode = c;
                    }
                    // The value is used only if the code is OK and the box holds an int. COUNT in
                    // SQL Server returns int, so three rows give a boxed 3 and ReturnValue 3,
                    // while null, DBNull or another type turns the result into NOT_OK with 0.
                    if (iReturn == ReturnCode.OK && exportPathCount != null && exportPathCount != DBNull.Value && exportPathCount is int)
                    {
                        iReturn.ReturnValue = (int)exportPathCount;
                    }
                    else
                    {
                        iReturn.ReturnCode = ReturnCode.NOT_OK;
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
    }
}
