/*
 * Extends ILogicIPBrowseSelectedColumn with settable layout data for one browse-grid column:
 * element type, display mode, column name, index, visibility, size, and a saved type with its type
 * ID. It also adds mapping to and from IDAIPBrowseSelectedColumn, cloning and a two-argument
 * comparison.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What IPBrowseSelectedColumn offers through this interface.
    /// </summary>
    internal interface ILogicIPBrowseSelectedColumnInternal : ILogicIPBrowseSelectedColumn
    {
        int ID { get; set; }
        LogicElementType ElementType { get; set; }
        LogicDataGridDisplayMode DataGridDisplayMode { get; set; }
        LogicColumnName ColumnName { get; set; }
        int ColumnIndex { get; set; }
        bool Visible { get; set; }
        int ColumnSize { get; set; }
        /// <summary>
        /// Type and TypeID are set as a pair.
        /// </summary>
        CIPRemoteConstants.ColumnSavedType Type { get; set; }
        int TypeID { get; set; }
        void From(IDAIPBrowseSelectedColumn _obj);
        IDAIPBrowseSelectedColumn To();
        object Clone();
        /// <summary>
        /// Has the two-argument shape of IComparer&lt;T&gt;.Compare, unlike the one-argument
        /// CompareTo on other types in this namespace.
        /// </summary>
        int Compare(ILogicIPBrowseSelectedColumn x, ILogicIPBrowseSelectedColumn y);
    }
}
