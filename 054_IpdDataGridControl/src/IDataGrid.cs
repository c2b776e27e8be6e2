using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IpdDataGridControl
{
    /// <summary>
    /// Identifies which client hosts the grid.
    /// </summary>
    public enum InstanceGridType
    {
        ClientDB,
        IPLogger,
        IPEdit,
        Other
    }

    /// <summary>
    /// Numeric values are explicit, so stored or compared values stay stable if members are added.
    /// </summary>
    public enum DataGridDisplayMode
    {
        Normal = 0,
        Thumbnail = 1,
        Flat = Normal
    }

    /// <summary>
    /// Interface requise pour l'affichage de la grille.
    /// </summary>
    public interface IDataGrid
    {
        /// <summary>
        /// Integer au champ RowData
        /// </summary>
        int RowCount { get; set; }
        /// <summary>
        /// Integer à la première ligne affichée de Griddataview
        /// </summary>
        int FirstRowDisplayed { get; set; }
        /// <summary>
        /// Retourne le nombre de ligne affiché actuellement dans la grille.
        /// </summary>
        int NbRowDisplayed { get;  }
        /// <summary>
        /// Gets or sets the row height
        /// </summary>
        int RowHeight { get; set; }

        /// <summary>
        /// Switches between plain rows and thumbnail rows; RowHeight and NbRowDisplayed are
        /// expected to depend on it.
        /// </summary>
        DataGridDisplayMode DisplayMode { get; set; }     
        /// <summary>
        /// Définit le tableau de données.
        /// </summary>
        /// <param name="_RowData">Le tableau des informations à afficher dans la grille.</param>
        void SetDataTable(List<GridManagedData> _RowData);

        /// <summary>
        /// Column definitions are given separately from rows, so rows can be refreshed without
        /// rebuilding columns.
        /// </summary>
        void SetColumnsTable(LanlaVo.ListsType<LanlaVo.ListColumn> _ColumnList);

        void ReinitHScroll();

        /// <summary>
        /// Raised with the first visible row and visible row count so the owner only supplies data
        /// for that window, not the whole table.
        /// </summary>
        event IpdDataGridViewTableEventHandler TableValueNeeded;

        event IpdDataGridViewColumnResizeEventHandler ColumnResized;

        event IpdDataGridViewColumnModeEventHandler ColumnMoved;

        /// <summary>
        /// Both use the same delegate, which carries only the row id.
        /// </summary>
        event IpdDataGridViewRowExpendEventHandler RowExpended;
        event IpdDataGridViewRowExpendEventHandler RowUnExpended;

        event IpdDataGridViewRowClickEventHandler RowClick;
        event IpdDataGridViewRowClickEventHandler RowDoubleClick;

        /// <summary>
        /// Hides Control.KeyPress on an implementing control because the signature differs.
        /// </summary>
        event IpdDataGridViewKeyPressEventHandler KeyPress;
        event IpdDataGridViewHeaderRightClickEventHandler HeaderRightClick;

        event IpdDataGridViewDragDropAskedEventHandler DragDropAsked;
        event IpdDataGridViewColumnSortEventHandler ColumnSorted;
        event IpdDataGridViewDragOverEventHandler DragOver;
        event IpdDataGridViewDragDropEventHandler DragDrop;

        /// <summary>
        /// Raised with no row argument.
        /// </summary>
        event EventHandler VacuumClick;

    }
}
