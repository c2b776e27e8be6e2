/*
 * Parameters for restarting a job, identified by the one ILogicAssetItem it belongs to.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicRestartJobByAssetItemParams : ILogicActionParamsBase
    {
        #region Data

        ILogicAssetItem AssetItem { get; set; }

        #endregion
    }
}
