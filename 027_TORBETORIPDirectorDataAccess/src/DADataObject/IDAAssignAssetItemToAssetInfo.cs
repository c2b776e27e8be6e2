/*
 * Declares read-write values that identify an asset item by Guid and ID, along with its former
 * asset ID, mode and owner.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssignAssetItemToAssetInfo
    {
        Guid AssetItemGuid { get; set; }
        int AssetItemID { get; set; }
        int OldAssetID { get; set; }
        CIPRemoteConstants.Mode OldAssetItemMode { get; set; }
        string OldOwner { get; set; }
	}
}
