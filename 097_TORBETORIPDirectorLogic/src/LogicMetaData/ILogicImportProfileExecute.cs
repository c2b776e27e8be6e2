/*
 * Execute contract for profile import; unlike the other execute contracts shown, its result type
 * is ILogicMetaDataProfile, and it adds result messages and a nullable logsheet profile id.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicImportProfileExecute: ILogicActionExecuteBase<ILogicImportProfileParams, ILogicImportProfileCheck, ILogicMetaDataProfile>
    {
        List<string> ResultMsgs { get; }
        int? ImportedLogsheetMetaProfileId { get; set; }
    }
}
