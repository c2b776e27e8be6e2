/*
 * Declares the ABRollPlaylist view as a disposable IGfxWPFModule that hands out its
 * ICtrlABRollPlaylist controller through a get-only property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlABRollPlaylist;

namespace TORBETOR.IPDirector.View.ViewABRollPlaylist
{
    #region IViewABRollPlaylist

    internal interface IViewABRollPlaylist : IGfxWPFModule, IDisposable
    {
        ICtrlABRollPlaylist ControllerTyped { get; }
    }

    #endregion
}
