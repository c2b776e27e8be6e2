/*
 * Declares a delete confirmation dialog contract with OK and Cancel commands, a settable message
 * and window title, and a force-delete option with a separate settable flag for whether that
 * option is enabled.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    internal interface ICtrlDeleteClip : ICtrlLogicActionView {

        // InputBindings

        // CommandBindings

        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }

        // DataContext

        bool ForceDelete { get; set; }
        bool ForceDeleteEnabled { get; set; }
        string Message { get; set; }
        string WindowTitle { get; set; }
    }
}
