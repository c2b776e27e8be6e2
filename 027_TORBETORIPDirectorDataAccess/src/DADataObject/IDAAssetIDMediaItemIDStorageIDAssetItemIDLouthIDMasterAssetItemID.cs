/*
 * Read-only row tying an asset to a media item and an asset item, with a ClipLouthID; StorageID
 * and MasterAssetItemID are nullable, so either may be missing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID
    {
        Int32 AssetID { get; }
        Int32 MediaItemID { get; }
        Int32? StorageID { get; }
        Int32 AssetItemID { get; }
        String ClipLouthID { get; }
        Int32? MasterAssetItemID { get; }
    }
}
