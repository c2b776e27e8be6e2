/*
 * Declares a two-choice contract that offers a copy command and a move command, with no cancel
 * command and no data properties.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlCopyMove : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CopyCommand { get; }
        ICommand MoveCommand { get; }
    }
}
