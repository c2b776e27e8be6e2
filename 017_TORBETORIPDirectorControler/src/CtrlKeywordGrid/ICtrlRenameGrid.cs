/*
 * Contract for an action view renaming a grid and its description, keeping the previous values in
 * the Old* properties.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlRenameGrid : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        string GridDescription { get; set; }
        string GridName { get; set; }
        string OldGridDescription { get; set; }
        string OldGridName { get; set; }
        ICommand RenameCommand { get; }
    }
}
