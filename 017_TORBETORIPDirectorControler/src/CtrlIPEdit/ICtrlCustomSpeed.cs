/*
 * Declares the view-model contract for a custom speed dialog. It has OK and Cancel commands and
 * the speed as a settable int, layered on the shared action-view and view-model interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlCustomSpeed : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use
        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }

        int CustomSpeedInt { get; set; }
        #endregion Interface

        #endregion public Commands
    }
}
