/*
 * Holds the parameters for replacing an existing saved filter's content with a search column list.
 */
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicUpdateCurrentFiltersParams : LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// The existing filter that is updated, as opposed to the name that the save action takes.
        /// </summary>
        LogicData.ILogicSearchFilter Filter { get; set; }
        LogicData.ILogicListColumn ColumnSearch { get; set; }
    }
}
