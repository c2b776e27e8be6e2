/*
 * Deletes the Locator rows for one element id and time code, opening a remote database handle for
 * the call and destroying it in the finally block; failures are logged, never thrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	class LocatorStatic : IDALocatorStatic
	{
		#region IDALocatorStatic Membres

		public ReturnCode Delete(int _elementId, TimeCode _timeCodeTod)
		{
			IInfraRemoteDb l_RemoteDb = null;

			try
			{
				l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);

				if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
				{
					string sqlQuery = "Delete from Locator where ElementId = @1 and TimeCodeTod = @2";
					// The time code is converted by ToDB and cast to long before it is bound as
					// @2; returning from here still runs the finally block.
					return l_RemoteDb.Delete(sqlQuery, _elementId, (long)_timeCodeTod.ToDB());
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
					if (l_RemoteDb != null)
					{
						TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
						l_RemoteDb = null;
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

			// Reached when the database is not connected or an exception was caught.
			return ReturnCode.NOT_OK;
		}

		#endregion

		private string m_LogType = "DADataObject";
	}
}
