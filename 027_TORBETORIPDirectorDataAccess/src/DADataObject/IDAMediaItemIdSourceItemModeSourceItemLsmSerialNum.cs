/*
 * Read-only row linking a media item ID to its source item's Mode and unsigned LsmSerialNum.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum
	{
		int MediaItemId { get; }

		CIPRemoteConstants.Mode SourceItemMode { get; }

		uint SourceItemLsmSerialNum { get; }
	}
}
