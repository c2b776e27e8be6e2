/*
 * Holds the parameters for renaming one saved search filter: the filter and its new name.
 */
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicRenameCurrentFiltersParams : LogicAction.ILogicActionParamsBase
    {
        LogicData.ILogicSearchFilter Filter { get; set; }
        /// <summary>
        /// A plain string, with no constraint stated here.
        /// </summary>
        string NewName { get; set; }
    }
}
