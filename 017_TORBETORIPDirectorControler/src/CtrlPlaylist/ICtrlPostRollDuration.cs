/*
 * Extends ICtrlLogicActionView with cancel and OK commands and a Duration. Here the duration is
 * held as a string, not as the TimeCodeGlobalInfo that other contracts in this namespace use.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlPostRollDuration: ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        string Duration { get; set; }
        ICommand OKCommand { get; }
    }
}
