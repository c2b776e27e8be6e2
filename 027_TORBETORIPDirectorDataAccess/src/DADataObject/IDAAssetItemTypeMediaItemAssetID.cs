/*
 * Declares read-write asset and media item integer IDs, together with an asset item type and a
 * mode from CIPRemoteConstants.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAAssetItemTypeMediaItemAssetID
	{
		int AssetID { get; set; }
		int MediaItemID { get; set; }
		CIPRemoteConstants.AssetItemType Type { get; set; }
		CIPRemoteConstants.Mode Mode { get; set; }
	}
}
