/*
 * Pairs one source-by-take record with its list of asset item bloc data, and derives an asset
 * count and an asset ID from that list, each wrapped in ReturnCodeGeneric.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// class DADCSourceByTakeBlocData
    /// </summary>
    internal interface IDADCSourceByTakeBlocData
    {
        List<IDAAssetItemBlocDCData> BlocDataList { get; set; }
        IDADC_SourceByTake SourceByTake { get; set; }
        ReturnCodeGeneric<int> GetNbAssetFromAssetItemList();
        ReturnCodeGeneric<int> GetAssetIDFromAssetItemList(bool _XT, bool _Stream);
    }
}
