/*
 * Holds the parameters for saving the IP Browse column layout for one user.
 */
using System.Collections.Generic;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicSaveColumnOrganisationForIPBrowseParams : LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// One column list per plugin type, the same shape that SaveColumnsToDB accepts.
        /// </summary>
        Dictionary<LogicFilterType, List<LogicData.ILogicListColumn>> Columns { get; set; }
        int UserId { get; set; }
        List<LogicData.ILogicColumn> ShownFilters { get; set; }
        /// <summary>
        /// Ties the saved layout to a display mode, the same type that GetIpBrowseColumnSelection
        /// takes.
        /// </summary>
        LogicDataGridDisplayMode DisplayMode { get; set; }
    }
}
