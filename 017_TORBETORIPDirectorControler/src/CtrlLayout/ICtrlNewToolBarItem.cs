/*
 * Contract for an action view that takes a toolbar item name and label text, with an
 * IsNewToolBarItem flag and OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLayout
{
    interface ICtrlNewToolBarItem : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        bool IsNewToolBarItem { get; set; }
        string LabelValue { get; set; }
        ICommand OKCommand { get; }
        string ToolBarItemName { get; set; }
    }
}
