/*
 * Action parameters naming a single target history job, held as an ILogicTargetHistoryJob object.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCancelJobParams : ILogicActionParamsBase
    {
        ILogicTargetHistoryJob TargetJobHistory { get; set; }
    }
}
