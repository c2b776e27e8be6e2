/*
 * Execute-step object for the GPI outputs action, passing its check object to ActionExecuteBase
 * unchanged.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIOutsExecute : ActionExecuteBase<ILogicSetInfoGPIOutsParams, ILogicSetInfoGPIOutsCheck, IEmpty>, ILogicSetInfoGPIOutsExecute
    {
        public SetInfoGPIOutsExecute(ILogicSetInfoGPIOutsCheck _checkParams)
            : base(_checkParams)
        {

        }
    }
}
