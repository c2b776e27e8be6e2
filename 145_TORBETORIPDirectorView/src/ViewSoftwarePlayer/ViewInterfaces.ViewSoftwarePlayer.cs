/*
 * Declares the view contracts for the software player and its fullscreen variant. Both derive from
 * IGfxWPFModule and IDisposable, and each exposes a different controller interface through
 * ControllerTyped, so the two views are not interchangeable.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlSoftwarePlayer;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewSoftwarePlayer
{
    internal interface IViewFullscreenSoftwarePlayer : IGfxWPFModule, IDisposable
    {
        #region Members
        ICtrlFullscreenSoftwarePlayer ControllerTyped { get; }
        #endregion
    }
    internal interface IViewSoftwarePlayer : IGfxWPFModule, IDisposable 
	{
		#region Members
		ICtrlSoftwarePlayer ControllerTyped { get; }
		#endregion
	}
}
