/*
 * Check side of logsheet import, typed on the import params and ILogicMetaDataProfile, exposing a
 * read-only list of invalid logsheet files.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{ 
    internal interface ILogicImportLogsheetCheck : ILogicActionCheckBase<ILogicImportLogsheetParams, ILogicMetaDataProfile >
    {
        List<string> InvalidLogsheetFile { get; }
    }
}
