/*
 * Defines the client database module controller, which combines a module controller, the tree view
 * model and remote exchange. Typed events report changes of selection mode, focus moves in the
 * tree and saved filters, panel sizes, search focus, and the end of initialisation. Commands cover
 * searching, refreshing, locking, printing and drag and drop, and layout state such as panel sizes
 * and tree visibility is held in settable properties. A second interface lists the read-only flags
 * the tree context menus use.
 */
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using ICtrlLogicFilterSF = TORBETOR.IPDirector.Controler.CtrlLogicFilterSF.ICtrlLogicFilterSF;
using ICtrlLogicUserManagerSF = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.ICtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlClientDB
{
    //==================================================================================================
    internal enum CtrlSelectionMode
    {
        /// <summary>
        /// None is the first member and so the default value of any CtrlSelectionMode field.
        /// </summary>
        None,
        Grid,
        Filters,
        Tree
    }

    //==================================================================================================
    internal interface ICtrlClientDB
    : IGfxWPFModuleController,
      ICtrlClientDBTreeVM,
      ICtrlExchangeRemote
    {
        #region Events

        /// <summary>
        /// Each event is an IPEvent over ICtrlClientDB with a payload type: the selection mode, a
        /// WPF Key for focus moves, a double for panel sizes, or a bool flag.
        /// </summary>
        event IPEvent<ICtrlClientDB, CtrlSelectionMode>.IPEventEventHandler eSelectionModeChanged;
        event IPEvent<ICtrlClientDB, Key>.IPEventEventHandler eMoveFocusInTree;
        event IPEvent<ICtrlClientDB, Key>.IPEventEventHandler eMoveFocusInSavedFilters;

        event IPEvent<ICtrlClientDB, double>.IPEventEventHandler eTreePanelWidthChanged;
        event IPEvent<ICtrlClientDB, double>.IPEventEventHandler eFilterPanelHeightChanged;
        event IPEvent<ICtrlClientDB, double>.IPEventEventHandler eTransferPanelHeightChanged;
        event IPEvent<ICtrlClientDB, bool>.IPEventEventHandler eFocusSearchAllColumnChanged;
        event IPEvent<ICtrlClientDB, bool>.IPEventEventHandler eFocusSearchTCChanged;

        event IPEvent<ICtrlClientDB, bool>.IPEventEventHandler eInitialisationDone;
        #endregion
        #region Properties

        /// <summary>
        /// Has only a getter on this interface, so only the implementation changes the mode.
        /// </summary>
        CtrlSelectionMode SelectionMode { get; }

        #endregion

        #region Commands

        ICommand CancelComboSearchCommand { get; }
        ICommand CancelTCSearchCommand { get; }
        ICommand ClearAllSearchCommand { get; }
        ICommand ClipElemAssocCommand { get; }
        ICommand HelpComboSearchCommand { get; }
        ICommand LockCommand { get; }
        ICommand PhotoCommand { get; }
        ICommand PrintCommand { get; }
        ICommand RefreshCommand { get; }
        ICommand RefreshTreeCommand { get; }
        ICommand DragOverCommand { get; }
        ICommand DragDropCommand { get; }
        ICommand DragDropAskedCommand { get; }

        #endregion

        #region Methods

        void LinkToRemoteBCommand();
        void Activated();

        #endregion
        #region Properties

        ICtrlLogicUserManagerSF CtrlLogicUserManagerSF { get; }

        CtrlGridContainerType GridContainerType { get; set; }
        bool NotIPEdit { get; set; }

        List<int> SelectNodePath { get; set; }

        bool ShowTreeView { get; set; }
        bool ShowSavedFilters { get; set; }

        /// <summary>
        /// Panel sizes are doubles, in WPF layout units, and each one has a change event of the
        /// same name declared above.
        /// </summary>
        double TreePanelWidth { get; set; }
        double FilterPanelHeight { get; set; }
        double TransferPanelHeight { get; set; }

        /// <summary>
        /// Both logic objects are read-only here; the player logic is changed only through
        /// SetCtrlLogicPlayerSF, and the filter logic has no setter.
        /// </summary>
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; }
        ICtrlLogicFilterSF CtrlLogicFilterSF { get; }

        /// <summary>
        /// The fully qualified parameter type is the same ICtrlLogicPlayerSF that the using
        /// directive already brings in.
        /// </summary>
        void SetCtrlLogicPlayerSF(TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF.ICtrlLogicPlayerSF _ctrlLogicPlayerSF);

        ICtrlLayoutForm LayoutForm { get; set; }

        System.Guid DataGridFilterSFGuid { get; set; }

        #endregion

        #region Methods

        ReturnCode SetBinInTree(ICtrlBin _Bin);
        void IPEditFiltersApply(TimeCodeGlobalInfo _Tc);

        #endregion

        /// <summary>
        /// The index is wrapped in a ReturnCodeGeneric, so a caller should check the return code
        /// before using the value.
        /// </summary>
        ReturnCodeGeneric<int> GetIndexOfFilterType(CtrlFilterType _ctrlFilterType);
        void UnlinkLinkedPlayerCommand();

        void DoShortcut(int _ShortcutListCommand);
    }

    //==================================================================================================
    internal interface ICtrlClientDBTreeVM
    : IGfxViewModelSL
    {
        /// <summary>
        /// ICtrlClientDB inherits these flags, so the client database controller also exposes them
        /// to the tree view.
        /// </summary>
        bool BinContextMenuIsLight { get; }
        bool ShowNewLogsheetDirectoryMenuItem { get; }
        bool ShowPlaylistContextMenu { get; }
        bool ShowOnlinePlaylistInTree { get; }
    }
}
