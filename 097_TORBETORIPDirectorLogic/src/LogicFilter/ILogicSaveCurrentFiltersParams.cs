/*
 * Holds the parameters for saving the current filters under a name, together with the search
 * column list.
 */
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicSaveCurrentFiltersParams : LogicAction.ILogicActionParamsBase
    {
        string Name { get; set; }
        /// <summary>
        /// The column list that supplies the search state to be saved.
        /// </summary>
        LogicData.ILogicListColumn ColumnSearch { get; set; }
    }
}
