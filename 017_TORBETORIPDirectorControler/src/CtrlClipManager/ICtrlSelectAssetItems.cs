using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlSelectAssetItems : ICtrlLogicActionView {

        // CommandBindings

        ICommand OKCommand { get; }
        /// <summary>
        /// Cancel closes the dialog without applying Choice.
        /// </summary>
        ICommand CancelCommand { get; }

        // DataContext

        ICtrlSelectedAssetItemsChoice Choice { get; set; }
        /// <summary>
        /// ForceDeleteEnabled controls whether the user may change ForceDelete.
        /// </summary>
        bool ForceDelete { get; set; }
        bool ForceDeleteEnabled { get; set; }

        // InputBindings

    }
}
