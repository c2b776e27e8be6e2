/*
 * Execute step of the import-keyword action, whose third type argument is string, not the IEmpty
 * used by the add and create executes; ImportedKeywords holds the keywords brought in.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for ImportKeywordExecute
    /// </summary>
    interface ILogicImportKeywordExecute : ILogicActionExecuteBase<ILogicImportKeywordParams,
        ILogicImportKeywordCheck,
        string>
    {
        List<ILogicKeyword> ImportedKeywords { get; set; }
    }
}
