/*
 * Extends ICtrlLogicActionView with four read-only commands, a question text and a FileOnline
 * flag. Instead of a cancel command, it pairs NoCommand with OK and the two restore commands.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlMakeOnlineFileRestore : ICtrlLogicActionView
    {
        bool FileOnline { get; set; }
        ICommand FullRestoreCommand { get; }
        ICommand NoCommand { get; }
        ICommand OKCommand { get; }
        ICommand PartialRestoreCommand { get; }
        string QuestionMessage { get; set; }
    }
}
