/*
 * Action parameters carrying target history jobs by integer ID rather than as objects.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCancelTargetHistoryJobParams : ILogicActionParamsBase
    {
        IList<int> TargetHistoryJobIds { get; set; }
    }
}
