/*
 * Execute-step object for the GPI inputs action; it only passes the check object on to
 * ActionExecuteBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIInsExecute : ActionExecuteBase<ILogicSetInfoGPIInsParams, ILogicSetInfoGPIInsCheck, IEmpty>, ILogicSetInfoGPIInsExecute
    {
        public SetInfoGPIInsExecute(ILogicSetInfoGPIInsCheck _checkParams)
            : base(_checkParams)
        {

        }
    }
}
