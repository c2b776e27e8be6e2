/*
 * Declares the check and execute interfaces for keyword actions on keywords, pages, dictionaries
 * and keyword grids, sorted by action name. Each execute names its params, its check and the key
 * type of the question map, and most declarations use IEmpty as that key. Deleting a keyword is
 * keyed by int and importing keywords by string. Several actions appear here as a check alone.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicAddKeywordCheck : ILogicActionCheckBase<ILogicAddKeywordParams, IEmpty> { }
    /// <summary>
    /// AddPage, like AddKeyword above, is declared here only as a check, and the dictionary and
    /// keyword grid creations below take the same single-line form.
    /// </summary>
    internal interface ILogicAddPageCheck : ILogicActionCheckBase<ILogicAddPageParams, IEmpty> { }
    internal interface ILogicClearPageCheck : ILogicActionCheckBase<ILogicClearPageParams, IEmpty> { }
    /// <summary>
    /// ClearPage is the first full pair. The execute repeats the params type, names
    /// ILogicClearPageCheck and keeps the IEmpty key, and the pairs below take the same shape.
    /// </summary>
    internal interface ILogicClearPageExecute : ILogicActionExecuteBase<ILogicClearPageParams, ILogicClearPageCheck, IEmpty> { }
    internal interface ILogicCreateDictionaryCheck : ILogicActionCheckBase<ILogicCreateDictionaryParams, IEmpty> { }
    internal interface ILogicCreateKeywordGridCheck : ILogicActionCheckBase<ILogicCreateKeywordGridParams, IEmpty> { }
    /// <summary>
    /// Deleting a dictionary and DeleteDictionaryKwds are separate actions with separate params
    /// types, so a check built for one cannot be passed to the other's execute.
    /// </summary>
    internal interface ILogicDeleteDictionaryCheck : ILogicActionCheckBase<ILogicDeleteDictionaryParams, IEmpty> { }
    internal interface ILogicDeleteDictionaryExecute : ILogicActionExecuteBase<ILogicDeleteDictionaryParams, ILogicDeleteDictionaryCheck, IEmpty> { }
    internal interface ILogicDeleteDictionaryKwdsCheck : ILogicActionCheckBase<ILogicDeleteDictionaryKwdsParams, IEmpty> { }
    internal interface ILogicDeleteDictionaryKwdsExecute : ILogicActionExecuteBase<ILogicDeleteDictionaryKwdsParams, ILogicDeleteDictionaryKwdsCheck, IEmpty> { }
    /// <summary>
    /// This is the only execute here keyed by int rather than IEmpty, so anything that reads the
    /// question map of this action looks its entries up by int. Changing that key changes the type
    /// every such reader works with.
    /// </summary>
    internal interface ILogicDeleteKeywordExecute : ILogicActionExecuteBase<ILogicDeleteKeywordParams, ILogicDeleteKeywordCheck, int> { }
    internal interface ILogicDeleteKeywordGridCheck : ILogicActionCheckBase<ILogicDeleteKeywordGridParams, IEmpty> { }
    internal interface ILogicDeleteKeywordGridExecute : ILogicActionExecuteBase<ILogicDeleteKeywordGridParams, ILogicDeleteKeywordGridCheck, IEmpty> { }
    internal interface ILogicDeletePageCheck : ILogicActionCheckBase<ILogicDeletePageParams, IEmpty> { }
    internal interface ILogicDeletePageExecute : ILogicActionExecuteBase<ILogicDeletePageParams, ILogicDeletePageCheck, IEmpty> { }
    /// <summary>
    /// DeleteUnusedKeyword has its own params type, apart from the delete-keyword one, and is keyed
    /// by IEmpty.
    /// </summary>
    internal interface ILogicDeleteUnusedKeywordCheck : ILogicActionCheckBase<ILogicDeleteUnusedKeywordParams, IEmpty> { }
    internal interface ILogicDeleteUnusedKeywordExecute : ILogicActionExecuteBase<ILogicDeleteUnusedKeywordParams, ILogicDeleteUnusedKeywordCheck, IEmpty> { }
    /// <summary>
    /// There are two dropping actions, one for keywords issued from a grid and one for keywords in
    /// general, each with its own params, check and execute.
    /// </summary>
    internal interface ILogicDroppingKeywordIssuedFromGridCheck : ILogicActionCheckBase<ILogicDroppingKeywordIssuedFromGridParams, IEmpty> { }
    internal interface ILogicDroppingKeywordIssuedFromGridExecute : ILogicActionExecuteBase<ILogicDroppingKeywordIssuedFromGridParams, ILogicDroppingKeywordIssuedFromGridCheck, IEmpty> { }
    internal interface ILogicDroppingKeywordsCheck : ILogicActionCheckBase<ILogicDroppingKeywordsParams, IEmpty> { }
    internal interface ILogicDroppingKeywordsExecute : ILogicActionExecuteBase<ILogicDroppingKeywordsParams, ILogicDroppingKeywordsCheck, IEmpty> { }
    /// <summary>
    /// Exports come as three pairs, for a dictionary, a keyword and a keyword grid, and each has
    /// its own params type.
    /// </summary>
    internal interface ILogicExportDictionaryCheck : ILogicActionCheckBase<ILogicExportDictionaryParams, IEmpty> { }
    internal interface ILogicExportDictionaryExecute : ILogicActionExecuteBase<ILogicExportDictionaryParams, ILogicExportDictionaryCheck, IEmpty> { }
    internal interface ILogicExportKeywordCheck : ILogicActionCheckBase<ILogicExportKeywordParams, IEmpty> { }
    internal interface ILogicExportKeywordExecute : ILogicActionExecuteBase<ILogicExportKeywordParams, ILogicExportKeywordCheck, IEmpty> { }
    internal interface ILogicExportKeywordGridCheck : ILogicActionCheckBase<ILogicExportKeywordGridParams, IEmpty> { }
    internal interface ILogicExportKeywordGridExecute : ILogicActionExecuteBase<ILogicExportKeywordGridParams, ILogicExportKeywordGridCheck, IEmpty> { }
    /// <summary>
    /// GetOrCreateKeyword and the three imports after it are declared as checks alone. All of them
    /// use IEmpty as key except ImportKeyword.
    /// </summary>
    internal interface ILogicGetOrCreateKeywordCheck : ILogicActionCheckBase<ILogicGetOrCreateKeywordParams, IEmpty> { }
    internal interface ILogicImportDictionaryCheck : ILogicActionCheckBase<ILogicImportDictionaryParams, IEmpty> { }
    internal interface ILogicImportInKeywordGridCheck : ILogicActionCheckBase<ILogicImportInKeywordGridParams, IEmpty> { }
    /// <summary>
    /// This is the only check here keyed by string, so the questions of a keyword import are looked
    /// up by string rather than by IEmpty.
    /// </summary>
    internal interface ILogicImportKeywordCheck : ILogicActionCheckBase<ILogicImportKeywordParams, string> { }
    internal interface ILogicInsertKeywordCheck : ILogicActionCheckBase<ILogicInsertKeywordParams, IEmpty> { }
    internal interface ILogicInsertKeywordExecute : ILogicActionExecuteBase<ILogicInsertKeywordParams, ILogicInsertKeywordCheck, IEmpty> { }
    internal interface ILogicLoadKeywordFileCheck : ILogicActionCheckBase<ILogicLoadKeywordFileParams, IEmpty> { }
    /// <summary>
    /// Locking comes as two pairs, one for the dictionary and one for the grid, matched further
    /// down by the two UnLock pairs, which spell UnLock as it stands.
    /// </summary>
    internal interface ILogicLockKeywordDictionaryCheck : ILogicActionCheckBase<ILogicLockKeywordDictionaryParams, IEmpty> { }
    internal interface ILogicLockKeywordDictionaryExecute : ILogicActionExecuteBase<ILogicLockKeywordDictionaryParams, ILogicLockKeywordDictionaryCheck, IEmpty> { }
    internal interface ILogicLockKeywordGridCheck : ILogicActionCheckBase<ILogicLockKeywordGridParams, IEmpty> { }
    internal interface ILogicLockKeywordGridExecute : ILogicActionExecuteBase<ILogicLockKeywordGridParams, ILogicLockKeywordGridCheck, IEmpty> { }
    /// <summary>
    /// MoveDictionaryNode is a full pair whose params type is its own and is not shared with the
    /// dictionary update below.
    /// </summary>
    internal interface ILogicMoveDictionaryNodeCheck : ILogicActionCheckBase<ILogicMoveDictionaryNodeParams, IEmpty> { }
    internal interface ILogicMoveDictionaryNodeExecute : ILogicActionExecuteBase<ILogicMoveDictionaryNodeParams, ILogicMoveDictionaryNodeCheck, IEmpty> { }
    internal interface ILogicPasteKeywordFromKeywordGridCheck : ILogicActionCheckBase<ILogicPasteKeywordFromKeywordGridParams, IEmpty> { }
    internal interface ILogicPasteKeywordFromKeywordGridExecute : ILogicActionExecuteBase<ILogicPasteKeywordFromKeywordGridParams, ILogicPasteKeywordFromKeywordGridCheck, IEmpty> { }
    /// <summary>
    /// The action name is repeated in its params, check and execute types, so renaming an action
    /// means changing all three type names together.
    /// </summary>
    internal interface ILogicRemoveNumsInTabsFromKeywordGridCheck : ILogicActionCheckBase<ILogicRemoveNumsInTabsFromKeywordGridParams, IEmpty> { }
    internal interface ILogicRemoveNumsInTabsFromKeywordGridExecute : ILogicActionExecuteBase<ILogicRemoveNumsInTabsFromKeywordGridParams, ILogicRemoveNumsInTabsFromKeywordGridCheck, IEmpty> { }
    internal interface ILogicRenameKeywordCheck : ILogicActionCheckBase<ILogicRenameKeywordParams, IEmpty> { }
    internal interface ILogicRenameKeywordExecute : ILogicActionExecuteBase<ILogicRenameKeywordParams, ILogicRenameKeywordCheck, IEmpty> { }
    internal interface ILogicRenamePageCheck : ILogicActionCheckBase<ILogicRenamePageParams, IEmpty> { }
    internal interface ILogicRenamePageExecute : ILogicActionExecuteBase<ILogicRenamePageParams, ILogicRenamePageCheck, IEmpty> { }
    internal interface ILogicSetKeywordTypeCheck : ILogicActionCheckBase<ILogicSetKeywordTypeParams, IEmpty> { }
    internal interface ILogicSetKeywordTypeExecute : ILogicActionExecuteBase<ILogicSetKeywordTypeParams, ILogicSetKeywordTypeCheck, IEmpty> { }
    internal interface ILogicUnLockKeywordDictionaryCheck : ILogicActionCheckBase<ILogicUnLockKeywordDictionaryParams, IEmpty> { }
    internal interface ILogicUnLockKeywordDictionaryExecute : ILogicActionExecuteBase<ILogicUnLockKeywordDictionaryParams, ILogicUnLockKeywordDictionaryCheck, IEmpty> { }
    internal interface ILogicUnLockKeywordGridCheck : ILogicActionCheckBase<ILogicUnLockKeywordGridParams, IEmpty> { }
    internal interface ILogicUnLockKeywordGridExecute : ILogicActionExecuteBase<ILogicUnLockKeywordGridParams, ILogicUnLockKeywordGridCheck, IEmpty> { }
    /// <summary>
    /// The update actions close the list: dictionary, keyword grid cells, whole keyword grid,
    /// keyword grid tab/row/col and UpdateKwColor, each a full pair keyed by IEmpty.
    /// </summary>
    internal interface ILogicUpdateDictionaryCheck : ILogicActionCheckBase<ILogicUpdateDictionaryParams, IEmpty> { }
    internal interface ILogicUpdateDictionaryExecute : ILogicActionExecuteBase<ILogicUpdateDictionaryParams, ILogicUpdateDictionaryCheck, IEmpty> { }
    internal interface ILogicUpdateKeywordGridCellsCheck : ILogicActionCheckBase<ILogicUpdateKeywordGridCellsParams, IEmpty> { }
    internal interface ILogicUpdateKeywordGridCellsExecute : ILogicActionExecuteBase<ILogicUpdateKeywordGridCellsParams, ILogicUpdateKeywordGridCellsCheck, IEmpty> { }
    internal interface ILogicUpdateKeywordGridCheck : ILogicActionCheckBase<ILogicUpdateKeywordGridParams, IEmpty> { }
    internal interface ILogicUpdateKeywordGridExecute : ILogicActionExecuteBase<ILogicUpdateKeywordGridParams, ILogicUpdateKeywordGridCheck, IEmpty> { }
    internal interface ILogicUpdateKeywordGridTabRowColCheck : ILogicActionCheckBase<ILogicUpdateKeywordGridTabRowColParams, IEmpty> { }
    internal interface ILogicUpdateKeywordGridTabRowColExecute : ILogicActionExecuteBase<ILogicUpdateKeywordGridTabRowColParams, ILogicUpdateKeywordGridTabRowColCheck, IEmpty> { }
    internal interface ILogicUpdateKwColorCheck : ILogicActionCheckBase<ILogicUpdateKwColorParams, IEmpty> { }
    internal interface ILogicUpdateKwColorExecute : ILogicActionExecuteBase<ILogicUpdateKwColorParams, ILogicUpdateKwColorCheck, IEmpty> { }
}
