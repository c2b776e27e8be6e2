/*
 * Declares the IPBrowse views: a full-screen player and the browser itself. Both are disposable
 * IGfxWPFModule views, and each exposes its own typed controller through a get-only
 * ControllerTyped property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlIPBrowse;

namespace TORBETOR.IPDirector.View.ViewIPBrowse
{
    #region IViewFullscreenPlayer

    internal interface IViewFullscreenPlayer : IGfxWPFModule, IDisposable
    {
        ICtrlFullscreenPlayer ControllerTyped { get; }

    }
    #endregion

    #region IViewIPBrowse

    internal interface IViewIPBrowse : IGfxWPFModule, IDisposable
    {
        ICtrlIPBrowse ControllerTyped { get; }

    }
    #endregion
}
