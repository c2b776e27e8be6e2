/*
 * Declares a waiting-form view with a close command, its logic object and a settable callback of
 * type DelegateCloseWaitingForm, which takes the form itself as its only argument.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicWaitingFormSF;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlWaitingForm
{
    internal delegate void DelegateCloseWaitingForm(ICtrlWaitingForm _Ctrl);

    internal interface ICtrlWaitingForm : ICtrlLogicActionView
    {
        ICommand CloseCommand { get; }
        ICtrlLogicWaitingFormSF CtrlLogicWaitingFormSF { get; }
        DelegateCloseWaitingForm CallBackCloseWaitingForm { get; set; }
    }
}
