using System.IO;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	/// <summary>
	/// Each directory starts as null; a caller fills in only the folders it finds, so any of these
	/// may still be null when read.
	/// </summary>
	class Paths : ILogicPaths
	{
		#region Properties

		public DirectoryInfo BaseDir { get; set; }
		public DirectoryInfo IPDirectorDir { get; set; }
		public DirectoryInfo SynchroDBDir { get; set; }
		public DirectoryInfo RoutageDir { get; set; }
		public DirectoryInfo SynchroDBAgentDir { get; set; }
		public DirectoryInfo RoutageAgentDir { get; set; }
		public DirectoryInfo DBDir { get; set; }
		public DirectoryInfo SQLDir { get; set; }
		public DirectoryInfo ScriptDir { get; set; }
		public DirectoryInfo ShuttleDir { get; set; }
		public DirectoryInfo IPSchedulerDir { get; set; }
		public DirectoryInfo IPSchedulerAgentDir { get; set; }
		public DirectoryInfo PluginsDir { get; set; }
		public DirectoryInfo VtrEngineDir { get; set; }
		public DirectoryInfo VtrEngineAgentDir { get; set; }
		public DirectoryInfo Cdm2EncoderDir { get; set; }
		public DirectoryInfo IPDirectorServiceManagerDir { get; set; }
		public DirectoryInfo SetupsDir { get; set; }
		public DirectoryInfo IPDriveDir { get; set; }
		public DirectoryInfo IpAPIDir { get; set; }
		public DirectoryInfo RemoteInstallerDir { get; set; }

		public System.IO.DirectoryInfo EasySetupConfiguratorDir { get; set; }
		public System.IO.DirectoryInfo UserManagerDir { get; set; }
		#endregion

		#region Constructors 

		public Paths()
		{
			BaseDir = null;
			IPDirectorDir = null;
			SynchroDBDir = null;
			RoutageDir = null;
			SynchroDBAgentDir = null;
			RoutageAgentDir = null;
			DBDir = null;
			SQLDir = null;
			ScriptDir = null;
			ShuttleDir = null;
			IPSchedulerDir = null;
			IPSchedulerAgentDir = null;
			PluginsDir = null;
			VtrEngineDir = null;
			VtrEngineAgentDir = null;
			Cdm2EncoderDir = null;
			IPDirectorServiceManagerDir = null;
			SetupsDir = null;
			IPDriveDir = null;
			IpAPIDir = null;
			RemoteInstallerDir = null;
			EasySetupConfiguratorDir = null;
			UserManagerDir = null;
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Search for a subdirectory with the specified name, in the specified directory
		/// </summary>
		/// <param name="_base">Base directory in which to search</param>
		/// <param name="_search">Search pattern</param>
		/// <returns>DirectoryInfo instance or null if nothing has been found</returns>
		public DirectoryInfo GetDirectory(DirectoryInfo _base, string _search)
		{
			// Any error (null base, missing folder, denied access, bad pattern) is swallowed and
			// reported as null, same as "not found".
			try
			{
				DirectoryInfo[] di = _base.GetDirectories( _search );
				if( di.Length > 0 )
				{
					// When several subdirectories match, only the first one returned by the file
					// system is kept; the order is not guaranteed.
					return di[ 0 ];
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Search for a file with the specified name, in the specified directory
		/// </summary>
		/// <param name="_base">Base directory in which to search</param>
		/// <param name="_search">Search pattern</param>
		/// <returns>FileInfo istance or null if nothing has been found</returns>
		public FileInfo GetFile(DirectoryInfo _base, string _search)
		{
			try
			{
				// Same rules as GetDirectory: first match or null, and every exception is turned
				// into null.
				FileInfo[] fi = _base.GetFiles( _search );
				if( fi.Length > 0 )
				{
					return fi[ 0 ];
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}
		}

		#endregion
	}
}
