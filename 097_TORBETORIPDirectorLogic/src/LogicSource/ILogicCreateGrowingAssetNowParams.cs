/*
 * Parameters of CreateCreateGrowingAssetNowAction: the selected source items, a channel-explorer
 * flag, and a nullable AutoNameAsset, where null is a third state beside true and false.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateGrowingAssetNowParams : ILogicActionParamsBase
    {
        #region Data

        List<ILogicSourceCtrlSourceItem> Selectedsourceitem { get; set; }
        bool FromChannelExplorer { get; set; }
        bool? AutoNameAsset { get; set; }
        #endregion
    }
}
