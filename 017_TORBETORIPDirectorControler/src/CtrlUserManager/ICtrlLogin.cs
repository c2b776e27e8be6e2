/*
 * View contract for a login dialog: OK and Cancel commands plus settable login name, password and
 * session strings.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlLogin : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }

        string LoginName { get; set; }
        string Password { get; set; }
        string Session { get; set; }
    }
}
