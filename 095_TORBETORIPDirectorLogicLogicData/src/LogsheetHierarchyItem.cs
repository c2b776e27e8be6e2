using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents an item in the logsheet hierarchy.
    /// </summary>
    [DebuggerDisplay("{Item.Name}")]
    internal class LogsheetHierarchyItem
    {

        /// <summary>
        /// Gets the childs logsheets from this item.
        /// </summary>
        public List<ILogicLogsheet> Childs { get; private set; }

        /// <summary>
        /// Gets the current logsheet item.
        /// </summary>
        public ILogicLogsheet Item { get; private set; }

    }
}
