/*
 * Declares, as empty internal interfaces, the input, check and execute types for the VTR
 * controller's actions. The first block gives params interfaces that add no members to
 * ILogicActionParamsBase. The rest close ILogicActionCheckBase over an action's params, and
 * ILogicActionExecuteBase over the same params plus that action's Check. Every check and execute
 * here uses IEmpty as its map key type, and the Stop pair takes its params from the LogicSource
 * namespace. Nothing here runs; the declarations only fix, in the type system, which params, check
 * and execute belong together.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicAbortBatchParams : ILogicActionParamsBase { }
    /// <summary>
    /// ClearInVtr and ClearOutVtr have identical empty bodies but remain distinct types, because C#
    /// interfaces are nominal. An ILogicClearInVtrParams is therefore never an
    /// ILogicClearOutVtrParams; the same holds for the CueIn/CueOut and Jog1 Backward/Forward
    /// params below.
    /// </summary>
    internal interface ILogicClearInVtrParams : ILogicActionParamsBase { }
    internal interface ILogicClearOutVtrParams : ILogicActionParamsBase { }
    internal interface ILogicCloseBatchListParams : ILogicActionParamsBase { }
    internal interface ILogicContinueBatchDigitizeParams : ILogicActionParamsBase { }
    internal interface ILogicCueInVtrParams : ILogicActionParamsBase { }
    internal interface ILogicCueOutVtrParams : ILogicActionParamsBase { }
    /// <summary>
    /// Each member-less params interface in this block is the type argument of exactly one
    /// Check/Execute pair further down. For example, ILogicEjectParams is used only by
    /// ILogicEjectCheck and ILogicEjectExecute.
    /// </summary>
    internal interface ILogicEjectParams : ILogicActionParamsBase { }
    internal interface ILogicFastForwardVtrParams : ILogicActionParamsBase { }
    internal interface ILogicFastRewindVtrParams : ILogicActionParamsBase { }
    internal interface ILogicJog1BackwardParams : ILogicActionParamsBase { }
    internal interface ILogicJog1ForwardParams : ILogicActionParamsBase { }
    internal interface ILogicLockPanelParams : ILogicActionParamsBase { }
    /// <summary>
    /// Giving one of these params interfaces members later changes only what implementers must
    /// provide. The Check and Execute declarations refer to the params by name, so they stay
    /// unchanged.
    /// </summary>
    internal interface ILogicRecordParams : ILogicActionParamsBase { }
    /// <summary>
    /// This is the pattern for every pair below. The Check is ILogicActionCheckBase&lt;Params,
    /// IEmpty&gt; and the Execute is ILogicActionExecuteBase&lt;Params, Check, IEmpty&gt;. For
    /// AbortBatch, that gives &lt;ILogicAbortBatchParams, IEmpty&gt; and
    /// &lt;ILogicAbortBatchParams, ILogicAbortBatchCheck, IEmpty&gt;.
    /// </summary>
    internal interface ILogicAbortBatchCheck : ILogicActionCheckBase<ILogicAbortBatchParams, IEmpty> { }
    internal interface ILogicAbortBatchExecute : ILogicActionExecuteBase<ILogicAbortBatchParams, ILogicAbortBatchCheck, IEmpty> { }
    internal interface ILogicAddBatchItemCheck : ILogicActionCheckBase<ILogicAddBatchItemParams, IEmpty> { }
    internal interface ILogicAddBatchItemExecute : ILogicActionExecuteBase<ILogicAddBatchItemParams, ILogicAddBatchItemCheck, IEmpty> { }
    internal interface ILogicClearInVtrCheck : ILogicActionCheckBase<ILogicClearInVtrParams, IEmpty> { }
    internal interface ILogicClearInVtrExecute : ILogicActionExecuteBase<ILogicClearInVtrParams, ILogicClearInVtrCheck, IEmpty> { }
    internal interface ILogicClearOutVtrCheck : ILogicActionCheckBase<ILogicClearOutVtrParams, IEmpty> { }
    internal interface ILogicClearOutVtrExecute : ILogicActionExecuteBase<ILogicClearOutVtrParams, ILogicClearOutVtrCheck, IEmpty> { }
    internal interface ILogicCloseBatchListCheck : ILogicActionCheckBase<ILogicCloseBatchListParams, IEmpty> { }
    internal interface ILogicCloseBatchListExecute : ILogicActionExecuteBase<ILogicCloseBatchListParams, ILogicCloseBatchListCheck, IEmpty> { }
    internal interface ILogicContinueBatchDigitizeCheck : ILogicActionCheckBase<ILogicContinueBatchDigitizeParams, IEmpty> { }
    internal interface ILogicContinueBatchDigitizeExecute : ILogicActionExecuteBase<ILogicContinueBatchDigitizeParams, ILogicContinueBatchDigitizeCheck, IEmpty> { }
    internal interface ILogicCreateBatchItemCheck : ILogicActionCheckBase<ILogicCreateBatchItemParams, IEmpty> { }
    internal interface ILogicCreateBatchItemExecute : ILogicActionExecuteBase<ILogicCreateBatchItemParams, ILogicCreateBatchItemCheck, IEmpty> { }
    /// <summary>
    /// CreateBatchList and CreateBatchListItems are separate actions, each with its own params,
    /// check and execute. Neither interface derives from the other, so code typed to one does not
    /// accept the other.
    /// </summary>
    internal interface ILogicCreateBatchListCheck : ILogicActionCheckBase<ILogicCreateBatchListParams, IEmpty> { }
    internal interface ILogicCreateBatchListExecute : ILogicActionExecuteBase<ILogicCreateBatchListParams, ILogicCreateBatchListCheck, IEmpty> { }
    internal interface ILogicCreateBatchListItemsCheck : ILogicActionCheckBase<ILogicCreateBatchListItemsParams, IEmpty> { }
    internal interface ILogicCreateBatchListItemsExecute : ILogicActionExecuteBase<ILogicCreateBatchListItemsParams, ILogicCreateBatchListItemsCheck, IEmpty> { }
    internal interface ILogicCueInVtrCheck : ILogicActionCheckBase<ILogicCueInVtrParams, IEmpty> { }
    internal interface ILogicCueInVtrExecute : ILogicActionExecuteBase<ILogicCueInVtrParams, ILogicCueInVtrCheck, IEmpty> { }
    internal interface ILogicCueOutVtrCheck : ILogicActionCheckBase<ILogicCueOutVtrParams, IEmpty> { }
    internal interface ILogicCueOutVtrExecute : ILogicActionExecuteBase<ILogicCueOutVtrParams, ILogicCueOutVtrCheck, IEmpty> { }
    /// <summary>
    /// DeleteAllBatchItem and DeleteBatchItem likewise stand apart. Each derives straight from the
    /// generic bases, not from the other, even though the names overlap.
    /// </summary>
    internal interface ILogicDeleteAllBatchItemCheck : ILogicActionCheckBase<ILogicDeleteAllBatchItemParams, IEmpty> { }
    internal interface ILogicDeleteAllBatchItemExecute : ILogicActionExecuteBase<ILogicDeleteAllBatchItemParams, ILogicDeleteAllBatchItemCheck, IEmpty> { }
    internal interface ILogicDeleteBatchItemCheck : ILogicActionCheckBase<ILogicDeleteBatchItemParams, IEmpty> { }
    internal interface ILogicDeleteBatchItemExecute : ILogicActionExecuteBase<ILogicDeleteBatchItemParams, ILogicDeleteBatchItemCheck, IEmpty> { }
    internal interface ILogicDeleteBatchListCheck : ILogicActionCheckBase<ILogicDeleteBatchListParams, IEmpty> { }
    internal interface ILogicDeleteBatchListExecute : ILogicActionExecuteBase<ILogicDeleteBatchListParams, ILogicDeleteBatchListCheck, IEmpty> { }
    internal interface ILogicEjectCheck : ILogicActionCheckBase<ILogicEjectParams, IEmpty> { }
    internal interface ILogicEjectExecute : ILogicActionExecuteBase<ILogicEjectParams, ILogicEjectCheck, IEmpty> { }
    /// <summary>
    /// ExportBatchListToCsv gets both a Check and an Execute. The Import actions further down get
    /// only a Check.
    /// </summary>
    internal interface ILogicExportBatchListToCsvCheck : ILogicActionCheckBase<ILogicExportBatchListToCsvParams, IEmpty> { }
    internal interface ILogicExportBatchListToCsvExecute : ILogicActionExecuteBase<ILogicExportBatchListToCsvParams, ILogicExportBatchListToCsvCheck, IEmpty> { }
    internal interface ILogicFastForwardVtrCheck : ILogicActionCheckBase<ILogicFastForwardVtrParams, IEmpty> { }
    internal interface ILogicFastForwardVtrExecute : ILogicActionExecuteBase<ILogicFastForwardVtrParams, ILogicFastForwardVtrCheck, IEmpty> { }
    internal interface ILogicFastRewindVtrCheck : ILogicActionCheckBase<ILogicFastRewindVtrParams, IEmpty> { }
    internal interface ILogicFastRewindVtrExecute : ILogicActionExecuteBase<ILogicFastRewindVtrParams, ILogicFastRewindVtrCheck, IEmpty> { }
    internal interface ILogicForceAbortDerushCheck : ILogicActionCheckBase<ILogicForceAbortDerushParams, IEmpty> { }
    internal interface ILogicForceAbortDerushExecute : ILogicActionExecuteBase<ILogicForceAbortDerushParams, ILogicForceAbortDerushCheck, IEmpty> { }
    internal interface ILogicGotoTCCheck : ILogicActionCheckBase<ILogicGotoTCParams, IEmpty> { }
    internal interface ILogicGotoTCExecute : ILogicActionExecuteBase<ILogicGotoTCParams, ILogicGotoTCCheck, IEmpty> { }
    /// <summary>
    /// Only the check face is declared for ImportBatchListFromCsv and ImportBatchListFromTxt. Each
    /// takes its own params type, so the two formats stay separate types.
    /// </summary>
    internal interface ILogicImportBatchListFromCsvCheck : ILogicActionCheckBase<ILogicImportBatchListFromCsvParams, IEmpty> { }
    internal interface ILogicImportBatchListFromTxtCheck : ILogicActionCheckBase<ILogicImportBatchListFromTxtParams, IEmpty> { }
    internal interface ILogicJog1BackwardCheck : ILogicActionCheckBase<ILogicJog1BackwardParams, IEmpty> { }
    internal interface ILogicJog1BackwardExecute : ILogicActionExecuteBase<ILogicJog1BackwardParams, ILogicJog1BackwardCheck, IEmpty> { }
    internal interface ILogicJog1ForwardCheck : ILogicActionCheckBase<ILogicJog1ForwardParams, IEmpty> { }
    internal interface ILogicJog1ForwardExecute : ILogicActionExecuteBase<ILogicJog1ForwardParams, ILogicJog1ForwardCheck, IEmpty> { }
    internal interface ILogicLockPanelCheck : ILogicActionCheckBase<ILogicLockPanelParams, IEmpty> { }
    internal interface ILogicLockPanelExecute : ILogicActionExecuteBase<ILogicLockPanelParams, ILogicLockPanelCheck, IEmpty> { }
    /// <summary>
    /// MarkInOutVtr is its own action with its own params. It is not composed of the MarkInVtr and
    /// MarkOutVtr interfaces declared just below it.
    /// </summary>
    internal interface ILogicMarkInOutVtrCheck : ILogicActionCheckBase<ILogicMarkInOutVtrParams, IEmpty> { }
    internal interface ILogicMarkInOutVtrExecute : ILogicActionExecuteBase<ILogicMarkInOutVtrParams, ILogicMarkInOutVtrCheck, IEmpty> { }
    internal interface ILogicMarkInVtrCheck : ILogicActionCheckBase<ILogicMarkInVtrParams, IEmpty> { }
    internal interface ILogicMarkInVtrExecute : ILogicActionExecuteBase<ILogicMarkInVtrParams, ILogicMarkInVtrCheck, IEmpty> { }
    internal interface ILogicMarkOutVtrCheck : ILogicActionCheckBase<ILogicMarkOutVtrParams, IEmpty> { }
    internal interface ILogicMarkOutVtrExecute : ILogicActionExecuteBase<ILogicMarkOutVtrParams, ILogicMarkOutVtrCheck, IEmpty> { }
    internal interface ILogicModifyBatchListCheck : ILogicActionCheckBase<ILogicModifyBatchListParams, IEmpty> { }
    internal interface ILogicModifyBatchListExecute : ILogicActionExecuteBase<ILogicModifyBatchListParams, ILogicModifyBatchListCheck, IEmpty> { }
    internal interface ILogicMoveBatchItemCheck : ILogicActionCheckBase<ILogicMoveBatchItemParams, IEmpty> { }
    internal interface ILogicMoveBatchItemExecute : ILogicActionExecuteBase<ILogicMoveBatchItemParams, ILogicMoveBatchItemCheck, IEmpty> { }
    /// <summary>
    /// NewBatchList, OpenBatchList and CreateBatchList are three unrelated types, each closing the
    /// generic bases over its own params.
    /// </summary>
    internal interface ILogicNewBatchListCheck : ILogicActionCheckBase<ILogicNewBatchListParams, IEmpty> { }
    internal interface ILogicNewBatchListExecute : ILogicActionExecuteBase<ILogicNewBatchListParams, ILogicNewBatchListCheck, IEmpty> { }
    internal interface ILogicOpenBatchListCheck : ILogicActionCheckBase<ILogicOpenBatchListParams, IEmpty> { }
    internal interface ILogicOpenBatchListExecute : ILogicActionExecuteBase<ILogicOpenBatchListParams, ILogicOpenBatchListCheck, IEmpty> { }
    internal interface ILogicPlayVtrCheck : ILogicActionCheckBase<ILogicPlayVtrParams, IEmpty> { }
    internal interface ILogicPlayVtrExecute : ILogicActionExecuteBase<ILogicPlayVtrParams, ILogicPlayVtrCheck, IEmpty> { }
    internal interface ILogicRecordCheck : ILogicActionCheckBase<ILogicRecordParams, IEmpty> { }
    internal interface ILogicRecordExecute : ILogicActionExecuteBase<ILogicRecordParams, ILogicRecordCheck, IEmpty> { }
    internal interface ILogicResetBatchItemStatusCheck : ILogicActionCheckBase<ILogicResetBatchItemStatusParams, IEmpty> { }
    internal interface ILogicResetBatchItemStatusExecute : ILogicActionExecuteBase<ILogicResetBatchItemStatusParams, ILogicResetBatchItemStatusCheck, IEmpty> { }
    internal interface ILogicSetPrerollCheck : ILogicActionCheckBase<ILogicSetPrerollParams, IEmpty> { }
    internal interface ILogicSetPrerollExecute : ILogicActionExecuteBase<ILogicSetPrerollParams, ILogicSetPrerollCheck, IEmpty> { }
    internal interface ILogicSetVtrCheck : ILogicActionCheckBase<ILogicSetVtrParams, IEmpty> { }
    internal interface ILogicSetVtrExecute : ILogicActionExecuteBase<ILogicSetVtrParams, ILogicSetVtrCheck, IEmpty> { }
    internal interface ILogicSliderScrollCheck : ILogicActionCheckBase<ILogicSliderScrollParams, IEmpty> { }
    internal interface ILogicSliderScrollExecute : ILogicActionExecuteBase<ILogicSliderScrollParams, ILogicSliderScrollCheck, IEmpty> { }
    internal interface ILogicStartAutoEditCheck : ILogicActionCheckBase<ILogicStartAutoEditParams, IEmpty> { }
    internal interface ILogicStartAutoEditExecute : ILogicActionExecuteBase<ILogicStartAutoEditParams, ILogicStartAutoEditCheck, IEmpty> { }
    internal interface ILogicStartBatchDigitizeCheck : ILogicActionCheckBase<ILogicStartBatchDigitizeParams, IEmpty> { }
    internal interface ILogicStartBatchDigitizeExecute : ILogicActionExecuteBase<ILogicStartBatchDigitizeParams, ILogicStartBatchDigitizeCheck, IEmpty> { }
    /// <summary>
    /// ILogicStopParams comes fully qualified from the LogicSource namespace, and both the Check
    /// and the Execute name that same type. The VTR Stop action therefore shares its input type
    /// with LogicSource, and a change to that interface changes what Stop takes here.
    /// </summary>
    internal interface ILogicStopCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicSource.ILogicStopParams, IEmpty> { }
    internal interface ILogicStopExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicSource.ILogicStopParams, ILogicStopCheck, IEmpty> { }
    /// <summary>
    /// ILogicUpdateBatchItemCheck is declared here, but its Execute comes three lines later, after
    /// the DigitizePosition pair.
    /// </summary>
    internal interface ILogicUpdateBatchItemCheck : ILogicActionCheckBase<ILogicUpdateBatchItemParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemDigitizePositionCheck : ILogicActionCheckBase<ILogicUpdateBatchItemDigitizePositionParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemDigitizePositionExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemDigitizePositionParams, ILogicUpdateBatchItemDigitizePositionCheck, IEmpty> { }
    /// <summary>
    /// Declaration order has no effect in C#. This Execute is paired with its Check only through
    /// the type argument ILogicUpdateBatchItemCheck, not through its position after the
    /// DigitizePosition pair.
    /// </summary>
    internal interface ILogicUpdateBatchItemExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemParams, ILogicUpdateBatchItemCheck, IEmpty> { }
    /// <summary>
    /// The UpdateBatchItem variants (DigitizePosition, FillKeyType, Groups, Keyword, Level,
    /// Position, SendTo) each have their own params, check and execute. None of them derives from
    /// ILogicUpdateBatchItemCheck or its Execute, so they are not interchangeable with it.
    /// </summary>
    internal interface ILogicUpdateBatchItemFillKeyTypeCheck : ILogicActionCheckBase<ILogicUpdateBatchItemFillKeyTypeParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemFillKeyTypeExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemFillKeyTypeParams, ILogicUpdateBatchItemFillKeyTypeCheck, IEmpty> { }
    internal interface ILogicUpdateBatchItemGroupsCheck : ILogicActionCheckBase<ILogicUpdateBatchItemGroupsParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemGroupsExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemGroupsParams, ILogicUpdateBatchItemGroupsCheck, IEmpty> { }
    internal interface ILogicUpdateBatchItemKeywordCheck : ILogicActionCheckBase<ILogicUpdateBatchItemKeywordParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemKeywordExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemKeywordParams, ILogicUpdateBatchItemKeywordCheck, IEmpty> { }
    internal interface ILogicUpdateBatchItemLevelCheck : ILogicActionCheckBase<ILogicUpdateBatchItemLevelParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemLevelExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemLevelParams, ILogicUpdateBatchItemLevelCheck, IEmpty> { }
    internal interface ILogicUpdateBatchItemPositionCheck : ILogicActionCheckBase<ILogicUpdateBatchItemPositionParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemPositionExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemPositionParams, ILogicUpdateBatchItemPositionCheck, IEmpty> { }
    internal interface ILogicUpdateBatchItemSendToCheck : ILogicActionCheckBase<ILogicUpdateBatchItemSendToParams, IEmpty> { }
    internal interface ILogicUpdateBatchItemSendToExecute : ILogicActionExecuteBase<ILogicUpdateBatchItemSendToParams, ILogicUpdateBatchItemSendToCheck, IEmpty> { }
    /// <summary>
    /// UpdateBatchList is a separate type from ModifyBatchList, which is declared earlier with its
    /// own params.
    /// </summary>
    internal interface ILogicUpdateBatchListCheck : ILogicActionCheckBase<ILogicUpdateBatchListParams, IEmpty> { }
    internal interface ILogicUpdateBatchListExecute : ILogicActionExecuteBase<ILogicUpdateBatchListParams, ILogicUpdateBatchListCheck, IEmpty> { }
    /// <summary>
    /// VarBackward and VarForward take their own params types, separate from the member-less Jog1
    /// Backward and Forward params declared at the top.
    /// </summary>
    internal interface ILogicVarBackwardCheck : ILogicActionCheckBase<ILogicVarBackwardParams, IEmpty> { }
    internal interface ILogicVarBackwardExecute : ILogicActionExecuteBase<ILogicVarBackwardParams, ILogicVarBackwardCheck, IEmpty> { }
    internal interface ILogicVarForwardCheck : ILogicActionCheckBase<ILogicVarForwardParams, IEmpty> { }
    /// <summary>
    /// This is the last pair. Any new action added here follows the same three-part shape: params,
    /// then a Check over &lt;Params, IEmpty&gt;, then an Execute over &lt;Params, Check,
    /// IEmpty&gt;.
    /// </summary>
    internal interface ILogicVarForwardExecute : ILogicActionExecuteBase<ILogicVarForwardParams, ILogicVarForwardCheck, IEmpty> { }
}
