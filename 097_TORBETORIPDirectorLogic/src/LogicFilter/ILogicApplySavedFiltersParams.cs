/*
 * Carries a list of search filters, a column list and a visibility flag as read-write action
 * parameters.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicApplySavedFiltersParams : ILogicActionParamsBase
    {
        List<ILogicSearchFilter> SearchFilter { get; set; }
        ILogicListColumn ColumnList { get; set; }
        bool MakeVisibleIfNecessary { get; set; }
    }
}
