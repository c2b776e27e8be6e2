/*
 * Contract for the date filter view model: Cancel, Clear and OK commands, plus a Condition text
 * and the ICtrlColumn it filters on, both settable.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlDate : ICtrlLogicActionView, IGfxViewModelBase
    {
            ICommand CancelCommand { get; }
            ICommand ClearCommand { get; }
            string Condition { get; set; }
            ICommand OKCommand { get; }
            ICtrlColumn Column { get; set; }
    }
}
