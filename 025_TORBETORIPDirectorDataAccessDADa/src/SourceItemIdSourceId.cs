using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Identifiers of a source item and its source. Either one can be null.
	/// </summary>
	internal class SourceItemIdSourceId : IDASourceItemIdSourceId
	{
		#region public properties
		public int? Id { get; set; }
		public int? SourceId { get; set; }
		#endregion
	}
}
