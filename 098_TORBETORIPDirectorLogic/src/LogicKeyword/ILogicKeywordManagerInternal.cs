/*
 * Declares the internal contract of the keyword manager. It adds, on top of ILogicKeywordManager
 * and ILogicMngtActionBase, one Execute overload per keyword, dictionary, page and grid operation.
 * Each overload takes a check object and returns a ReturnCodeGeneric wrapping the execute object
 * of the same operation name, so every operation goes from its check type to its matching execute
 * type. The one non-Execute member builds the check object for the get-or-create keyword
 * operation, which can then be handed to the matching Execute overload.
 */
namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using static RenlaNix.CIPRemoteConstants;

    /// <summary>
    /// Interface for internal actions on the keyword manager
    /// </summary>
    internal interface ILogicKeywordManagerInternal : ILogicKeywordManager, ILogicMngtActionBase
    {
        #region Execute
            #region Logic
            /// <summary>
            /// All these members share the name Execute, so the C# compiler picks the overload from
            /// the static type of the check argument; a new operation needs its own distinct check
            /// interface to get its own overload.
            /// </summary>
            ReturnCodeGeneric<ILogicInsertKeywordExecute> Execute(ILogicInsertKeywordCheck _checkParams);
            ReturnCodeGeneric<ILogicCreateDictionaryExecute> Execute(ILogicCreateDictionaryCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteDictionaryExecute> Execute(ILogicDeleteDictionaryCheck _checkParams);
            ReturnCodeGeneric<ILogicUpdateDictionaryExecute> Execute(ILogicUpdateDictionaryCheck _checkParams);
            ReturnCodeGeneric<ILogicExportDictionaryExecute> Execute(ILogicExportDictionaryCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteDictionaryKwdsExecute> Execute(ILogicDeleteDictionaryKwdsCheck _checkParams);
            ReturnCodeGeneric<ILogicImportDictionaryExecute> Execute(ILogicImportDictionaryCheck _checkParams);
            ReturnCodeGeneric<ILogicMoveDictionaryNodeExecute> Execute(ILogicMoveDictionaryNodeCheck _checkParams);

            ReturnCodeGeneric<ILogicDeleteKeywordGridExecute> Execute(ILogicDeleteKeywordGridCheck _checkParams);
            ReturnCodeGeneric<ILogicExportKeywordGridExecute> Execute(ILogicExportKeywordGridCheck _checkParams);

            ReturnCodeGeneric<ILogicUpdateKwColorExecute> Execute(ILogicUpdateKwColorCheck _checkParams);
            /// <summary>
            /// Updating a grid as a whole, updating its tab, row and column values, and updating
            /// its cells are three separate overloads with separate check types.
            /// </summary>
            ReturnCodeGeneric<ILogicUpdateKeywordGridExecute> Execute(ILogicUpdateKeywordGridCheck _checkParams);

            ReturnCodeGeneric<ILogicAddPageExecute> Execute(ILogicAddPageCheck _checkParams);
            ReturnCodeGeneric<ILogicRenamePageExecute> Execute(ILogicRenamePageCheck _checkParams);
            ReturnCodeGeneric<ILogicDeletePageExecute> Execute(ILogicDeletePageCheck _checkParams);
            ReturnCodeGeneric<ILogicClearPageExecute> Execute(ILogicClearPageCheck _checkParams);

            ReturnCodeGeneric<ILogicAddKeywordExecute> Execute(ILogicAddKeywordCheck _checkParams);
            ReturnCodeGeneric<ILogicExportKeywordExecute> Execute(ILogicExportKeywordCheck _checkParams);
            ReturnCodeGeneric<ILogicImportKeywordExecute> Execute(ILogicImportKeywordCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteUnusedKeywordExecute> Execute(ILogicDeleteUnusedKeywordCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteKeywordExecute> Execute(ILogicDeleteKeywordCheck _checkParams);

            ReturnCodeGeneric<ILogicCreateKeywordGridExecute> Execute(ILogicCreateKeywordGridCheck _checkParams);
            ReturnCodeGeneric<ILogicImportInKeywordGridExecute> Execute(ILogicImportInKeywordGridCheck _checkParams);
            /// <summary>
            /// Lock and unlock of a keyword grid are two separate operations with their own check
            /// types, not one call with a flag; the dictionary lock and unlock further down follow
            /// the same split.
            /// </summary>
            ReturnCodeGeneric<ILogicLockKeywordGridExecute> Execute(ILogicLockKeywordGridCheck _checkParams);
            ReturnCodeGeneric<ILogicUnLockKeywordGridExecute> Execute(ILogicUnLockKeywordGridCheck _checkParams);
            ReturnCodeGeneric<ILogicUpdateKeywordGridTabRowColExecute> Execute(ILogicUpdateKeywordGridTabRowColCheck _checkParams);
            ReturnCodeGeneric<ILogicRemoveNumsInTabsFromKeywordGridExecute> Execute(ILogicRemoveNumsInTabsFromKeywordGridCheck _checkParams);
            ReturnCodeGeneric<ILogicPasteKeywordFromKeywordGridExecute> Execute(ILogicPasteKeywordFromKeywordGridCheck _checkParams);
            ReturnCodeGeneric<ILogicSetKeywordTypeExecute> Execute(ILogicSetKeywordTypeCheck _checkParams);
            ReturnCodeGeneric<ILogicDroppingKeywordIssuedFromGridExecute> Execute(ILogicDroppingKeywordIssuedFromGridCheck _checkParams);
            ReturnCodeGeneric<ILogicDroppingKeywordsExecute> Execute(ILogicDroppingKeywordsCheck _checkParams);
            ReturnCodeGeneric<ILogicLoadKeywordFileExecute> Execute(ILogicLoadKeywordFileCheck _checkParams);
            ReturnCodeGeneric<ILogicRenameKeywordExecute> Execute(ILogicRenameKeywordCheck _checkParams);
            ReturnCodeGeneric<ILogicLockKeywordDictionaryExecute> Execute(ILogicLockKeywordDictionaryCheck _checkParams);
            ReturnCodeGeneric<ILogicUnLockKeywordDictionaryExecute> Execute(ILogicUnLockKeywordDictionaryCheck _checkParams);

            ReturnCodeGeneric<ILogicUpdateKeywordGridCellsExecute> Execute(ILogicUpdateKeywordGridCellsCheck _checkParams);
            #endregion

            #region Internal
        /// <summary>
        /// The ILogicGetOrCreateKeywordCheck accepted here is exactly the type that
        /// CreateGetOrCreateKeywordAction, declared below, wraps in its return value.
        /// </summary>
        ReturnCodeGeneric<ILogicGetOrCreateKeywordExecute> Execute(ILogicGetOrCreateKeywordCheck _checkParams);
            #endregion

        #endregion

        #region Other method
            #region internal
        /// <summary>
        /// Takes the caller's IDADBTransaction and the keyword value as required parameters, while
        /// the keyword type may be omitted and then arrives as null. The check object comes back
        /// inside a ReturnCodeGeneric, so the caller should inspect that result before passing its
        /// check object on to Execute.
        /// </summary>
        ReturnCodeGeneric<ILogicGetOrCreateKeywordCheck> CreateGetOrCreateKeywordAction(IDADBTransaction _transaction, string _keywordValue, KeywordType? _keywordType=null);
            #endregion
        #endregion

    }
}
