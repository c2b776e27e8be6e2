using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One key and value setting row; both are stored as strings.
    /// </summary>
    internal interface IDAIPBrowseConfig : IDADataObjectBase<IDAIPBrowseConfig>
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        DataPrimitif<int> ID
        {
            get;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        DataPrimitif<string> Key
        {
            get;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        DataPrimitif<string> Value
        {
            get;
        }
    }

}
