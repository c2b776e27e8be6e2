/*
 * Declares the typed check and execute interfaces of the bin actions, each fixing a params type
 * and a key type for ILogicActionCheckBase and ILogicActionExecuteBase and declaring no members of
 * its own. All pairs use IEmpty as key except ClearBin, DeleteBinAndClips and
 * DeleteOrRemoveBinElem, which key by their own query-params types. Execute interfaces name their
 * check type in two forms: some use the named check interface, others use the generic check base
 * with the same params and key. ApplyBinRules and RemoveElemFromBin have an execute interface but
 * no named check here.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicApplyBinRulesExecute : ILogicActionExecuteBase<ILogicApplyBinRulesParams, ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>, IEmpty> { }
    /// <summary>
    /// ClearBin keys its check by ILogicClearBinQueryParams, and its execute names
    /// ILogicClearBinCheck itself, so the execute's check type and key type agree with that check
    /// interface.
    /// </summary>
    internal interface ILogicClearBinCheck : ILogicActionCheckBase<ILogicClearBinParams, ILogicClearBinQueryParams> { }
    internal interface ILogicClearBinExecute : ILogicActionExecuteBase<ILogicClearBinParams, ILogicClearBinCheck, ILogicClearBinQueryParams> { }
    internal interface ILogicCreateBinRulesCheck : ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty> { }
    /// <summary>
    /// The execute names the generic check base, not ILogicCreateBinRulesCheck; since that
    /// interface derives from the same base with the same arguments, an ILogicCreateBinRulesCheck
    /// value still converts to it. DeleteBin, DeleteBinRules, InsertElemInBin, MoveBin,
    /// MoveElemInBin, RenameBin and UpdateBinRules follow the same form.
    /// </summary>
    internal interface ILogicCreateBinRulesExecute : ILogicActionExecuteBase<ILogicCreateBinRulesParams, ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty>, IEmpty> { }
    internal interface ILogicDeleteBinAndClipsCheck : ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams> { }
    /// <summary>
    /// DeleteBinAndClips uses the generic check base form too, but with
    /// ILogicDeleteBinAndClipsQueryParams as key rather than IEmpty.
    /// </summary>
    internal interface ILogicDeleteBinAndClipsExecute : ILogicActionExecuteBase<ILogicDeleteBinAndClipsParams, ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsQueryParams> { }
    internal interface ILogicDeleteBinCheck : ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> { }
    internal interface ILogicDeleteBinExecute : ILogicActionExecuteBase<ILogicDeleteBinParams, ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>, IEmpty> { }
    internal interface ILogicDeleteBinRulesCheck : ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> { }
    internal interface ILogicDeleteBinRulesExecute : ILogicActionExecuteBase<ILogicDeleteBinRulesParams, ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>, IEmpty> { }
    internal interface ILogicDeleteOrRemoveBinElemCheck : ILogicActionCheckBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemQueryParams> { }
    /// <summary>
    /// DeleteOrRemoveBinElem, like ClearBin, names its own check interface and keys by its
    /// query-params type.
    /// </summary>
    internal interface ILogicDeleteOrRemoveBinElemExecute : ILogicActionExecuteBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemCheck, ILogicDeleteOrRemoveBinElemQueryParams> { }
    internal interface ILogicDeleteUserBinLinkedToUnexistingUserCheck : ILogicActionCheckBase<ILogicDeleteUserBinLinkedToUnexistingUserParams, IEmpty> { }
    internal interface ILogicDeleteUserBinLinkedToUnexistingUserExecute : ILogicActionExecuteBase<ILogicDeleteUserBinLinkedToUnexistingUserParams, ILogicDeleteUserBinLinkedToUnexistingUserCheck, IEmpty> { }
    internal interface ILogicInsertElemInBinCheck : ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty> { }
    internal interface ILogicInsertElemInBinExecute : ILogicActionExecuteBase<ILogicInsertElemInBinParams, ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>, IEmpty> { }
    internal interface ILogicMoveBinCheck : ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> { }
    internal interface ILogicMoveBinExecute : ILogicActionExecuteBase<ILogicMoveBinParams, ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>, IEmpty> { }
    internal interface ILogicMoveElemInBinCheck : ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty> { }
    internal interface ILogicMoveElemInBinExecute : ILogicActionExecuteBase<ILogicMoveElemInBinParams, ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>, IEmpty> { }
    /// <summary>
    /// RemoveElemFromBin has no named check interface, so only the generic check base fits its
    /// execute; the plural RemoveElemFromBins below has a named check that its execute uses.
    /// </summary>
    internal interface ILogicRemoveElemFromBinExecute : ILogicActionExecuteBase<ILogicRemoveElemFromBinParams, ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>, IEmpty> { }
    internal interface ILogicRemoveElemFromBinsCheck : ILogicActionCheckBase<ILogicRemoveElemFromBinsParams, IEmpty> { }
    internal interface ILogicRemoveElemFromBinsExecute : ILogicActionExecuteBase<ILogicRemoveElemFromBinsParams, ILogicRemoveElemFromBinsCheck, IEmpty> { }
    internal interface ILogicRenameBinCheck : ILogicActionCheckBase<ILogicRenameBinParams, IEmpty> { }
    internal interface ILogicRenameBinExecute : ILogicActionExecuteBase<ILogicRenameBinParams, ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>, IEmpty> { }
    internal interface ILogicUpdateBinRulesCheck : ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty> { }
    internal interface ILogicUpdateBinRulesExecute : ILogicActionExecuteBase<ILogicUpdateBinRulesParams, ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty>, IEmpty> { }
}
