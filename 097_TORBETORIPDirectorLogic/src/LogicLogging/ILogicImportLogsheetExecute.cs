/*
 * Execute side of logsheet import, typed on its params, its check and ILogicMetaDataProfile; it
 * exposes the imported logsheets plus read-only lists of invalid and not-found file names.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicImportLogsheetExecute : ILogicActionExecuteBase<ILogicImportLogsheetParams, ILogicImportLogsheetCheck, ILogicMetaDataProfile>
    {
        List<ILogicLogsheet> Imported { get; }
        List<string> InvalidLogsheetFile { get; }
        List<string> LogsheetFileNotFound { get; }
    }
}
