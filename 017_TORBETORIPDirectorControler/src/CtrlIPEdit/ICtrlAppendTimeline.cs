/*
 * Declares the view-model contract for a dialog that appends a timeline. It consists only of Open,
 * Append and Cancel commands, layered on the shared action-view and view-model interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlAppendTimeline : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand AppendCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OpenCommand { get; }

        #endregion Interface

        #endregion public Commands
    }
}
