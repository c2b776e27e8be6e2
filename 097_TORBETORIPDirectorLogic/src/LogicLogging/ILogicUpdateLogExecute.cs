/*
 * Execute contract for the log update action, binding ILogicUpdateLogParams and
 * ILogicUpdateLogCheck with IEmpty and exposing Log as get-only.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicUpdateLogExecute: ILogicActionExecuteBase<ILogicUpdateLogParams, ILogicUpdateLogCheck, IEmpty>
    {
        ILogicLog Log { get; }
    }
}
