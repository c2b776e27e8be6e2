/*
 * One table field behind a column: Table, Name and TableField, function forms, and a full-text
 * search flag.
 */
#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAColumnField:ICloneable
    {
        string Function { get;}
        string FunctionFullText { get; }
        string FunctionTableField { get; }
        string Name { get;}
        string Table { get;}
        bool SearchFullText { get; }
        string TableField { get; } 
    }
}
