/*
 * Declares two dialog view contracts, a report view and a waiting form view. Each derives from
 * IGfxDialogUserControl and IDisposable and exposes its own typed controller from CtrlWaitingForm
 * through ControllerTyped.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlWaitingForm;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewWaitingForm
{
    internal interface IViewReport : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlReport ControllerTyped { get; }
        #endregion
    }
    internal interface IViewWaitingForm : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlWaitingForm ControllerTyped { get; }
        #endregion
    }
}
