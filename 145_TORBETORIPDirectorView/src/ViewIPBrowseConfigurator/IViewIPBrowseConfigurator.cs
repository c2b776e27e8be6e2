/*
 * Declares the IPBrowse configurator module view, which is disposable and exposes its
 * ICtrlIPBrowseConfigurator controller through a get-only property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;


namespace TORBETOR.IPDirector.View.ViewIPBrowseConfigurator
{
    #region IViewIPBrowseConfigurator

    internal interface IViewIPBrowseConfigurator : IGfxWPFModule, IDisposable
    {
        ICtrlIPBrowseConfigurator ControllerTyped { get; }

    }
    #endregion
}
