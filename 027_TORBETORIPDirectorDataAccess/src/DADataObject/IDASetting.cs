/*
 * Declares the get-only wrapped fields of a setting, with the same self-typed IDADataObjectBase
 * base as the other data objects here.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASetting : IDADataObjectBase<IDASetting>
    {
        #region Public Properties

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> Type { get; }
        /// <summary>
        /// DefaultValue is the one member here in the DataObject wrapper, while Name, also a
        /// string, uses DataPrimitif.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<string> DefaultValue { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> IsGlobal { get; }

        #endregion Public Properties
    }
}
