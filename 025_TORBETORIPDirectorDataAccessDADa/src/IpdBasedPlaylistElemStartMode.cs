/*
 * Holds a playlist element name and its start-mode time code. The constructor leaves Name null and
 * sets StartModeTime to TimeCode.Empty.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
		#region IpdBasedPlaylistElemStartMode
		internal class IpdBasedPlaylistElemStartMode : IDAIpdBasedPlaylistElemStartMode
		{
			#region public properties
			public string Name { get; set; }
			public TimeCode StartModeTime { get; set; }
			#endregion

			#region constructor
			public IpdBasedPlaylistElemStartMode()
			{
                Name = null;
                StartModeTime = TimeCode.Empty;
			}
		#endregion
		}
		#endregion
}
