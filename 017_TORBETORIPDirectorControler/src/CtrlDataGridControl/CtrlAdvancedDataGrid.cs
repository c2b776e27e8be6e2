using System;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlDirectorsCut;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlEdl;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlDataGridControl
{
    /// <summary>
    /// Interface ICtrlAdvancedDataGrid
    /// </summary>
    internal interface ICtrlAdvancedDataGrid:
                ICtrlLogicActionView
    {
        /// <summary>
        /// This is raised once the grid has finished setting up.
        /// </summary>
        event IPEvent<ICtrlAdvancedDataGrid, IEmpty>.IPEventEventHandler eInitDone;
        /// <summary>
        /// Both click events pass the type and ID of the row, not the row object.
        /// </summary>
        event IPEvent<ICtrlAdvancedDataGrid, ICtrlTypeAndID>.IPEventEventHandler eDoubleClickOnRow;
        event IPEvent<ICtrlAdvancedDataGrid, ICtrlTypeAndID>.IPEventEventHandler eClickOnRow;


        #region properties

        /// <summary>
        /// When set, the saved columns are loaded again whenever the user changes.
        /// </summary>
        bool AutoLoadSavedColumnsOnUserChange{get;set;}

        /// <summary>
        /// Gets or Sets the GDB scroll bar value.
        /// </summary>
        double GDBScrollBarValue
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or Sets the GDB scroll bar Max value.
        /// </summary>
        double GDBScrollBarMaxValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the GDG ActualHeight value.
        /// </summary>
        double GDGActualHeightValue
        {
            get;
            set;
        }

        /// <summary>
        /// This is typed as object, so callers must cast it.
        /// </summary>
        object SelectedNodeTree
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or Sets the Headers Width value.
        /// </summary>

        double MainHeaderWidth
        {
            get;
            set;
        }

        /// <summary>
        /// The options for what happens when new elements arrive in the grid.
        /// </summary>
        bool AutoSelectNewElems
        {
            get;
            set;
        }

        /// <summary>
        /// The select-all option goes further than AutoSelectNewElems.
        /// </summary>
        bool AutoSelectAllNewElems
        {
            get;
            set;
        }

        /// <summary>
        /// When set, the grid only scrolls to new elements and does not select them.
        /// </summary>
        bool OnlyScrollToNewElems
        {
            get;
            set;
        }

        bool AutoChangeMetadataColumn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the Headers Width value.
        /// </summary>

        double SubHeaderWidth
        {
            get;
            set;
        }

        /// <summary>
        /// The filter node whose results the grid shows.
        /// </summary>
        ICtrlFilterNode CurrentNode
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the default display mode of the ADG in case of a filter result
        /// </summary>
        CtrlDataGridDisplayMode DefaultDisplayMode
        {
            // The default mode is what DisplayMode starts from when a filter result is shown.
            get;
            set;
        }
        
        /// <summary>
        /// Sets the display mode of the ADG in case of a filter result
        /// </summary>
        CtrlDataGridDisplayMode DisplayMode
        {
            get;
            set;
        }

        CtrlFilterType CurrentVirtualPlugin
        {
            get;
            set;
        }

        /// <summary>
        /// This links the grid to the player controller that has this Guid.
        /// </summary>
        void SetCtrlLogicPlayerSFGuid(Guid _ctrlLogicPlayerSFGuid);

        /// <summary>
        /// The insert mode decides where new elements go.
        /// </summary>
        CtrlInsertMode InsertMode
        {
            get;
            set;
        }

        ICtrlLayoutForm LayoutForm
        {
            get;
            set;
        }

        /// <summary>
        /// When set, no contextual menu opens on the grid.
        /// </summary>
        bool DisableContextualMenu
        {
            get;
            set;
        }
        #endregion

        #region Commands

        ICtrlLogicFilterSF CtrlLogicFilterSF { get; }

        /// <summary>
        /// The scroll and size commands keep the values above in step with the view.
        /// </summary>
        ICommand WeelScrollCommand { get; }
        ICommand GridSizeChangingCommand { get; }
        ICommand GridInitializedCommand { get; }

        ICommand RefreshCommand{get; }
        ICommand PrintCommand { get; }
        ICommand ClearAllCommand { get; }
        ICommand ClearTextSearchCommand { get; }
        ICommand ClearTCSearchCommand { get; }
        ICommand ClearSelectionCommand { get; }
        ICommand ChangeBinViewCommand { get; }
        ICommand QuickTextSearchHelpCommand { get; }
        ICommand ApplySavedFilterCommand { get; }

        #endregion

    }

    /// <summary>
    /// The container type the grid sits in.
    /// </summary>
    internal interface ICtrlDataGridView
    {
        CtrlGridContainerType GridContainerType { get; set; }
    }
}
