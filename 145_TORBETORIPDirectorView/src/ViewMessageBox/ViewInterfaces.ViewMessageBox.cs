/*
 * Declares three dialog view contracts, one each for a message box, a two-choice form and a
 * four-choice form. Each is a disposable dialog user control whose ControllerTyped hands back its
 * controller with its specific type.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.View.ViewMessageBox
{
    /// <summary>
    /// Message-box dialogs (146); CtrlViewDispatcher.Show reaches their controllers through ControllerTyped.
    /// </summary>
    internal interface IViewMessageBox : IGfxDialogUserControl, IDisposable
    {
        ICtrlMessageBox ControllerTyped { get; }
    }
    internal interface IViewFormTwoChoice : IGfxDialogUserControl, IDisposable
    {
        ICtrlFormTwoChoice ControllerTyped { get; }
    }
    internal interface IViewFormFourChoice : IGfxDialogUserControl, IDisposable
    {
        ICtrlFormFourChoice ControllerTyped { get; }
    }
}
