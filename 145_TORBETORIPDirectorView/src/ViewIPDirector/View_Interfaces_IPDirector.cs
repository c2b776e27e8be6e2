/*
 * Declares three IPDirector dialog-control views, for about, channel selection and thumbnail
 * recreation. Each is disposable and exposes its own ICtrl controller through a get-only
 * ControllerTyped property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlIPDirector;

namespace TORBETOR.IPDirector.View.ViewIPDirector
{
    #region IViewAbout

    internal interface IViewAbout : IGfxDialogUserControl, IDisposable
    {
        ICtrlAbout ControllerTyped { get; }

    }

    #endregion

    #region IViewChannelSelection

    internal interface IViewChannelSelection : IGfxDialogUserControl, IDisposable
    {
        ICtrlChannelSelection ControllerTyped { get; }

    }

    #endregion

    #region IViewRecreateThumbnails

    /// <summary>
    /// Get-only, so the implementing view alone decides which controller it returns.
    /// </summary>
    internal interface IViewRecreateThumbnails : IGfxDialogUserControl, IDisposable
    {
        ICtrlRecreateThumbnails ControllerTyped { get; }

    }
    #endregion
}
