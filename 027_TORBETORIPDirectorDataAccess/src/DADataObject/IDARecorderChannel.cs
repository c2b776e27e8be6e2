/*
 * Describes a recorder channel's source item and its storage. The nullable source and storage
 * fields can be absent. The asset ID and Mode are the only settable members.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARecorderChannel 
    {
        uint? SourceItemLsmSerialNum { get; }
        string StorageName { get; }
        byte? SourceItemNum { get; }
        string SourceItemName { get; }
        uint? StorageSerialNumber { get; }
        int? SourceMSListID { get; }
        string MediaItemLouthID { get; }
        byte? StorageNumUser { get; }
        int AssetItemAssetID { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
    }
}
