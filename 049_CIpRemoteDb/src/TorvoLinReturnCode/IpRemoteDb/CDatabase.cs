/*
 * Holds fixed English return codes for the remote-database layer: Database for when no database is
 * connected and Reader for a select that returns no data. Field initializers build each instance
 * once, and no method here relocalizes them.
 */
using System;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using JallaDex;

namespace TorvoLinReturnCode.IpRemoteDb
{
	#region Database Error

	[Serializable]
	public class Database : TorvoLinCode
	{
		private Database(string strMessage) : base(strMessage)
		{
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}

		public static Database NONE_DATABASE_CONNECTED		= new Database("None Database Connected");
	}

	#endregion

	#region Reader Error

	[Serializable]
	public class Reader : TorvoLinCode
	{
		private Reader(string strMessage) : base(strMessage)
		{
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}

		public static Reader NO_DATA		= new Reader("Select Return no data");
	}

	#endregion
}
