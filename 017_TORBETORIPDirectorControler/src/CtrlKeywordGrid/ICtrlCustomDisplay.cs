/*
 * Contract for an action view setting a row count and a column count, each with settable Min and
 * Max bounds, plus OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlCustomDisplay : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        int ColNumber { get; set; }
        int ColNumberMax { get; set; }
        int ColNumberMin { get; set; }
        ICommand OKCommand { get; }
        int RowNumber { get; set; }
        int RowNumberMax { get; set; }
        int RowNumberMin { get; set; }
    }
}
