/*
 * Settable triple of an asset id, a CIPRemoteConstants.Mode and an Int16 LsmID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetIDModeLsmID
    {
        Int32 AssetID { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        Int16 LsmID { get; set; }


    }
}
