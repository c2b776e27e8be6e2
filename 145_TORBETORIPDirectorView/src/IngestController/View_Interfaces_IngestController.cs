/*
 * Declares six view contracts for the ingest screens. Each extends IGfxDialogUserControl and
 * IDisposable and adds only a get-only ControllerTyped property. Code holding one of these views
 * reaches its controller through the specific ICtrl interface and releases the view through
 * Dispose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlIngest;

namespace TORBETOR.IPDirector.View.IngestController
{
    #region IViewAddCategory

    internal interface IViewAddCategory : IGfxDialogUserControl, IDisposable
    {
        /// <summary>
        /// Get-only, so nothing can replace the controller through this interface; every view below
        /// has the same shape.
        /// </summary>
        ICtrlAddCategory ControllerTyped { get; }

    }
    #endregion

    #region IViewCopyMoveIngest

    internal interface IViewCopyMoveIngest : IGfxDialogUserControl, IDisposable
    {
        ICtrlCopyMoveIngest ControllerTyped { get; }

    }

    #endregion

    #region IViewCopyNotificationIngest

    internal interface IViewCopyNotificationIngest : IGfxDialogUserControl, IDisposable
    {
        ICtrlCopyNotificationIngest ControllerTyped { get; }

    }

    #endregion

    #region IViewIngestProperties

    internal interface IViewIngestProperties : IGfxDialogUserControl, IDisposable
    {
        ICtrlIngestProperties ControllerTyped { get; }
    }

    #endregion

    #region IViewNewIngest

    internal interface IViewNewIngest : IGfxDialogUserControl, IDisposable
    {
        ICtrlNewIngest ControllerTyped { get; }
    }

    #endregion

    #region IViewSetStreamTarget

    internal interface IViewSetStreamTarget : IGfxDialogUserControl, IDisposable
    {
        ICtrlSetStreamTarget ControllerTyped { get; }
    }
    #endregion
}
