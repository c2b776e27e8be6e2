/*
 * Declares the context menu for a players channel status display. It combines the shared context
 * menu base and the logic action view with three commands that the view binds.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlPlayersChannelStatusMenu : ICtrlContextMenuBase,
                                                       ICtrlLogicActionView
    {
        #region Commands
        ICommand ViewPlayersCommand { get; }
        ICommand AddRemovePlayersCommand { get; }
        ICommand ViewAllPlayersCommand { get; }
        #endregion Commands
    }
}
