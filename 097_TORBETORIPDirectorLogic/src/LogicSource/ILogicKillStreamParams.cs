/*
 * Parameters of a kill-stream action: an array of asset items, the same type as the params
 * overload of CreateKillStreamAction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicKillStreamParams : ILogicActionParamsBase
    {
        #region Data

        ILogicAssetItem[] AssetItemToKill { get; set; }

        #endregion
    }
}
