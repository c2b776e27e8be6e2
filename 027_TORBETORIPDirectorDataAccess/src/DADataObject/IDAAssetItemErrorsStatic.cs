#region USING
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

#region NAMESPACE
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represents a type that abstract a static assetItemErrors from DataBase
    /// </summary>
    internal interface IDAAssetItemErrorsStatic
    {
        /// <summary>
        /// Results are keyed by item id, each with its list of error codes, so a whole batch is
        /// fetched in one call.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, List<int>>> GetAssetItemErros(List<int> _AssetItemIDs);
    }
}
#endregion
