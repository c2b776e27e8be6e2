/*
 * Flat, settable row describing a clip linked to an asset item: name, duration, video format,
 * thumbnail path, and LSM key, serial number, camera and id for both the item and its virtual
 * side. Only AssetItemID and AssetItemVideoFormat are marked as not tolerating null.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALinkedClipInfo
    {
        /// <summary>
        /// The column is spelled AssetItemId while the property is AssetItemID; the attribute
        /// string is the column name.
        /// </summary>
        [DataPrimitif("AssetItemId", NullPolicyTypes.NullIsNotTolerated)]
        int AssetItemID { get; set; }

        [DataPrimitif("AssetItemName", NullPolicyTypes.NullIsTolerated)]
        string AssetItemName { get; set; }

        [DataPrimitif("AssetTCDuration", NullPolicyTypes.NullIsTolerated)]
        int AssetTCDuration { get; set; }

        [DataPrimitif("AssetItemVideoFormat", NullPolicyTypes.NullIsNotTolerated)]
        byte AssetItemVideoFormat { get; set; }

        [DataPrimitif("AssetItemDisplayLsmKey", NullPolicyTypes.NullIsTolerated)]
        string AssetItemDisplayLsmKey { get; set; }

        [DataPrimitif("AssetThumbnailTCRefPath", NullPolicyTypes.NullIsTolerated)]
        string AssetThumbnailTCRefPath { get; set; }

        /// <summary>
        /// Serial numbers are unsigned and LSM ids are short, and both are Nullable, so an absent
        /// value stays distinct from zero.
        /// </summary>
        [DataPrimitif("AssetItemLsmSerialNum", NullPolicyTypes.NullIsTolerated)]
        Nullable<uint> AssetItemLsmSerialNum { get; set; }

        [DataPrimitif("AssetItemCamera", NullPolicyTypes.NullIsTolerated)]
        string AssetItemCamera { get; set; }

        [DataPrimitif("AssetItemLsmID", NullPolicyTypes.NullIsTolerated)]
        Nullable<short> AssetItemLsmID { get; set; }

        [DataPrimitif("AssetVirtualDisplayLsmKey", NullPolicyTypes.NullIsTolerated)]
        string AssetVirtualDisplayLsmKey { get; set; }

        [DataPrimitif("AssetVirtualLsmSerialNum", NullPolicyTypes.NullIsTolerated)]
        Nullable<uint> AssetVirtualLsmSerialNum { get; set; }

        [DataPrimitif("AssetVirtualCamera", NullPolicyTypes.NullIsTolerated)]
        string AssetVirtualCamera { get; set; }

        [DataPrimitif("AssetVirtualLsmID", NullPolicyTypes.NullIsTolerated)]
        Nullable<short> AssetVirtualLsmID { get; set; }
    }
}
