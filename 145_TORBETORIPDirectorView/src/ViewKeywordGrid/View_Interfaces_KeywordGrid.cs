/*
 * Declares four keyword grid views, all extending IGfxDialogUserControl and IDisposable; none is a
 * module. Each exposes its ICtrl controller through a get-only ControllerTyped property, which
 * gives no way to replace it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;

namespace TORBETOR.IPDirector.View.ViewKeywordGrid
{
    #region IViewAppendPage

    internal interface IViewAppendPage : IGfxDialogUserControl, IDisposable
    {
        ICtrlAppendPage ControllerTyped { get; }

    }

    #endregion

    #region IViewChooseDBGrid

    /// <summary>
    /// Internal, so only this assembly can implement it.
    /// </summary>
    internal interface IViewChooseDBGrid : IGfxDialogUserControl, IDisposable
    {
        ICtrlChooseDBGrid ControllerTyped { get; }

    }

    #endregion

    #region IViewCustomDisplay

    internal interface IViewCustomDisplay : IGfxDialogUserControl, IDisposable
    {
        ICtrlCustomDisplay ControllerTyped { get; }

    }

    #endregion

    #region IViewInsertPage

    internal interface IViewInsertPage : IGfxDialogUserControl, IDisposable
    {
        ICtrlInsertPage ControllerTyped { get; }

    }
    #endregion
}
