/*
 * Base contract shared by every context menu: the action-view members plus OnOpened, a hook for
 * menu opening.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    public interface ICtrlContextMenuBase : ICtrlLogicActionView
    {
        void OnOpened();
    }
}
