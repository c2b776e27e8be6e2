/*
 * Narrower variant of the linked-clip row: it keeps the item's name, duration, format and LSM
 * details, drops the virtual-side and thumbnail columns, and adds MediaItemLouthID and the primary
 * timecode type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALinkedClipInfo2
    {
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

        [DataPrimitif("AssetItemLsmSerialNum", NullPolicyTypes.NullIsTolerated)]
        Nullable<uint> AssetItemLsmSerialNum { get; set; }

        [DataPrimitif("AssetItemCamera", NullPolicyTypes.NullIsTolerated)]
        string AssetItemCamera { get; set; }

        [DataPrimitif("AssetItemLsmID", NullPolicyTypes.NullIsTolerated)]
        Nullable<short> AssetItemLsmID { get; set; }

        [DataPrimitif("MediaItemLouthID", NullPolicyTypes.NullIsTolerated)]
        string MediaItemLouthID { get; set; }

        /// <summary>
        /// AssetPrimaryType is a nullable TC_PRIMARY enum, so it can hold null, which is distinct
        /// from every member of the enum.
        /// </summary>
        [DataPrimitif("AssetPrimaryType", NullPolicyTypes.NullIsTolerated)]
        CIPRemoteConstants.TC_PRIMARY? AssetPrimaryType { get; set; }
    }
}
