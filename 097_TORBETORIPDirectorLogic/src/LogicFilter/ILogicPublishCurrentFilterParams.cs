/*
 * Holds the parameters for publishing search filters: a list of target users and a list of
 * filters, both settable.
 */
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using System.Collections.Generic;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicPublishCurrentFilterParams : LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// A list, so one action can target several users.
        /// </summary>
        List<LogicData.ILogicUser> User { get; set; }
        List<LogicData.ILogicSearchFilter> SearchFilter { get; set; }
    }
}
