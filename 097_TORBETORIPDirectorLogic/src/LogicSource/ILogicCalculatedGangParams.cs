/*
 * Parameters of a calculated gang action: a clip count, the selected source items and a GangAll
 * flag.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCalculatedGangParams : ILogicActionParamsBase
    {
        #region Data

        int ClipCount { get; set; }
        List<ILogicSourceCtrlSourceItem> SelectedSourceItem { get; set; }
        bool GangAll { get; set; }
        #endregion
    }
}
