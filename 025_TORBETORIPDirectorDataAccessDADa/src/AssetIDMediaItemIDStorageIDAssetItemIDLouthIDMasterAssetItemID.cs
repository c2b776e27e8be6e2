/*
 * Holds the identifiers for one asset item: asset, media item, asset item and clip identifier,
 * plus a storage ID and a master asset item ID that can be null. The constructor sets all six
 * values, and the protected setters mean only this class or a subclass can change them afterwards.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class AssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID :
                    IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID
    {


        public int                      AssetID         { get; protected set; }
        public int                      MediaItemID     { get; protected set; }
        /// <summary>
        /// StorageID can be null, so readers must check HasValue before casting it to int.
        /// </summary>
        public int?                     StorageID       { get; protected set; }
        public int                      AssetItemID     { get; protected set; }
        public string                   ClipLouthID     { get; protected set; }
        public int?                     MasterAssetItemID    { get; protected set; }


        /// <summary>
        /// Copies each argument to the property of the same name without validation, so a null clip
        /// identifier is stored as null.
        /// </summary>
        public AssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID
            (int                     _assetID,
            int                     _mediaItemID,
            int?                    _storageID,
            int                     _assetItemID,
            string                  _clipLouthID,
            int?                   _masterAssetItemID)
        {
            AssetID             = _assetID;
            MediaItemID         = _mediaItemID;
            StorageID           = _storageID;
            AssetItemID         = _assetItemID;
            ClipLouthID         = _clipLouthID;
            MasterAssetItemID   = _masterAssetItemID;
        }
    }
}
