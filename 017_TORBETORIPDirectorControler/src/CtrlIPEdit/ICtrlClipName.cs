/*
 * Declares the view-model contract for a dialog that edits a clip name. It has OK and Cancel
 * commands and the name itself as a settable string, on top of the shared view interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlClipName : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }

        string IPClipName { get; set; }

        #endregion Interface

        #endregion public Commands
    }
}
