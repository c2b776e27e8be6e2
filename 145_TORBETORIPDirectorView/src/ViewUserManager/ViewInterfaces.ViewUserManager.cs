/*
 * Declares the user manager view contracts, and all of them are dialog views. Every interface here
 * derives from IGfxDialogUserControl and IDisposable and adds only a read-only ControllerTyped
 * property typed to its matching controller in CtrlUserManager. None of them derives from
 * IGfxWPFModule, unlike the main views in the sibling namespaces. Because each interface pairs
 * with a distinct controller type, code that needs a particular dialog's controller must hold that
 * dialog's interface.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlUserManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewUserManager
{
    internal interface IViewChangePassword : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlChangePassword ControllerTyped { get; }
        #endregion
    }
    internal interface IViewConfSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlConfSettings ControllerTyped { get; }
        #endregion
    }
    internal interface IViewConfShortcuts : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlConfShortcuts ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// Like the other views, this one is IDisposable, so the code that creates it is responsible
    /// for calling Dispose; the interface does not say when that should happen.
    /// </summary>
    internal interface IViewLogin : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlLogin ControllerTyped { get; }
        #endregion
    }
    internal interface IViewName : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlName ControllerTyped { get; }
        #endregion
    }
    internal interface IViewProfile : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlProfile ControllerTyped { get; }
        #endregion
    }
    internal interface IViewProperties : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlProperties ControllerTyped { get; }
        #endregion
    }
    internal interface IViewPublish : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlPublish ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// The controller type name matches the view name one to one, as it does for every other dialog
    /// here. Renaming either side means updating this pairing.
    /// </summary>
    internal interface IViewQuestionDeleteGroup : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlQuestionDeleteGroup ControllerTyped { get; }
        #endregion
    }
    internal interface IViewSelectProfile : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlSelectProfile ControllerTyped { get; }
        #endregion
    }
    internal interface IViewSwopMsgBox : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlSwopMsgBox ControllerTyped { get; }
        #endregion
    }
    internal interface IViewUserInfo : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlUserInfo ControllerTyped { get; }
        #endregion
    }
}
