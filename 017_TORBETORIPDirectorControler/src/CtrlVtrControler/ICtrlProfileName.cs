/*
 * Declares a view that edits one Name string, offers OK and cancel commands and raises
 * property-change notifications.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVtrControler
{
    internal interface ICtrlProfileName : ICtrlLogicActionView, INotifyPropertyChanged
    {
        ICommand CancelCommand { get; }
        string Name { get; set; }
        ICommand OKCommand { get; }
    }
}
