/*
 * Action parameters with an OnlyForCurrentUser flag and the chosen target history jobs held as
 * objects.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicDeleteSelectedParams : ILogicActionParamsBase
    {
        bool OnlyForCurrentUser { get; set; }
        IList<ILogicTargetHistoryJob> Jobs { get; set; }
    }
}
