using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic logsheet hierarchy.
    /// </summary>
    internal class LogsheetHierarchy
    {

        #region Constructor

        /// <summary>
        /// Create and initialize new instance of the LogsheetHierarchy class.
        /// </summary>
        public LogsheetHierarchy()
        {
            // Created here so Childs is never null. The setter is private, so callers can add or
            // remove items but cannot swap the list.
            this.Childs = new List<ILogicLogsheet>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the childs logsheets from this logsheet.
        /// </summary>
        public List<ILogicLogsheet> Childs { get; private set; }

        #endregion

    }
}
