/*
 * Read-only pairing of a gang GUID with a list of asset GUIDs, set once through the constructor.
 * The list instance passed in is kept as is, so later changes made through the caller's reference
 * are visible here.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class GangGuidAssetGuids : IDAGangGuidAssetGuids
    {

        #region IDAGangGuidAssetGuids Members

        public Guid GangGuid { get; protected set; }

        public List<Guid> AssetGuids { get; protected set; }

        #endregion

        #region Constructor

        public GangGuidAssetGuids(Guid _gangGuid, List<Guid> _assetGuids)
        {
            this.GangGuid = _gangGuid;
            this.AssetGuids = _assetGuids;
        }

        #endregion
    }
}
