/*
 * Internal asset-light manager contract that joins the public manager and the management action
 * base, and adds an Execute that takes a make-real check.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicAssetLight
{
    internal interface ILogicAssetLightManagerInternal
        : ILogicAssetLightManager, ILogicMngtActionBase 
    {
        ReturnCodeGeneric<ILogicMakeRealExecute> Execute(ILogicMakeRealCheck _checkParams);
    }
}
