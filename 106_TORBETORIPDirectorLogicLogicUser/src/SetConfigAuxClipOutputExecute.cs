/*
 * Execute-step object for the aux clip output action. It wraps the check object by passing it to
 * ActionExecuteBase and adds no members.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetConfigAuxClipOutputExecute : ActionExecuteBase<ILogicSetConfigAuxClipOutputParams, ILogicSetConfigAuxClipOutputCheck, IEmpty>, ILogicSetConfigAuxClipOutputExecute
    {
        public SetConfigAuxClipOutputExecute(ILogicSetConfigAuxClipOutputCheck _checkParams)
            : base(_checkParams)
        {

        }
    }
}
