/*
 * View contract for choosing a profile: a settable Profile string with OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlSelectProfile : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }

        string Profile { get; set; }

        ICommand OKCommand { get; }
    }
}
