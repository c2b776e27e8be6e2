/*
 * Settable record that ties an asset item ID to an optional LsmSerialNum, along with the asset
 * item's type and mode enums.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumAssetItemIDTypeMode
	{
		int AssetItemID { get; set; }

		uint? LsmSerialNum { get; set; }

		CIPRemoteConstants.AssetItemType AssetItemType { get; set; }

		CIPRemoteConstants.Mode AssetItemMode { get; set; }
	}
}
