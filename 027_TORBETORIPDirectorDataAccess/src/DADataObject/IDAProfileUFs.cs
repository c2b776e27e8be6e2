/*
 * Describes one UF entry within a profile. Its stored columns, such as display order, profile and
 * definition IDs, value and the specific-values flag, are read-only wrappers. The linked
 * IDAProfile, its IDAUFProfileDefinition, the combo values and edit-state flags such as
 * Tobedeleted and MultiEditChange are settable.
 */
#region USING

using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAProfileUFs :  IDADataObjectBase<IDAProfileUFs>
    {
        DataPrimitif<byte> DisplayOrder {get; }

        bool IsAutomaticKeyword { get; set; }
        bool IsInProfileInDB { get; set; }
        bool MultiEditChange { get; set; }
        IDAProfile Profile { get; set; }
        DataPrimitif<int> ProfileID {get; }
        bool Tobedeleted { get; set; }
        List<IDAUFComboFieldValue> UFComboFieldValueList { get; set; }
        IDAUFProfileDefinition UFProfileDefinition { get; set; }
        DataPrimitif<int> UFProfileDefinitionID {get; }
        DataPrimitif<bool> UseSpecificFieldValues {get; }
        DataPrimitif<string> Value {get; }
    }
}
