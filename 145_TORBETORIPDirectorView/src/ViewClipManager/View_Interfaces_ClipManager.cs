/*
 * Declares nine view contracts for clip management. IViewClipGrouping and IViewStatus extend
 * IGfxWPFModule, and the seven others extend IGfxDialogUserControl. Each is IDisposable and adds a
 * get-only ControllerTyped typed to its own ICtrl interface, so holders reach the controller
 * without knowing the view class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlClipManager;

namespace TORBETOR.IPDirector.View.ViewClipManager
{
    #region IViewClipGrouping

    internal interface IViewClipGrouping : IGfxWPFModule, IDisposable
    {
        ICtrlClipGrouping ControllerTyped { get; }

    }

    #endregion

    #region IViewCopyClip

    internal interface IViewCopyClip : IGfxDialogUserControl, IDisposable
    {
        ICtrlCopyClip ControllerTyped { get; }

    }

    #endregion

    #region IViewDate

    /// <summary>
    /// Shares its name with IViewDate in ViewFilters; the two are distinct types because their
    /// namespaces differ, and a file importing both namespaces must qualify which one it means.
    /// </summary>
    internal interface IViewDate : IGfxDialogUserControl, IDisposable
    {
        ICtrlDate ControllerTyped { get; }

    }

    #endregion

    #region IViewDeleteClip

    internal interface IViewDeleteClip : IGfxDialogUserControl, IDisposable
    {
        ICtrlDeleteClip ControllerTyped { get; }

    }

    #endregion

    #region IViewEditClip

    internal interface IViewEditClip : IGfxDialogUserControl, IDisposable
    {
        ICtrlEditClip ControllerTyped { get; }

    }

    #endregion

    #region IViewMakeClip

    internal interface IViewMakeClip : IGfxDialogUserControl, IDisposable
    {
        ICtrlMakeClip ControllerTyped { get; }

    }

    #endregion

    #region IViewMoveClip

    internal interface IViewMoveClip : IGfxDialogUserControl, IDisposable
    {
        ICtrlMoveClip ControllerTyped { get; }

    }

    #endregion

    #region IViewSelectAssetItems

    internal interface IViewSelectAssetItems : IGfxDialogUserControl, IDisposable
    {
        ICtrlSelectAssetItems ControllerTyped { get; }

    }

    #endregion

    #region IViewStatus

    /// <summary>
    /// Extends IGfxWPFModule, like IViewClipGrouping.
    /// </summary>
    internal interface IViewStatus : IGfxWPFModule, IDisposable
    {
        ICtrlStatus ControllerTyped { get; }

    }
    #endregion
}
