/*
 * A CSV column for a batch item field, with a header, a field number and a PK, shown as a tree
 * item.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    interface ICtrlCSVBatchItemInfo : ICtrlCSVColumn, IEquatable<ICtrlCSVColumn>, ICtrlCSVTreeItem
    {
        int BIField { get; set; }
        string Header { get; set; }
        int PK { get; set; }
    }

}
