/*
 * Contract for the main browse module view model. It exposes the selected filter-tree node,
 * commands for bins, clips, refresh, edits and transfer monitoring, the player logic, the target
 * and bin collections, and the selected bin. It has two methods, a player key handler and an init
 * call.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    interface ICtrlIPBrowse : IGfxWPFModuleController, IGfxViewModelBase, ICtrlExchangeRemote, ICtrlIPBrowseShortcutTarget
    {
        ICtrlFilterNode TreeSelectedItem { get; }
        ICommand TreeSelectedItemCommand { get; }
        ICommand PublishBinCommand { get; }
        ICommand SaveNewClipCommand { get; }
        ICommand UpdateClipCommand { get; }
        ICommand RefreshCommand { get; }
        ICommand AddBinCommand { get; }
        ICommand RemoveBinCommand { get; }
        ICommand ClearBinCommand { get; }
        ICommand ShowTransferMonitoringCommand { get; }
        ICommand LoadLinkedClipCommand { get; }
        ICommand CreateEditCommand { get; }
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; }
        /// <summary>
        /// BinLogMode is resolved through the using static import of RenlaNix.CIPRemoteConstants.
        /// </summary>
        BinLogMode SearchInBinLogMode { get; }
        bool ShowTransferMonitoring { get; set; }
        ICtrlBin SelectedBin { get; set; }
        /// <summary>
        /// Targets uses the project's ICtrlObservableCollection, while Bins below uses
        /// ObservableCollection of bin panel contents.
        /// </summary>
        ICtrlObservableCollection<ICtrlTarget> Targets { get; }
        ObservableCollection<ICtrlIPBrowseBinPanelContent> Bins { get; }
        void PlayerKeyHandler(KeyEventArgs e);
        string UserName { get; }
        void DoInitCDBForIpBrowse();
    }
}
