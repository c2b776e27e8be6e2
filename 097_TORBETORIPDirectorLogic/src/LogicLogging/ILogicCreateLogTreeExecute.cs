/*
 * Execute side of the create-log-tree action, typed on its params and check interfaces with IEmpty
 * as third argument, plus a settable LogsheetDirectory.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicCreateLogTreeExecute : ILogicActionExecuteBase <ILogicCreateLogTreeParams, ILogicCreateLogTreeCheck, IEmpty>
    {
        ILogicLogsheet LogsheetDirectory { get; set; }
    }
}
