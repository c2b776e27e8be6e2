/*
 * Declares the AvhConfig view, a disposable IGfxDialogUserControl that exposes its ICtrlAvhConfig
 * controller.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlAvhConfig;

namespace TORBETOR.IPDirector.View.ViewAvhConfig
{
    #region IViewAvhConfig

    internal interface IViewAvhConfig : IGfxDialogUserControl, IDisposable
    {
        ICtrlAvhConfig ControllerTyped { get; }

        /// <summary>
        /// The one operation beyond the controller getter; any holder of the interface can ask the
        /// view to refresh its channel grid.
        /// </summary>
        void RefreshChannelGrid();
    }

    #endregion
}
