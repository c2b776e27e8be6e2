/*
 * Declares a view for a batch list's name and description, with a settable IsNewBatchList flag and
 * OK and cancel commands, on top of property-change notification.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVtrControler
{
    internal interface ICtrlNewBatchList : ICtrlLogicActionView, INotifyPropertyChanged
    {
        string BatchListDescription { get; set; }
        string BatchListName { get; set; }
        ICommand CancelCommand { get; }
        bool IsNewBatchList { get; set; }
        ICommand OKCommand { get; }
    }
}
