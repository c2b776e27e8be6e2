/*
 * Describes an asset item's data contract. It holds the type, target and directory IDs, file name,
 * an ICtrlIDLSMEx identifier, source names, grouping and protection values, and the AssetID it
 * belongs to. Its time-of-day bounds use TimeCode, whereas ICtrlAsset uses TimeCodeGlobalInfo.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlAssetItem
    {
        string Name { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        int TargetID { get; set; }
        int DirectoryID { get; set; }
        string Filename { get; set; }
        ICtrlIDLSMEx IDLsmEx { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTypeTCSource { get; set; }
        byte VideoFormat { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        string SourceName { get; set; }
        string SourceLouthID { get; set; }
        string ClipLouthId { get; set; }
        bool IsLight { get; set; }
        /// <summary>
        /// IsTrain has no setter, so its value comes from the implementation and not from callers.
        /// </summary>
        bool IsTrain { get; }
        string VarID { get; set; }
        byte GroupType { get; set; }
        string GroupGuid { get; set; }
        TimeCode AssetItemTodTCOut { get; set; }
        TimeCode AssetItemTodTCIn { get; set; }
        short ProtectedStatus { get; set; }
        string DisplayLsmKey { get; set; }
        int AssetID { get; set; }
    }
}
