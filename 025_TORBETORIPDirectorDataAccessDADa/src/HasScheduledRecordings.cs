/*
 * Extends SourceItemIdSourceId, so it carries a nullable Id and SourceId alongside two booleans
 * and an online status.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class HasScheduledRecordings : SourceItemIdSourceId, IDAHasScheduledRecordings
	{
		#region public properties
		public bool AssetInTheHour { get; set; }
		public bool AssetInTheMinute { get; set; }
		public CIPRemoteConstants.OnlineStatus Status { get; set; }
		#endregion
	}
}
