/*
 * Pairs an asset ID with an IDAIDLSMEx object, which is held by reference. Both can be set
 * publicly.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IDLsmExAssetID : IDAIDLsmExAssetID
    {
        public IDAIDLSMEx IDLSMEx
        {
            get;
            set;
        }

        public Int32 AssetID
        {
            get;
            set; 
        }
    }
}
