/*
 * Declares an action view that adds only an OK command to property-change notification.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVideoPanel
{
    internal interface ICtrlAJAAudioSelect : ICtrlLogicActionView, INotifyPropertyChanged
    {
        ICommand OKCommand { get; }   
    }
}
