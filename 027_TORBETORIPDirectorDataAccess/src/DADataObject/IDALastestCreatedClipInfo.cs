/*
 * Flat, settable description of the most recently created clip: the asset and asset-item keys plus
 * LSM, camera and source details for both the item and its virtual counterpart. Each property is
 * tied to a result column by its DataPrimitif attribute, and only AssetID and AssetItemGuid are
 * marked as not tolerating null.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALastestCreatedClipInfo
    {
        [DataPrimitif("AssetID", NullPolicyTypes.NullIsNotTolerated)]
        int AssetID { get; set; }

        [DataPrimitif("AssetItemID", NullPolicyTypes.NullIsTolerated)]
        int AssetItemID { get; set; }

        [DataPrimitif("AssetItemGuid", NullPolicyTypes.NullIsNotTolerated)]
        Guid AssetItemGuid { get; set; }

        [DataPrimitif("AssetItemName", NullPolicyTypes.NullIsTolerated)]
        string AssetItemName { get; set; }

        [DataPrimitif("MediaItemLouthID", NullPolicyTypes.NullIsTolerated)]
        string MediaItemLouthID { get; set; }

        /// <summary>
        /// The column name here, DisplayLsmKey, differs from the property name; the attribute
        /// string, not the property name, gives the column.
        /// </summary>
        [DataPrimitif("DisplayLsmKey", NullPolicyTypes.NullIsTolerated)]
        string AssetItemDisplayLsmKey { get; set; }

        [DataPrimitif("LsmID", NullPolicyTypes.NullIsTolerated)]
        short? AssetItemLsmID { get; set; }

        [DataPrimitif("LsmSerialNum", NullPolicyTypes.NullIsTolerated)]
        uint? AssetItemLsmSerialNum { get; set; }

        [DataPrimitif("Camera", NullPolicyTypes.NullIsTolerated)]
        string AssetItemCamera { get; set; }

        [DataPrimitif("VarID", NullPolicyTypes.NullIsTolerated)]
        string AssetItemVarID { get; set; }

        [DataPrimitif("ClipLouthID", NullPolicyTypes.NullIsTolerated)]
        string AssetItemClipLouthID { get; set; }

        [DataPrimitif("VirtualDisplayLsmKey", NullPolicyTypes.NullIsTolerated)]
        string AssetVirtualDisplayLsmKey { get; set; }

        [DataPrimitif("VirtualLsmID", NullPolicyTypes.NullIsTolerated)]
        short? AssetVirtualLsmID { get; set; }

        /// <summary>
        /// Property AssetVirtualIDALsmSerialNum is bound to column VirtualLsmSerialNum, so search
        /// by both names when tracing this value.
        /// </summary>
        [DataPrimitif("VirtualLsmSerialNum", NullPolicyTypes.NullIsTolerated)]
        uint? AssetVirtualIDALsmSerialNum { get; set; }

        [DataPrimitif("VirtualCamera", NullPolicyTypes.NullIsTolerated)]
        string AssetVirtualCamera { get; set; }

        [DataPrimitif("SourceName", NullPolicyTypes.NullIsTolerated)]
        string AssetItemSourceName { get; set; }
    }
}
