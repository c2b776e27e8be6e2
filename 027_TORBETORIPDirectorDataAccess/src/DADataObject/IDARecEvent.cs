/*
 * Represents a record event row. It holds an LSM identifier, a timecode, a field, an extended
 * timecode byte and a short error code. Four flags record the success or failure of the
 * conversions between timecode and field in each direction.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARecEvent : IDADataObjectBase<IDARecEvent>
    {
        DataPrimitif<short> ErrorCode {get; }
        DataPrimitif<int> Field {get; }
        DataPrimitif<bool> Field2tcFailed {get; }
        DataPrimitif<bool> Field2tcSuccess {get; }
        DataPrimitif<int> IdLSM {get; }
        DataPrimitif<int> TC {get; }
        DataPrimitif<bool> Tc2fieldFailed {get; }
        DataPrimitif<bool> Tc2fieldSuccess {get; }
        DataPrimitif<byte> TCExtended {get; }
    }
}
