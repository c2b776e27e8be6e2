/*
 * Defines shared return-code instances for database connection and connection-test outcomes. Each
 * is a TorvoLinCode whose message is set at construction and whose Level_1 and Level_2 hold the
 * class's namespace and name. Each class's static constructor calls its ChangeLanguage, which
 * creates every instance. Calling ChangeLanguage again replaces the instances, so callers that
 * kept an earlier reference still hold the old text. Database texts come from the JallaDex
 * resource manager when one is set, otherwise from built-in English strings.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.AdoDatabase
{
	#region Database Error

	[Serializable]
	public class Database : TorvoLinCode
	{
		/// <summary>
		/// Private, so the only instances are the static fields below. For this class Level_1
		/// becomes "TorvoLinReturnCode.AdoDatabase" and Level_2 becomes "Database", which tells it
		/// apart from the same-named class in IpRemoteDb.
		/// </summary>
		private Database(string strMessage) : base(strMessage)
		{
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}
	
		public static Database ERROR_WHILE_CONNECTING;
		public static Database ERROR_BAD_DB_VERSION;
		public static Database ERROR_INCORRECT_DB_PARAM;
		public static Database ERROR_INSIDE_PROCEDURE;
		public static Database ERROR_INSERT_DUPLICATE_KEY;
		public static Database ERROR_INSERT_DUPLICATE_UNIQUE_INDEX;
		public static Database ERROR_EXPIRED_LICENCE;

		static Database()
		{
			ChangeLanguage();
		}

		// Fonction changeant le langage des erreurs système si le gestionaire de langage existe
		public static void ChangeLanguage()
		{
			// The manager is checked on each call, so calling this again after a manager is set
			// switches from the English fallback to localized text. Each lookup reads the Text of
			// the error found under its key.
			if (JallaDex.JallaDex.RessourceManager != null)
			{
				ERROR_WHILE_CONNECTING		= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_WHILE_CONNECTING").Text);
				ERROR_BAD_DB_VERSION		= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_BAD_DB_VERSION").Text);
				ERROR_INCORRECT_DB_PARAM	= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_INCORRECT_DB_PARAM").Text);
				ERROR_INSIDE_PROCEDURE		= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_INSIDE_PROCEDURE").Text);
				ERROR_INSERT_DUPLICATE_KEY	= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_INSERT_DUPLICATE_KEY").Text);
				ERROR_INSERT_DUPLICATE_UNIQUE_INDEX	= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_INSERT_DUPLICATE_UNIQUE_INDEX").Text);
				ERROR_EXPIRED_LICENCE		= new Database(JallaDex.JallaDex.RessourceManager.GetError("DATABASE_ERROR_EXPIRED_LICENCE").Text);
			}

			else
			{
				ERROR_WHILE_CONNECTING		= new Database("Error while connecting the database");
				ERROR_BAD_DB_VERSION		= new Database("Connection refused: Bad DB version");
				ERROR_INCORRECT_DB_PARAM	= new Database("Connection refused: Incorrect DB Parameters");
				ERROR_INSIDE_PROCEDURE		= new Database("Error while the procedure execution");
				ERROR_INSERT_DUPLICATE_KEY	= new Database("Cannot insert duplicate key");
				ERROR_INSERT_DUPLICATE_UNIQUE_INDEX	= new Database("Cannot insert duplicate row with unique index");
				ERROR_EXPIRED_LICENCE		= new Database("Licence IP ENGINE on database server expired");
			}
		}
	}

	#endregion

	#region Connection Test

	[Serializable]
	public class ConnectionTest : TorvoLinCode
	{
		private ConnectionTest(string strMessage) : base(strMessage)
		{
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}
	
		public static ConnectionTest TEST_CONNECTION_SUCESSED;
		public static ConnectionTest TEST_CONNECTION_FAILED;
		public static ConnectionTest CONNECTION_STATE_IS_CLOSED;

		static ConnectionTest()
		{
			ChangeLanguage();
		}

		/// <summary>
		/// Unlike Database, no lookup is made here: each message is the resource key string itself.
		/// </summary>
		public static void ChangeLanguage()
		{
			TEST_CONNECTION_SUCESSED	= new ConnectionTest("DATABASE_TEST_CONNECTION_SUCESSED");
			TEST_CONNECTION_FAILED		= new ConnectionTest("DATABASE_TEST_CONNECTION_FAILED");
			CONNECTION_STATE_IS_CLOSED	= new ConnectionTest("DATABASE_CONNECTION_STATE_IS_CLOSED");
		}
	}

	#endregion
}
