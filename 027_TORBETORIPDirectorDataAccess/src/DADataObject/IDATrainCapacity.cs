/*
 * Declares a data object with three integer capacity values: real instantaneous, theoretical and
 * estimated theoretical. Each is a get-only DataPrimitif property, and the type follows the shared
 * IDADataObjectBase contract.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDATrainCapacity : IDADataObjectBase<IDATrainCapacity>
    {
        #region -   Properties  -
        DataPrimitif<int> CapaciteReelleInstantanee { get; }
        DataPrimitif<int> CapaciteTheorique { get; }
        DataPrimitif<int> CapaciteTheoriqueEstimee { get; }
        #endregion
    }
}
