/*
 * Declares the view-model contract for a three-way prompt with In, Out and Cancel commands and a
 * settable Title string, layered on the shared action-view and view-model interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlInOutCancel : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand InCommand { get; }
        System.Windows.Input.ICommand OutCommand { get; }

        string Title { get; set; }

        #endregion Interface

        #endregion public Commands
    }
}
