/*
 * Declares the target manager view contracts: three dialog views deriving from
 * IGfxDialogUserControl and one transfer monitoring view deriving from IGfxWPFModule. Each also
 * extends IDisposable and exposes a read-only ControllerTyped property typed to its own controller
 * interface from CtrlTargetManager.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlTargetManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewTargetManager
{
    internal interface IViewDirectory : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlDirectory ControllerTyped { get; }
        #endregion
    }
    internal interface IViewNewTarget : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlNewTarget ControllerTyped { get; }
        #endregion
    }
    internal interface IViewRemoveTarget : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlRemoveTarget ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// This is the only module-based view in this namespace.
    /// </summary>
    internal interface IViewTransferMonitoring : IGfxWPFModule, IDisposable
    {
        #region Members
        ICtrlTransferMonitoring ControllerTyped { get; }
        #endregion
    }
}
