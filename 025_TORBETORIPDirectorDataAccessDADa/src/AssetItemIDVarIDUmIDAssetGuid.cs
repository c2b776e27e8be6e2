/*
 * Extends AssetGuidAssetItemVarIdClipLouthID with an integer AssetItemID, a master flag and a
 * name, so one object carries both the inherited Guid and string identifiers and these extra
 * fields.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetItemIDVarIDUmIDAssetGuid : AssetGuidAssetItemVarIdClipLouthID, IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID
	{
		#region IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID Members

		public int AssetItemID
		{
			get;
			set;
		}

		public CIPRemoteConstants.AssetItemMaster IsMaster
		{
			get;
			set;
		}


        public string Name
        {
            get;
            set;
        }

		#endregion

		#region Constructor

		public AssetItemIDVarIDUmIDAssetGuid()
		{
			// -1 marks an item ID that has not been set.
			AssetItemID = -1;
			IsMaster = CIPRemoteConstants.AssetItemMaster.OFF;
            Name = null;
		}

		#endregion
	}
}
