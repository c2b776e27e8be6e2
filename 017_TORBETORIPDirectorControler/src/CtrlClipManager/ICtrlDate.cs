/*
 * Declares the view contract for a dialog with two timecode-and-date pairs, one for LTC and one
 * for USER, each with read-only highlight flags. It also holds a primary timecode choice, a
 * multi-edit flag, and save, cancel and two go-to-timecode commands.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    internal interface ICtrlDate : ICtrlLogicActionView {

        // CommandBindings

        ICommand SaveCommand { get; }
        ICommand CancelCommand { get; }
        ICommand GotoTcLtcCommand { get; }
        ICommand GotoTcUserCommand { get; }
        // DataContext

        TimeCodeGlobalInfo TimeCodeInLTC { get; set; }
        bool TimeCodeInLTCHighlight { get; }
        DateTime DateInLTC { get; set; }
        bool DateInLTCHighlight { get; }
        TimeCodeGlobalInfo TimeCodeInUSER { get; set; }
        bool TimeCodeInUSERHighlight { get; }
        DateTime DateInUSER { get; set; }
        bool DateInUSERHighlight { get; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTc { get; set; }
        bool IsMultiEdit { get; set; }
    }
}
