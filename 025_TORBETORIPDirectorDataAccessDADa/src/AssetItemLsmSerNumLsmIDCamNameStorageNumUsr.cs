/*
 * Three mutable data holders with public setters, used for asset item lookup results. The first
 * carries the LSM serial number, LSM ID, camera, asset item name and user storage number. The
 * second adds the storage name. The third carries the serial number, media item name, camera and
 * asset item name. None of them has any logic, so the caller sets each property directly.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class AssetItemLsmSerNumLsmIDCamNameStorageNumUsr : IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr
    {
        public uint     LsmSerialNum        { get; set; }
        public short    LsmID               { get; set; }
        /// <summary>
        /// Camera is a single char here but a string in AssetItemLsmSerialNumCamNameMediaItemName,
        /// so copying between the two types needs a conversion.
        /// </summary>
        public char     Camera              { get; set; }
        public string   AssetItemName       { get; set; }
        public byte     StorageNumUser      { get; set; }
    }

    internal class AssetItemLsmSerNumLsmIDCamNameStorageNumUsrName : IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName
    {
        public string   StorageName         { get; set; }
        public uint     LsmSerialNum        { get; set; }
        public short    LsmID               { get; set; }
        public char     Camera              { get; set; }
        public string   AssetItemName       { get; set; }
        public byte     StorageNumUser      { get; set; }
    }

    internal class AssetItemLsmSerialNumCamNameMediaItemName : IDAAssetItemLsmSerialNumCamNameMediaItemName
    {
        public uint         AssetItemLsmSerialNum   { get; set; }
        public string       MediaItemName           { get; set; }
        public string       AssetItemCamera         { get; set; }
        public string       AssetItemName           { get; set; }
    }
}
