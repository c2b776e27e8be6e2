using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicClipSL;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlStatus : ICtrlLogicActionView {

        // DataContext

        bool AutoUpdate { get; set; }
        /// <summary>
        /// Clip logic that the status view displays.
        /// </summary>
        ICtrlLogicClipSL CtrlLogicClipSL { get; }

        // CommandBindings

        ICommand CloseCommand { get; }

        // Iproperties

        ICtrlOperationClipLsm SelectedOperation { get; set; }

        // InputBindings

    }
}
