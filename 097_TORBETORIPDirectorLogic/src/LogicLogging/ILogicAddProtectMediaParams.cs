/*
 * Parameter object that carries a logsheet and a list of asset items on top of
 * ILogicActionParamsBase; both properties are settable.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicAddProtectMediaParams : ILogicActionParamsBase
    {
        ILogicLogsheet Logsheet { get; set; }
        List<ILogicAssetItem> AssetItems { get; set; }
    }
}
