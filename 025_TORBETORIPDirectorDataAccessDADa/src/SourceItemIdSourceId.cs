/*
 * Nullable Id and SourceId pair that starts as null; HasScheduledRecordings builds on it.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class SourceItemIdSourceId : IDASourceItemIdSourceId
	{
		#region public properties
		public int? Id { get; set; }
		public int? SourceId { get; set; }
		#endregion
	}
}
