/*
 * Settable record of an asset id, its asset item type, an IsTrain flag, a media item id and a
 * source Louth id string.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetIDTypeIsTrainLouthID
    {
        Int32 AssetID { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        bool IsTrain { get; set; }
        Int32 MediaItemID { get; set; }
        String SourceLouthID { get; set; }
    }
}
