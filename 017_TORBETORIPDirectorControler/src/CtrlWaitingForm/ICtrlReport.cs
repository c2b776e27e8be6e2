/*
 * Declares an action view with one settable OperationDescription string.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlWaitingForm
{
    internal interface ICtrlReport : ICtrlLogicActionView
    {
        string OperationDescription { get; set; }
    }
}
