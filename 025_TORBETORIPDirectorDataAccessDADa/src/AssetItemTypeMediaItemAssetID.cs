/*
 * Holds an asset ID, a media item ID, an asset item type and a mode behind
 * IDAAssetItemTypeMediaItemAssetID. AssetItemModeType uses -1 for an unset ID, but both IDs here
 * start at 0, so 0 is the unset value callers must expect.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetItemTypeMediaItemAssetID : IDAAssetItemTypeMediaItemAssetID	
	{
		#region IDAAssetItemTypeMediaItemAssetID Members

		public int AssetID
		{
			get;
			set;
		}

		public int MediaItemID
		{
			get;
			set;
		}

		public CIPRemoteConstants.AssetItemType Type
		{
			get;
			set;
		}

        public CIPRemoteConstants.Mode Mode
        {
            get;
            set;
        }
		#endregion

		#region Constructor

		public AssetItemTypeMediaItemAssetID()
		{
			AssetID = 0;
			MediaItemID = 0;
			Type = CIPRemoteConstants.AssetItemType.SHARED_ASSET;
            Mode = CIPRemoteConstants.Mode.VIDEO;
		}

		#endregion
	}
}
