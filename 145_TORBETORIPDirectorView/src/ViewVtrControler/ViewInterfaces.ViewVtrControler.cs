/*
 * Declares the VTR controller view contracts: a main view deriving from IGfxWPFModule plus five
 * dialog views deriving from IGfxDialogUserControl. Each also extends IDisposable and exposes a
 * read-only ControllerTyped property typed to its matching controller from CtrlVtrControler.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlVtrControler;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewVtrControler
{
    internal interface IViewCustomVtrSpeed : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlCustomVtrSpeed ControllerTyped { get; }
        #endregion
    }
    internal interface IViewHelpImportCsv : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlHelpImportCsv ControllerTyped { get; }
        #endregion
    }
    internal interface IViewNewBatchList : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlNewBatchList ControllerTyped { get; }
        #endregion
    }
    internal interface IViewOpenBatchList : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlOpenBatchList ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// IViewProfileName is separate from IViewProfile in the user manager namespace. The two pair
    /// with different controller types and cannot stand in for each other.
    /// </summary>
    internal interface IViewProfileName : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlProfileName ControllerTyped { get; }
        #endregion
    }
    internal interface IViewVtrControler : IGfxWPFModule, IDisposable
    {
        #region Members
        ICtrlVtrControler ControllerTyped { get; }
        #endregion
    }
}
