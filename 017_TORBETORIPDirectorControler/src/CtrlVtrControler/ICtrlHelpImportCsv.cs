/*
 * Declares an action view whose only own member is an OK command, with property-change
 * notification.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVtrControler
{
    internal interface ICtrlHelpImportCsv : ICtrlLogicActionView, INotifyPropertyChanged
    {
        ICommand OKCommand { get; }
    }
}
