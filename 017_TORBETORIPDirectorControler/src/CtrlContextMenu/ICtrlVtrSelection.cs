/*
 * The smallest menu here: the base interfaces plus one setter that binds it, by Guid, to a VTR
 * controller logic object.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlVtrSelection : ICtrlContextMenuBase,
                                           ICtrlLogicActionView
    {
        void SetCtrlLogicVTRControllerSF(System.Guid _CtrlLogicVTRControllerSFGuid);
    }
}
