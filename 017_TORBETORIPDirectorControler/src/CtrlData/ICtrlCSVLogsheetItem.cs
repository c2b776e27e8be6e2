/*
 * A CSV column for a logsheet field, giving its column name, CtrlFieldType, header and UFID. It is
 * equatable with other columns.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;

    interface ICtrlCSVLogsheetItem : ICtrlCSVColumn, IEquatable<ICtrlCSVColumn>, ICtrlCSVTreeItem
    {
        string ColumnName { get; set; }

        CtrlFieldType FieldType { get; set; }

        string Header { get; set; }

        int UFID { get; set; }
    }

}
