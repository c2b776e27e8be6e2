/*
 * Declares the view-model contract for a dialog that copies or moves a timeline. It has Copy, Move
 * and Cancel commands and a settable CtrlTimelinecopyMoveType value, on top of the shared view
 * interfaces.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlCopyMoveTimeline : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand CopyCommand { get; }
        System.Windows.Input.ICommand MoveCommand { get; }

        CtrlTimelinecopyMoveType CopyMoveType { get; set; }
	
        #endregion Interface

        #endregion public Commands
    }
}
