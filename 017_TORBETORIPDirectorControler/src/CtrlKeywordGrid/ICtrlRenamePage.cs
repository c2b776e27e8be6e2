/*
 * Contract for an action view renaming a page, holding the old and new names side by side.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlRenamePage : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        string OldPageName { get; set; }
        string PageName { get; set; }
        ICommand RenameCommand { get; }
    }
}
