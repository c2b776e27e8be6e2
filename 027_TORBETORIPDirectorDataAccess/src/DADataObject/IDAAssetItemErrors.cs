#region USING
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

#region NAMESPACE
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represent a type that abstract an AssetItemError from DataBase
    /// </summary>
    internal interface IDAAssetItemErrors : IDADataObjectBase<IDAAssetItemErrors>
    {
        /// <summary>
        /// An item may have many rows, one per error code.
        /// </summary>
        DataPrimitif<int> AssetItemID { get; }
        DataPrimitif<int> ErrorCode{ get; }
    }
}
#endregion
