using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlDirectorsCut;

namespace TORBETOR.IPDirector.View.ViewDirectorsCut
{
    #region IViewDCAVConfig

    /// <summary>
    /// Configuration, export and the main view are modules; the edit, productions and send to
    /// contracts are dialogs.
    /// </summary>
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    internal interface IViewDCAVConfig : IGfxWPFModule, IDisposable
    {
        ICtrlDCAVConfig ControllerTyped { get; }

    }
#endif

    #endregion

    #region IViewDCConfiguration

    internal interface IViewDCConfiguration : IGfxWPFModule, IDisposable
    {
        ICtrlDCConfiguration ControllerTyped { get; }

    }

    #endregion

    #region IViewDCEditProduction

    internal interface IViewDCEditProduction : IGfxDialogUserControl, IDisposable
    {
        ICtrlDCEditProduction ControllerTyped { get; }

    }

    #endregion

    #region IViewDCExport

    internal interface IViewDCExport : IGfxWPFModule, IDisposable
    {
        ICtrlDCExport ControllerTyped { get; }

    }

    #endregion

    #region IViewDCProductions

    internal interface IViewDCProductions : IGfxDialogUserControl, IDisposable
    {
        ICtrlDCProductions ControllerTyped { get; }

    }

    #endregion

    #region IViewDCSendTo

    /// <summary>
    /// Send to dialog bound to its own typed controller.
    /// </summary>
    internal interface IViewDCSendTo : IGfxDialogUserControl, IDisposable
    {
        ICtrlDCSendTo ControllerTyped { get; }

    }

    #endregion

    #region IViewDirectorsCut

    internal interface IViewDirectorsCut : IGfxWPFModule, IDisposable
    {
        ICtrlDirectorsCut ControllerTyped { get; }

    }
    #endregion
}
