/*
 * Declares a read-write pair of TimeCode limits, one in and one out.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAAssetItemTodLimits
	{
		TimeCode AssetItemTodLimitOut { get; set; }
		TimeCode AssetItemTodLimitIn { get; set; }
	}
}
