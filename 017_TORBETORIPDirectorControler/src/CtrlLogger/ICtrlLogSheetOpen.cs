/*
 * Dialog controller contract for opening a logsheet. The user selects a node in a nested-set tree
 * of logsheets, filters with SearchQuery and sorts by a column index and direction, then confirms,
 * clears or cancels; the logging logic is reachable through CtrlLogicLoggingSL.
 */
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSL;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogSheetOpen : IGfxDialogUserControlController
    {
        ICtrlNestedSetTreeNode<ICtrlLogsheet> SelectedLogsheet { get; set; }

        ICtrlLogicLoggingSL CtrlLogicLoggingSL { get; }

        string SearchQuery { get; set; }

        int SortOnColIndex { get; set; }

        /// <summary>
        /// Nullable, so a sort column can be set while no direction is given.
        /// </summary>
        ListSortDirection? SortDirection { get; set; }

        void OnSorting(int _colIndex, ListSortDirection? sort);

        ICommand CancelCommand { get; }

        ICommand ClearCommand { get; }

        ICommand OKCommand { get; }
    }
}
