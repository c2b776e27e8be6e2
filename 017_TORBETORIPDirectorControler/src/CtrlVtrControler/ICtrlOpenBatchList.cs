/*
 * Declares a batch-list picking view: a collection of batch lists with a settable SearchQuery, a
 * read-only SelectedBatchList, and OK, cancel and cancel-search commands.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVtrControler
{
    internal interface ICtrlOpenBatchList : ICtrlLogicActionView, INotifyPropertyChanged
    {
        ICommand CancelCommand { get; }
        ICommand CancelSearchCommand { get; }
        ICommand OKCommand { get; }
        ICtrlObservableCollection<ICtrlBatchList> BatchLists { get; }
        string SearchQuery { get; set; }
        ICtrlBatchList SelectedBatchList { get; }
    }
}
