/*
 * Deletes every LogsheetKeyword row for one logsheet id through a per-call remote database handle,
 * returning the delete's own result, NONE_DATABASE_CONNECTED when not connected, or NOT_OK with a
 * count of 0 when the call yields null or throws.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Represents static methods of logsheet keywords.
	/// </summary>
	class LogsheetKeywordStatic
		: IDALogsheetKeywordStatic
	{
		#region IDALogsheetKeywordStatic Membres

		public ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId)
		{

			IInfraRemoteDb remoteDb = null;
			ReturnCodeGeneric<int> returnCodeGeneric = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0); ;

			try
			{
				remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
				if (remoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					string sql = "DELETE LogsheetKeyword WHERE LogsheetID = @1";
					ReturnCodeGeneric<int> rcg = remoteDb.Delete(sql, _logsheetId);
					if (rcg != null)
					{
						returnCodeGeneric = rcg;
					}
					// A result other than OK has its count forced to 0.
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
					// Destroy has no try of its own here, so an exception from it leaves the
					// method instead of being logged.
					InfraFactoryDataAccess.Instance.Destroy(remoteDb);
					remoteDb = null;
				}
			}

			return returnCodeGeneric;
		}

		#endregion

		

		protected string m_LogType = "DADataObject";
	}
}
