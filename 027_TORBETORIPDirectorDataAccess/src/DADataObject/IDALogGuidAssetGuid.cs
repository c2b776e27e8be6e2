/*
 * Read-only pairing of a log guid with an asset guid.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALogGuidAssetGuid
    {
        Guid LogGuid { get; }

        Guid AssetGuid { get; }
    }
}
