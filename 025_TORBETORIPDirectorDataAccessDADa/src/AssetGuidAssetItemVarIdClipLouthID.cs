/*
 * Holds an asset Guid together with the string identifiers AssetItemVarID and
 * AssetItemClipLouthID, exposed through IDAAssetGuidAssetItemVarIdClipLouthID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetGuidAssetItemVarIdClipLouthID : IDAAssetGuidAssetItemVarIdClipLouthID
	{
		#region IDAAssetGuidAssetItemVarIdClipLouthID Members

		public Guid AssetGuid
		{
			get;
			set;
		}

		public string AssetItemVarID
		{
			get;
			set;
        }

        public string AssetItemClipLouthID
        {
            get;
            set;
        }

		#endregion

		#region Constructor

		/// <summary>
		/// Guid.Empty and null mark fields that have not been filled, so readers should test for
		/// them before use.
		/// </summary>
		public AssetGuidAssetItemVarIdClipLouthID()
		{
            AssetGuid = Guid.Empty;
			AssetItemVarID = null;
            AssetItemClipLouthID = null;
		}

		#endregion
	}
}
