/*
 * Contract for a combo filter view model that offers only commands: Cancel, OK, select all and
 * unselect all.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlCombo : ICtrlLogicActionView , IGfxViewModelBase
    {
        ICommand CancelCommand{ get; }
        ICommand OKCommand { get; }
        ICommand SelectAllCommand { get; }
        ICommand UnSelectAllCommand { get; }
    }
}
