/*
 * Input for deleting several logsheet profiles in one action, holding the list passed to
 * CreateDeleteLogsheetProfilesAction.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeleteLogsheetProfilesParams : ILogicActionParamsBase
    {
        List<ILogicMetaDataLogsheetMetaProfile> LogsheetProfilesToDelete { get; set; }
    }
}
