/*
 * Declares the timeline edit view contract, an IGfxWPFModule that is also IDisposable and hands
 * out its ICtrlTimelineEdit controller through the read-only ControllerTyped property.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlTimelineEdit;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewTimelineEdit
{
    internal interface IViewTimelineEdit : IGfxWPFModule, IDisposable 
	{
		#region Members
		ICtrlTimelineEdit ControllerTyped { get; }
		#endregion
	}
}
