/*
 * Execute-step object for the TTL GPI action, passing the check object to ActionExecuteBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetTTLGpiExecute : ActionExecuteBase<ILogicSetTTLGpiParams, ILogicSetTTLGpiCheck, IEmpty>, ILogicSetTTLGpiExecute
    {
        public SetTTLGpiExecute(ILogicSetTTLGpiCheck _checkParams)
            : base(_checkParams)
        {

        }
    }
}
