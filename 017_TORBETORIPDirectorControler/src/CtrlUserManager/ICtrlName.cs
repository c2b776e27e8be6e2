/*
 * View contract for a single-name prompt, with a settable UserName and OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlName : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        
        string UserName { get; set; }
        ICommand OKCommand { get; }
    }
}
