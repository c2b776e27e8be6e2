/*
 * Contract for the timecode filter view model: Add, Cancel, Clear and OK commands and a settable
 * Column. Unlike the date filter, it has no Condition property.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlTimeCode : ICtrlLogicActionView, IGfxViewModelBase
    {
            ICommand AddCommand { get; }
            ICommand CancelCommand { get; }
            ICommand ClearCommand { get; }
            ICommand OKCommand { get; }
            ICtrlColumn Column { get; set; }
    }
}
