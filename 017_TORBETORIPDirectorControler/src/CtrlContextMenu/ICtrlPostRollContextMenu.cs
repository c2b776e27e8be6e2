/*
 * Context menu for post-roll actions. Its only own member binds it, by Guid, to a playlist logic
 * object; everything else comes from the two base interfaces.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlPostRollContextMenu : ICtrlContextMenuBase,
                                                  ICtrlLogicActionView
    {
        #region Methods
        void SetCtrlLogicPlaylistSF(System.Guid _CtrlLogicPlaylistSFGuid);

        #endregion Methods
    }
}
