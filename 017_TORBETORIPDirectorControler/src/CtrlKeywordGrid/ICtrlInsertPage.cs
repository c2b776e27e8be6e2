/*
 * Contract for an action view that names a new page and offers commands to insert it before or
 * after the current one; InsertAt is a byte, so it holds 0 to 255.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlInsertPage : ICtrlLogicActionView
    {
        ICommand AfterCurrentCommand { get; }
        ICommand BeforeCurrentCommand { get; }
        ICommand CancelCommand { get; }
        byte InsertAt { get; set; }
        string PageName { get; set; }
    }
}
