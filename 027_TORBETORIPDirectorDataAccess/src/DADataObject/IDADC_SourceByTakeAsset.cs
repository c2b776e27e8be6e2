/*
 * Describes one join row that links a source-by-take row to an asset by their integer IDs, plus
 * its own row ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_SourceByTakeAsset : IDADataObjectBase<IDADC_SourceByTakeAsset>
    {
        DataPrimitif<int> ID
        {
            get;
        }
        DataPrimitif<int> SourceByTakeID
        {
            get;
        }

        DataPrimitif<int> AssetID
        {
            get;
        }
    }
}
