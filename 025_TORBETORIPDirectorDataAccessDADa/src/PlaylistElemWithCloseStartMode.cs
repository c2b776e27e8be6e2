/*
 * Holds an element name and its start-mode time code. Unlike IpdBasedPlaylistElemStartMode, the
 * name starts as an empty string, not null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class PlaylistElemWithCloseStartMode : IDAPlaylistElemWithCloseStartMode
	{
		#region public properties
		public string ElemName { get; set; }
		public TimeCode StartModeTime { get; set; }
		#endregion

		#region constructor
		public PlaylistElemWithCloseStartMode()
		{
			ElemName = "";
            StartModeTime = TimeCode.Empty;
		}
		#endregion
	}
}
