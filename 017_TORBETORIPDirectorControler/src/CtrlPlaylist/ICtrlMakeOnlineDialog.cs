/*
 * Extends ICtrlLogicActionView with four read-only commands for cancel, copy, copy-as and move,
 * along with a settable question text and two flags, Online and MoveAllowed.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlMakeOnlineDialog : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand CopyCommand { get; }
        ICommand CopyAsCommand { get; }
        ICommand MoveCommand { get; }

        string QuestionMessage { get; set; }
        bool Online { get; set; }
        bool MoveAllowed { get; set; }

    }
}
