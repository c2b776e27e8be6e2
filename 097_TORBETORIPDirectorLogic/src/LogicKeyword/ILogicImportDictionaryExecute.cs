/*
 * Execute step of the import-dictionary action, with an empty result; KeywordTree holds the
 * imported dictionary and OperationGuid holds a Guid for the operation.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for ImportDictionaryExecute
    /// </summary>
    interface ILogicImportDictionaryExecute : ILogicActionExecuteBase<ILogicImportDictionaryParams,
        ILogicImportDictionaryCheck,
        IEmpty>
    {
        ILogicKeywordTree KeywordTree { get; set; }
        Guid OperationGuid { get; set; }
    }
}
