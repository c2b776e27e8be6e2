/*
 * Context menu for a software player. It is configured through two Guids, one for the player logic
 * object and one for the software player. A meter visibility flag is also passed in from outside.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlContextMenu;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlSoftwarePlayerContextMenu : ICtrlContextMenuBase,
                                                        ICtrlLogicActionView
    {

        #region Commands
        ICommand AudioConfigurationCommand { get; }
        ICommand ShowHideAudioLevelMonitoringCommand { get; }
        ICommand ShowHideVideoDisplayCommand { get; }
        #endregion Commands

        #region Method
        void SetCtrlLogicPlayerSFGuid(System.Guid _CtrlLogicPlayerSFGuid);
        void SetCtrlSoftwarePlayerGuid(System.Guid _CtrlSoftwarePlayerGuid);
        /// <summary>
        /// Visibility comes in as a method argument rather than a property, so the menu exposes no
        /// way to read it back.
        /// </summary>
        void SetIsVuMetersVisible(bool _Visibility);
        #endregion Method
    }
}
