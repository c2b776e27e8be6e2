using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlCopyClip : ICtrlLogicActionView {

        // DataContext

        ICtrlIDLSMEx LsmSourceID { get; set; }
        /// <summary>
        /// Target of the copy; LsmTargetIDText holds the typed text of the same target.
        /// </summary>
        ICtrlIDLSMEx LsmTargetID { get; set; }
        string LsmTargetIDText { get; set; }

        // CommandBindings

        ICommand CopyCommand { get; }
        ICommand CancelCommand { get; }
        // InputBindings

    }
}
