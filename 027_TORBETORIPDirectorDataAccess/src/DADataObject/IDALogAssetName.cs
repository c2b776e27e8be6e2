/*
 * Settable row tying a log id to an associated asset item, with the item's id and name plus the
 * source name; only the two ids are marked as not tolerating null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALogAssetName
    {
        [DataPrimitif("ASS_LOG_ID", NullPolicyTypes.NullIsNotTolerated)]
        int LogID { get; set; }

        [DataPrimitif("ITEM_ID", NullPolicyTypes.NullIsNotTolerated)]
        int AssetID { get; set; }

        [DataPrimitif("ASSET_NAME", NullPolicyTypes.NullIsTolerated)]
        string AssetName { get; set; }

        [DataPrimitif("SOURCE_NAME", NullPolicyTypes.NullIsTolerated)]
        string SourceName { get; set; }
    }
}
