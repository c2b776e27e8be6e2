/*
 * Configures a browse view: the columns shown, the fields searched, and three single columns named
 * MadLine1 to MadLine3.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIPBrowseColumnConfig
    {
        List<ICtrlColumn> Columns { get; set; }
        List<ICtrlColumn> SearchFields { get; set; }
        ICtrlColumn MadLine1 { get; set; }
        ICtrlColumn MadLine2 { get; set; }
        ICtrlColumn MadLine3 { get; set; }
    }
}
