/*
 * Parameter object carrying a list of asset items and a target logsheet; it has the same shape as
 * ILogicAddProtectMediaParams.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDoDropAssetInLogsheetParams : ILogicActionParamsBase
    {
        List<ILogicAssetItem> AssetItems { get; set; }
        ILogicLogsheet Logsheet { get; set; }
    }
}
