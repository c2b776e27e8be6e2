/*
 * Base class for configuration code that queries a remote database for one user. Each constructor
 * stores the link and the acting user ID, then waits up to about 15 seconds for the link's Status
 * to reach 1, throwing if it never does. IsConnectedToDatabase reads that same status. UserExists
 * runs a COUNT query through the link, logs any failure inside its try and returns false, but
 * throws at once if the link is down on entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading;
using IpdDataObject;
using CIpRemoteDb;
using TorvoLinReturnCode;
using CAVSP;
using UserManager;


namespace Configuration
{
	public class UserCommon
	{
		/// <summary>
		/// Log category passed to Log.CLog.Log.AddException when UserExists catches an exception.
		/// </summary>
		protected  static int m_LogType = 32;
		protected int m_CurrentUser;

		protected CIpRemoteDb.CIpRemoteDb m_IPRemoteDB = null;

		public bool IsConnectedToDatabase
		{
			get
			{
				 // Only a Status of exactly 1 counts as connected; any other value is treated as
				 // down.
				 return(m_IPRemoteDB.Status == 1);
			}
		}

		protected UserCommon(CIpRemoteDb.CIpRemoteDb ipRemoteDB, int userID)
		{
			m_IPRemoteDB = ipRemoteDB;
			m_CurrentUser = userID;

			// Polls the link once a second, at most 15 times, and throws when the link is still
			// down after that.
			int i = 0;
			for( ;i<15 && !IsConnectedToDatabase;i++)
				Thread.Sleep(1000);
			if (!IsConnectedToDatabase)
				throw new ApplicationException("Cannot connect to DB from Constructor of Config");
		}

		protected UserCommon(CIpRemoteDb.CIpRemoteDb ipRemoteDB)
		{
			m_IPRemoteDB = ipRemoteDB;
			// This overload takes the acting user from the UserManager singleton's current UserID
			// instead of a parameter.
			m_CurrentUser = UserManager.CUserManager.UserManager.UserID;

			// Same wait as the other constructor: at most 15 one-second sleeps, then an exception
			// if still disconnected.
			int i = 0;
			for( ;i<15 && !IsConnectedToDatabase;i++)
				Thread.Sleep(1000);
			if (!IsConnectedToDatabase)
				throw new ApplicationException("Cannot connect to DB from Constructor of Config");
		}

		protected bool UserExists(int userID)
		{
			SqlDataReader dr = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret;
			string SqlCmd;
			int UserCount = 0;

			// This check sits outside the try, so a down link reaches the caller as an exception
			// instead of a false result.
			if (m_IPRemoteDB.Status != 1)
				throw new ApplicationException("Problem with French connection to the database...");

			try
			{
				// we need to check if the user is a true user or just a profile publication entity
				SqlCmd = "SELECT COUNT(*) FROM Users WHERE ID = @1 AND ( Login IS NOT NULL OR Type = 3)";

				Ret = m_IPRemoteDB.Select(ref dr, SqlCmd, userID);

				// The exception carries the link's QueryForDebug text, which the catch below logs
				// before returning false.
				if (Ret != TorvoLinReturnCode.General.Default.OK)
					throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

				// COUNT yields one row, so UserCount ends as that row's value, and a null value
				// gives 0.
				while(dr.Read())
				{
					if(!dr.IsDBNull(0))
						UserCount = (int)(SqlInt32)dr.GetSqlValue(0);
					else
						UserCount = 0;
				}
				if (dr != null){dr.Close();dr=null;}

				// Only a count of exactly 1 means the user exists; 0, or 2 for a duplicated ID,
				// returns false.
				if(UserCount == 1) 
					return true;
				return false; 
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
				return false;
			}
			finally
			{
				// Closes a reader left open by an exception; any error from closing is swallowed.
				try{if (dr != null){dr.Close();dr=null;}}catch{}
			}
		}
	}
}
