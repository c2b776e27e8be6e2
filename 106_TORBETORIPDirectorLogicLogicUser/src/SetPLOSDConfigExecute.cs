/*
 * Execute-step object for the PLOSD configuration action; it only hands the check object to
 * ActionExecuteBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetPLOSDConfigExecute : ActionExecuteBase<ILogicSetPLOSDConfigParams, ILogicSetPLOSDConfigCheck, IEmpty>, ILogicSetPLOSDConfigExecute
    {
        public SetPLOSDConfigExecute(ILogicSetPLOSDConfigCheck _checkParams)
            : base(_checkParams)
        {

        }
    }
}
