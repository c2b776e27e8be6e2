/*
 * Declares a per-user setting record. SettingName and UserID are integer DataPrimitif properties,
 * while the string Value is held in a DataObject wrapper instead.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserSetting : IDADataObjectBase<IDAUserSetting>
    {
        #region -   Properties  -

        DataPrimitif<int> SettingName { get; }
        DataPrimitif<int> UserID { get; }
        DataObject<string> Value { get; }

        #endregion

    }
}
