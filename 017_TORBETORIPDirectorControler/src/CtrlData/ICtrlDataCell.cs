/*
 * Internal read-only contract for one grid cell: an object Value, its column name, column data
 * type and header.
 */
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataCell
    {

        object Value { get; }
        CtrlColumnName Type { get; }
        CtrlColumnDataType DataType { get; }
        string Header { get; }
    }
}
