/*
 * Contract for the number filter view model, with the same members as the duration filter: Add,
 * Cancel, Clear and OK commands, a settable Condition text and a Column.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlNumber : ICtrlLogicActionView, IGfxViewModelBase
    {
        ICommand AddCommand { get; }    
        ICommand CancelCommand { get; }    
        ICommand ClearCommand { get; }    
        string Condition { get; set; }    
        ICommand OKCommand { get; }    
        ICtrlColumn Column { get; set; }    
    }
}
