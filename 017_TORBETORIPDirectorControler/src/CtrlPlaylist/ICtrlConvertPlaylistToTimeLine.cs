/*
 * Declares a confirmation contract for converting a playlist to a timeline, with only get-only OK
 * and cancel commands.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlConvertPlaylistToTimeLine : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
    }
}
