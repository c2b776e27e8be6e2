/*
 * Pairs each clip, asset and link action with typed check and execute interfaces built on the
 * generic bases of the action layer. A check interface closes ILogicActionCheckBase over the
 * action's params and a key type. An execute interface closes ILogicActionExecuteBase over the
 * same params, its own check interface and the same key type, so each execute face is tied to one
 * check face. None of these interfaces adds members, so all behaviour comes from the bases and
 * whatever implements them. Every key type here is IEmpty except for asset deletion, which uses
 * int.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicDeleteAllClipOperationParams : ILogicActionParamsBase { }
    /// <summary>
    /// Asset-item association has its execute on the next line, and both use IEmpty keys. Keep the
    /// params and key arguments identical across the pair so the execute's check argument still
    /// fits.
    /// </summary>
    internal interface ILogicAssociateAssetItemToAssetCheck : ILogicActionCheckBase<ILogicAssociateAssetItemToAssetParams, IEmpty> { }
    internal interface ILogicAssociateAssetItemToAssetExecute : ILogicActionExecuteBase<ILogicAssociateAssetItemToAssetParams, ILogicAssociateAssetItemToAssetCheck, IEmpty> { }
    /// <summary>
    /// The execute for fill-and-key association names ILogicAssociateAssetsAsFillAndKeyCheck as its
    /// second argument. Renaming or retyping that check means updating this line to match.
    /// </summary>
    internal interface ILogicAssociateAssetsAsFillAndKeyExecute : ILogicActionExecuteBase<ILogicAssociateAssetsAsFillAndKeyParams, ILogicAssociateAssetsAsFillAndKeyCheck, IEmpty> { }
    /// <summary>
    /// The three copy actions (asset, asset item and clip) are typed with a check face alone.
    /// Through these declarations their questions can be checked, but no execute face is typed for
    /// them.
    /// </summary>
    internal interface ILogicCopyAssetCheck : ILogicActionCheckBase<ILogicCopyAssetParams, IEmpty> { }
    internal interface ILogicCopyAssetItemCheck : ILogicActionCheckBase<ILogicCopyAssetItemParams, IEmpty> { }
    internal interface ILogicCopyClipCheck : ILogicActionCheckBase<ILogicCopyClipParams, IEmpty> { }
    /// <summary>
    /// Creating a clip by train follows the usual pattern: a check on its params, then an execute
    /// on the next line that names that check.
    /// </summary>
    internal interface ILogicCreateClipByTrainCheck : ILogicActionCheckBase<ILogicCreateClipByTrainParams, IEmpty> { }
    internal interface ILogicCreateClipByTrainExecute : ILogicActionExecuteBase<ILogicCreateClipByTrainParams, ILogicCreateClipByTrainCheck, IEmpty> { }
    internal interface ILogicDeleteAllClipCheck : ILogicActionCheckBase<ILogicDeleteAllClipParams, IEmpty> { }
    /// <summary>
    /// Deleting all clips and deleting all clip operations are separate actions with separate
    /// params types. Do not swap their check and execute interfaces; each execute must name its own
    /// check.
    /// </summary>
    internal interface ILogicDeleteAllClipExecute : ILogicActionExecuteBase<ILogicDeleteAllClipParams, ILogicDeleteAllClipCheck, IEmpty> { }
    /// <summary>
    /// This check uses ILogicDeleteAllClipOperationParams, the member-less marker over
    /// ILogicActionParamsBase declared at the top of this namespace block.
    /// </summary>
    internal interface ILogicDeleteAllClipOperationCheck : ILogicActionCheckBase<ILogicDeleteAllClipOperationParams, IEmpty> { }
    internal interface ILogicDeleteAllClipOperationExecute : ILogicActionExecuteBase<ILogicDeleteAllClipOperationParams, ILogicDeleteAllClipOperationCheck, IEmpty> { }
    /// <summary>
    /// Asset deletion is the only action here whose question map is keyed by int rather than
    /// IEmpty. The execute on the next line repeats int, so changing one key type without the other
    /// breaks the pairing.
    /// </summary>
    internal interface ILogicDeleteAssetCheck : ILogicActionCheckBase<ILogicDeleteAssetParams, int> { }
    internal interface ILogicDeleteAssetExecute : ILogicActionExecuteBase<ILogicDeleteAssetParams, ILogicDeleteAssetCheck, int> { }
    internal interface ILogicDeleteAssetItemCheck : ILogicActionCheckBase<ILogicDeleteAssetItemParams, IEmpty> { }
    internal interface ILogicDeleteAssetItemExecute : ILogicActionExecuteBase<ILogicDeleteAssetItemParams, ILogicDeleteAssetItemCheck, IEmpty> { }
    /// <summary>
    /// The with-progress deletions of asset items and assets use their own params and check types.
    /// A caller holding the plain delete interfaces cannot pass them where the progress variants
    /// are expected.
    /// </summary>
    internal interface ILogicDeleteAssetItemWithProgressCheck : ILogicActionCheckBase<ILogicDeleteAssetItemWithProgressParams, IEmpty> { }
    internal interface ILogicDeleteAssetItemWithProgressExecute : ILogicActionExecuteBase<ILogicDeleteAssetItemWithProgressParams, ILogicDeleteAssetItemWithProgressCheck, IEmpty> { }
    internal interface ILogicDeleteAssetWithProgressCheck : ILogicActionCheckBase<ILogicDeleteAssetWithProgressParams, IEmpty> { }
    internal interface ILogicDeleteAssetWithProgressExecute : ILogicActionExecuteBase<ILogicDeleteAssetWithProgressParams, ILogicDeleteAssetWithProgressCheck, IEmpty> { }
    internal interface ILogicDeleteClipOperationCheck : ILogicActionCheckBase<ILogicDeleteClipOperationParams, IEmpty> { }
    internal interface ILogicDeleteClipOperationExecute : ILogicActionExecuteBase<ILogicDeleteClipOperationParams, ILogicDeleteClipOperationCheck, IEmpty> { }
    /// <summary>
    /// Deleting a fill-and-key link, and linking or unlinking assets below, each form their own
    /// check and execute pair on IEmpty keys.
    /// </summary>
    internal interface ILogicDeleteFillAndKeyLinkCheck : ILogicActionCheckBase<ILogicDeleteFillAndKeyLinkParams, IEmpty> { }
    internal interface ILogicDeleteFillAndKeyLinkExecute : ILogicActionExecuteBase<ILogicDeleteFillAndKeyLinkParams, ILogicDeleteFillAndKeyLinkCheck, IEmpty> { }
    internal interface ILogicDuplicateClipCheck : ILogicActionCheckBase<ILogicDuplicateClipParams, IEmpty> { }
    internal interface ILogicDuplicateClipExecute : ILogicActionExecuteBase<ILogicDuplicateClipParams, ILogicDuplicateClipCheck, IEmpty> { }
    internal interface ILogicLinkAssetsCheck : ILogicActionCheckBase<ILogicLinkAssetsParams, IEmpty> { }
    internal interface ILogicLinkAssetsExecute : ILogicActionExecuteBase<ILogicLinkAssetsParams, ILogicLinkAssetsCheck, IEmpty> { }
    /// <summary>
    /// Making a clip has only a check face. Making one with minimal information, on the next two
    /// lines, has both a check and an execute.
    /// </summary>
    internal interface ILogicMakeClipCheck : ILogicActionCheckBase<ILogicMakeClipParams, IEmpty> { }
    internal interface ILogicMakeClipWithMinimalInformationCheck : ILogicActionCheckBase<ILogicMakeClipWithMinimalInformationParams, IEmpty> { }
    internal interface ILogicMakeClipWithMinimalInformationExecute : ILogicActionExecuteBase<ILogicMakeClipWithMinimalInformationParams, ILogicMakeClipWithMinimalInformationCheck, IEmpty> { }
    /// <summary>
    /// Modifying TC in follows the same params, check, key order as the other pairs.
    /// </summary>
    internal interface ILogicModifyTCInCheck : ILogicActionCheckBase<ILogicModifyTCInParams, IEmpty> { }
    internal interface ILogicModifyTCInExecute : ILogicActionExecuteBase<ILogicModifyTCInParams, ILogicModifyTCInCheck, IEmpty> { }
    internal interface ILogicMoveAssetCheck : ILogicActionCheckBase<ILogicMoveAssetParams, IEmpty> { }
    internal interface ILogicMoveAssetExecute : ILogicActionExecuteBase<ILogicMoveAssetParams, ILogicMoveAssetCheck, IEmpty> { }
    internal interface ILogicMoveAssetItemCheck : ILogicActionCheckBase<ILogicMoveAssetItemParams, IEmpty> { }
    internal interface ILogicMoveAssetItemExecute : ILogicActionExecuteBase<ILogicMoveAssetItemParams, ILogicMoveAssetItemCheck, IEmpty> { }
    /// <summary>
    /// Moving clips, assets and asset items each use distinct params, so one move action's check
    /// cannot stand in for another's.
    /// </summary>
    internal interface ILogicMoveClipCheck : ILogicActionCheckBase<ILogicMoveClipParams, IEmpty> { }
    internal interface ILogicMoveClipExecute : ILogicActionExecuteBase<ILogicMoveClipParams, ILogicMoveClipCheck, IEmpty> { }
    /// <summary>
    /// Setting a clip's protected status and adding a sub-clip to a bin are each typed as ordinary
    /// check and execute pairs.
    /// </summary>
    internal interface ILogicSetClipProtectedStatusCheck : ILogicActionCheckBase<ILogicSetClipProtectedStatusParams, IEmpty> { }
    internal interface ILogicSetClipProtectedStatusExecute : ILogicActionExecuteBase<ILogicSetClipProtectedStatusParams, ILogicSetClipProtectedStatusCheck, IEmpty> { }
    internal interface ILogicSubClipToBinCheck : ILogicActionCheckBase<ILogicSubClipToBinParams, IEmpty> { }
    internal interface ILogicSubClipToBinExecute : ILogicActionExecuteBase<ILogicSubClipToBinParams, ILogicSubClipToBinCheck, IEmpty> { }
    internal interface ILogicUnlinkAssetsCheck : ILogicActionCheckBase<ILogicUnlinkAssetsParams, IEmpty> { }
    internal interface ILogicUnlinkAssetsExecute : ILogicActionExecuteBase<ILogicUnlinkAssetsParams, ILogicUnlinkAssetsCheck, IEmpty> { }
    /// <summary>
    /// Updating an asset item and updating a clip close the file with the same pattern. Any new
    /// action added here should likewise give its execute the matching check and key type.
    /// </summary>
    internal interface ILogicUpdateAssetItemCheck : ILogicActionCheckBase<ILogicUpdateAssetItemParams, IEmpty> { }
    internal interface ILogicUpdateAssetItemExecute : ILogicActionExecuteBase<ILogicUpdateAssetItemParams, ILogicUpdateAssetItemCheck, IEmpty> { }
    internal interface ILogicUpdateClipCheck : ILogicActionCheckBase<ILogicUpdateClipParams, IEmpty> { }
    internal interface ILogicUpdateClipExecute : ILogicActionExecuteBase<ILogicUpdateClipParams, ILogicUpdateClipCheck, IEmpty> { }
}
