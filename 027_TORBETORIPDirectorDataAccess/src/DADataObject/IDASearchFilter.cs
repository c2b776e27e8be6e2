/*
 * Declares the get-only members of a search filter, visible only inside this assembly. The
 * interface names itself as the type argument of IDADataObjectBase.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASearchFilter : IDADataObjectBase<IDASearchFilter>
    {
        #region Public Properties

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; }
        /// <summary>
        /// Type holds a PluginGridType with byte as its second type argument. IDASearchFilterStatic
        /// takes the same enum when it queries by grid type.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.PluginGridType, byte> Type { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> Owner { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> QuickTextSearch { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> QuickTCSearch { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> KeywordRecursive { get; }

        #endregion Public Properties
    }
}
