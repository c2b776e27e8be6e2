/*
 * Extends ICtrlLogicActionView with cancel and OK commands and a settable ReplaceMessage string,
 * which is the only text this contract carries.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlReplaceLinkedClip : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        string ReplaceMessage { get; set; }

    }
}
