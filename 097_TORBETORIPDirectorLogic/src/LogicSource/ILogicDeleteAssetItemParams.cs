/*
 * Parameters for deleting asset items, given only as a list of integer IDs.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicDeleteAssetItemParams : ILogicActionParamsBase
    {
        #region Data

        List<int> AssetItemIDList { get; set; }

        #endregion
    }
}
