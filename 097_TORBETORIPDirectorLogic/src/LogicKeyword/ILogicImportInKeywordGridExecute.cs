/*
 * Execute step of the import-into-keyword-grid action, typed on its params and check interfaces
 * with an empty result; ImportedGrid holds the grid the import produces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for ImportInKeywordGridExecute
    /// </summary>
    interface ILogicImportInKeywordGridExecute : ILogicActionExecuteBase<ILogicImportInKeywordGridParams,
        ILogicImportInKeywordGridCheck,
        IEmpty>
    {
        ILogicKeywordGrid ImportedGrid { get; set; }
    }
}
