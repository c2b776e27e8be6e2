/*
 * Declares the video panel view contracts: two dialog views and the IViewVideoPanel module. Beyond
 * the typed controller, IViewVideoPanel exposes standalone state, a video mode, a pair of open and
 * close calls, and an event whose handler type is built from the view type and a bool.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlVideoPanel;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.View.ViewVideoPanel
{
    internal interface IViewAJAAudioSelect : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlAJAAudioSelect ControllerTyped { get; }
        #endregion
    }
    internal interface IViewAudioConfig : IGfxDialogUserControl, IDisposable 
	{
		#region Members
		ICtrlAudioConfig ControllerTyped { get; }
		#endregion
	}
    internal interface IViewVideoPanel : IGfxWPFModule, IDisposable
    {
        #region Events
        event IPEvent<IViewVideoPanel, bool>.IPEventEventHandler eAvhClosed;
        #endregion

        #region Members
        ICtrlVideoPanel ControllerTyped { get; }
        bool IsStandAlone {get;}
        /// <summary>
        /// The mode is stored as a byte, so only values from 0 to 255 can be reported.
        /// </summary>
        byte VideoMode {get;}
        #endregion

        #region Functions
        void OpenAVH();
        void CloseAVH();
        #endregion
    }
}
