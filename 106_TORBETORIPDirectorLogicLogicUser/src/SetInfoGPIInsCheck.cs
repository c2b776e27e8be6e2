/*
 * Check step for the GPI inputs action; it only forwards the parameters to ActionCheckBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIInsCheck : ActionCheckBase<ILogicSetInfoGPIInsParams, IEmpty>, ILogicSetInfoGPIInsCheck
    {
        public SetInfoGPIInsCheck(ILogicSetInfoGPIInsParams _Params)
            : base(_Params)
        {
            
        }
    }
}
