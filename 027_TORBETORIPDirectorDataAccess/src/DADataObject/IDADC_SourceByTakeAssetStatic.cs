/*
 * Declares the static operations on source-by-take/asset links: a bulk insert of asset IDs under
 * one source-by-take ID, a lookup by that ID, and resolution and deletion scoped to a take ID.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_SourceByTakeAssetStatic
    {
        ReturnCodeGeneric<List<int>> InsertSourceByTakeAssetInDB(int _SourceByTakeID, List<int> _ListAssetID);
        ReturnCodeGeneric<List<IDADC_SourceByTakeAsset>> GetSourceByTakeAssetListFromSourceByTakeID(int _SourceByTakeID);
        ReturnCodeGeneric<bool> ResolveAssetIDFromOldAssetID(int _TakeID);
        ReturnCodeGeneric<bool> DeleteSourceByTakeAssetFromTakeID(int _TakeID);
    }
}
