/*
 * Declares the view-model contract for a dialog that adds a blank. It offers OK, Cancel and
 * go-to-timecode commands, plus settable Duration and MinDuration values, both of type
 * TimeCodeGlobalInfo.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlAddBlank : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use
        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }
        System.Windows.Input.ICommand GotoTCCommand { get; }
        
        TimeCodeGlobalInfo Duration { get; set; } 
        /// <summary>
        /// The interface itself does not require Duration to stay at or above this value.
        /// </summary>
        TimeCodeGlobalInfo MinDuration { get; set; }

        #endregion Interface

        #endregion public Commands
    }
}
