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
    internal interface ICtrlClipGrouping : ICtrlLogicActionView {

        // DataContext

        ICtrlAsset Asset { get; set; }
        /// <summary>
        /// Text shown to the user when grouping cannot go ahead.
        /// </summary>
        string ErrorMessage { get; set; }
        /// <summary>
        /// Asset item names listed for grouping under the current Asset.
        /// </summary>
        ObservableCollection<string> AssetItemList { get; set; }

        // CommandBindings

        ICommand DragOverPanelCommand { get; }
        /// <summary>
        /// Drag-over and drop are bound separately for the panel and for the list, so each drop
        /// area has its own commands.
        /// </summary>
        ICommand DragDropPanelCommand { get; }
        ICommand DragOverListCommand { get; }
        ICommand DragDropListCommand { get; }
        ICommand AssociateAssetItemCommand { get; }
        ICommand SetAssetCommand { get; }

        // InputBindings

    }
}
