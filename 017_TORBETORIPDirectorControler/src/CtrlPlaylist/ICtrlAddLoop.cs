/*
 * Declares the contract for a loop dialog: a title, a run count, and the InfiniteLoop and
 * CounterLoop flags, confirmed or dismissed through get-only OK and cancel commands.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{   
    internal interface ICtrlAddLoop : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        int NbRunLoop { get; set; }
        ICommand OKCommand { get; }
        bool InfiniteLoop { get; set; }
        bool CounterLoop { get; set; }
        string Title { get; set; }
    }
}
