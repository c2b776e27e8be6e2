/*
 * Contract for an action view that takes a page name and exposes Append and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;


namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlAppendPage : ICtrlLogicActionView
    {
        ICommand AppendCommand { get; }
        ICommand CancelCommand { get; }
        string PageName { get; set; }
    }
}
