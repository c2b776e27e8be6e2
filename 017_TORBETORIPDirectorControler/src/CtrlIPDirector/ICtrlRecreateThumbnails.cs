/*
 * Declares the view-model contract for a thumbnail recreation dialog. It exposes only two
 * commands, Recreate and Quit, on top of the shared action-view and view-model interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPDirector
{
    interface ICtrlRecreateThumbnails : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface
        System.Windows.Input.ICommand QuitCommand { get; }
        System.Windows.Input.ICommand RecreateCommand { get; }

        #endregion Interface
        #endregion public Commands
    }
}
