/*
 * Declares lookups on the filter manager that are keyed by element type, bin, display mode or
 * user. They do not take a manager instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Empty = TORBETOR.IPDirector.Infrastructure.InfraLibrary.IEmpty;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    internal interface ILogicFilterManagerStatic
    {
        string LoadCondition(LogicElementType _Type, int _binID);
        InfraLibrary.ReturnCodeGeneric<List<LogicData.ILogicColumn>> GetNonDefaultColumns(List<LogicData.ILogicIPBrowseSelectedColumn> _nonDefColumn);
        /// <summary>
        /// _userId is optional and defaults to null.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<List<LogicData.ILogicIPBrowseSelectedColumn>> GetIpBrowseColumnSelection(LogicDataGridDisplayMode _displayMode, int? _userId = null);
    }
}
