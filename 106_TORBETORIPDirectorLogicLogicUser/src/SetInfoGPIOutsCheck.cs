/*
 * Check step for the GPI outputs action; it adds nothing and forwards the parameters to
 * ActionCheckBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIOutsCheck : ActionCheckBase<ILogicSetInfoGPIOutsParams, IEmpty>, ILogicSetInfoGPIOutsCheck
    {
        public SetInfoGPIOutsCheck(ILogicSetInfoGPIOutsParams _Params)
            : base(_Params)
        {
            
        }
    }
}
