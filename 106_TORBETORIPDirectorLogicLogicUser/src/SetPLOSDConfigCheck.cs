/*
 * Check step for the PLOSD configuration action, forwarding the parameters to ActionCheckBase with
 * no rules of its own.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetPLOSDConfigCheck : ActionCheckBase<ILogicSetPLOSDConfigParams, IEmpty>, ILogicSetPLOSDConfigCheck
    {
        public SetPLOSDConfigCheck(ILogicSetPLOSDConfigParams _Params)
            : base(_Params)
        {
            
        }
    }
}
