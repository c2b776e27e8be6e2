/*
 * Execute contract for creating growing assets now, with IEmpty as its third type argument; NewIDs
 * holds the resulting IDs, one list for the whole call.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateGrowingAssetNowExecute : ILogicActionExecuteBase<ILogicCreateGrowingAssetNowParams, ILogicCreateGrowingAssetNowCheck, IEmpty>
    {
        #region Data

        List<int> NewIDs { get; set; }

        #endregion
    }
}
