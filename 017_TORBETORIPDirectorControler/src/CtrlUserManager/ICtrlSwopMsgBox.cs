/*
 * View contract for a three-way message box. Choice has only a getter here, so callers can read it
 * but only the implementing class sets it.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlSwopMsgBox : ICtrlLogicActionView
    {
        SwopMsgBoxChoice Choice { get; }
        ICommand ApplyAndClearOtherCommand { get; }
        ICommand SwopCommand { get; }
        ICommand CancelCommand { get; }

        string Message { get; set; }
    }
}
