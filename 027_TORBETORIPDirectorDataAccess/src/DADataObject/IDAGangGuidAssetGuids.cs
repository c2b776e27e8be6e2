using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One gang GUID with the asset GUIDs grouped under it.
    /// </summary>
    internal interface IDAGangGuidAssetGuids
    {
        /// <summary>
        /// Gets the gang GUID.
        /// </summary>
        /// <value>The gang GUID.</value>
        Guid GangGuid
        {
            get;
        }

        /// <summary>
        /// Gets the asset GUIDs.
        /// </summary>
        /// <value>The asset GUIDs.</value>
        List<Guid> AssetGuids
        {
            // A read-only property; the list itself can still be modified.
            get;
        }
        
    }
}
