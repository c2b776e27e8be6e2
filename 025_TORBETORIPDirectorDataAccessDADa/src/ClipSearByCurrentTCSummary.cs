/*
 * One result row of a clip search by current timecode, combining asset, asset item and virtual
 * asset details in a single mutable object. Apart from AssetID, every numeric and enum field is
 * nullable, so a row can carry an asset whose item or virtual details are absent.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class ClipSearByCurrentTCSummary : IDAClipSearByCurrentTCSummary
    {
        public int                                        AssetID           { get; set; }
        public int?                                       AssetItemID       { get; set; }
        public string                                     AssetName         { get; set; }

        /// <summary>
        /// The AssetItem-prefixed fields describe the asset item side; each is nullable or a
        /// string, so any of them can be missing on its own.
        /// </summary>
        public string                                     AssetItemDisplayLsmKey    { get; set; }
        public short?                                     AssetItemLsmID            { get; set; }
        public uint?                                      AssetItemLsmSerialNum     { get; set; }
        public string                                     AssetItemCamera           { get; set; }
        public string                                     AssetItemClipLouthID      { get; set; }


        /// <summary>
        /// This group holds the same four values as the asset item group (display key, LSM ID,
        /// serial number, camera), but for the virtual asset.
        /// </summary>
        public string                                     AssetVirtualDisplayLsmKey { get; set; }
        public short?                                     AssetVirtualLsmID         { get; set; }
        public uint?                                      AssetVirtualLsmSerialNum  { get; set; }
        public string                                     AssetVirtualCamera        { get; set; }

        public string                                     AssetItemVarID    { get; set; }
        public string                                     AssetItemSourceName { get; set; }
        /// <summary>
        /// AssetItemType is a nullable enum, but AssetItemMode is a raw nullable short, so
        /// comparing it with CIPRemoteConstants.Mode needs a cast.
        /// </summary>
        public CIPRemoteConstants.AssetItemType?          AssetItemType       { get; set; }
        public string                                     DirectoryFullPath   { get; set; }
        public short?                                     AssetItemMode       { get; set; }
    }

}
