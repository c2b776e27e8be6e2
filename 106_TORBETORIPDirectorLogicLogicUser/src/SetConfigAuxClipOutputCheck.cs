/*
 * Check step for the aux clip output action. It declares no rules of its own and passes the
 * parameters straight to ActionCheckBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetConfigAuxClipOutputCheck : ActionCheckBase<ILogicSetConfigAuxClipOutputParams, IEmpty>, ILogicSetConfigAuxClipOutputCheck
    {
        public SetConfigAuxClipOutputCheck(ILogicSetConfigAuxClipOutputParams _Params)
            : base(_Params)
        {
            
        }
    }
}
