/*
 * Carries an id and six liveness flags, for directory units and for Hi and Lo targets with their
 * fallbacks; every flag starts false until set.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class StreamAliveState : IDAStreamAliveState
	{
		#region public properties
		public int ID { get; set; }
		public bool DirectoryDefaultUnitAlive { get; set; }
		public bool DirectoryUnitAlive { get; set; }
		public bool TargetHiUnitAlive { get; set; }
		public bool TargetHiUnitFallBackAlive { get; set; }
		public bool TargetLoFallBackUnitAlive { get; set; }
		public bool TargetLoUnitAlive { get; set; }
		#endregion
	}
}
