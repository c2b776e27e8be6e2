/*
 * Looks up the send-to targets stored in VtrBatchItemSendTo. One method lists the target ID and
 * type for a single batch item. The other finds the distinct targets whose full path matches any
 * of several paths, then passes each to GetSendToName. It drops default-playlist and default-bin
 * targets that are not the current user's own defaults. Both take a remote database handle from
 * the factory, read through a SqlDataReader and report failure through the return code. Both close
 * the reader before destroying the handle in finally.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class VtrBatchItemSendToStatic : IDAVtrBatchItemSendToStatic
    {
        //-----------------------------------------------------
        protected string m_LogType = "DADataObject";
        //-----------------------------------------------------
        public ReturnCodeGeneric<List<IDAVtrBatchItemSendToIdSendToType>> GetSendToIdSendToType(int _vtrBatchItemID)
        {
            IInfraRemoteDb infraDB = null;
            SqlDataReader reader = null;
            // Begins as NOT_OK with an empty list, and rows are appended to that same list.
            // Callers therefore get a non-null list even when the query fails or no connection
            // exists.
            ReturnCodeGeneric<List<IDAVtrBatchItemSendToIdSendToType>> returnCode = new ReturnCodeGeneric<List<IDAVtrBatchItemSendToIdSendToType>>(ReturnCode.NOT_OK, new List<IDAVtrBatchItemSendToIdSendToType>());
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string request = "SELECT VtrBatchItemSendTo.SendToID, VtrBatchItemSendTo.Type FROM VtrBatchItemSendTo WHERE (VtrBatchItemSendTo.VtrBatchItemID = @1) ORDER BY VtrBatchItemSendTo.Type";
                    // @1 binds to _vtrBatchItemID, and rows come back sorted by Type.
                    returnCode.ReturnCode = infraDB.Select(ref reader, request, new object[] { _vtrBatchItemID });

                    if (returnCode == ReturnCode.OK && reader != null)
                    {
                        while (reader.Read())
                        {
                            IDAVtrBatchItemSendToIdSendToType newSendTo = new VtrBatchItemSendToIdSendToType();
                            newSendTo.SendToId = reader.GetInt32(0);
                            // Type is read as a tinyint byte and cast straight to the enum. A byte
                            // with no matching enum member is kept as is, not rejected.
                            newSendTo.SendToType = (CIPRemoteConstants.VtrBatchItemSentToType)reader.GetByte(1);
                            returnCode.ReturnValue.Add(newSendTo);
                        }    
                    }             
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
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
                }
                catch (System.Exception) {}

                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    } 
                }
                catch (System.Exception) { }
            }
            return returnCode;
        }

        //-----------------------------------------------------
        public ReturnCodeGeneric<List<IDAVtrBatchItemSendTo>> GetVtrBatchItemSendTo(string[] _FullPaths, IDAUserManager _CurrentUserManager)
        {
            IInfraRemoteDb infraDB = null;
            SqlDataReader reader = null;

            ReturnCodeGeneric<List<IDAVtrBatchItemSendTo>> returnCode =
                new ReturnCodeGeneric<List<IDAVtrBatchItemSendTo>>(ReturnCode.NOT_OK, new List<IDAVtrBatchItemSendTo>());

            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string request = "SELECT DISTINCT VtrBatchItemSendTo.SendToID, VtrBatchItemSendTo.Type, VtrBatchItemSendTo.FullPath FROM VtrBatchItemSendTo ";
                    // The always-false 1 = 0 seed keeps the SQL valid for an empty path array. The
                    // loop adds nothing, the cut below removes only the "OR ", and the clause
                    // becomes (1 = 0 ), which matches no rows. A null array makes the foreach
                    // throw, and the catch turns that into NOT_OK.
                    request += "WHERE (1 = 0 OR ";
                    List<object> parameters = new List<object>();
                    // Builds one numbered placeholder per path, matching the order of the
                    // parameters list. With two paths the clause is "1 = 0 OR FullPath = @1 OR FullPath =
                    // @2 OR ", and the trailing "OR " is then cut.
                    foreach (string path in _FullPaths)
                    {
                        parameters.Add(path);
                        request += "VtrBatchItemSendTo.FullPath = @" + parameters.Count + " OR ";
                    }
                    // Cutting three characters removes the last "OR " with its trailing space, so
                    // the clause ends at the last FullPath comparison or at the seed.
                    request = request.Substring(0, request.Length - 3) + ") ORDER BY VtrBatchItemSendTo.Type";
                    returnCode.ReturnCode = infraDB.Select(ref reader, request, parameters.ToArray());

                    if (returnCode == ReturnCode.OK && reader != null)
                    {
                        IDAVtrBatchItemSendTo newSendTo;
                        while (reader.Read())
                        {
                            // Each row gets a new object from DAFactory, filled field by field. It
                            // is handed to GetSendToName before the default-target check below.
                            newSendTo = DAFactory.Instance.CreateIDAVtrBatchItemSendTo("GetVtrBatchItemSendTo");
                            newSendTo.SendItemID.Value = reader.GetInt32(0);
                            newSendTo.SendItemType.Value = (CIPRemoteConstants.VtrBatchItemSentToType)reader.GetByte(1);
                            newSendTo.SendItemFullPath.Value = reader.GetString(2);
                            DAStatic.Instance.VtrStatic.GetSendToName(newSendTo);

                            // A path containing the default-playlist marker is kept only when its
                            // ID matches the current user's default playlist. The default-bin
                            // marker works the same way against the user's default bin. Paths with
                            // neither marker are always kept, and rejected rows fall into the
                            // empty branch. _CurrentUserManager is only dereferenced when a marker
                            // is found, so a null manager fails only on such rows.
                            if (((newSendTo.SendItemFullPath.Value.IndexOf("$DEFAULT PLAYLIST$") >= 0) && (newSendTo.SendItemID != _CurrentUserManager.DefaultPlayList.ID)) ||
                                ((newSendTo.SendItemFullPath.Value.IndexOf("$DEFAULT BIN$") >= 0) && (newSendTo.SendItemID != _CurrentUserManager.DefaultBin.ID)))
                            {
                            }
                            else
                            {
                                returnCode.ReturnValue.Add(newSendTo);
                            }
                        }
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // As in the other methods, cleanup failures are ignored so the result already set
                // stands.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (System.Exception) {}

                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    } 
                }
                catch (System.Exception) { }
            }
            return returnCode;
        }
    }
}
