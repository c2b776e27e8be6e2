/*
 * Declares a view that holds a settable integer CustomSpeed with OK and cancel commands, plus
 * property-change notification.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVtrControler
{
    internal interface ICtrlCustomVtrSpeed : ICtrlLogicActionView, INotifyPropertyChanged
    {
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }
        int CustomSpeed { get; set; }
    }
}
