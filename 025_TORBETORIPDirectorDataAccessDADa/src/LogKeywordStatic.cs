/*
 * Deletes keyword links for a set of log ids and reads the keywords linked to one log id. Each
 * method opens its own remote database handle, checks that it is connected, and destroys it in a
 * finally block. Exceptions are logged and turned into a NOT_OK result.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Represents static methods of log keywords.
	/// </summary>
	class LogKeywordStatic
		: IDALogKeywordStatic
	{
		#region IDALogKeywordStatic Membres

		public ReturnCodeGeneric<int> DeleteByLogIds(List<int> _logIds)
		{

			IInfraRemoteDb remoteDb = null;
			// Starts as NOT_OK with a count of 0, which is what is returned if the delete yields
			// null or an exception is caught, including the one a null _logIds list raises at the
			// Count check.
			ReturnCodeGeneric<int> returnCodeGeneric = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0); ;

			try
			{
				// An empty list returns OK with 0 at once, without opening a connection.
				if (_logIds.Count == 0)
				{
					return new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
				}
				remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
				if (remoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					// The ids are joined into the SQL text rather than bound as parameters, e.g.
					// [3, 7] gives "LogID in (3, 7)"; an empty list returns before this point.
					string sql = string.Format(
						"DELETE FROM LogKeyword WHERE LogID in ({0})",
						string.Join(", ", _logIds)
						);

					ReturnCodeGeneric<int> rcg = remoteDb.Delete(sql);
					if (rcg != null)
					{
						returnCodeGeneric = rcg;
					}
					// Any code other than OK forces the count to 0, so a caller never sees a row
					// count together with a failure.
					if (returnCodeGeneric != ReturnCode.OK)
					{
						returnCodeGeneric.ReturnValue = 0;
					}
				}
				else
				{
					returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception exp)
			{
				InfraStaticPublic.Instance.Log.AddException(
						 m_LogType,
						 exp
						 );
				returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				if (remoteDb != null)
				{
					InfraFactoryDataAccess.Instance.Destroy(remoteDb);
					remoteDb = null;
				}
			}

			return returnCodeGeneric;
		}


		public ReturnCodeGeneric<List<IDAKeyword>> GetKeywords(int _logId)
		{

			string sql = string.Empty;
			IInfraRemoteDb remoteDb = null;
			// Stays NOT_OK with a null list when the database is not connected or an exception is
			// caught.
			ReturnCodeGeneric<List<IDAKeyword>> retValue = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);

			try
			{
				remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywords", m_LogType);
				if (remoteDb.Status == InfraEnumStatus.CONNECTED)
				{

					sql = "Select KWID from LogKeyWord where LogID = @1"; 
					 
					IDAPrivateKeyword keyword = FactoryPrivate.Instance.CreateKeyword();
					// The handle is used only to test the connection; the select itself runs
					// through a new keyword object's SelectFromDB, with the log id bound as @1.
					retValue = keyword.SelectFromDB(sql, new object[] { _logId }, false); 
				}
			}
			catch (Exception exp)
			{
				InfraStaticPublic.Instance.Log.AddException(
						 m_LogType,
						 exp
						 );
			}
			finally
			{
				try
				{
					if (remoteDb != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(remoteDb);
						remoteDb = null;
					}
				}
				catch (Exception exp)
				{
					InfraStaticPublic.Instance.Log.AddException(
							 m_LogType,
							 exp
							 );
				}
			}

			return retValue;
		}

		#endregion

		protected string m_LogType = "DADataObject";

	}
}
