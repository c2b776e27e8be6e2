/*
 * Declares the typed contracts for this namespace's actions by closing the generic action bases
 * over concrete types. Each check interface closes ILogicActionCheckBase over its params type and
 * IEmpty. Each execute interface closes ILogicActionExecuteBase over the same params type, its
 * matching check interface and IEmpty. Every interface here is internal and adds no members, so
 * their shape comes only from the bases in the LogicAction namespace. IEmpty comes from the
 * InfraLibrary using.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicLauchAllEventParams : ILogicActionParamsBase { }
    /// <summary>
    /// Like ILogicLauchAllEventParams above, this params interface and the Unlink one below are
    /// empty markers. Their only members come from ILogicActionParamsBase, and giving each action
    /// its own type keeps its check and execute faces from accepting another action's params.
    /// </summary>
    internal interface ILogicReloadDefaultStreamTargetInfoParams : ILogicActionParamsBase { }
    internal interface ILogicUnlinkParams : ILogicActionParamsBase { }
    internal interface ILogicCalculatedGangCheck : ILogicActionCheckBase<ILogicCalculatedGangParams, IEmpty> { }
    /// <summary>
    /// An execute interface names its check interface as a type argument. This binds the execute
    /// face of an action, at compile time, to that action's check, and both must use the same
    /// params type.
    /// </summary>
    internal interface ILogicCalculatedGangExecute : ILogicActionExecuteBase<ILogicCalculatedGangParams, ILogicCalculatedGangCheck, IEmpty> { }
    internal interface ILogicConvertToOneShotCheck : ILogicActionCheckBase<ILogicConvertToOneShotParams, IEmpty> { }
    internal interface ILogicConvertToOneShotExecute : ILogicActionExecuteBase<ILogicConvertToOneShotParams, ILogicConvertToOneShotCheck, IEmpty> { }
    /// <summary>
    /// CreateAssetItem, CreateGrowingAssetNow, CreateOfflineAsset and CreateOfflineAssetStatic get
    /// only a check interface in this file. No execute interface pairs with them here.
    /// </summary>
    internal interface ILogicCreateAssetItemCheck : ILogicActionCheckBase<ILogicCreateAssetItemParams, IEmpty> { }
    internal interface ILogicCreateGrowingAssetNowCheck : ILogicActionCheckBase<ILogicCreateGrowingAssetNowParams, IEmpty> { }
    internal interface ILogicCreateOfflineAssetCheck : ILogicActionCheckBase<ILogicCreateOfflineAssetParams, IEmpty> { }
    internal interface ILogicCreateOfflineAssetStaticCheck : ILogicActionCheckBase<ILogicCreateOfflineAssetStaticParams, IEmpty> { }
    internal interface ILogicDeleteAssetItemCheck : ILogicActionCheckBase<ILogicDeleteAssetItemParams, IEmpty> { }
    internal interface ILogicDeleteAssetItemExecute : ILogicActionExecuteBase<ILogicDeleteAssetItemParams, ILogicDeleteAssetItemCheck, IEmpty> { }
    internal interface ILogicDeleteClipCheck : ILogicActionCheckBase<ILogicDeleteClipParams, IEmpty> { }
    internal interface ILogicDeleteClipExecute : ILogicActionExecuteBase<ILogicDeleteClipParams, ILogicDeleteClipCheck, IEmpty> { }
    /// <summary>
    /// The Static variant of DeleteClip has its own params type, so it gets a separate check and
    /// execute pair from DeleteClip.
    /// </summary>
    internal interface ILogicDeleteClipStaticCheck : ILogicActionCheckBase<ILogicDeleteClipStaticParams, IEmpty> { }
    internal interface ILogicDeleteClipStaticExecute : ILogicActionExecuteBase<ILogicDeleteClipStaticParams, ILogicDeleteClipStaticCheck, IEmpty> { }
    internal interface ILogicKillStreamCheck : ILogicActionCheckBase<ILogicKillStreamParams, IEmpty> { }
    internal interface ILogicKillStreamExecute : ILogicActionExecuteBase<ILogicKillStreamParams, ILogicKillStreamCheck, IEmpty> { }
    internal interface ILogicLauchAllEventCheck : ILogicActionCheckBase<ILogicLauchAllEventParams, IEmpty> { }
    internal interface ILogicLauchAllEventExecute : ILogicActionExecuteBase<ILogicLauchAllEventParams, ILogicLauchAllEventCheck, IEmpty> { }
    internal interface ILogicLinkToSourceCheck : ILogicActionCheckBase<ILogicLinkToSourceParams, IEmpty> { }
    internal interface ILogicLinkToSourceExecute : ILogicActionExecuteBase<ILogicLinkToSourceParams, ILogicLinkToSourceCheck, IEmpty> { }
    internal interface ILogicModifyClipCheck : ILogicActionCheckBase<ILogicModifyClipParams, IEmpty> { }
    internal interface ILogicModifyClipExecute : ILogicActionExecuteBase<ILogicModifyClipParams, ILogicModifyClipCheck, IEmpty> { }
    /// <summary>
    /// ModifyClipStatic has only a check interface here, while ModifyClip above has both a check
    /// and an execute interface.
    /// </summary>
    internal interface ILogicModifyClipStaticCheck : ILogicActionCheckBase<ILogicModifyClipStaticParams, IEmpty> { }
    internal interface ILogicReloadDefaultStreamTargetInfoCheck : ILogicActionCheckBase<ILogicReloadDefaultStreamTargetInfoParams, IEmpty> { }
    internal interface ILogicReloadDefaultStreamTargetInfoExecute : ILogicActionExecuteBase<ILogicReloadDefaultStreamTargetInfoParams, ILogicReloadDefaultStreamTargetInfoCheck, IEmpty> { }
    internal interface ILogicRestartJobByAssetItemCheck : ILogicActionCheckBase<ILogicRestartJobByAssetItemParams, IEmpty> { }
    internal interface ILogicRestartJobByAssetItemExecute : ILogicActionExecuteBase<ILogicRestartJobByAssetItemParams, ILogicRestartJobByAssetItemCheck, IEmpty> { }
    internal interface ILogicStartCheck : ILogicActionCheckBase<ILogicStartParams, IEmpty> { }
    internal interface ILogicStartExecute : ILogicActionExecuteBase<ILogicStartParams, ILogicStartCheck, IEmpty> { }
    internal interface ILogicStopCheck : ILogicActionCheckBase<ILogicStopParams, IEmpty> { }
    internal interface ILogicStopExecute : ILogicActionExecuteBase<ILogicStopParams, ILogicStopCheck, IEmpty> { }
    internal interface ILogicStopGrowingClipCheck : ILogicActionCheckBase<ILogicStopGrowingClipParams, IEmpty> { }
    internal interface ILogicStopGrowingClipExecute : ILogicActionExecuteBase<ILogicStopGrowingClipParams, ILogicStopGrowingClipCheck, IEmpty> { }
    internal interface ILogicUnlinkCheck : ILogicActionCheckBase<ILogicUnlinkParams, IEmpty> { }
    /// <summary>
    /// The params, check and execute types for Unlink are all declared in this file. A change to
    /// the Unlink params type therefore reaches both faces without touching any other file's
    /// declarations.
    /// </summary>
    internal interface ILogicUnlinkExecute : ILogicActionExecuteBase<ILogicUnlinkParams, ILogicUnlinkCheck, IEmpty> { }
}
