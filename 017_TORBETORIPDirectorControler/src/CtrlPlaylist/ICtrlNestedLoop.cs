/*
 * Extends ICtrlLogicActionView with three read-only commands for cancel, insert and
 * insert-all-selected, and declares no properties.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlNestedLoop : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand InsertAllSelectedCommand { get; }
        ICommand InsertCommand { get; }
    }
}
