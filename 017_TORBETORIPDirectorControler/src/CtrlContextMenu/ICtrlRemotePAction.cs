/*
 * Context menu for a remote channel action, set up with a channel configuration Guid.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlRemotePAction : ICtrlContextMenuBase,
                                            ICtrlLogicActionView
    {
        #region Methods
        void SetRemotePChannelGuid(System.Guid _RemotePChannelConfigGuid);
        #endregion Methods

        #region Extra Properties
        /// <summary>
        /// A settable integer index carried with the menu; the interface places no range on it.
        /// </summary>
        int ButtonIndex { get; set; }
        #endregion Extra Properties
    }
}
