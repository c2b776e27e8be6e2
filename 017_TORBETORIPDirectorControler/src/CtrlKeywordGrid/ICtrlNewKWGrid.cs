/*
 * Contract for an action view that names and describes a new keyword grid and sets its page, row
 * and column counts, each with settable Min and Max bounds, plus OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlNewKWGrid : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        string KWGridDescription { get; set; }
        string KWGridName { get; set; }
        int NumNbCols { get; set; }
        int NumNbColsMax { get; set; }
        int NumNbColsMin { get; set; }
        int NumNbPages { get; set; }
        int NumNbPagesMax { get; set; }
        int NumNbPagesMin { get; set; }
        int NumNbRows { get; set; }
        int NumNbRowsMax { get; set; }
        int NumNbRowsMin { get; set; }
        ICommand OKCommand { get; }
    }
}
