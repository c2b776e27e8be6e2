/*
 * Declares the state of a playlist grid over ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>
 * nodes. This state covers the full ElemList, the selected and collapsed nodes, a cursor node and
 * a selection start node, along with four cell and row input commands. The grid links to an
 * ICtrlLogicPlaylistSF through a settable Guid and a read-only reference, carries display and
 * editing flags, and declares four events.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylistPanel
{
    internal interface ICtrlPlaylistDataGrid : ICtrlLogicActionView
    {
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> SelectedItems { get; set; }
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> CursorItem { get; set; }
        /// <summary>
        /// StartSelectionItem is kept apart from CursorItem and SelectedItems, and each of the two
        /// single-node properties has its own change event below.
        /// </summary>
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> StartSelectionItem { get; set; }
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> ColapsedItems { get; set; }
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> ElemList { get; set; }
        ICommand GridCellClickedCommand { get; }
        ICommand RowKeyDownCommand { get; }
        ICommand GridCellMouseDownCommand { get; }
        ICommand GridCellMouseUpCommand { get; }

        event IPEvent<ICtrlPlaylistDataGrid, ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>>.IPEventEventHandler eCursorItemChanged;
        event IPEvent<ICtrlPlaylistDataGrid, ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>>.IPEventEventHandler eStartSelectionItemChanged;

        /// <summary>
        /// CtrlLogicPlaylistSFGuid has a setter, but CtrlLogicPlaylistSF has only a getter. As a
        /// result, users of this contract cannot assign the ICtrlLogicPlaylistSF instance directly.
        /// </summary>
        Guid CtrlLogicPlaylistSFGuid { get; set; }
        ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; }
        bool ShowLoop { get; set; }
        bool AllowMultiSelect { get; set; }
        bool FromClipList { get; set; }
        bool IsReadOnly { get; set; }
        bool IsMainGrid { get; set; }

        /// <summary>
        /// These two events carry a bool instead of a node, unlike the cursor and selection-start
        /// events above.
        /// </summary>
        event IPEvent<ICtrlPlaylistDataGrid, bool>.IPEventEventHandler eElemSelectedRemovedChanged;
        event IPEvent<ICtrlPlaylistDataGrid, bool>.IPEventEventHandler eGetFirstRowItemVisibleBeforeRefresh;
    }
}
