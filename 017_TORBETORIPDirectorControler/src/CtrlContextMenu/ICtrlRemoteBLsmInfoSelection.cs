/*
 * Context menu tied to a remote channel through a configuration Guid passed to
 * SetRemoteBChannelGuid. It adds nothing else to its base interfaces.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlRemoteBLsmInfoSelection : ICtrlContextMenuBase,
                                                      ICtrlLogicActionView
    {
        #region Methods
        void SetRemoteBChannelGuid(System.Guid _RemoteBChannelConfigGuid);
        #endregion Methods
    }
}
