/*
 * View contract for a profile dialog with add, remove and clear-selection commands plus OK and
 * Cancel; it declares no data properties of its own.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlProfile : ICtrlLogicActionView
    {
        ICommand AddCommand { get; }
        ICommand RemoveCommand { get; }
        ICommand ClearSelectionCommand { get; }

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
    }
}
