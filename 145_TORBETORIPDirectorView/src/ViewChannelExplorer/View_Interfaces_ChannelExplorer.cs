/*
 * Declares seven view contracts in the channel explorer area. The explorer and the player and
 * recorder status bars extend IGfxWPFModule; the other four extend IGfxDialogUserControl. All are
 * IDisposable and add a get-only ControllerTyped property typed to their own ICtrl interface.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlChannelExplorer;

namespace TORBETOR.IPDirector.View.ViewChannelExplorer
{
    #region IViewChannelExplorer

    internal interface IViewChannelExplorer : IGfxWPFModule, IDisposable
    {
        ICtrlChannelExplorer ControllerTyped { get; }
    }

    #endregion

    #region IViewConfigureServer

    internal interface IViewConfigureServer : IGfxDialogUserControl, IDisposable
    {
        ICtrlConfigureServer ControllerTyped { get; }
    }
    #endregion

    #region IViewM_PlaylistAssociation

    internal interface IViewM_PlaylistAssociation : IGfxDialogUserControl, IDisposable
    {
        ICtrlM_PlaylistAssociation ControllerTyped { get; }
    }

    #endregion

    #region IViewMulticamInformation

    internal interface IViewMulticamInformation : IGfxDialogUserControl, IDisposable
    {
        ICtrlMulticamInformation ControllerTyped { get; }
    }
    #endregion

    #region IViewPlayerStatusBar

    /// <summary>
    /// Extends IGfxWPFModule rather than IGfxDialogUserControl, like IViewChannelExplorer and
    /// IViewRecorderStatusBar.
    /// </summary>
    internal interface IViewPlayerStatusBar : IGfxWPFModule, IDisposable
    {
        ICtrlPlayerStatusBar ControllerTyped { get; }
    }
    #endregion

    #region IViewRecorderStatusBar

    internal interface IViewRecorderStatusBar : IGfxWPFModule, IDisposable
    {
        ICtrlRecorderStatusBar ControllerTyped { get; }
    }
    #endregion

    #region IViewSetXTConfig

    /// <summary>
    /// Internal, so only this assembly can implement or name it; the same holds for every interface
    /// in this file.
    /// </summary>
    internal interface IViewSetXTConfig : IGfxDialogUserControl, IDisposable
    {
        ICtrlSetXTConfig ControllerTyped { get; }
    }
    #endregion
}
