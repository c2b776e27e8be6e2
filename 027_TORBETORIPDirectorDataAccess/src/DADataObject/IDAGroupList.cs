using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Each group ID is wrapped separately.
    /// </summary>
    internal interface IDAGroupList : IDADataObjectBase<IDAGroupList>
    {
        /// <summary>
        /// Gets the groups.
        /// </summary>
        /// <value>The groups.</value>
        DataPrimitif<int>[] Groups
        {
            get;
        }
    }
}
