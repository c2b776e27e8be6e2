/*
 * Declares a combo-field value record that ties a UFID and a ProfileID to a string Value. An
 * integer Order sits beside them, and all four are get-only DataPrimitif properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUFComboFieldValue : IDADataObjectBase<IDAUFComboFieldValue>
    {
        #region -   Properties  -
        DataPrimitif<int> UFID { get; }
        DataPrimitif<int> ProfileID { get; }
        DataPrimitif<string> Value { get; }
        DataPrimitif<int> Order { get; }
        #endregion
    }
}
