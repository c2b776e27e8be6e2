/*
 * Execute contract for creating offline assets, with IEmpty as its third type argument; IDs holds
 * the IDs that the call produced.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateOfflineAssetExecute : ILogicActionExecuteBase<ILogicCreateOfflineAssetParams, ILogicCreateOfflineAssetCheck, IEmpty>
    {
        #region Data

        List<int> IDs { get; set; }

        #endregion
    }
}
