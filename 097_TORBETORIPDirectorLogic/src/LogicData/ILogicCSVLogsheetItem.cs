using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A logsheet CSV column with a column name, field type and UFID.
    /// </summary>
    internal interface ILogicCSVLogsheetItem : ILogicCSVColumn, ILogicCSVTreeItem, IEquatable<string>, ICloneable
    {
        string ColumnName { get; set; }
        LogicFieldType FieldType { get; set; }
        int UFID { get; set; }
        /// <summary>
        /// Declaring ToString here does not force an override, because every class already gets
        /// object.ToString.
        /// </summary>
        string ToString();
    }
}
