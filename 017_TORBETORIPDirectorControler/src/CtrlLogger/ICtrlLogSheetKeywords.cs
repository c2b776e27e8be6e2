/*
 * View contract for managing a logsheet's keywords: the full keyword list, the current selection,
 * commands to add, remove and clear the selection, a change switch, and OK and Cancel.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogSheetKeywords : ICtrlLogicActionView
    {
        ICommand AddCommand { get; }

        ICommand CancelCommand { get; }

        ICommand ClearSelectionCommand { get; }

        ICommand OKCommand { get; }

        ICommand RemoveCommand { get; }

        ICtrlObservableCollection<ICtrlKeyword> KeywordList { get; set; }

        ICtrlObservableCollection<ICtrlKeyword> SelectedKeywords { get; set; }

        bool AllowChange { get; set; }
    }
}
