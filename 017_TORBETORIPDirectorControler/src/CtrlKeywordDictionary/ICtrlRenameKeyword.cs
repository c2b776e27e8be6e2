/*
 * Contract for an action view that edits one string Value, with a settable MaxLength and Save and
 * Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordDictionary
{
    interface ICtrlRenameKeyword : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        int MaxLength { get; set; }
        ICommand SaveCommand { get; }
        string Value { get; set; }
    }
}
