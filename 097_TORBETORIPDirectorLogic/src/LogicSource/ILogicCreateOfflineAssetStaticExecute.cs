/*
 * Execute contract for the static offline-asset variant, with IEmpty as its third type argument;
 * like the non-static one, IDs holds the produced IDs.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateOfflineAssetStaticExecute : ILogicActionExecuteBase<ILogicCreateOfflineAssetStaticParams, ILogicCreateOfflineAssetStaticCheck, IEmpty>
    {
        #region Data

        List<int> IDs { get; set; }

        #endregion
    }
}
