/*
 * Settable record that links an asset Guid to an asset item's VarID and ClipLouthID strings.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetGuidAssetItemVarIdClipLouthID
    {
        Guid AssetGuid { get; set; }
        String AssetItemVarID { get; set; }
        String AssetItemClipLouthID { get; set; }
    }
}
