/*
 * Carries one read-write list of search filters as action parameters, extending
 * ILogicActionParamsBase.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicDeleteCurrentFiltersParams : ILogicActionParamsBase
    {
        List<ILogicSearchFilter> Filter { get; set; }
    }
}
