/*
 * Mutable row holding an asset item ID, a nullable LSM serial number and a typed asset item type
 * and mode. Only the serial number can be null; the other three are value types and always have a
 * value.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class LsmSerialNumAssetItemIDTypeMode : IDALsmSerialNumAssetItemIDTypeMode
    {

        public  int                             AssetItemID   { get; set; }
        public  uint?                           LsmSerialNum  { get; set; }
        public  CIPRemoteConstants.AssetItemType      AssetItemType { get; set; }
        public CIPRemoteConstants.Mode        AssetItemMode { get; set; }
    }
}
