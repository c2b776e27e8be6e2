/*
 * Declares the view contracts for the IPEdit area: twenty-four interfaces. IViewIPEdit alone
 * extends IGfxWPFModule, and the other twenty-three extend IGfxDialogUserControl. Every one is
 * IDisposable and adds just a get-only ControllerTyped typed to its own ICtrl interface. Code that
 * opens a view reaches its controller through that interface and releases the view with Dispose.
 * These declarations share no state; each view and controller pairing stands alone.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlIPEdit;

namespace TORBETOR.IPDirector.View.ViewIPEdit
{
    #region IViewAddBlank

    internal interface IViewAddBlank : IGfxDialogUserControl, IDisposable
    {
        /// <summary>
        /// Adding a member to this or any interface here forces every implementing view class to
        /// add it too.
        /// </summary>
        ICtrlAddBlank ControllerTyped { get; }

    }

    #endregion

    #region IViewAppendTimeline

    /// <summary>
    /// Internal, so only this assembly can implement or name it.
    /// </summary>
    internal interface IViewAppendTimeline : IGfxDialogUserControl, IDisposable
    {
        ICtrlAppendTimeline ControllerTyped { get; }

    }

    #endregion

    #region IViewAudioMatrix

    /// <summary>
    /// IDisposable requires only a Dispose method; what the view releases is defined by its class.
    /// </summary>
    internal interface IViewAudioMatrix : IGfxDialogUserControl, IDisposable
    {
        ICtrlAudioMatrix ControllerTyped { get; }

    }

    #endregion

    #region IViewClipName

    /// <summary>
    /// Same name as IViewClipName in ViewControlPanel, but a different type, told apart only by
    /// namespace.
    /// </summary>
    internal interface IViewClipName : IGfxDialogUserControl, IDisposable
    {
        ICtrlClipName ControllerTyped { get; }

    }

    #endregion

    #region IViewCloseTimeline

    internal interface IViewCloseTimeline : IGfxDialogUserControl, IDisposable
    {
        ICtrlCloseTimeline ControllerTyped { get; }

    }

    #endregion

    #region IViewConvertPlaylist

    internal interface IViewConvertPlaylist : IGfxDialogUserControl, IDisposable
    {
        ICtrlConvertPlaylist ControllerTyped { get; }

    }

    #endregion

    #region IViewCopyMoveTimeline

    internal interface IViewCopyMoveTimeline : IGfxDialogUserControl, IDisposable
    {
        ICtrlCopyMoveTimeline ControllerTyped { get; }

    }

    #endregion

    #region IViewCreateTimeline

    /// <summary>
    /// Each interface declares its own ControllerTyped, so a class implementing two of these views
    /// must implement at least one property explicitly to return two different controller types.
    /// </summary>
    internal interface IViewCreateTimeline : IGfxDialogUserControl, IDisposable
    {
        ICtrlCreateTimeline ControllerTyped { get; }

    }

    #endregion

    #region IViewCustomSpeed

    internal interface IViewCustomSpeed : IGfxDialogUserControl, IDisposable
    {
        ICtrlCustomSpeed ControllerTyped { get; }

    }

    #endregion

    #region IViewFindBlank

    internal interface IViewFindBlank : IGfxDialogUserControl, IDisposable
    {
        ICtrlFindBlank ControllerTyped { get; }

    }

    #endregion

    #region IViewGPI

    internal interface IViewGPI : IGfxDialogUserControl, IDisposable
    {
        ICtrlGPI ControllerTyped { get; }

    }

    #endregion

    #region IViewGrowingClip

    internal interface IViewGrowingClip : IGfxDialogUserControl, IDisposable
    {
        ICtrlGrowingClip ControllerTyped { get; }

    }

    #endregion

    #region IViewIPEdit

    /// <summary>
    /// The one module in this file; every other interface here extends IGfxDialogUserControl
    /// instead.
    /// </summary>
    internal interface IViewIPEdit : IGfxWPFModule, IDisposable
    {
        ICtrlIPEdit ControllerTyped { get; }

    }

    #endregion

    #region IViewInOutCancel

    internal interface IViewInOutCancel : IGfxDialogUserControl, IDisposable
    {
        ICtrlInOutCancel ControllerTyped { get; }

    }

    #endregion

    #region IViewLocator

    internal interface IViewLocator : IGfxDialogUserControl, IDisposable
    {
        ICtrlLocator ControllerTyped { get; }

    }

    #endregion

    #region IViewMakeClipFromTL

    internal interface IViewMakeClipFromTL : IGfxDialogUserControl, IDisposable
    {
        ICtrlMakeClipFromTL ControllerTyped { get; }

    }

    #endregion

    #region IViewPopup

    internal interface IViewPopup : IGfxDialogUserControl, IDisposable
    {
        ICtrlPopup ControllerTyped { get; }

    }

    #endregion

    #region IViewReplace

    internal interface IViewReplace : IGfxDialogUserControl, IDisposable
    {
        ICtrlReplace ControllerTyped { get; }

    }

    #endregion

    #region IViewSelectCamera

    internal interface IViewSelectCamera : IGfxDialogUserControl, IDisposable
    {
        ICtrlSelectCamera ControllerTyped { get; }

    }

    #endregion

    #region IViewSelectXT

    internal interface IViewSelectXT : IGfxDialogUserControl, IDisposable
    {
        ICtrlSelectXT ControllerTyped { get; }

    }

    #endregion

    #region IViewSendToBin

    internal interface IViewSendToBin : IGfxDialogUserControl, IDisposable
    {
        ICtrlSendToBin ControllerTyped { get; }

    }

    #endregion

    #region IViewSlipTC

    internal interface IViewSlipTC : IGfxDialogUserControl, IDisposable
    {
        ICtrlSlipTC ControllerTyped { get; }

    }

    #endregion

    #region IViewThreePointEdit

    internal interface IViewThreePointEdit : IGfxDialogUserControl, IDisposable
    {
        ICtrlThreePointEdit ControllerTyped { get; }

    }

    #endregion

    #region IViewTransition

    internal interface IViewTransition : IGfxDialogUserControl, IDisposable
    {
        /// <summary>
        /// Like the other dialog views here: internal, both base interfaces, and one get-only
        /// ControllerTyped.
        /// </summary>
        ICtrlTransition ControllerTyped { get; }

    }
    #endregion
}
