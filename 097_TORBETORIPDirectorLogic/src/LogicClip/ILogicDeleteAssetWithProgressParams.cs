/*
 * Parameters for deleting a list of assets with progress, carrying a selected-asset-items choice
 * and a Force byte.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicDeleteAssetWithProgressParams : ILogicActionParamsBase
    {
        List<ILogicAsset> List { get; set; }

        ILogicSelectedAssetItemsChoice Choice { get; set; }

        byte Force { get; set; }
    }
}
