/*
 * Binds the publish action's params, check and execute types to the action base; its params
 * factory takes a LogicElements value and two id lists, _IDs and _IDsGroup.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicPublishAction : ILogicActionBase<ILogicPublishParams, ILogicPublishCheck, ILogicPublishExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicPublishParams> CreateParams(LogicElements _Element, System.Collections.Generic.List<int> _IDs, System.Collections.Generic.List<int> _IDsGroup);
    }
}
