/*
 * Declares two ClipLogging views. IViewClipLogging is a disposable IGfxWPFModule with an
 * ICtrlClipLogging controller, and IViewPredefinedLogs is a disposable IGfxDialogUserControl with
 * an ICtrlPredefinedLogs controller.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlClipLogging;

namespace TORBETOR.IPDirector.View.ViewClipLogging
{
    #region IViewClipLogging

    internal interface IViewClipLogging : IGfxWPFModule, IDisposable
    {
        ICtrlClipLogging ControllerTyped { get; }

    }

    #endregion

    #region IViewPredefinedLogs

    internal interface IViewPredefinedLogs : IGfxDialogUserControl, IDisposable
    {
        ICtrlPredefinedLogs ControllerTyped { get; }

    }
    #endregion
}
