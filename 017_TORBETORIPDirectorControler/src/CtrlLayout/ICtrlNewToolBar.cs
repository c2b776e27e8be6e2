/*
 * Contract for an action view that takes a toolbar name and label text, with an IsNewToolBar flag
 * and OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLayout
{
    interface ICtrlNewToolBar : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        bool IsNewToolBar { get; set; }
        string LabelValue { get; set; }
        ICommand OKCommand { get; }
        string ToolBarName { get; set; }
    }
}
