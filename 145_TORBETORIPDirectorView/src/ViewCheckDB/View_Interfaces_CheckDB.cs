/*
 * Declares the CheckDB view pair. IViewMain extends IGfxWPFModule with an ICtrlCheckDB controller,
 * IViewSelection extends IGfxDialogUserControl with an ICtrlCheckDBSelection controller, and both
 * are IDisposable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlCheckDB;

namespace TORBETOR.IPDirector.View.ViewCheckDB
{
    #region IViewMain

    internal interface IViewMain : IGfxWPFModule, IDisposable
    {
        ICtrlCheckDB ControllerTyped { get; }

    }
    #endregion

    #region IViewSelection

    internal interface IViewSelection : IGfxDialogUserControl, IDisposable
    {
        ICtrlCheckDBSelection ControllerTyped { get; }

    }
    #endregion
}
