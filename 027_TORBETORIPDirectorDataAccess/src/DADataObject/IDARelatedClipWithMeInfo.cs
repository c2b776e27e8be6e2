/*
 * One related-clip row: the asset and asset item names, the source name, type and mode bytes, and
 * the asset ID.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARelatedClipWithMeInfo
    {
        string AssetName { get; set; }
        string AssetItemName { get; set; }
        string AssetItemSourceName { get; set; }
        byte AssetItemType { get; set; }
        byte AssetItemMode { get; set; }
        int AssetID { get; set; }
    }

}
