/*
 * Declares the control panel views. IViewClipName is a disposable IGfxDialogUserControl with an
 * ICtrlClipName controller, and IViewControlPanel is a disposable IGfxWPFModule with an
 * ICtrlControlPanel controller.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlControlPanel;

namespace TORBETOR.IPDirector.View.ViewControlPanel
{
    #region IViewClipName

    internal interface IViewClipName : IGfxDialogUserControl, IDisposable
    {
        ICtrlClipName ControllerTyped { get; }

    }

    #endregion

    #region IViewControlPanel

    internal interface IViewControlPanel : IGfxWPFModule, IDisposable
    {
        ICtrlControlPanel ControllerTyped { get; }

    }
    #endregion
}
