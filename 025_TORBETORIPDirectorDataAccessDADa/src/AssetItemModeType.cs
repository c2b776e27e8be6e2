/*
 * Groups the mode, asset item type, master flag and media item ID of an asset item behind
 * IDAAssetItemModeType. A new instance reads as VIDEO, SHARED_ASSET and OFF, with MediaItemID at
 * -1 for an unset ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetItemModeType : IDAAssetItemModeType	
	{
		#region IDAAssetItemModeType Members

		public CIPRemoteConstants.Mode Mode
		{
			get;
			set;
		}

		public CIPRemoteConstants.AssetItemType Type
		{
			get;
			set;
		}

		public CIPRemoteConstants.AssetItemMaster IsMaster
		{
			get;
			set;
		}


		public int MediaItemID
		{
			get;
			set;
		}
		#endregion

		#region Constructor

		public AssetItemModeType()
		{
			Mode = CIPRemoteConstants.Mode.VIDEO;
			Type = CIPRemoteConstants.AssetItemType.SHARED_ASSET;
			IsMaster = CIPRemoteConstants.AssetItemMaster.OFF;
			MediaItemID = -1;
		}

		#endregion
	}
}
