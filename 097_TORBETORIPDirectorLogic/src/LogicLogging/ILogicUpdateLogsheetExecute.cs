/*
 * Execute contract for the logsheet update action; unlike the log update execute contract, its
 * Logsheet property can be set as well as read.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicUpdateLogsheetExecute: ILogicActionExecuteBase<ILogicUpdateLogsheetParams,ILogicUpdateLogsheetCheck,IEmpty>
    {
        ILogicLogsheet Logsheet { get; set; }
    }
}
