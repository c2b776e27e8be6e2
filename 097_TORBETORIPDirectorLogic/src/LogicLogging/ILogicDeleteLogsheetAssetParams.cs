/*
 * Parameter object giving a logsheet and the list of logsheet asset infos that the action works
 * on.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDeleteLogsheetAssetParams : ILogicActionParamsBase
    {
        List<ILogicLogsheetAssetInfo> LogsheetAssetInfos { get; set; }
        ILogicLogsheet Logsheet { get; set; }
    }
}
