/*
 * Carries a group identifier as a string plus its CIPRemoteConstants.GroupType. A new instance has
 * a null GroupGuid and the Asset group type until a caller assigns both.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetItemGroupGuidAndType : IDAAssetItemGroupGuidAndType	
	{
		#region IDAAssetItemGroupGuidAndType Members

		public string GroupGuid
		{
			get;
			set;
		}

		public CIPRemoteConstants.GroupType GroupType
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		public AssetItemGroupGuidAndType()
		{
			GroupGuid = null;
			GroupType = CIPRemoteConstants.GroupType.Asset;
		}

		#endregion
	}
}
