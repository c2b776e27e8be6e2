/*
 * Declares an action view with add, remove and OK commands and a settable TemplateName string, and
 * it raises property-change notifications.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVideoPanel
{
    internal interface ICtrlAudioConfig : ICtrlLogicActionView, INotifyPropertyChanged
    {
        ICommand AddCommand { get; }
        ICommand OKCommand { get; }
        ICommand RemoveCommand { get; }
        string TemplateName { get; set; }
    }
}
