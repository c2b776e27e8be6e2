/*
 * View contract for an association dialog offering a list of logsheets with a selectable entry,
 * Start, Cancel and Quit commands, and settable progress fields (Pct, Status) plus a switch for
 * whether the list is enabled.
 */
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlAssociation : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }

        ICommand QuitCommand { get; }

        ICommand StartCommand { get; }

        List<ICtrlLogsheet> Logs { get; set; }

        ICtrlLogsheet SelectedLog { get; set; }

        bool LogListEnabled { get; set; }

        int Pct { get; set; }

        string Status { get; set; }

        int RefreshType { get; set; }
    }
}
