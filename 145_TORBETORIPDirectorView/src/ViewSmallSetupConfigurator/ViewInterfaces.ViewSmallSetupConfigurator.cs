/*
 * Declares the view contracts for the small setup configurator: one main view deriving from
 * IGfxWPFModule and a set of dialog views deriving from IGfxDialogUserControl. Every interface
 * also extends IDisposable and adds a single read-only ControllerTyped property. That property's
 * type is the matching controller interface from the CtrlSmallSetupConfigurator namespace, so code
 * holding a view reference reaches its specific controller without a cast. All of them are
 * internal to the assembly.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using IPDirectorInfra = TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    internal interface IViewApplyProgress : IGfxDialogUserControl, IDisposable
    {
        #region Members
        /// <summary>
        /// The property is read-only because the interface declares no setter, so the implementing
        /// view decides how and when its controller gets assigned.
        /// </summary>
        ICtrlApplyProgress ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// The three Braveren dialogs (plain, SA, TM) share one controller type; only the view differs.
    /// </summary>
    internal interface IViewBraverenTargetSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlBraverenTargetSettings ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// This interface has the same member signature as IViewBraverenTargetSettings but is a
    /// distinct type. A view implementing only this interface cannot be passed where
    /// IViewBraverenTargetSettings is expected, so callers must ask for the exact variant they
    /// need.
    /// </summary>
    internal interface IViewBraverenSATargetSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlBraverenTargetSettings ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// The same rule holds for the TM variant, which shares the controller type but not the view
    /// type.
    /// </summary>
    internal interface IViewBraverenTMTargetSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlBraverenTargetSettings ControllerTyped { get; }
        #endregion
    }
	internal interface IViewCETargetSettings : IGfxDialogUserControl, IDisposable 
	{
		#region Members			
		ICtrlCETargetSettings ControllerTyped { get; }        
		#endregion
	}
    internal interface IViewFCPTargetSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlFCPTargetSettings ControllerTyped { get; }
        #endregion
    }
    internal interface IViewFileTargetSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlFileTargetSettings ControllerTyped { get; }
        #endregion
    }
    internal interface IViewIPDriveSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlIPDriveSettings ControllerTyped { get; }
        #endregion
    }
    /// <summary>
    /// Unlike the dialog interfaces in this file, the main view derives from IGfxWPFModule rather
    /// than IGfxDialogUserControl. Its controller type is the configurator-wide
    /// ICtrlSmallSetupConfigurator.
    /// </summary>
    internal interface IViewMain : IGfxWPFModule, IDisposable 
	{
		#region Members
		ICtrlSmallSetupConfigurator ControllerTyped { get; }
		#endregion
	}
    internal interface IViewNearlineSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlNearlineSettings ControllerTyped { get; }
        #endregion
    }
    internal interface IViewNewUser : IGfxDialogUserControl, IDisposable
	{
		#region Members
		ICtrlNewUser ControllerTyped { get; }
		#endregion
	}
    internal interface IViewSerialComVTRSettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlSerialComVTRSettings ControllerTyped { get; }
        #endregion
    }
    internal interface IViewSerialComXPlaySettings : IGfxDialogUserControl, IDisposable
    {
        #region Members
        ICtrlSerialComXPlaySettings ControllerTyped { get; }
        #endregion
    }
    internal interface IViewStandAloneChoice : IGfxDialogUserControl, IDisposable
	{
		#region Members
		ICtrlStandAloneChoice ControllerTyped { get; }
		#endregion
	}
    internal interface IViewXTTargetSettings : IGfxDialogUserControl, IDisposable 
	{
		#region Members
		ICtrlXTTargetSettings ControllerTyped { get; }
		#endregion
	}
}
