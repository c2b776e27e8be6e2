/*
 * Context menu bound to a remote channel by configuration Guid. Its fully qualified second base is
 * the same ICtrlLogicActionView that the sibling menus use.
 */
namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    using TORBETOR.IPDirector.Controler.CtrlLogicAction;
    using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

    internal interface ICtrlRemotePLsmInfoSelection : ICtrlContextMenuBase,
                                                      TORBETOR.IPDirector.Controler.CtrlLogicAction.ICtrlLogicActionView
    {
        #region Methods
        void SetRemotePChannelGuid(System.Guid _RemotePChannelConfigGuid);
        #endregion Methods
    }
}
