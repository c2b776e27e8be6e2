/*
 * Declares the view-model contract for a yes/no prompt about closing a timeline. It carries the
 * timeline name and a settable Clear flag alongside the Yes and No commands.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlCloseTimeline : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use

        System.Windows.Input.ICommand NoCommand { get; }
        System.Windows.Input.ICommand YesCommand { get; }

        string TimelineName { get; set; }
        bool Clear { get; set; }

        #endregion Interface

        #endregion public Commands
    }
}
