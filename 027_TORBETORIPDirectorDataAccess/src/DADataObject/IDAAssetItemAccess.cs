#region USING
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

#region NAMESPACE
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represent a type that abstract an AssetItem access from DataBase
    /// </summary>
    internal interface IDAAssetItemAccess : IDADataObjectBase<IDAAssetItemAccess>
    {
        /// <summary>
        /// Each row links one user to one item, and IsProprio marks the owner row.
        /// </summary>
        DataPrimitif<Int32> UserID { get; }
        DataPrimitif<Int32> AssetItemID { get; }
        DataPrimitif<Boolean> IsProprio { get; }
    }
}
#endregion
