/*
 * Contract for the duration filter view model. Like the date filter it exposes Cancel, Clear, OK,
 * Condition and Column, and it adds an AddCommand.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlDuration : ICtrlLogicActionView, IGfxViewModelBase
    {
        ICommand AddCommand { get; }    
        ICommand CancelCommand { get; }    
        ICommand ClearCommand { get; }    
        string Condition { get; set; }    
        ICommand OKCommand { get; }    
        ICtrlColumn Column { get; set; }    
    }
}
