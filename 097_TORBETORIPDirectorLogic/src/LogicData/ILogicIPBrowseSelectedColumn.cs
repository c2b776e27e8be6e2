/*
 * Saved state of one grid column: its element type, display mode, name, index, size and
 * visibility.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements IComparer over itself, so any instance can serve as the comparer when sorting
    /// selected columns.
    /// </summary>
    internal interface ILogicIPBrowseSelectedColumn : IComparer<ILogicIPBrowseSelectedColumn>,ICloneable
    {
        int ID { get; set; }

        LogicElementType ElementType { get; set; }

        LogicDataGridDisplayMode DataGridDisplayMode { get; set; }

        LogicColumnName ColumnName { get; set; }

        int ColumnIndex { get; set; }

        bool Visible { get; set; }

        int ColumnSize { get; set; }

        CIPRemoteConstants.ColumnSavedType Type { get; set; }

        int TypeID { get; set; }
    }
}
