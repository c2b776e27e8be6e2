/*
 * Extends ICtrlLogicActionView with three read-only commands for cancel, insert-into and replace,
 * and declares no state of its own.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlLoadPL : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand InsertIntoPLCommand { get; }
        ICommand ReplacePLCommand { get; }
    }
}
