/*
 * Declares the Edl dialog-control views and an enum of actions for the new-edit view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlEdl;

namespace TORBETOR.IPDirector.View.ViewEdl
{
    #region IViewAudioTrackConversion

    internal interface IViewAudioTrackConversion : IGfxDialogUserControl, IDisposable
    {
        ICtrlAudioTrackConversion ControllerTyped { get; }

    }

    #endregion

    #region IViewNewEdit

    /// <summary>
    /// Internal by default, with members counting from zero: New is 0, so an unset field of this
    /// type reads as New, not Nothing.
    /// </summary>
    enum NewEditWindowAction
    {
        New,
        Edit,
        Nothing,
        ConvertFromPlaylist
    }

    internal interface IViewNewEdit: IGfxDialogUserControl, IDisposable
    {
        ICtrlNewEdit ControllerTyped { get; }

    }
    #endregion
}
