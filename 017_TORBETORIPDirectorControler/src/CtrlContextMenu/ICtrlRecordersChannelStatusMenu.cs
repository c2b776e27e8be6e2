/*
 * Same shape as the players channel status menu, but for recorders: the two base interfaces plus
 * three commands to view recorders, add or remove them, and view all of them.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlRecordersChannelStatusMenu : ICtrlContextMenuBase,
                                                         ICtrlLogicActionView
    {
        #region Commands
        ICommand ViewRecordersCommand { get; }
        ICommand AddRemoveRecordersCommand { get; }
        ICommand ViewAllRecordersCommand { get; }
        #endregion Commands
    }
}
