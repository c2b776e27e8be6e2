/*
 * Pairs an LSM identifier with an asset ID; both are settable.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIDLsmExAssetID
    {
        IDAIDLSMEx IDLSMEx { get; set; }
        int AssetID { get; set; }
    }
}
