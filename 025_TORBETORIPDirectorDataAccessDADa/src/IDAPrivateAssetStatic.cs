/*
 * Internal static-side contract that returns a VarID string for an asset ID, using the given
 * remote database.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateAssetStatic
  {
    ReturnCodeGeneric<string> GetVirtualVarID(IInfraRemoteDb _transaction, int _AssetID);
  }
}
