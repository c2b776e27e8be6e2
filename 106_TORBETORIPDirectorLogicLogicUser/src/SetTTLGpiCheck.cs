/*
 * Check step for the TTL GPI action; it only forwards the parameters to ActionCheckBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetTTLGpiCheck : ActionCheckBase<ILogicSetTTLGpiParams, IEmpty>, ILogicSetTTLGpiCheck
    {
        public SetTTLGpiCheck(ILogicSetTTLGpiParams _Params)
            : base(_Params)
        {
            
        }
    }
}
