/*
 * Adds to ILogicSource the per-instance actions of a source. Each action is run through an Execute
 * overload that takes a check object and returns a ReturnCodeGeneric wrapping the matching execute
 * object. The interface also inherits IDisposable and ILogicMngtActionBase, so an implementer must
 * provide disposal as well.
 */
using System;
using System.Web;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;




using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    internal interface ILogicSourceInternal : ILogicSource, IDisposable, ILogicMngtActionBase
    {
        /// <summary>
        /// C# picks the overload at compile time from the static type of the check argument, so the
        /// caller must hold the specific check interface, such as ILogicUnlinkCheck, to reach its
        /// Execute.
        /// </summary>
        ReturnCodeGeneric<ILogicUnlinkExecute> Execute(ILogicUnlinkCheck _checkParams);
        ReturnCodeGeneric<ILogicLinkToSourceExecute> Execute(ILogicLinkToSourceCheck _checkParams);
        ReturnCodeGeneric<ILogicLauchAllEventExecute> Execute(ILogicLauchAllEventCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateOfflineAssetExecute> Execute(ILogicCreateOfflineAssetCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateGrowingAssetNowExecute> Execute(ILogicCreateGrowingAssetNowCheck _checkParams);
        ReturnCodeGeneric<ILogicConvertToOneShotExecute> Execute(ILogicConvertToOneShotCheck _checkParams);

        ReturnCodeGeneric<ILogicDeleteClipExecute> Execute(ILogicDeleteClipCheck _checkParams);
        ReturnCodeGeneric<ILogicModifyClipExecute> Execute(ILogicModifyClipCheck _checkParams);
        ReturnCodeGeneric<ILogicStartExecute> Execute(ILogicStartCheck _checkParams);
        ReturnCodeGeneric<ILogicStopExecute> Execute(ILogicStopCheck _checkParams);
        ReturnCodeGeneric<ILogicStopGrowingClipExecute> Execute(ILogicStopGrowingClipCheck _checkParams);
        ReturnCodeGeneric<ILogicKillStreamExecute> Execute(ILogicKillStreamCheck _checkParams);
        ReturnCodeGeneric<ILogicReloadDefaultStreamTargetInfoExecute> Execute(ILogicReloadDefaultStreamTargetInfoCheck _checkParams);
    }
}
