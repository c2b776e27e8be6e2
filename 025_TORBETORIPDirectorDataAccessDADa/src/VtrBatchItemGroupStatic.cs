/*
 * Runs one query that joins VtrBatchItemGroup to Users and lists the ID and name of each user
 * linked to a given batch item. The method gets a database component from InfraFactoryDataAccess
 * and reads the rows into UsersIDName objects. In finally it releases the reader and the
 * component, and it returns a ReturnCodeGeneric that carries both the status and the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class VtrBatchItemGroupStatic : IDAVtrBatchItemGroupStatic
	{
		#region Public Method
        public ReturnCodeGeneric<List<IDAUsersIDName>> GetUserIdLoginForBatchItemId(int _vtrBatchItemID)
		{
			IInfraRemoteDb l_dbComponent = null;
            SqlDataReader l_dbQueryResult = null;
            // Starts as NOT_OK with an empty list, so every exit path returns a non-null list.
            ReturnCodeGeneric<List<IDAUsersIDName>> l_ReturnCode = new ReturnCodeGeneric<List<IDAUsersIDName>>(ReturnCode.NOT_OK, new List<IDAUsersIDName>());
			try
			{
                l_dbComponent = (IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserIdLoginForBatchItemId", m_LogType);
				if (l_dbComponent.Status == InfraEnumStatus.CONNECTED)
				{
                    String SelectQuery = "SELECT VtrBatchItemGroup.UserID, Users.Name FROM VtrBatchItemGroup INNER JOIN Users ON VtrBatchItemGroup.UserID = Users.ID WHERE (VtrBatchItemGroup.VtrBatchItemID = @1)";
                    // The batch item ID binds to the @1 parameter rather than being joined into
                    // the SQL text.
                    l_ReturnCode.ReturnCode = l_dbComponent.Select(ref l_dbQueryResult, SelectQuery, (Object)_vtrBatchItemID);
                    if (l_ReturnCode == ReturnCode.OK && l_dbQueryResult != null)
                    { 
                        // Replaces the list created above, so only rows from this read are
                        // returned.
                        l_ReturnCode.ReturnValue = new List<IDAUsersIDName>();                        
                        while (l_dbQueryResult.Read())
                        {
                            IDAUsersIDName userIDName = new UsersIDName();
                            userIDName.ID = l_dbQueryResult.GetInt32(0);
                            // Trim strips padding from the name. A NULL Users.Name makes GetString
                            // throw, which the catch turns into NOT_OK while keeping the rows
                            // already added.
                            userIDName.Name = l_dbQueryResult.GetString(1).Trim();
                            l_ReturnCode.ReturnValue.Add(userIDName);
                        }
                    }
                }
                else
                {
                    // A component that is not connected yields this distinct code and no query is
                    // run.
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception l_exc)
            {
                // Exceptions are logged under m_LogType and reported as NOT_OK instead of being
                // thrown to the caller.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_exc);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Each cleanup has its own try, so a failing Close cannot stop Destroy from
                // releasing the database component.
                try
                {
                    if (l_dbQueryResult != null)
                    {
                        l_dbQueryResult.Close();
                        l_dbQueryResult = null;
                    }
                }
                catch (Exception) { }
                try
                {
                    if (l_dbComponent != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_dbComponent);
                        l_dbComponent = null;
                    }
                }
                catch (Exception) { }
            }
            return l_ReturnCode;
        }
        #endregion
		#region Member
		protected String m_LogType = "DADataObject";
		#endregion
	}
}
