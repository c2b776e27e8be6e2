/*
 * Draws a custom grid of hierarchical rows that a host supplies page by page: SetColumnsTable sets
 * the column lists, SetDataTable the visible rows, and TableValueNeeded asks for a new page by
 * first index and count. A refresh worker thread takes queued requests and rebuilds per-type row
 * backgrounds, the top FilterHeader list and one data bitmap; OnPaint composites them with the
 * horizontal scroll offset plus resize, move and drop overlays. Mouse presses, clicks and wheel
 * turns go to a second worker that hit-tests them against the same layout and raises row, header
 * and column events. Shared bitmaps and lists are guarded by m_lockCreateDataBitmap.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

using LanlaVo;
using RenlaNix;
using static RenlaNix.CUtilities;
using RenlaNix.Drawing;
using UserManager;
using System.Drawing.Drawing2D;
using System.Collections;
using IpdDataGridControl.Filters;
using Types = RenlaNix.CIPRemoteConstants;

namespace IpdDataGridControl
{
    public partial class IpdDataGridView : UserControl, IDataGrid, IMessageFilter , IPublicationNotificationTarget 
    {
        /// <summary>
        /// Returns the Id of the row at a position in m_RowData, the page currently supplied by the
        /// host, so index 0 is the first displayed row rather than the first row overall. Failures
        /// come back as negative codes instead of exceptions: -1 when no row list is set, -2 when
        /// the index is outside the page, -3 after an exception has been logged.
        /// </summary>
        public int QTP_getRowID(int index)
        {
            try
            {
                if (m_RowData == null)
                {
                    return -1;
                }

                // Both ends of the range are rejected, so a negative index or one equal to the
                // page size gives -2 rather than an ArgumentOutOfRangeException.
                if (index >= m_RowData.Count || index < 0)
                {
                    return -2;
                }

                return m_RowData[index].Id;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return -3;
        }
        /// <summary>
        /// Same page-relative lookup as QTP_getRowID, but every outcome is a string: the row status
        /// as text on success, a short message for a missing list or bad index, and the full
        /// exception text, after logging, when anything throws.
        /// </summary>
        public string QTP_getRowStatus(int index)
        {
            try
            {
                if (m_RowData == null)
                {
                    return "m_RowData is null";
                }

                if (index >= m_RowData.Count || index < 0)
                {
                    return "index out of range";
                }

                return m_RowData[index].RowStatus.ToString();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                return _Ex.ToString();
            }
        }
        /// <summary>
        /// Reports the row's Type as text with the same page-relative index and the same message
        /// strings for a missing list, a bad index or an exception.
        /// </summary>
        public string QTP_getRowType(int index)
        {
            try
            {
                if (m_RowData == null)
                {
                    return "m_RowData is null";
                }

                if (index >= m_RowData.Count || index < 0)
                {
                    return "index out of range";
                }

                return m_RowData[index].Type.ToString();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                return _Ex.ToString();
            }
        }
        /// <summary>
        /// Reads one named value of a page row as text. The key is the internal data key, not a
        /// displayed column header, and an absent key is reported by message instead of being
        /// looked up.
        /// </summary>
        public string QTP_getRowData(int index, string key)
        {
            try
            {
                if (m_RowData == null)
                {
                    return "m_RowData is null";
                }

                if (index >= m_RowData.Count || index < 0)
                {
                    return "index out of range";
                }

                if (!m_RowData[index].Datas.ContainsKey(key))
                {
                    return "key " + key + " does not exist";
                }

                // Convert.ToString turns a stored null into an empty string, so an existing key
                // with no value and a key holding an empty string look alike to the caller.
                return Convert.ToString(m_RowData[index].Datas[key]);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                return _Ex.ToString();
            }
        }
        /// <summary>
        /// Unlike the other QTP_ readers, takes an absolute row index, checked against RowCount and
        /// then turned into a page position, and looks the value up by displayed header text among
        /// the visible columns of that row's level and type. The raw stored object is returned, or
        /// a message string when the list is missing, the index is out of range, the row is not on
        /// the current page, no column list exists or no visible column matches.
        /// </summary>
        public object QTP_getRowDataByColumnName(int index, string columnName)
        {
            // Works inverted: true means the search is still running, and the loop stops as soon
            // as a match sets it to false.
            bool foundColumn = true;
            ListColumn columns = null;
            // Left in place when the loop finds no visible column with the requested header text.
            object returnValue = "column " + columnName + " does not exist";
            int displayedIndex = 0;

            try
            {
                if (m_RowData == null)
                {
                    returnValue = "m_RowData is null";
                }
                else if (index >= RowCount || index < 0)
                {
                    returnValue = "index out of range";
                }
                else
                {
                    // Converts the absolute index into a position in the page; for example with
                    // FirstRowDisplayed 40, index 43 becomes page row 3, while index 39 gives -1
                    // and is reported as not visible.
                    displayedIndex = index - FirstRowDisplayed;
                    if (displayedIndex < 0 || displayedIndex >= m_RowData.Count)
                    {
                        returnValue = "row not visible";
                    }
                    else
                    {
                        // Looked up directly in m_ColumnList, so unlike GetListColumn the row's
                        // own Type is used even at level 0.
                        columns = m_ColumnList.Get(m_RowData[displayedIndex].Level, m_RowData[displayedIndex].Type);
                        if (columns != null)
                        {
                            for (int i = 0; i < columns.Count && foundColumn != false; i++)
                            {
                                // Both the stored header text and the argument are trimmed before
                                // comparing, so surrounding spaces on either side do not prevent a
                                // match; hidden columns are skipped even when their text matches.
                                if (columns[i].Visible && columns[i].DisplayedName.Trim() == columnName.Trim())
                                {
                                    // Cell values are keyed by the column's internal Name, so the
                                    // displayed header only serves to find the column.
                                    returnValue = m_RowData[displayedIndex].Datas[columns[i].Name];
                                    foundColumn = false;
                                }
                            }
                        }
                        else
                        {
                            returnValue = "the column list corresponding is not found (XYZ est passé par la, dixit QRS)";
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                // Here only the exception message is returned, not the full text with stack trace
                // that the string readers give.
                returnValue = _Ex.Message;
            }

            return returnValue;
        }
        /// <summary>
        /// Returns a new Bitmap copied from the stored image, so the caller owns it and can dispose
        /// it without touching the grid's row data. There are no explicit checks: a missing list,
        /// an index outside the page, a missing key or a value that is not a Bitmap all end in the
        /// catch, and the result is then null.
        /// </summary>
        public Bitmap QTP_getRowDataImage(int index, string key)
        {
            Bitmap bitmap = null;
            try
            {
                bitmap = new Bitmap(((Bitmap)m_RowData[index].Datas[key]));
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return bitmap;
        }
        /// <summary>
        /// Counts rows of the current page only, not RowCount, and gives 0 both for a missing list
        /// and after a logged exception.
        /// </summary>
        public int QTP_getRowCount()
        {
            try
            {
                if (m_RowData == null)
                {
                    return 0;
                }
                return m_RowData.Count;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                return 0;
            }
        }
        /// <summary>
        /// Finds a top-level column by displayed header text among the current filter headers and
        /// returns its header's left edge. That edge already includes the horizontal scroll offset,
        /// because the HScrollOffsetInPixel setter moves every header, so a scrolled column can
        /// report a negative value. When several headers match the last one wins; -1 means no match
        /// and 0 is returned after a logged exception.
        /// </summary>
        public int QTP_getColumnPosition(string ColumnName)
        {
            try
            {
                int position = -1;

                foreach (FilterHeader filterHeader in m_FilterHeaders)
                {
                    if (filterHeader.AssociatedColumn.DisplayedName == ColumnName)
                    {
                        position = filterHeader.Location.X;
                    }
                }

                return position;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return 0;
        }
        /// <summary>
        /// Same search as QTP_getColumnPosition but returns the associated column's Width; -1 when
        /// no header matches, 0 after an exception, and the last match wins.
        /// </summary>
        public int QTP_getColumnWidth(string ColumnName)
        {
            try
            {
                int width = -1;

                foreach (FilterHeader filterHeader in m_FilterHeaders)
                {
                    if (filterHeader.AssociatedColumn.DisplayedName == ColumnName)
                    {
                        width = filterHeader.AssociatedColumn.Width;
                    }
                }

                return width;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return 0;
        }
        /// <summary>
        /// Every top filter header whose column has the given displayed text has its filter
        /// cleared, not only the first one.
        /// </summary>
        public void QTP_clearFilter(string ColumnName)
        {
            try
            {
                foreach (FilterHeader filterHeader in m_FilterHeaders)
                {
                    if (filterHeader.AssociatedColumn.DisplayedName == ColumnName)
                    {
                        filterHeader.ClearFilter();
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Lists the trimmed displayed headers of the visible columns that apply to one page row,
        /// in column-list order. An empty list means that row has no column list; if an exception
        /// occurs part-way, the list gathered so far is returned after logging.
        /// </summary>
        public List<string> QTP_getColumnList(int index)
        {
            List<string> columns = null;
            ListColumn listColumn = null;
            try
            {
                columns = new List<string>();
                listColumn = m_ColumnList.Get(m_RowData[index].Level, m_RowData[index].Type);
                if (listColumn != null)
                {
                    for (int i = 0; i < listColumn.Count; i++)
                    {
                        if (listColumn[i].Visible)
                        {
                            columns.Add(listColumn[i].DisplayedName.Trim());
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return columns;
        }


        /// <summary>
        /// Semi-transparent overlay, alpha 160, painted over selected rows in flat mode and over
        /// selected tiles in thumbnail mode, so the row background still shows through.
        /// </summary>
        private System.Drawing.Brush m_SelectedRowBrush = new SolidBrush(Color.FromArgb(160, 150, 150, 200));

        /// <summary>
        /// Fallback minimum column width, used only when GetMinColumnWidth fails.
        /// </summary>
        private const int DEFAULT_MIN_COL_WIDTH = 5;

        /// <summary>
        /// Column lists keyed by level and element type; replaced as a whole by SetColumnsTable and
        /// cleared and set to null by Dispose.
        /// </summary>
        private ListsType<ListColumn> m_ColumnList = new ListsType<ListColumn>(0);
        /// <summary>
        /// Rows of the current page as given to SetDataTable; entry 0 is the row at
        /// FirstRowDisplayed. The caller's list object itself is stored, so clearing it here clears
        /// the caller's list too.
        /// </summary>
        private List<GridManagedData> m_RowData = new List<GridManagedData>();
        /// <summary>
        /// One FilterHeader per visible top-level column, rebuilt by CreateHeaderBitmap and painted
        /// by OnPaint; their X positions include the horizontal scroll offset.
        /// </summary>
        private List<FilterHeader> m_FilterHeaders = new List<FilterHeader>();

        /// <summary>
        /// Handlers for row, header, sort, expand, column-move and column-resize events run on the
        /// mouse worker thread when raised from DoOnMouseDown, Up, Click, DoubleClick or Wheel,
        /// which DoDequeueMouseEvent calls; DragDropAsked comes from DoOnMouseMove, which
        /// OnMouseMove calls on the UI thread. Row events pass the row's Id rather than its index.
        /// </summary>
        public event IpdDataGridViewColumnModeEventHandler ColumnMoved;
        public event IpdDataGridViewColumnResizeEventHandler ColumnResized;
        public event IpdDataGridViewRowExpendEventHandler RowExpended;
        public event IpdDataGridViewRowExpendEventHandler RowUnExpended;
        public event IpdDataGridViewTableEventHandler TableValueNeeded;
        public event IpdDataGridViewRowClickEventHandler RowMouseDown;
        public event IpdDataGridViewRowClickEventHandler RowMouseUp;
        public event IpdDataGridViewRowClickEventHandler RowClick;
        public event IpdDataGridViewRowClickEventHandler RowDoubleClick;
        public event IpdDataGridViewHeaderRightClickEventHandler HeaderRightClick;
        public event IpdDataGridViewKeyPressEventHandler KeyPress;
        public event IpdDataGridViewDragDropAskedEventHandler DragDropAsked;
        public event IpdDataGridViewColumnSortEventHandler ColumnSorted;
        public event IpdDataGridViewFilterChangedEventHandler FilterChanged;
        public event EventHandler VacuumClick;
        public event IpdDataGridViewDragOverEventHandler DragOver;
        public event IpdDataGridViewDragDropEventHandler DragDrop;

        /// <summary>
        /// Two colors per BackgroundBitmapType, the gradient start at index type×2 and its end at
        /// type×2+1; filled once by the static constructor and shared by all instances.
        /// </summary>
        private static System.Drawing.Color[] s_BackgroundColors = null;
        /// <summary>
        /// Fill of train tiles in thumbnail mode; other tiles use light gray.
        /// </summary>
        private readonly static Color s_BackGroundTrainInThumbnailMode = Color.LightSkyBlue;

        private readonly static SolidBrush s_HeaderNameBrush = new SolidBrush(System.Drawing.Color.Black);
        /// <summary>
        /// The numeric value of each member selects its color pair in s_BackgroundColors and its
        /// bitmap pair in m_BackGrounds, so the order matters; a member added here also needs its
        /// two colors set in the static constructor, or its entries stay at the default Color
        /// value.
        /// </summary>
        private enum BackgroundBitmapType
        {
            Pair = 0,
            Impair,
            SelectedRow,
            CursorRowPair,
            CursorRowImpair,
            CursorSelectedRow,
            TrainPair,
            TrainImpair,
            CurrentLoaded,
            NextClipAutoChain,
            Son
        }
        /// <summary>
        /// Two cached backgrounds per type: at the even index a solid one a row high, at the odd
        /// index a gradient two rows high for expanded rows, covering the row and the band under
        /// it.
        /// </summary>
        private Bitmap[] m_BackGrounds;

        /// <summary>
        /// Number of BackgroundBitmapType members; sizes both the color table and m_BackGrounds.
        /// </summary>
        private static int s_BackgroundBitmapTypeNb = 0;
        /// <summary>
        /// Log category given to every logged exception of this control.
        /// </summary>
        private int m_LogType = 92;

        /// <summary>
        /// Height of each sub-level header strip drawn inside the data bitmap, and of the hit zones
        /// that GetRowIndexOrLevelHeaderFromPosition gives those strips.
        /// </summary>
        private int m_ColumnHeaderHeight = 20;
        /// <summary>
        /// Height of the top header area above the data bitmap. It is 0 while the level-0 column
        /// list is not displayed; m_PreviousFirstColumnHeaderHeight keeps the value to restore, and
        /// ShowFilters adjusts both by the filter text box height so the two stay in step.
        /// </summary>
        private int m_FirstColumnHeaderHeight = 21;
        private int m_PreviousFirstColumnHeaderHeight = 21;

        /// <summary>
        /// Prerendered page of rows, m_MaxRowWidth wide and m_TotalGridHeight high; OnPaint draws
        /// it at the horizontal scroll offset just below the top header.
        /// </summary>
        private Bitmap m_DataBitmap;
        /// <summary>
        /// Recomputed from the control height minus the top header and the horizontal scroll bar
        /// whenever any of them changes.
        /// </summary>
        private int m_TotalGridHeight = 20; // The height available for displaying the grid.
        private int m_TotalGridWidth = 20; // //The width available for displaying the grid (without h scroll)
        private int m_RowHeight = 20;
        /// <summary>
        /// Row height the cached backgrounds were built with; together with m_OldMaxRowWidth it
        /// lets CreateBackgroudBitmaps skip a rebuild when nothing changed.
        /// </summary>
        private int m_OldRowHeight = 20;
        /// <summary>
        /// While false, moving the vertical scroll bar does not ask the host for data.
        /// </summary>
        private bool m_VScrollEventEnable = true;

        /// <summary>
        /// Total number of rows known to the host, set through RowCount; -1 until the host sets it.
        /// </summary>
        private int m_nbRow = -1;

        /// <summary>
        /// Width of the plus/minus button column drawn before the cells of any level that has
        /// children.
        /// </summary>
        internal static readonly int s_PlusMinusColumnWidth = 20;
        /// <summary>
        /// Extra indent per level; each level is indented by s_PlusMinusColumnWidth plus this, so
        /// 40 pixels with the current values, e.g. level 2 rows start at x = 80.
        /// </summary>
        internal static readonly int s_LevelDecal = 20;
        /// <summary>
        /// Pixels on either side of a column's right edge in which the pointer counts as on the
        /// resize grip.
        /// </summary>
        private static readonly int s_ResizeColumnSensibility = 6;
        /// <summary>
        /// Margin between a thumbnail tile and its square cell on every side, so a 100 pixel cell
        /// gets a 90 pixel tile.
        /// </summary>
        private static readonly int s_ThumbnailBorder = 5;

        private bool m_ManageDragEvents = true;

        private bool m_ShowFilters = false;

        /// <summary>
        /// Non-null only while a column resize drag is under way; set in DoOnMouseMove and cleared
        /// in DoOnMouseUp. While set, filter headers get no mouse events and OnPaint shows the red
        /// guide line.
        /// </summary>
        private LanlaVo.Column m_CurrentResizingCol;

        /// <summary>
        /// Non-null while a header is being dragged to a new place; m_CurrentMovingColOffset is the
        /// pointer position relative to the column's left edge, and m_CurrentMovingColDestination
        /// the insertion index, recomputed by each paint.
        /// </summary>
        private LanlaVo.Column m_CurrentMovingCol;
        private Point m_CurrentMovingColOffset;
        private int m_CurrentMovingColDestination;

        /// <summary>
        /// Top and height of the guide drawn during resizing or moving, computed when the drag
        /// starts.
        /// </summary>
        private int m_CurrentColY;
        private int m_CurrentColHeight;

        /// <summary>
        /// Remembered at mouse down: where a header was pressed and which column, so a later move
        /// can tell a header drag from a click, and where any press happened, for the 10 pixel
        /// drag-and-drop threshold.
        /// </summary>
        private Point m_LastMouseDownOnAHeaderPosition = Point.Empty;
        private Point m_LastMouseDownPosition = Point.Empty;
        private bool m_LastMouseDownIsOnAHeader = false;
        private LanlaVo.Column m_LastMouseDownColumn;
        /// <summary>
        /// Set once DragDropAsked is raised so it fires a single time per press; cleared by the
        /// next mouse down or mouse up.
        /// </summary>
        private bool m_IsDoingDragAndDrop = false;

        private LorviDor.IpdScrollBar.IpdHScrollBar hScroll;
        public LorviDor.IpdScrollBar.IpdVScrollBar vScroll;

        /// <summary>
        /// A list rather than a queue so that EnqueueRefreshRequest can remove older Invalidate
        /// entries.
        /// </summary>
        private List<RefreshOperation> m_RefreshOperationQueue = new List<RefreshOperation>();

        /// <summary>
        /// Set while drawing in flat mode when any displayed father row is expanded;
        /// CheckHorizontalPositionValues then allows s_LevelDecal more pixels of horizontal
        /// scrolling.
        /// </summary>
        private bool m_OneChildExpand;

        /// <summary>
        /// Zero or negative: minus the horizontal bar's track times NbPixelsToStep; added to x when
        /// drawing and subtracted when hit-testing.
        /// </summary>
        private int m_HScrollOffsetInPixel = 0;
        /// <summary>
        /// Widest row over all column lists, including indent and plus/minus column, capped at
        /// Int16.MaxValue - 1; width of the background and data bitmaps.
        /// </summary>
        private int m_MaxRowWidth = 0;
        private int m_OldMaxRowWidth = 0;

        /// <summary>
        /// Repeats a held key: OnKeyDown starts it, each tick replays the last key event with a
        /// repeat count of 3, and key up, leaving the control or deactivating the form stops it.
        /// </summary>
        System.Windows.Forms.Timer m_TimerKeyDown;
        System.Windows.Forms.KeyEventArgs m_KeyEventArgs;
        /// <summary>
        /// Page index of the row under the current drag, or -1; used by OnPaint to place the drop
        /// marker.
        /// </summary>
        private int m_OldDragOverRowIndex = -1;
        private int m_OldEventKeyModifier = -1;
        /// <summary>
        /// Number of header strips drawn inside the data bitmap on the last flat rebuild;
        /// UpdateVerticalScoll counts them when deciding whether the vertical bar is needed.
        /// </summary>
        private int m_nbSubLevelHeader = 0;

        /// <summary>
        /// Mouse events waiting for the mouse worker thread; the queue object itself is the lock
        /// for enqueuing and dequeuing.
        /// </summary>
        Queue<MouseEventObject> m_MouseEventObjectQueue;
        Thread m_MouseEventThread;
        ManualResetEvent m_MouseEventManualResetEvent;

        /// <summary>
        /// Refresh worker and its wake-up event; see DoDequeueRefreshEvent.
        /// </summary>
        Thread m_RefreshThread;
        ManualResetEvent m_RefreshResetEvent;

        private DataGridDisplayMode m_DisplayMode = DataGridDisplayMode.Flat;

        /// <summary>
        /// Kind of drop marker chosen by the DragOver handler; None hides it.
        /// </summary>
        private eHighlightMode m_HighlightMode = eHighlightMode.None;
        private bool m_OldDragOverFirstMiddle = false;

        private bool m_AllowMoveColumn = true;
        private bool m_AutoSelectNewElems = false;
        private bool m_AutoSelectAllNewElems = false;

        private Types.GridElementType m_OldLevelHeaderType = Types.GridElementType.Element;


        /// <summary>
        /// Added to the host's row count when the vertical track count is computed.
        /// </summary>
        private int m_NbHeaderVisible = 1;

        /// <summary>
        /// Host view; its Modele decides through IsBadColumnBin which columns are left out of
        /// headers, width computations and flat-mode cells, and those show no columns at all while
        /// the view or its Modele is null.
        /// </summary>
        private IpdGridView m_ControlView;
        /// <summary>
        /// Guards the bitmaps, the row list and the column list between the refresh thread,
        /// painting and the public setters. Monitor locks are re-entrant, so CreateBackgroudBitmaps
        /// can call CreateDataBitmap while holding it.
        /// </summary>
        private object m_lockCreateDataBitmap = new object();
        /// <summary>
        /// Font for the row being drawn, italic for offline rows; set per row by CreateDataBitmap
        /// and read by the string-drawing overloads that take no font, which fall back to the
        /// control font when it is null.
        /// </summary>
        private Font m_RowFont = null;

        /// <summary>
        /// Builds the shared color table once per process. Pairs follow the enum order, e.g.
        /// CurrentLoaded has value 8 and takes entries 16 and 17, both green, so its gradient looks
        /// flat; Son, value 10, takes entries 20 and 21.
        /// </summary>
        static IpdDataGridView()
        {
            try
            {
                s_BackgroundBitmapTypeNb = System.Enum.GetValues(typeof(BackgroundBitmapType)).Length;
                s_BackgroundColors = new System.Drawing.Color[s_BackgroundBitmapTypeNb * 2];
                s_BackgroundColors[0] = Color.FromArgb(200, 200, 200);
                s_BackgroundColors[1] = Color.FromArgb(255, 255, 255);
                s_BackgroundColors[2] = Color.FromArgb(160, 160, 160);
                s_BackgroundColors[3] = Color.FromArgb(255, 255, 255);
                s_BackgroundColors[4] = Color.FromArgb(193, 193, 225);
                s_BackgroundColors[5] = Color.FromArgb(128, 128, 192);
                s_BackgroundColors[6] = Color.FromArgb(200, 200, 200);
                s_BackgroundColors[7] = Color.FromArgb(255, 255, 255);
                s_BackgroundColors[8] = Color.FromArgb(160, 160, 160);
                s_BackgroundColors[9] = Color.FromArgb(255, 255, 255);
                s_BackgroundColors[10] = Color.FromArgb(193, 193, 225);
                s_BackgroundColors[11] = Color.FromArgb(128, 128, 192);
                s_BackgroundColors[12] = Color.FromArgb(140, 140, 140);
                s_BackgroundColors[13] = Color.FromArgb(255, 255, 255);
                s_BackgroundColors[14] = Color.FromArgb(140, 140, 140);
                s_BackgroundColors[15] = Color.FromArgb(255, 255, 255);
                s_BackgroundColors[16] = Color.Green;
                s_BackgroundColors[17] = Color.Green;
                s_BackgroundColors[18] = Color.LightGreen;
                s_BackgroundColors[19] = Color.LightGreen;
                s_BackgroundColors[20] = Color.White;
                s_BackgroundColors[21] = Color.White;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(92, _Ex);
            }
        }

        /// <summary>
        /// Write-only; must be set before columns can show in headers or flat rows, since those
        /// passes filter columns through the view's Modele.
        /// </summary>
        public IpdGridView ControlView
        {
            set { m_ControlView = value; }
        }

        public bool AllowMoveColumn
        {
            get { return m_AllowMoveColumn; }
            set { m_AllowMoveColumn = value; }
        }

        /// <summary>
        /// Absolute index of the first displayed element: the vertical track times the elements per
        /// row, e.g. track 3 with 5 tiles per row gives 15; in flat mode it equals the track.
        /// </summary>
        public int FirstRowDisplayed
        {
            get
            {
                if (vScroll.TrackPosition > 0)
                {
                    return vScroll.TrackPosition * NbElemByRow;
                }
                return 0;
            }
            set
            {
                // Only moves the bar when it is visible and the value differs; the division rounds
                // down to a row start, so 17 with 5 tiles per row selects track 3, whose first
                // element is 15.
                if (vScroll.Visible && vScroll.TrackPosition * NbElemByRow != value)
                {
                    vScroll.SetValue(value / NbElemByRow);
                }
            }
        }

        /// <summary>
        /// Setting the count also sets the bar's track maximum to the count plus the visible header
        /// count, without dividing by elements per row; UpdateVerticalScoll later replaces it with
        /// the divided value.
        /// </summary>
        public int RowCount
        {
            get { return m_nbRow; }
            set
            {
                m_nbRow = value;
                vScroll.NbTrackMax = value + NbHeaderVisible;
            }
        }

        public int NbHeaderVisible
        {
            get { return m_NbHeaderVisible; }
            set { m_NbHeaderVisible = value; }
        }

        /// <summary>
        /// Sets the vertical bar's range from the row count. Tracks are rows of elements rounded
        /// up: 23 rows plus 1 header with 5 per row gives 24 / 5 = 4 remainder 4, so 5 tracks. When
        /// everything fits the bar is hidden and reset to the top; when it becomes needed again it
        /// is shown and also reset to the top. CreateDataBitmap runs this on the UI thread through
        /// BeginInvoke.
        /// </summary>
        private void UpdateVerticalScoll()
        {
            try
            {
                int nbTrackMax = (m_nbRow + m_NbHeaderVisible) / NbElemByRow + ((m_nbRow + m_NbHeaderVisible) % NbElemByRow > 0 ? 1 : 0);
                // NbRowDisplayed already multiplies by elements per row in thumbnail mode, so this
                // is the number of tile rows or flat rows that fit.
                int nbTrackToDisplay = NbRowDisplayed / NbElemByRow;

                vScroll.NbTrackMax = nbTrackMax;
                vScroll.NbTrackToDisplay = nbTrackToDisplay;

                // Sub-level header strips take space inside the data bitmap, so they are added to
                // the tracks before comparing with what fits.
                if (vScroll.NbTrackMax + m_nbSubLevelHeader < nbTrackToDisplay)
                {
                    vScroll.Visible = false;
                    vScroll.SetValue(0);
                    vScroll.NbTrackMax = 0;
                }
                else if (!vScroll.Visible)
                {
                    vScroll.Visible = true;
                    vScroll.SetValue(0);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// A change recomputes the grid height and queues a background rebuild only when a column
        /// list exists.
        /// </summary>
        public int ColumnHeaderHeight
        {
            get { return m_ColumnHeaderHeight; }
            set
            {
                if (m_ColumnHeaderHeight != value)
                {
                    m_ColumnHeaderHeight = value;
                    if (m_ColumnList != null)
                    {
                        m_TotalGridHeight = this.Height - m_FirstColumnHeaderHeight - hScroll.Height;
                        EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                    }
                }
            }
        }

        /// <summary>
        /// A change queues a background rebuild; CreateBackgroudBitmaps notices the new height
        /// through m_OldRowHeight and then also rebuilds headers and data.
        /// </summary>
        public int RowHeight
        {
            get { return m_RowHeight; }
            set
            {
                if (m_RowHeight != value)
                {
                    m_RowHeight = value;
                    EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                }
            }
        }

        /// <summary>
        /// True when the column lists span more than one level.
        /// </summary>
        public bool MultiIndexMode
        {
            get { return m_ColumnList.NbLevel > 1; }
        }

        /// <summary>
        /// Counts only whole rows: a 410 pixel grid with 20 pixel rows gives 20 in flat mode; in
        /// thumbnail mode the result is multiplied by tiles per row, so it is a count of elements.
        /// </summary>
        public int NbRowDisplayed
        {
            get
            {
                if (m_DisplayMode == DataGridDisplayMode.Flat)
                {
                    return m_TotalGridHeight / RowHeight;
                }
                return m_TotalGridHeight / RowHeight * NbElemByRow;
            }
        }

        public bool IsLastRowCut
        {
            // Only flat mode reports a partly visible last row; with a 410 pixel grid and 20 pixel
            // rows the remainder of 10 makes it true.
            get { return m_DisplayMode == DataGridDisplayMode.Flat && m_TotalGridHeight % RowHeight > 0; }
        }

        [System.ComponentModel.Browsable(false)]
        public ListsType<ListColumn> ColumnList
        {
            get { return m_ColumnList; }
        }

        [System.ComponentModel.Browsable(false)]
        public List<GridManagedData> RowData
        {
            get { return m_RowData; }
        }

        /// <summary>
        /// Moves every filter header by the change before storing the new offset, so they stay
        /// aligned with the data bitmap: going from 0 to -40 shifts each header 40 pixels left. The
        /// horizontal bar is then set to the matching track and a repaint is queued.
        /// </summary>
        public int HScrollOffsetInPixel
        {
            get { return m_HScrollOffsetInPixel; }
            set
            {
                if (m_HScrollOffsetInPixel != value)
                {
                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        m_FilterHeaders[i].Location = new Point(m_FilterHeaders[i].Location.X + value - m_HScrollOffsetInPixel, m_FilterHeaders[i].Location.Y);
                    }
                    m_HScrollOffsetInPixel = value;
                    hScroll.SetValue(-HScrollOffsetInPixel / hScroll.NbPixelsToStep);
                    EnqueueRefreshRequest(RefreshOperation.Invalidate);
                }
            }
        }

        public bool VScrollEventEnable
        {
            get { return m_VScrollEventEnable; }
            set { m_VScrollEventEnable = value; }
        }

        /// <summary>
        /// Only stores the mode and enables the horizontal bar; no rebuild is queued here, so the
        /// new mode shows at the next data rebuild.
        /// </summary>
        public DataGridDisplayMode DisplayMode
        {
            get { return m_DisplayMode; }
            set
            {
                try
                {
                    if (m_DisplayMode != value)
                    {
                        m_DisplayMode = value;
                        hScroll.Enabled = true;
                    }
                }
                catch (Exception _Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _Ex);
                }
            }
        }

        /// <summary>
        /// In thumbnail mode tiles are squares of RowHeight, so a 600 pixel wide grid with 100
        /// pixel rows holds 6 per row; flat mode always has 1.
        /// </summary>
        public int NbElemByRow
        {
            get
            {
                if (m_DisplayMode == DataGridDisplayMode.Flat)
                {
                    return 1;
                }
                return m_TotalGridWidth / m_RowHeight;
            }
        }

        public bool ManageDragEvents
        {
            get { return m_ManageDragEvents; }
            set { m_ManageDragEvents = value; }
        }

        public bool AutoSelectNewElems
        {
            get { return m_AutoSelectNewElems; }
            set { m_AutoSelectNewElems = value; }
        }

        public bool AutoSelectAllNewElems
        {
            get { return m_AutoSelectAllNewElems; }
            set { m_AutoSelectAllNewElems = value; }
        }

        /// <summary>
        /// Toggling filters clears every filter, then grows or shrinks both the current and the
        /// saved top header height by the filter text box height so a later restore in
        /// SetColumnsTable keeps the right size. Grid height, minimum widths, headers, backgrounds
        /// and the vertical bar are then updated. The host view is made the active keyword listener
        /// on every assignment, even an unchanged one, when it has a model.
        /// </summary>
        public bool ShowFilters
        {
            get { return m_ShowFilters; }
            set
            {
                if (m_ShowFilters != value)
                {
                    m_ShowFilters = value;

                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        m_FilterHeaders[i].ClearFilter();
                    }

                    if (m_ShowFilters)
                    {
                        m_FirstColumnHeaderHeight += FilterTextBox.FullFilterTextBoxHeight;
                        m_PreviousFirstColumnHeaderHeight += FilterTextBox.FullFilterTextBoxHeight;
                    }
                    else
                    {
                        m_FirstColumnHeaderHeight -= FilterTextBox.FullFilterTextBoxHeight;
                        m_PreviousFirstColumnHeaderHeight -= FilterTextBox.FullFilterTextBoxHeight;
                    }

                    m_TotalGridHeight = this.Height - m_FirstColumnHeaderHeight - hScroll.Height;

                    UpdateColumnsWidth();

                    EnqueueRefreshRequest(RefreshOperation.CreateHeaderBitmap);
                    EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                    UpdateVerticalScoll();
                }

                if (m_ControlView != null && m_ControlView.m_Modele != null)
                {
                    m_ControlView.SetAsActiveKeywordListener();
                }
            }
        }

        /// <summary>
        /// Raises any first-level column narrower than its minimum to that minimum; deeper levels
        /// are left as they are.
        /// </summary>
        private void UpdateColumnsWidth()
        {
            try
            {
                ListColumn columns = null;
                if (m_ColumnList != null)
                {
                    if ((columns = m_ColumnList.GetFirstLevel()) != null)
                    {
                        int minWidth = 0;
                        foreach (LanlaVo.Column column in columns)
                        {
                            // The single-argument overload never lets a level-0 column be narrower
                            // than a filter header, whether or not filters are shown.
                            minWidth = GetMinColumnWidth(column.Level);
                            if (column != null && column.Width < minWidth)
                            {
                                column.Width = minWidth;
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Builds the child scroll bars, forwards their key events to this control, starts the
        /// mouse and refresh worker threads and registers this control as an application message
        /// filter. The threads run until Dispose stops them, and the filter is removed there too.
        /// </summary>
        public IpdDataGridView()
        {
            try
            {
                InitializeComponent();

                // The vertical bar reports its position once the thumb is released rather than
                // while it is dragged.
                vScroll.SendEventOnRelease = true;
                vScroll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(vScroll_KeyPress);
                vScroll.KeyDown += new System.Windows.Forms.KeyEventHandler(vScroll_KeyDown);
                vScroll.KeyUp += new System.Windows.Forms.KeyEventHandler(vScroll_KeyUp);

                hScroll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(hScroll_KeyPress);
                hScroll.KeyDown += new System.Windows.Forms.KeyEventHandler(hScroll_KeyDown);
                hScroll.KeyUp += new System.Windows.Forms.KeyEventHandler(hScroll_KeyUp);
                hScroll.Enter += new EventHandler(hScroll_Enter);

                // Temporary value; OnResize and SetColumnsTable recompute it with the horizontal
                // bar height taken off.
                m_TotalGridHeight = this.Height - m_FirstColumnHeaderHeight;
                m_nbSubLevelHeader = 0;
                vScroll.SetValue(0);
                vScroll.NbTrackMax = 0;
            
                vScroll.TrackPositionChanged += new LorviDor.IpdScrollBar.IpdVScrollBar.TrackPositionChangedHandler(vScroll_TrackPositionChanged);

                this.BackColor = System.Drawing.SystemColors.AppWorkspace;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                m_TimerKeyDown = new System.Windows.Forms.Timer();
                m_TimerKeyDown.Tick += new EventHandler(m_TimerKeyDown_Tick);
                // Initial interval; OnKeyDown changes it to 150 ms before the first start.
                m_TimerKeyDown.Interval = 250;

                s_BackgroundBitmapTypeNb = System.Enum.GetValues(typeof(BackgroundBitmapType)).Length;
                // Two bitmaps per background type; see CreateBackgroudBitmaps.
                m_BackGrounds = new Bitmap[s_BackgroundBitmapTypeNb * 2];

                this.AllowDrop = true;

                m_MouseEventObjectQueue = new Queue<MouseEventObject>();
                m_MouseEventManualResetEvent = new ManualResetEvent(false);
                m_MouseEventThread = new Thread(new ThreadStart(DoDequeueMouseEvent));
                m_MouseEventThread.Start();

                m_RefreshOperationQueue = new List<RefreshOperation>();
                m_RefreshResetEvent = new ManualResetEvent(false);
                m_RefreshThread = new Thread(new ThreadStart(DoDequeueRefreshEvent));
                m_RefreshThread.Start();

                // Has no effect until a row width is known, since CreateBackgroudBitmaps does
                // nothing while m_MaxRowWidth is 0.
                EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);

                // Routes key and wheel messages for the whole application through
                // PreFilterMessage.
                Application.AddMessageFilter(this);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Keyboard focus entering the horizontal bar is passed to the vertical one.
        /// </summary>
        private void hScroll_Enter(object sender, EventArgs e)
        {
            try
            {
                vScroll.Focus();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void hScroll_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }
        /// <summary>
        /// Key downs reach OnKeyDown through PreFilterMessage, which redirects them from the scroll
        /// bars to this control, so nothing is done here.
        /// </summary>
        private void hScroll_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void vScroll_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }
        private void vScroll_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void hScroll_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }
        private void vScroll_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        /// <summary>
        /// Subscribes to the parent form's deactivation so key repeat and filter focus stop when
        /// the form loses focus; Dispose unsubscribes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                if (ParentForm != null)
                {
                    ParentForm.Deactivate += new System.EventHandler(ParentForm_Deactivate);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Queues the event for the mouse worker and wakes it; the handling in DoOnMouseClick runs
        /// later on that thread. The event is set under its own lock, which the worker also takes
        /// before resetting it, so a wake-up cannot be lost between draining and resetting.
        /// </summary>
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseClick(e);

            try
            {
                lock (m_MouseEventObjectQueue)
                {
                    m_MouseEventObjectQueue.Enqueue(new MouseEventObject(enumMouseEventType.MouseClick, e));
                }
                lock (m_MouseEventManualResetEvent)
                {
                    m_MouseEventManualResetEvent.Set();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            try
            {
                lock (m_MouseEventObjectQueue)
                {
                    m_MouseEventObjectQueue.Enqueue(new MouseEventObject(enumMouseEventType.MouseDoubleClick, e));
                }
                lock (m_MouseEventManualResetEvent)
                {
                    m_MouseEventManualResetEvent.Set();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Mouse moves are not queued but handled at once on the UI thread, so the resize and move
        /// state and the cursor follow the pointer directly.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DoOnMouseMove(e);
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            try
            {
                lock (m_MouseEventObjectQueue)
                {
                    m_MouseEventObjectQueue.Enqueue(new MouseEventObject(enumMouseEventType.MouseUp, e));
                }
                lock (m_MouseEventManualResetEvent)
                {
                    m_MouseEventManualResetEvent.Set();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            try
            {
                lock (m_MouseEventObjectQueue)
                {
                    m_MouseEventObjectQueue.Enqueue(new MouseEventObject(enumMouseEventType.MouseWheel, e));
                }
                lock (m_MouseEventManualResetEvent)
                {
                    m_MouseEventManualResetEvent.Set();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            try
            {
                lock (m_MouseEventObjectQueue)
                {
                    m_MouseEventObjectQueue.Enqueue(new MouseEventObject(enumMouseEventType.MouseDown, e));
                }
                lock (m_MouseEventManualResetEvent)
                {
                    m_MouseEventManualResetEvent.Set();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Body of the mouse worker thread. It waits up to 5 seconds for a signal, then handles
        /// every queued event in order by calling the matching DoOn method, so row and header
        /// events are raised on this thread. A failure in one event is logged and the loop goes on;
        /// an abort ends it.
        /// </summary>
        private void DoDequeueMouseEvent()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (m_MouseEventObjectQueue.Count <= 0)
                        {
                            // The timeout only makes the loop check the queue again; a missed
                            // signal delays handling by at most 5 seconds.
                            m_MouseEventManualResetEvent.WaitOne(5000, true);
                        }

                        while (m_MouseEventObjectQueue.Count > 0)
                        {
                            MouseEventObject currentMouseEventObject;
                            lock (m_MouseEventObjectQueue)
                            {
                                currentMouseEventObject = m_MouseEventObjectQueue.Dequeue();
                            }

                            switch (currentMouseEventObject.MouseEventObjectType)
                            {
                                case enumMouseEventType.MouseClick:
                                    DoOnMouseClick(currentMouseEventObject.MouseEventObjectArgs);
                                    break;
                                case enumMouseEventType.MouseDoubleClick:
                                    DoOnMouseDoubleClick(currentMouseEventObject.MouseEventObjectArgs);
                                    break;
                                case enumMouseEventType.MouseDown:
                                    DoOnMouseDown(currentMouseEventObject.MouseEventObjectArgs);
                                    break;
                                case enumMouseEventType.MouseUp:
                                    DoOnMouseUp(currentMouseEventObject.MouseEventObjectArgs);
                                    break;
                                case enumMouseEventType.MouseWheel:
                                    DoOnMouseWheel(currentMouseEventObject.MouseEventObjectArgs);
                                    break;
                                case enumMouseEventType.MouseMove:
                                    DoOnMouseMove(currentMouseEventObject.MouseEventObjectArgs);
                                    break;
                            }
                        }

                        // Resets only if nothing arrived during handling; enqueuers set the event
                        // under this same lock, so a fresh event is either seen here or re-signals
                        // after the reset.
                        lock (m_MouseEventManualResetEvent)
                        {
                            if (m_MouseEventObjectQueue.Count == 0)
                            {
                                m_MouseEventManualResetEvent.Reset();
                            }
                        }
                    }
                    catch (ThreadAbortException) { break; }
                    catch (Exception _Ex) { Log.CLog.Log.AddException(m_LogType, _Ex); }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception _Ex) { Log.CLog.Log.AddException(m_LogType, _Ex); }
        }

        /// <summary>
        /// Adds a refresh step for the refresh thread. Invalidate requests are moved to the end
        /// instead of piling up: [Invalidate, CreateDataBitmap] plus Invalidate becomes
        /// [CreateDataBitmap, Invalidate], so the repaint comes after the rebuilds already asked
        /// for. Other operations are appended even when already queued.
        /// </summary>
        private void EnqueueRefreshRequest(RefreshOperation _RefreshOperation)
        {
            try
            {
                lock (m_RefreshOperationQueue)
                {
                    if (_RefreshOperation == RefreshOperation.Invalidate)
                    {
                        for (int i = 0; i < m_RefreshOperationQueue.Count; i++)
                        {
                            if (m_RefreshOperationQueue[i] == _RefreshOperation)
                            {
                                m_RefreshOperationQueue.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                    m_RefreshOperationQueue.Add(_RefreshOperation);
                }

                lock (m_RefreshResetEvent)
                {
                    m_RefreshResetEvent.Set();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Body of the refresh thread. Operations are taken first in, first out; bitmap rebuilds
        /// run on this thread and Invalidate is passed to the UI thread. While m_IsInDesktop is
        /// set, operations are still removed but discarded, and DesktopWakeUp later queues a full
        /// rebuild. Errors are logged per pass and an abort ends the loop.
        /// </summary>
        private void DoDequeueRefreshEvent()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (m_RefreshOperationQueue.Count <= 0)
                        {
                            m_RefreshResetEvent.WaitOne(5000, true);
                        }

                        while (m_RefreshOperationQueue.Count > 0)
                        {
                            RefreshOperation currentRefreshOperationObject;
                            lock (m_RefreshOperationQueue)
                            {
                                currentRefreshOperationObject = m_RefreshOperationQueue[0];
                                m_RefreshOperationQueue.RemoveAt(0);
                            }

                            if (!m_IsInDesktop)
                            {
                                switch (currentRefreshOperationObject)
                                {
                                    case RefreshOperation.CreateBackGroundBitmap:
                                        CreateBackgroudBitmaps();
                                        break;
                                    case RefreshOperation.CreateHeaderBitmap:
                                        CreateHeaderBitmap();
                                        break;
                                    case RefreshOperation.CreateDataBitmap:
                                        CreateDataBitmap();
                                        break;

                                    case RefreshOperation.Invalidate:
                                        // Invalidate goes to the UI thread through DoInvoke; the
                                        // bitmap work in the other cases stays on this thread.
                                        StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.Invalidate));
                                        break;
                                }
                            }
                        }

                        lock (m_RefreshResetEvent)
                        {
                            if (m_RefreshOperationQueue.Count == 0)
                            {
                                m_RefreshResetEvent.Reset();
                            }
                        }
                    }
                    catch (ThreadAbortException) { break; }
                    catch (Exception _Ex) { Log.CLog.Log.AddException(m_LogType, _Ex); }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception _Ex) { Log.CLog.Log.AddException(m_LogType, _Ex); }
        }

        /// <summary>
        /// Rebuilds the cached row backgrounds when the row width is known and the width or row
        /// height differs from the last build; WakeUp and DesktopWakeUp set the old width to -1 to
        /// force it. Under the bitmap lock it disposes the old backgrounds, draws new ones,
        /// destroys the filter headers and the data bitmap, and then builds headers and data again
        /// on the spot, so one request refreshes everything.
        /// </summary>
        public void CreateBackgroudBitmaps()
        {
            try
            {
                if (m_MaxRowWidth != 0)
                {
                    if (m_MaxRowWidth != m_OldMaxRowWidth || m_OldRowHeight != m_RowHeight)
                    {
                        lock (m_lockCreateDataBitmap)
                        {
                            this.m_OldRowHeight = m_RowHeight;

                            #region destroy previous background images
                            try
                            {
                                if (m_BackGrounds != null)
                                {
                                    for (int i = 0; i < m_BackGrounds.Length; i++)
                                    {
                                        if (m_BackGrounds[i] != null)
                                        {
                                            m_BackGrounds[i].Dispose();
                                            m_BackGrounds[i] = null;
                                        }
                                    }
                                }
                            }
                            catch (Exception _Ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, _Ex);
                            }

                            #endregion

                            for (int i = 0; i < s_BackgroundBitmapTypeNb; i++)
                            {
                                // Even slots are solid and one row high; odd slots carry the
                                // type's gradient over two rows, for expanded rows.
                                m_BackGrounds[i * 2] = CreateBackgroundBitmapFromSize((BackgroundBitmapType)i, m_MaxRowWidth, m_RowHeight, m_RowHeight, false);
                                m_BackGrounds[i * 2 + 1] = CreateBackgroundBitmapFromSize((BackgroundBitmapType)i, m_MaxRowWidth, m_RowHeight * 2, m_RowHeight * 2, true);
                            }

                            this.m_OldMaxRowWidth = m_MaxRowWidth;

                            #region destroy previous bitmaps
                            try
                            {
                                if (m_FilterHeaders != null)
                                {
                                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                                    {
                                        if (m_FilterHeaders[i] != null)
                                        {
                                            m_FilterHeaders[i].Destroy();
                                        }
                                    }
                                }

                                if (m_DataBitmap != null)
                                {
                                    m_DataBitmap.Dispose();
                                    m_DataBitmap = null;
                                }
                            }
                            catch (Exception _Ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, _Ex);
                            }
                            #endregion

                            CreateHeaderBitmap();
                            CreateDataBitmap();
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Gradient that starts at the top of the image.
        /// </summary>
        private Bitmap CreateBackgroundBitmapFromSize(BackgroundBitmapType _BackgroundBitmapType, int _Width, int _Height, int _GradientHeight, bool _Gradient)
        {
            return (CreateBackgroundBitmapFromSize(_BackgroundBitmapType, _Width, _Height, 0, _GradientHeight, _Gradient));
        }

        /// <summary>
        /// Looks up the type's color pair and draws with it; returns null if drawing fails.
        /// </summary>
        private Bitmap CreateBackgroundBitmapFromSize(BackgroundBitmapType _BackgroundBitmapType, int _Width, int _Height, int _StartGradientY, int _GradientHeight, bool _Gradient)
        {
            Bitmap image = null;
            try
            {
                Color _backgroundFrom = s_BackgroundColors[(((int)_BackgroundBitmapType) * 2)];
                Color _backgroundTo = s_BackgroundColors[(((int)_BackgroundBitmapType) * 2) + 1];

                image = CreateBackgroundBitmapFromSize(_backgroundFrom, _backgroundTo, _Width, _Height, _StartGradientY, _GradientHeight, _Gradient);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                image = null;
            }

            return (image);
        }

        /// <summary>
        /// Draws a background image of the given size: first the control's back color everywhere,
        /// then a vertical gradient from the first color to the second inside a rounded rectangle
        /// path. The gradient rectangle may start above the image or be taller than it, which lets
        /// a slice of a longer gradient be drawn; without _Gradient both ends use the first color.
        /// The caller owns and must dispose the result, which is null on failure.
        /// </summary>
        private Bitmap CreateBackgroundBitmapFromSize(Color _BackgroundFrom, Color _BackgroundTo, int _Width, int _Height, int _StartGradientY, int _GradientHeight, bool _Gradient)
        {
            Graphics gfx = null;
            Bitmap image = null;

            try
            {
                image = new Bitmap(_Width, _Height);
                gfx = Graphics.FromImage(image);

                // draw the background (rounded corner)
                RenlaNix.Drawing.RoundedRectangle roundRect = new RenlaNix.Drawing.RoundedRectangle(0, 0, _Width, _Height + 1, RenlaNix.Drawing.RoundedCorner.All, 0);

                using (SolidBrush backBrush = new System.Drawing.SolidBrush(this.BackColor))
                {
                    gfx.FillRectangle(backBrush, new System.Drawing.Rectangle(0, 0, _Width, _Height));
                }

                // create the gradient of background
                Rectangle gradRect = new Rectangle(0, _StartGradientY, _Width, _GradientHeight);
                Color backgroundFrom = _BackgroundFrom;
                Color backgroundTo = _BackgroundTo;
                if (!_Gradient)
                {
                    backgroundTo = backgroundFrom;
                }

                // The path is one pixel taller than the image, as set when roundRect was built, so
                // the fill reaches the bottom row.
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(gradRect, backgroundFrom, backgroundTo, LinearGradientMode.Vertical))
                using (GraphicsPath roundPath = roundRect.ToGraphicsPath())
                {
                    gfx.FillPath(gradientBrush, roundPath);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                image = null;
            }
            finally
            {
                if (gfx != null)
                {
                    gfx.Dispose();
                    gfx = null;
                }
            }

            return (image);
        }

        /// <summary>
        /// After a size change the grid width and height are recomputed, then the row width, and
        /// the host is asked for the rows that now fit.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);

                m_TotalGridWidth = this.Width - vScroll.Width;
                m_TotalGridHeight = this.Height - m_FirstColumnHeaderHeight - hScroll.Height;

                ComputeMaxRowWidth();

                AskForData();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Rebuilds the list of top FilterHeader objects rather than a bitmap. Headers are laid out
        /// left to right from the current scroll offset, after a plus/minus column when the top
        /// list has deeper levels, one per visible, non-thumbnail column that the host model
        /// accepts, each as wide as its column. Nothing is added while the top header is hidden or
        /// the host view has no model.
        /// </summary>
        private void CreateHeaderBitmap()
        {
            FilterHeader filterHeader = null;
            ListColumn columns = null;
            int posX = this.HScrollOffsetInPixel;

            bool HeaderBitmapOK = false;
            #region Get the Header
            try
            {
                if (m_FilterHeaders != null)
                {
                    lock (m_FilterHeaders)
                    {
                        m_FilterHeaders.Clear();
                        // Refreshes the horizontal scroll range while the header list is being
                        // rebuilt.
                        CheckHorizontalPositionValues();

                        if (m_FirstColumnHeaderHeight != 0)
                        {
                            columns = GetListColumn(0, Types.GridElementType.Element);

                            if (columns.IsLastLevel == false)
                            {
                                posX += s_PlusMinusColumnWidth;
                            }

                            if (columns.Count > 0 && m_ControlView != null && m_ControlView.Modele != null)
                            {
                                for (int i = 0; i < columns.Count; i++)
                                {
                                    if ((columns[i] != null) &&
                                        (columns[i].IsSpecialThumbnailColumn == false) &&
                                        (columns[i].Visible == true) && !(m_ControlView.Modele.IsBadColumnBin(columns[i])))
                                    {
                                        filterHeader = new FilterHeader(this, columns[i]);
                                        filterHeader.Location = new Point(posX, 0);
                                        filterHeader.Size = new Size(columns[i].Width, filterHeader.Height);
                                        filterHeader.ShowFilter = m_ShowFilters;
                                        posX += filterHeader.Width;

                                        m_FilterHeaders.Add(filterHeader);

                                    }
                                }
                            }
                        }
                        HeaderBitmapOK = true;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            #endregion
        }

        /// <summary>
        /// Draws one header strip inside the data bitmap for a sub-level, at vertical position _Y.
        /// It starts at the level's indent, fills the rest of the row with translucent or plain
        /// white, draws each shown column's name in bold with its borders, tints sorted columns
        /// light blue with a red triangle pointing up for ascending or down for descending, and
        /// stores each column's Position for later hit-testing and column moves.
        /// </summary>
        private void DrawOneHeader(int _Level, RenlaNix.CIPRemoteConstants.GridElementType _ElementType, Graphics _Gfx, int _Y, bool _WithTransparancy)
        {
            Brush transparent;
            Pen p = new Pen(Color.Black);
            Pen sortPen = new Pen(Color.Red);

            int headerPosition = 0;
            ListColumn Columns = null;

            try
            {
                if (_WithTransparancy)
                {
                    transparent = new SolidBrush(Color.FromArgb(153, 255, 255, 255));
                }
                else
                {
                    transparent = new SolidBrush(Color.White);
                }


                Columns = GetListColumn(_Level, _ElementType);

                if (Columns != null)
                {
                    if ((Columns.Count > 0) && (Columns.IsDisplay))
                    {
                        // Indent of the strip: level 1 with deeper levels below starts at 1 × 40 +
                        // 20 = 60 pixels.
                        headerPosition += (_Level * (s_PlusMinusColumnWidth + s_LevelDecal));

                        if (!Columns.IsLastLevel)
                            headerPosition += s_PlusMinusColumnWidth;

                        // header background
                        _Gfx.FillRectangle(transparent, headerPosition, _Y, m_MaxRowWidth - headerPosition, m_ColumnHeaderHeight);

                        // border
                        _Gfx.DrawRectangle(p, headerPosition, _Y, m_MaxRowWidth, m_ColumnHeaderHeight - 1);

                        for (int i = 0; i < Columns.Count; i++)
                        {
                            if ((Columns[i].IsSpecialThumbnailColumn == false)
                                && (Columns[i].Visible == true)
                                && m_ControlView != null && m_ControlView.Modele != null
                                && (!(m_ControlView.Modele.IsBadColumnBin(Columns[i]))))
                            {
                                // column that is already sorted
                                if (Columns[i].Order != RenlaNix.CIPRemoteConstants.ColumnOrder.NotOrdered)
                                {
                                    _Gfx.FillRectangle(new SolidBrush(Color.LightBlue), headerPosition, _Y, Columns[i].Width, m_ColumnHeaderHeight);
                                    _Gfx.DrawRectangle(p, headerPosition, _Y, Columns[i].Width, m_ColumnHeaderHeight - 1);
                                }

                                // draw the order pointer
                                switch (Columns[i].Order)
                                {
                                    case RenlaNix.CIPRemoteConstants.ColumnOrder.Ascending:
                                        // The marker sits 10 pixels in from the column's right
                                        // edge and 7 pixels below the strip top, in a 5 by 5 box.
                                        DrawTriangleInRectangle(_Gfx, sortPen, new Rectangle(headerPosition + Columns[i].Width - 10, _Y + 7, 5, 5), true);
                                        break;
                                    case RenlaNix.CIPRemoteConstants.ColumnOrder.Descending:
                                        DrawTriangleInRectangle(_Gfx, sortPen, new Rectangle(headerPosition + Columns[i].Width - 10, _Y + 7, 5, 5), false);
                                        break;
                                }

                                // Position is relative to the data bitmap, without the scroll
                                // offset, which is why OnPaint adds HScrollOffsetInPixel for
                                // columns below level 0.
                                Columns[i].Position = headerPosition;

                                // right line
                                DrawVerticalColumnHeaderLine(_Gfx, _Level, headerPosition + Columns[i].Width, _Y);
                                // left line
                                DrawVerticalColumnHeaderLine(_Gfx, _Level, headerPosition, _Y);

                                DrawStringInRectangle(_Gfx, Columns[i].DisplayedName, RenlaNix.CIPRemoteConstants.ColumnAlign.Center, new System.Drawing.Font(this.Font, FontStyle.Bold), s_HeaderNameBrush, new System.Drawing.Rectangle(headerPosition, _Y, Columns[i].Width, m_ColumnHeaderHeight));

                                headerPosition += Columns[i].Width;
                            }
                        }
                    }
                }
                transparent.Dispose();
                transparent = null;
                p.Dispose();
                p = null;
                sortPen.Dispose();
                sortPen = null;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Redraws the page of rows into a new data bitmap under the bitmap lock. In flat mode each
        /// row gets its background, a header strip when the page starts inside an expanded father,
        /// selection and cursor marks, its plus/minus icon, its cells, and a sub-level header strip
        /// under it when expanded. In thumbnail mode each element becomes a rounded tile.
        /// Afterwards the vertical bar is updated on the UI thread, the horizontal range refreshed
        /// and a repaint queued.
        /// </summary>
        private void CreateDataBitmap()
        {
            Graphics gfx = null;
            Font italicFont = null;
            Font regularFont = null;
            try
            {
                lock (m_lockCreateDataBitmap)
                {
                    int rowHeaderPositionX = 0;
                    int nbHeader = 0;
                    int nbGridElemDisplayed = 0;
                    ListColumn Columns = null;

                    #region Destroy previous bitmaps
                    if (m_DataBitmap != null)
                    {
                        m_DataBitmap.Dispose();
                        m_DataBitmap = null;
                    }
                    #endregion

                    // Nothing is drawn while the row width or grid height is 0 or less, and the
                    // old bitmap has already been disposed, so OnPaint then shows no rows.
                    if (m_MaxRowWidth > 0 && m_TotalGridHeight > 0)
                    {
                        m_DataBitmap = new Bitmap(m_MaxRowWidth, m_TotalGridHeight);
                        gfx = Graphics.FromImage(m_DataBitmap);
                        gfx.SmoothingMode = SmoothingMode.AntiAlias;
                        // Draw the background of the data grid in one piece
                        using (SolidBrush backBrush = new System.Drawing.SolidBrush(this.BackColor))
                        {
                            gfx.FillRectangle(backBrush, new System.Drawing.Rectangle(0, m_FirstColumnHeaderHeight, m_MaxRowWidth, m_TotalGridHeight));
                        }

                        if (m_RowData != null && m_RowData.Count > 0 && m_ColumnList != null)
                        {
                            italicFont = new Font(this.Font, System.Drawing.FontStyle.Italic);
                            regularFont = new Font(this.Font, System.Drawing.FontStyle.Regular);
                            switch (m_DisplayMode)
                            {
                                case DataGridDisplayMode.Flat:
                                    {
                                        m_OneChildExpand = false;
                                        #region FLAT

                                        // Header strips use up row slots, and the bound is the
                                        // whole control height rather than the grid height, so the
                                        // last rows may fall outside the bitmap and be clipped.
                                        for (int i = 0; (i + nbHeader < (this.Height / m_RowHeight)) && (i < m_RowData.Count); i++)
                                        {
                                            // This picks the cell font for every row. Cell
                                            // text drawn later uses it, so offline rows
                                            // appear in italic.
                                            if (m_RowData[i].GetStatus(RowType.Offline))
                                            {
                                                m_RowFont = italicFont;
                                            }
                                            else
                                            {
                                                m_RowFont = regularFont;
                                            }
                                            rowHeaderPositionX = m_RowData[i].Level * (s_PlusMinusColumnWidth + s_LevelDecal);
                                            // Each earlier header strip pushes the row down: with
                                            // 20 pixel rows and headers, row 1 after an expanded
                                            // row 0 sits at 1 × 20 + 1 × 20 = 40.
                                            Rectangle rect = new Rectangle(0, (i * m_RowHeight) + (nbHeader * m_ColumnHeaderHeight), m_MaxRowWidth, m_RowHeight);

                                            {
                                                #region Choose bg
                                                // Rows with their own color get a background drawn
                                                // just for them, using the lighter shade on odd
                                                // LevelPosition and a gradient to white over two
                                                // rows when expanded; other rows use a cached
                                                // background.
                                                if (m_RowData[i].GetStatus(RowType.SpecificColor))
                                                {
                                                    Color color = m_RowData[i].RowColor;
                                                    Bitmap image = null;
                                                    try
                                                    {
                                                        if (m_RowData[i].LevelPosition % 2 != 0)
                                                        {
                                                            color = m_RowData[i].RowColorLight;
                                                        }
                                                        if (m_RowData[i].GetStatus(RowType.Expended))
                                                        {
                                                            image = CreateBackgroundBitmapFromSize(color, System.Drawing.Color.White, m_MaxRowWidth, m_RowHeight * 2, 0, m_RowHeight * 2, true);
                                                        }
                                                        else
                                                        {
                                                            image = CreateBackgroundBitmapFromSize(color, System.Drawing.Color.White, m_MaxRowWidth, m_RowHeight, 0, m_RowHeight, false);
                                                        }
                                                        gfx.DrawImage(image, new System.Drawing.Point(rect.X, rect.Y));
                                                        image.Dispose();
                                                        image = null;
                                                    }
                                                    catch (Exception _Ex)
                                                    {
                                                        Log.CLog.Log.AddException(m_LogType, _Ex);
                                                    }
                                                    finally 
                                                    {
                                                        if (image != null)
                                                        {
                                                            image.Dispose();
                                                            image = null;
                                                        }
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    // Chooses the cached background: at level 0 the
                                                    // current clip wins, then the next clip, then train
                                                    // rows and other rows alternating by LevelPosition;
                                                    // deeper rows use current, next or Son. The slot is
                                                    // type × 2, plus 1 when expanded, e.g. an expanded
                                                    // train row with odd LevelPosition gives TrainImpair
                                                    // 7, slot 15.
                                                    int BGIndex;
                                                    if (m_RowData[i].Level == 0)
                                                    {

                                                        if (m_RowData[i].GetStatus(RowType.CurrentLoadedClip))
                                                        {
                                                            BGIndex = (int)BackgroundBitmapType.CurrentLoaded;
                                                        }
                                                        else if (m_RowData[i].GetStatus(RowType.NextLoadedClip))
                                                        {
                                                            BGIndex = (int)BackgroundBitmapType.NextClipAutoChain;
                                                        } 
                                                        else if (m_RowData[i].GetStatus(RowType.Train))
                                                        {
                                                            if (m_RowData[i].LevelPosition % 2 == 0)
                                                            {
                                                                BGIndex = (int)BackgroundBitmapType.TrainPair;
                                                            }
                                                            else
                                                            {
                                                                BGIndex = (int)BackgroundBitmapType.TrainImpair;
                                                            }
                                                        }
                                                        else if (m_RowData[i].LevelPosition % 2 == 0)
                                                        {
                                                            BGIndex = (int)BackgroundBitmapType.Pair;
                                                        }
                                                        else
                                                        {
                                                            BGIndex = (int)BackgroundBitmapType.Impair;
                                                        }
                                                    }
                                                    else if (m_RowData[i].GetStatus(RowType.CurrentLoadedClip))
                                                    {
                                                        BGIndex = (int)BackgroundBitmapType.CurrentLoaded;
                                                    }
                                                    else if (m_RowData[i].GetStatus(RowType.NextLoadedClip))
                                                    {
                                                        BGIndex = (int)BackgroundBitmapType.NextClipAutoChain;
                                                    }
                                                    else
                                                    {
                                                        BGIndex = (int)BackgroundBitmapType.Son;
                                                    }

                                                    BGIndex *= 2;
                                                    if (m_RowData[i].GetStatus(RowType.Expended))
                                                    {
                                                        BGIndex++;
                                                    }

                                                    // A background missing because of a failed or
                                                    // pending rebuild is skipped rather than drawn.
                                                    if (BGIndex < m_BackGrounds.Length && m_BackGrounds[BGIndex] != null)
                                                    {
                                                        gfx.DrawImage(m_BackGrounds[BGIndex], new System.Drawing.Point(rect.X, rect.Y));
                                                    }
                                                }
                                                #endregion

                                                #region compact header
                                                // The page begins with a child row, so its father is
                                                // above the page: the father's block background is
                                                // drawn from where the father row would be, above
                                                // the bitmap top, and a header strip for the child
                                                // level is drawn before the row, which moves down by
                                                // one header height.
                                                if (i == 0 && m_RowData[0].Level != 0)
                                                {
                                                    #region draw background
                                                    if (m_RowData[0].Father != null)
                                                    {
                                                        int fatherX = m_RowData[0].Father.Level * (s_PlusMinusColumnWidth + s_LevelDecal);
                                                        // Where the father would sit: with LevelPosition 2
                                                        // and 20 pixel rows, (1 + 2) × 20 = 60 pixels above
                                                        // the first row.
                                                        Rectangle fatherRect = new Rectangle(0, -(1 + m_RowData[0].LevelPosition) * m_RowHeight + (nbHeader * m_ColumnHeaderHeight), m_MaxRowWidth, m_RowHeight);

                                                        if (m_RowData[0].Father.LevelPosition % 2 == 0)
                                                        {
                                                            // For an even father a solid Son background of (sons
                                                            // + 2) rows is drawn from that point, and the bitmap
                                                            // clips the part above the top.
                                                            Bitmap image = CreateBackgroundBitmapFromSize(BackgroundBitmapType.Son, m_MaxRowWidth - fatherX, (m_RowData[0].Father.SonNumber + 2) * m_RowHeight, 10, false);
                                                            gfx.DrawImage(image, new System.Drawing.Point(fatherRect.X, fatherRect.Y));
                                                            image.Dispose();
                                                            image = null;
                                                        }
                                                        else
                                                        {
                                                            int posX = fatherRect.X;
                                                            int posY = fatherRect.Y;

                                                            if (posY < nbHeader * m_ColumnHeaderHeight)
                                                            {
                                                                posY = (nbHeader * m_ColumnHeaderHeight);
                                                            }

                                                            // For an odd father only the visible part is drawn:
                                                            // its sons' height less this row's own sons, clipped
                                                            // to the grid, e.g. 5 sons, none under this row and
                                                            // 20 pixel rows give 100 pixels, cut to 80 if only
                                                            // 80 remain below the start.
                                                            int totalSonsHeight = m_RowData[0].Father.SonNumber * m_RowHeight - m_RowData[0].SonNumber * m_RowHeight;

                                                            if (totalSonsHeight + posY > m_TotalGridHeight)
                                                            {
                                                                totalSonsHeight = m_TotalGridHeight - posY;
                                                            }

                                                            Bitmap image = CreateBackgroundBitmapFromSize(BackgroundBitmapType.Impair, m_MaxRowWidth - fatherX, totalSonsHeight, fatherRect.Y, (m_RowData[0].Father.SonNumber + 2) * m_RowHeight, true);
                                                            gfx.DrawImage(image,
                                                                posX,
                                                                posY);
                                                            
                                                            image.Dispose();
                                                            image = null;
                                                        }
                                                    }

                                                    #endregion

                                                    nbHeader++;
                                                    DrawOneHeader(m_RowData[i].Level, m_RowData[i].Type, gfx, rect.Y, true);

                                                    rowHeaderPositionX = m_RowData[i].Level * (s_PlusMinusColumnWidth + s_LevelDecal);
                                                    rect = new Rectangle(0, (i * m_RowHeight) + (nbHeader * m_ColumnHeaderHeight), m_MaxRowWidth, m_RowHeight);
                                                }
                                                #endregion

                                                #region selection
                                                // Selection and cursor marks start at the row's
                                                // indent, so the area left of a child row is not
                                                // covered.
                                                if (m_RowData[i].GetStatus(RowType.Selected))
                                                {
                                                    gfx.FillRectangle(m_SelectedRowBrush, new Rectangle(rect.X + rowHeaderPositionX, rect.Y, m_MaxRowWidth - rowHeaderPositionX, rect.Height));
                                                }

                                                if (m_RowData[i].GetStatus(RowType.Cursor))
                                                {
                                                    gfx.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.FromArgb(160, System.Drawing.Color.Black), 2), new Rectangle(rect.X + rowHeaderPositionX, rect.Y, m_MaxRowWidth - rowHeaderPositionX - 1, rect.Height-1));
                                                }

                                                #endregion

                                                #region draw plus/minus
                                                // Father rows get the expanded or collapsed icon in
                                                // the plus/minus column at their indent;
                                                // DoOnMouseDown tests the same area.
                                                if (m_RowData[i].GetStatus(RowType.Father))
                                                {
                                                    if (m_RowData[i].GetStatus(RowType.Expended))
                                                    {
                                                        if (!m_OneChildExpand)
                                                        {
                                                            m_OneChildExpand = true;
                                                        }
                                                        DrawCell(gfx, new System.Drawing.Image[] { LorviDor.IpdImages.ipdImage.ImageList16x16.Images[97] }, RenlaNix.CIPRemoteConstants.ColumnAlign.Center, new Rectangle(rect.X + rowHeaderPositionX, rect.Y, s_PlusMinusColumnWidth, rect.Height), m_RowData[i].GetStatus(RowType.Offline));
                                                    }
                                                    else
                                                    {
                                                        DrawCell(gfx, new System.Drawing.Image[] { LorviDor.IpdImages.ipdImage.ImageList16x16.Images[96] }, RenlaNix.CIPRemoteConstants.ColumnAlign.Center, new Rectangle(rect.X + rowHeaderPositionX, rect.Y, s_PlusMinusColumnWidth, rect.Height), m_RowData[i].GetStatus(RowType.Offline));
                                                    }
                                                }

                                                #endregion

                                                #region write datas from database
                                                // Cells start after the indent and, when the row's
                                                // level has deeper levels, after the plus/minus
                                                // column; each shown column moves x on even if the
                                                // row has no value for it, so cells stay under their
                                                // headers.
                                                Columns = GetListColumn(m_RowData[i].Level, m_RowData[i].Type);

                                                if (Columns.IsLastLevel == false)
                                                {
                                                    rowHeaderPositionX += s_PlusMinusColumnWidth;
                                                }

                                                if (Columns != null)
                                                {
                                                    for (int j = 0; j < Columns.Count; j++)
                                                    {
                                                        LanlaVo.Column column = Columns[j];
                                                        if (column.Visible && m_ControlView != null && m_ControlView.Modele != null && !(m_ControlView.Modele.IsBadColumnBin(column)))
                                                        {
                                                            if (m_RowData[i].Datas.Contains(column.Name.ToString()))
                                                            {
                                                                object value = m_RowData[i].Datas[column.Name.ToString()];
                                                                DrawCell(gfx, value, column.Align, new System.Drawing.Rectangle(rect.X + rowHeaderPositionX, rect.Y, column.Width, rect.Height), m_RowData[i].GetStatus(RowType.Offline));
                                                            }

                                                            rowHeaderPositionX += column.Width;
                                                        }
                                                    }
                                                }
                                                #endregion

                                                #region draw sub level
                                                // The strip for the children's columns goes directly
                                                // under an expanded row and counts as another header
                                                // for the rows that follow.
                                                if (m_RowData[i].GetStatus(RowType.Expended))
                                                {
                                                    nbHeader++;
                                                    DrawOneHeader(m_RowData[i].Level + 1, m_RowData[i].SonType, gfx, rect.Y + (m_RowHeight), true);
                                                }
                                                #endregion
                                            }
                                        }

                                        #endregion
                                        break;
                                    }
                                case DataGridDisplayMode.Thumbnail:
                                    {
                                        #region THUMBNAIL
                                        // Thumbnail mode uses the top column list only; tiles are
                                        // placed in reading order, nbGridElemDisplayed counting
                                        // the column and wrapping at the tiles per row.
                                        Columns = GetListColumn(0, Types.GridElementType.Element);

                                        if ((Columns != null) && (Columns.Count > 0))
                                        {
                                            for (int i = 0; i < (int)(this.Height / (m_RowHeight)) * NbElemByRow && i < m_RowData.Count; i++)
                                            {
                                                if (m_RowData[i].GetStatus(RowType.Offline))
                                                {
                                                    m_RowFont = italicFont;
                                                }
                                                else
                                                {
                                                    m_RowFont = regularFont;
                                                }
                                                if (nbGridElemDisplayed >= NbElemByRow)
                                                {
                                                    nbGridElemDisplayed = 0;
                                                }

                                                // With 100 pixel rows, 6 tiles per row and a 5 pixel
                                                // border, element 8 is in column 2 and row 1, giving
                                                // the tile 205, 105, 90, 90.
                                                Rectangle rect = new Rectangle(nbGridElemDisplayed * (m_RowHeight) + s_ThumbnailBorder,
                                                                           (i / NbElemByRow) * m_RowHeight + s_ThumbnailBorder,
                                                                           m_RowHeight - (2 * s_ThumbnailBorder),
                                                                           m_RowHeight - (2 * s_ThumbnailBorder));

                                                RoundedRectangle roundRect = new RoundedRectangle(rect, RoundedCorner.All, 5);

                                                // background
                                                if (m_RowData[i].GetStatus(RowType.Train))
                                                {
                                                    gfx.FillPath(new System.Drawing.SolidBrush(s_BackGroundTrainInThumbnailMode), roundRect.ToGraphicsPath());
                                                }
                                                else
                                                {
                                                    gfx.FillPath(new System.Drawing.SolidBrush(Color.LightGray), roundRect.ToGraphicsPath());
                                                }

                                                gfx.DrawPath(new System.Drawing.Pen(Color.Black), roundRect.ToGraphicsPath());
                                                // information
                                                int columnIdx = 0;
                                                // Searches for the thumbnail column; when there is
                                                // none the first column's value is shown instead.
                                                for (; columnIdx < Columns.Count && Columns[columnIdx].ColumnName != LanlaVo.ColumnName.ThumbnailSpecialColumn; columnIdx++) ;

                                                if (columnIdx == Columns.Count)
                                                {
                                                    columnIdx = 0;
                                                }

                                                DrawCell(gfx, m_RowData[i].Datas[Columns[columnIdx].Name.ToString()], Columns[columnIdx].Align, new System.Drawing.Rectangle(roundRect.X + 1, roundRect.Y + 3, roundRect.Width - 4, roundRect.Height - 4), m_RowData[i].GetStatus(RowType.Offline));
                                                // Two extra outlines one and two pixels in give the
                                                // tile a thicker lower right edge.
                                                gfx.DrawPath(new System.Drawing.Pen(Color.Black), new RoundedRectangle(rect.X, rect.Y + 1, rect.Width - 1, rect.Height - 1, RoundedCorner.All, 5).ToGraphicsPath());
                                                gfx.DrawPath(new System.Drawing.Pen(Color.Black), new RoundedRectangle(rect.X, rect.Y + 2, rect.Width - 2, rect.Height - 2, RoundedCorner.All, 5).ToGraphicsPath());

                                                if (m_RowData[i].GetStatus(RowType.Selected))
                                                {
                                                    gfx.FillPath(m_SelectedRowBrush, roundRect.ToGraphicsPath());
                                                }
                                                nbGridElemDisplayed++;
                                            }
                                        }
                                        #endregion

                                        break;
                                    }
                                default:
                                    break;
                            }
                            // Cleared before the fonts are disposed in finally, so later text
                            // drawing falls back to the control font.
                            m_RowFont = null;
                        }
                        m_nbSubLevelHeader = nbHeader;
                        if (this.IsHandleCreated)
                        {
                            // The scroll bar is a control, so its update is sent to the UI thread,
                            // and skipped if the window handle does not exist yet.
                            this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(UpdateVerticalScoll));
                        }
                        CheckHorizontalPositionValues();
                        EnqueueRefreshRequest(RefreshOperation.Invalidate);
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            finally 
            {
                if (gfx != null)
                {
                    gfx.Dispose();
                    gfx = null;
                }
                if (italicFont != null)
                {
                    italicFont.Dispose();
                }
                if (regularFont != null)
                {
                    regularFont.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Paints under the bitmap lock, so the refresh thread cannot dispose the data bitmap in
        /// the middle. Filter headers draw the top area first, then the data bitmap goes in at the
        /// horizontal offset below them. While a column is resized only the red guide is added and
        /// painting stops there; while one is moved the preview and insertion line are drawn and
        /// the destination index computed; otherwise the drop marker of a drag is drawn.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                lock (m_lockCreateDataBitmap)
                {
                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        m_FilterHeaders[i].Paint(e);
                    }

                    // Resets the transform to identity before the bitmap is drawn, so it lands in
                    // plain control coordinates.
                    e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix();
                    if (m_DataBitmap != null)
                    {
                        lock (m_DataBitmap)
                        {
                            e.Graphics.DrawImage(m_DataBitmap, new System.Drawing.Point(HScrollOffsetInPixel, m_FirstColumnHeaderHeight));
                        }
                    }

                    if (m_CurrentResizingCol != null)
                    {
                        Point mousePosition = PointToClient(Cursor.Position);

                        int constraint = GetMinColumnWidth(m_CurrentResizingCol.Level);
                        e.Graphics.DrawLine(new System.Drawing.Pen(Color.Red), mousePosition.X, m_CurrentColY, mousePosition.X, m_CurrentColY + m_CurrentColHeight);
                        return;
                    }
                    else if (m_CurrentMovingCol != null)
                    {
                        Point mousePosition = PointToClient(Cursor.Position);

                        // gridColumnX is where the dragged column's left edge would be; its
                        // middle, arrowColumnX, decides the insertion point.
                        int gridColumnX = mousePosition.X - m_CurrentMovingColOffset.X;
                        int arrowColumnX = mousePosition.X - m_CurrentMovingColOffset.X + (m_CurrentMovingCol.Width / 2);

                        int currentHoverX = Int32.MaxValue;
                        Rectangle columnRectangle = new Rectangle(gridColumnX, m_CurrentColY, m_CurrentMovingCol.Width, m_ColumnHeaderHeight - 1);

                        ListColumn columns = GetListColumn(m_CurrentMovingCol.Level, m_CurrentMovingCol.Type);

                        if (columns != null)
                        {
                            int offset = 0;
                            if (m_CurrentMovingCol.Level != 0)
                            {
                                offset = HScrollOffsetInPixel;
                            }

                            // The middle lands before column i when left of i's midpoint and after
                            // it when in i's right half; e.g. columns at 0, 100 and 200, each 100
                            // wide, with the middle at 130 give destination 1 and the line at 100.
                            // Columns before FirstMovableColumnIndex are never targets.
                            for (int i = columns.FirstMovableColumnIndex; i < columns.Count; i++)
                            {
                                if ((columns[i].Visible == true)
                                    && m_ControlView != null && m_ControlView.Modele != null
                                    && (!(m_ControlView.Modele.IsBadColumnBin(columns[i]))))
                                {
                                    if (arrowColumnX < columns[i].Position + offset + columns[i].Width / 2)
                                    {
                                        currentHoverX = columns[i].Position + offset;
                                        m_CurrentMovingColDestination = i;
                                        break;
                                    }
                                    else if (arrowColumnX < columns[i].Position + offset + columns[i].Width)
                                    {
                                        currentHoverX = columns[i].Position + offset + columns[i].Width;
                                        m_CurrentMovingColDestination = i + 1;
                                        break;
                                    }
                                }
                            }

                            // Past every column: the destination is after the last shown one.
                            if (currentHoverX == Int32.MaxValue)
                            {
                                for (int i = columns.Count - 1; i >= 0; i--)
                                {
                                    if ((columns[i].Visible == true)
                                        && m_ControlView != null && m_ControlView.Modele != null
                                        && (!(m_ControlView.Modele.IsBadColumnBin(columns[i]))))
                                    {
                                        currentHoverX = columns[i].Position + offset + columns[i].Width;
                                        m_CurrentMovingColDestination = i + 1;
                                        break;
                                    }
                                }
                            }

                            // if new position is after old
                            if (columns.IndexOf(m_CurrentMovingCol) < m_CurrentMovingColDestination)
                            {
                                m_CurrentMovingColDestination--;
                            }

                            SolidBrush transparent;
                            transparent = new SolidBrush(Color.FromArgb(153, 255, 255, 255));

                            // Top-level columns are shown as a copy of their filter header at the
                            // pointer; the copy is destroyed right after painting.
                            if (m_CurrentMovingCol.Level == 0)
                            {
                                FilterHeader filterHeader = GetFilterFromColumn(m_CurrentMovingCol);
                                if (filterHeader != null)
                                {
                                    filterHeader = (FilterHeader)filterHeader.Clone();

                                    filterHeader.Location = new Point(gridColumnX, filterHeader.Location.Y - 1);
                                    filterHeader.Paint(e, true);
                                    filterHeader.Destroy();
                                    filterHeader = null;
                                }
                            }
                            else
                            {

                                e.Graphics.FillRectangle(transparent, columnRectangle);
                                e.Graphics.DrawRectangle(new System.Drawing.Pen(Color.Gray), columnRectangle);
                                DrawStringInRectangle(e.Graphics, m_CurrentMovingCol.DisplayedName, RenlaNix.CIPRemoteConstants.ColumnAlign.Center, new System.Drawing.Font(this.Font, FontStyle.Bold), s_HeaderNameBrush, columnRectangle);
                            }

                            // With filters shown the insertion line for top columns also spans the
                            // filter header text.
                            if (m_ShowFilters && m_CurrentMovingCol.Level == 0)
                            {
                                e.Graphics.DrawLine(new System.Drawing.Pen(Color.FromArgb(128, Color.Red), 3), currentHoverX, m_CurrentColY, currentHoverX, m_CurrentColY + FilterHeader.HeaderTextHeight + m_ColumnHeaderHeight);
                            }
                            else
                            {
                                e.Graphics.DrawLine(new System.Drawing.Pen(Color.FromArgb(128, Color.Red), 3), currentHoverX, m_CurrentColY, currentHoverX, m_CurrentColY + m_ColumnHeaderHeight);
                            }
                        }
                    }

                    // Drawn only after a DragOver handler chose a mode; the row rectangle comes
                    // from the index saved in RaiseDrag.
                    if (m_HighlightMode != eHighlightMode.None)
                    {
                        Rectangle rowRect = GetRowRectangle(m_OldDragOverRowIndex);

                        if (rowRect != Rectangle.Empty)
                        {
                            switch (m_HighlightMode)
                            {
                                case eHighlightMode.OnNode:
                                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, Color.Linen)), rowRect);
                                    e.Graphics.DrawRectangle(System.Drawing.Pens.Black, rowRect);
                                    break;
                                case eHighlightMode.After:
                                    DrawHightLightTraker(e.Graphics, new Point(rowRect.X, rowRect.Y + rowRect.Height), new Point(rowRect.X + rowRect.Width, rowRect.Y + rowRect.Height));
                                    break;
                                case eHighlightMode.Before:
                                    DrawHightLightTraker(e.Graphics, rowRect.Location, new Point(rowRect.X + rowRect.Width, rowRect.Y));
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Queues a background rebuild each time the control is shown.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                base.SetVisibleCore(value);
                if (value)
                {
                    EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hScroll = new LorviDor.IpdScrollBar.IpdHScrollBar();
            this.vScroll = new LorviDor.IpdScrollBar.IpdVScrollBar();
            this.SuspendLayout();

            // 
            // hScroll
            // 
            this.hScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScroll.Location = new System.Drawing.Point(0, 386);
            this.hScroll.Name = "hScroll";
            this.hScroll.Size = new System.Drawing.Size(648, 17);
            this.hScroll.TabIndex = 0;

            this.hScroll.TrackPositionChanged += new LorviDor.IpdScrollBar.IpdHScrollBar.TrackPositionChangedHandler(this.hScroll_TrackPositionChanged);

            hScroll.AutoScrollEnabled = true;
            // 
            // vScroll
            // 
            this.vScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScroll.Location = new System.Drawing.Point(631, 0);
            this.vScroll.Name = "vScroll";
            this.vScroll.Size = new System.Drawing.Size(17, 386);
            this.vScroll.TabIndex = 1;
            
            vScroll.AutoScrollEnabled = true;
            //
            // IpdDataGridView
            // 
            this.Controls.Add(vScroll);
            this.Controls.Add(hScroll);
            this.Name = "IpdDataGridView";
            this.Size = new System.Drawing.Size(648, 403);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Installs new column lists. Each list is first passed to the host view's
        /// RecreateSisterColumn; then, under the bitmap lock, the list is replaced, the current
        /// page is cleared because its rows were built for the old columns, and the top header is
        /// hidden or restored depending on whether the level-0 list is displayed. Widths are
        /// recomputed and backgrounds, headers and data are queued for rebuild, so the host should
        /// supply rows again.
        /// </summary>
        public void SetColumnsTable(ListsType<ListColumn> _ColumnList)
        {
            try
            {
                if (_ColumnList != null)
                {                    
                    // Entries are dictionary pairs whose values are the per-level ListColumn
                    // objects.
                    foreach (DictionaryEntry dic in _ColumnList)
                    {
                        if (m_ControlView != null)
                        {
                            m_ControlView.RecreateSisterColumn(((ListColumn)dic.Value));
                        }
                    }
                }                
                {
                    {
                        lock (m_lockCreateDataBitmap)
                        {
                            m_ColumnList = _ColumnList;

                            if (m_RowData != null)
                            {
                                m_RowData.Clear();
                            }

                            ListColumn columns = GetListColumn(0, Types.GridElementType.Element);

                            if (columns != null)
                            {
                                if (columns.IsDisplay)
                                {
                                    // Restores the height saved when the top header was last
                                    // hidden.
                                    m_FirstColumnHeaderHeight = m_PreviousFirstColumnHeaderHeight;
                                }
                                else if (m_FirstColumnHeaderHeight != 0)
                                {
                                    // Saves the current height so it can be restored, and hides
                                    // the top header.
                                    m_PreviousFirstColumnHeaderHeight = m_FirstColumnHeaderHeight;
                                    m_FirstColumnHeaderHeight = 0;
                                }
                            }
                            else if (m_FirstColumnHeaderHeight != 0)
                            {
                                m_PreviousFirstColumnHeaderHeight = m_FirstColumnHeaderHeight;
                                m_FirstColumnHeaderHeight = 0;
                            }

                            m_TotalGridHeight = this.Height - m_FirstColumnHeaderHeight - hScroll.Height;

                            ComputeMaxRowWidth();

                            EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                            EnqueueRefreshRequest(RefreshOperation.CreateHeaderBitmap);
                            EnqueueRefreshRequest(RefreshOperation.CreateDataBitmap);
                        }
                    }                    
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Stores the host's list itself, not a copy, as the page starting at FirstRowDisplayed,
        /// and queues a data rebuild; later changes to that list show at the next rebuild.
        /// </summary>
        public void SetDataTable(List<GridManagedData> _RowData)
        {
            try
            {
                lock (m_lockCreateDataBitmap)
                {
                    m_RowData = _RowData;
                    EnqueueRefreshRequest(RefreshOperation.CreateDataBitmap);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Sets the horizontal bar to its first track and refreshes it on the main form's thread
        /// when called from another thread.
        /// </summary>
        public void ReinitHScroll()
        {
            try
            {
                hScroll.SetValue(0);

                if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new MethodInvoker(hScroll.Update));
                }
                else
                {
                    hScroll.Update();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Scrolls to the end: with 50 tracks and 20 shown the value is 31.
        /// </summary>
        public void SetVScrollToMax()
        {
            try
            {
                vScroll.SetValue(vScroll.NbTrackMax - vScroll.NbTrackToDisplay + 1);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Finds the widest row over all column lists: indent of level × 40, plus 20 when the list
        /// has deeper levels, plus the widths of its shown columns. Level 1 with deeper levels and
        /// columns of 100 and 80 gives 40 + 20 + 180 = 240. Without column lists the visible width
        /// is used. A background rebuild is queued for each list, and CreateBackgroudBitmaps skips
        /// the ones that find the size unchanged.
        /// </summary>
        private void ComputeMaxRowWidth()
        {
            int max = 0;
            try
            {
                if (m_ColumnList != null)
                {
                    IDictionaryEnumerator e = m_ColumnList.GetEnumerator();

                    ListColumn currentColumns = null;
                    while (e.MoveNext())
                    {
                        int ligneWidth = 0;
                        if (e.Value is ListColumn)
                        {
                            currentColumns = (ListColumn)e.Value;

                            if (!currentColumns.IsLastLevel)
                            {
                                ligneWidth += s_PlusMinusColumnWidth;
                            }

                            ligneWidth += (currentColumns.Level * (s_PlusMinusColumnWidth + s_LevelDecal));

                            for (int i = 0; i < currentColumns.Count; i++)
                            {
                                if ((currentColumns[i].Visible == true)
                                    && m_ControlView != null && m_ControlView.Modele != null
                                    && (!(m_ControlView.Modele.IsBadColumnBin(currentColumns[i]))))
                                {
                                    ligneWidth += currentColumns[i].Width;
                                }
                            }

                            EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);

                            if (ligneWidth > max)
                            {
                                max = ligneWidth;
                            }
                        }
                    }
                }
                else
                {
                    max = this.Width - vScroll.Width;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            try
            {
                this.m_MaxRowWidth = max;

                // Keeps the bitmap width below Int16.MaxValue: anything from 32767 upward becomes
                // 32766.
                if (m_MaxRowWidth >= Int16.MaxValue)
                {
                    m_MaxRowWidth = Int16.MaxValue-1;
                }

                if (m_ColumnList != null)
                {
                    // The grid height is recomputed here too, since the top header height may have
                    // changed with the columns.
                    m_TotalGridHeight = this.Height - m_FirstColumnHeaderHeight - hScroll.Height;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }        

        /// <summary>
        /// Level 0 is held at least as wide as a filter header when filters are shown or when the
        /// caller does not allow narrower columns; every other level uses the general column
        /// minimum.
        /// </summary>
        private int GetMinColumnWidth(int _Level, bool _ColumnCanBeNarrowerThanFilter)
        {
            try
            {
                if (m_ShowFilters || !_ColumnCanBeNarrowerThanFilter)
                {
                    if (_Level == 0 && LanlaVo.Column.s_MinimumWidth < FilterHeader.MinimumWidth)
                    {
                        return (FilterHeader.MinimumWidth);
                    }
                }

                return (LanlaVo.Column.s_MinimumWidth);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                return (DEFAULT_MIN_COL_WIDTH);
            }
        }

        private int GetMinColumnWidth(int _Level)
        {
            return (GetMinColumnWidth(_Level, false));
        }

        /// <summary>
        /// Draws a vertical separator the height of a header strip less one pixel.
        /// </summary>
        private void DrawVerticalColumnHeaderLine(Graphics _gfx, int _HeaderIdx, int _Offset, int _Y)
        {
            try
            {
                _gfx.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), _Offset, _Y, _Offset, _Y + m_ColumnHeaderHeight - 1);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Uses the current row font while CreateDataBitmap is drawing, otherwise the control font.
        /// </summary>
        private void DrawStringInRectangle(Graphics _gfx, string _Text, RenlaNix.CIPRemoteConstants.ColumnAlign _Align, Brush _Brush, Rectangle _Rectangle)
        {
            try
            {
                DrawStringInRectangle(_gfx, _Text, _Align, m_RowFont != null ? m_RowFont : this.Font, _Brush, _Rectangle);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Draws text in a cell, vertically centered and aligned as asked, shortening it to fit:
        /// characters are removed from the end one at a time until the rest plus "..." is no wider
        /// than the cell, so a long title in a narrow cell becomes its first few letters followed
        /// by "...".
        /// </summary>
        private void DrawStringInRectangle(Graphics _gfx, string _Text, RenlaNix.CIPRemoteConstants.ColumnAlign _Align, System.Drawing.Font _Font, Brush _Brush, Rectangle _Rectangle)
        {
            try
            {
                SizeF s = _gfx.MeasureString(_Text, _Font);

                string newStr = _Text;
                if (s.Width > _Rectangle.Width)
                {
                    do
                    {
                        newStr = newStr.Substring(0, newStr.Length - 1);
                        s = _gfx.MeasureString(newStr + "...", _Font);
                    } while (s.Width > _Rectangle.Width);

                    newStr += "...";
                }

                // NoClip lets glyphs touch the cell edge without being cut.
                StringFormat format = new StringFormat(StringFormatFlags.NoClip);
                format.LineAlignment = StringAlignment.Center;
                switch (_Align)
                {
                    case RenlaNix.CIPRemoteConstants.ColumnAlign.Left:
                        format.Alignment = StringAlignment.Near;
                        break;
                    case RenlaNix.CIPRemoteConstants.ColumnAlign.Right:
                        format.Alignment = StringAlignment.Far;
                        break;
                    case RenlaNix.CIPRemoteConstants.ColumnAlign.Center:
                    default:
                        format.Alignment = StringAlignment.Center;
                        break;
                }

                _gfx.DrawString(newStr, _Font, _Brush, _Rectangle, format);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void DrawStringsInRectangle(Graphics _gfx, string[] _Text, RenlaNix.CIPRemoteConstants.ColumnAlign _Align, Brush _Brush, Rectangle _Rectangle)
        {
            try
            {
                DrawStringsInRectangle(_gfx, _Text, _Align, m_RowFont != null ? m_RowFont : this.Font, _Brush, _Rectangle);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }            
        }

        /// <summary>
        /// Draws a list of lines centered vertically in a cell: the line height is measured once,
        /// only as many lines as fit are drawn, and each is shortened like a single string. With a
        /// 40 pixel cell and 13 pixel lines, 3 lines fit and start 0.5 pixels down. Alignment is
        /// done by hand from each line's measured width.
        /// </summary>
        private void DrawStringsInRectangle(Graphics _gfx, string[] _Text, RenlaNix.CIPRemoteConstants.ColumnAlign _Align, System.Drawing.Font _Font, Brush _Brush, Rectangle _Rectangle)
        {
            try
            {
                if (_Text.Length > 0)
                {
                    // Always replaced before use by the centering offset.
                    float y = -1;
                    SizeF s = new SizeF();

                    SizeF t = _gfx.MeasureString("AAA", _Font);
                    int maxShown = (int)(_Rectangle.Height / t.Height);

                    if (maxShown > _Text.Length)
                    {
                        maxShown = _Text.Length;
                    }

                    y = ((_Rectangle.Height - maxShown * t.Height) / 2);

                    for (int i = 0; i < maxShown; i++)
                    {
                        string newStr = _Text[i];
                        s = _gfx.MeasureString(newStr, _Font);
                        if (s.Width > _Rectangle.Width)
                        {
                            do
                            {
                                newStr = newStr.Substring(0, newStr.Length - 1);
                                s = _gfx.MeasureString(newStr + "...", _Font);
                            } while (s.Width > _Rectangle.Width);

                            newStr += "...";
                        }

                        Point pos;

                        switch (_Align)
                        {
                            case RenlaNix.CIPRemoteConstants.ColumnAlign.Left:
                                pos = new Point(_Rectangle.X, _Rectangle.Y + (int)y);
                                break;
                            case RenlaNix.CIPRemoteConstants.ColumnAlign.Right:
                                pos = new Point(_Rectangle.X + _Rectangle.Width - (int)s.Width, _Rectangle.Y + (int)y);
                                break;
                            case RenlaNix.CIPRemoteConstants.ColumnAlign.Center:
                            default:
                                pos = new Point(_Rectangle.X + _Rectangle.Width / 2 - (int)s.Width / 2, _Rectangle.Y + (int)y);
                                break;
                        }

                        _gfx.DrawString(newStr, _Font, _Brush, pos);
                        y += t.Height;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Draws an outlined triangle inside the rectangle, apex up or down; the fourth point
        /// repeats the first to close the outline. It switches the given Graphics to antialiasing,
        /// which stays set for later drawing.
        /// </summary>
        internal static void DrawTriangleInRectangle(Graphics _gfx, System.Drawing.Pen _Pen, Rectangle _Rectangle, bool _Up)
        {
            try
            {
                System.Drawing.Point[] pts = new System.Drawing.Point[4];

                _gfx.SmoothingMode = SmoothingMode.AntiAlias;
                if (_Up)
                {
                    pts[0] = new System.Drawing.Point(_Rectangle.X + _Rectangle.Width / 2, _Rectangle.Y);
                    pts[1] = new System.Drawing.Point(_Rectangle.X, _Rectangle.Y + _Rectangle.Height);
                    pts[2] = new System.Drawing.Point(_Rectangle.X + _Rectangle.Width, _Rectangle.Y + _Rectangle.Height);
                    pts[3] = new System.Drawing.Point(_Rectangle.X + _Rectangle.Width / 2, _Rectangle.Y);
                }
                else
                {
                    pts[0] = new System.Drawing.Point(_Rectangle.X + _Rectangle.Width / 2, _Rectangle.Y + _Rectangle.Height);
                    pts[1] = new System.Drawing.Point(_Rectangle.X, _Rectangle.Y);
                    pts[2] = new System.Drawing.Point(_Rectangle.X + _Rectangle.Width, _Rectangle.Y);
                    pts[3] = new System.Drawing.Point(_Rectangle.X + _Rectangle.Width / 2, _Rectangle.Y + _Rectangle.Height);
                }

                _gfx.DrawLines(_Pen, pts);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(92, _Ex);
            }
        }

        /// <summary>
        /// Draws images side by side, each centered in an equal share of the cell width and shrunk
        /// to fit. A draw failing with InvalidOperationException, which GDI+ raises when an image
        /// is in use on another thread, is tried up to 10 times; other errors skip that image.
        /// </summary>
        private void DrawImagesInRectangle(Graphics _gfx, System.Drawing.Image[] _Icons, Rectangle _Rectangle)
        {
            bool repaint = false;
            int nbTries = 0;
            try
            {
                if (_Icons.Length > 0)
                {
                    int maxHeight = _Rectangle.Height;
                    // Share per image: two images in a 60 by 20 cell get 30 pixels each, so a
                    // first 16 by 16 icon goes at x + 7 and y + 2.
                    int width = _Rectangle.Width / _Icons.Length;
                    for (int i = 0; i < _Icons.Length; i++)
                    {
                        if (_Icons[i] != null)
                        {
                            repaint = true;
                            nbTries = 0;
                            while (repaint && nbTries < 10)
                            {
                                try
                                {
                                    System.Drawing.Size _Size = _Icons[i].Size;
                                    // The aspect ratio used for shrinking is the first image's,
                                    // for every image.
                                    if (_Size.Height > _Rectangle.Height)
                                    {
                                        _Size = new System.Drawing.Size((int)((float)_Rectangle.Height * ((float)_Icons[0].Size.Width / (float)_Icons[0].Size.Height)), _Rectangle.Height);
                                    }
                                    if (_Size.Width > _Rectangle.Width)
                                    {
                                        _Size = new System.Drawing.Size(_Rectangle.Width, (int)((float)_Rectangle.Width * ((float)_Icons[0].Size.Height / (float)_Icons[0].Size.Width)));
                                    }

                                    System.Drawing.Point pos = new System.Drawing.Point();
                                    pos.X = _Rectangle.X + (width / 2) + (width * i) - (_Size.Width / 2);
                                    pos.Y = _Rectangle.Y + (maxHeight / 2) - (_Size.Height / 2);
                                    _gfx.DrawImage(_Icons[i], new System.Drawing.Rectangle(pos, _Size));
                                    
                                    repaint = false;
                                }
                                catch (InvalidOperationException)
                                {
                                    nbTries++;
                                    repaint = true;
                                }
                                catch (Exception _Ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, _Ex);
                                    repaint = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Draws a cell value according to its type: a string, an array of strings as several
        /// lines, or an array of images; any other type, including a single Image, and null draw
        /// nothing. Offline rows get gray text, others black.
        /// </summary>
        private void DrawCell(Graphics _gfx, object _Value, RenlaNix.CIPRemoteConstants.ColumnAlign _Align, Rectangle _CellBounds, bool _IsOffline)
        {
            System.Drawing.SolidBrush drawBrush = null;
            try
            {
                if (_Value != null)
                {
                    if (_IsOffline)
                    {
                        drawBrush = new System.Drawing.SolidBrush(Color.FromArgb(255, 100, 100, 100));
                    }
                    else
                    {
                        drawBrush = new System.Drawing.SolidBrush(Color.FromArgb(255, 0, 0, 0));
                    }

                    if (_Value is string)
                    {
                        DrawStringInRectangle(_gfx, (string)_Value, _Align, drawBrush, _CellBounds);
                    }
                    else if (_Value is string[])
                    {
                        DrawStringsInRectangle(_gfx, (string[])_Value, _Align, drawBrush, _CellBounds);
                    }
                    else if (_Value is System.Drawing.Image[])
                    {
                        DrawImagesInRectangle(_gfx, (System.Drawing.Image[])_Value, _CellBounds);
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                if (drawBrush != null)
                {
                    drawBrush.Dispose();
                    drawBrush = null;
                }
            }
        }

        /// <summary>
        /// Draws the before or after drop marker: a 2 pixel line between the points, shifted by the
        /// scroll offset, with filled arrowheads 8 pixels long at both ends pointing inward.
        /// </summary>
        private void DrawHightLightTraker(Graphics _gfx, Point _P1, Point _P2)
        {
            try
            {
                _gfx.SmoothingMode = SmoothingMode.AntiAlias;
                _gfx.DrawLine(new System.Drawing.Pen(Color.Black, 2), new System.Drawing.Point(_P1.X + HScrollOffsetInPixel, _P1.Y), new System.Drawing.Point(_P2.X + HScrollOffsetInPixel, _P2.Y));
                _gfx.FillPolygon(System.Drawing.Brushes.Black, new System.Drawing.Point[] { new System.Drawing.Point(_P1.X + 8 + HScrollOffsetInPixel, _P1.Y), new System.Drawing.Point(_P1.X + HScrollOffsetInPixel, _P1.Y - 4), new System.Drawing.Point(_P1.X + HScrollOffsetInPixel, _P1.Y + 4) });
                _gfx.FillPolygon(System.Drawing.Brushes.Black, new System.Drawing.Point[] { new System.Drawing.Point(_P2.X - 8 + HScrollOffsetInPixel, _P2.Y), new System.Drawing.Point(_P2.X + HScrollOffsetInPixel, _P2.Y - 4), new System.Drawing.Point(_P2.X + HScrollOffsetInPixel, _P2.Y + 4) });
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Asks for the page at the new position unless VScrollEventEnable is off.
        /// </summary>
        private void vScroll_TrackPositionChanged(int _Position)
        {
            try
            {
                if (m_VScrollEventEnable == true)
                {
                    AskForData();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Sets the horizontal range from the row width, plus s_LevelDecal when a child is
        /// expanded. Narrower than the view gives a single track; otherwise tracks are rounded up,
        /// e.g. 1250 pixels at 50 per step give 25 tracks with 12 shown for a 600 pixel view.
        /// </summary>
        private void CheckHorizontalPositionValues()
        {
            try
            {
                int maxWidth = m_MaxRowWidth;

                if (m_OneChildExpand == true)
                {
                    maxWidth += s_LevelDecal;
                }

                if (maxWidth < m_TotalGridWidth)
                {
                    this.hScroll.NbTrackMax = 1;
                }
                else
                {
                    hScroll.NbTrackMax = (int)decimal.Ceiling(((decimal)maxWidth / hScroll.NbPixelsToStep));
                    hScroll.NbTrackToDisplay = (int)decimal.Ceiling(((decimal)m_TotalGridWidth / hScroll.NbPixelsToStep));
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Converts the track into a pixel offset, e.g. track 3 at 50 pixels per step gives -150;
        /// the setter moves the headers and queues a repaint.
        /// </summary>
        private void hScroll_TrackPositionChanged(int _Position)
        {
            try
            {
                HScrollOffsetInPixel = -(hScroll.TrackPosition) * (int)hScroll.NbPixelsToStep;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Asks the host for the page at the scroll position, as absolute first element and count;
        /// nothing happens when no handler is attached.
        /// </summary>
        private void AskForData()
        {
            try
            {
                if (TableValueNeeded != null)
                {
                    TableValueNeeded(vScroll.TrackPosition * NbElemByRow, NbRowDisplayed);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            RaiseDrag(e, false);
        }

        /// <summary>
        /// After the drop has been passed on, the drag-leave handling clears the drop marker.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            RaiseDrag(e, true);
            OnDragLeave(e);
        }

        /// <summary>
        /// Hands the drag over or the drop on the row under the pointer to the host (DragOver, DragDrop) with the objects
        /// that the drag and drop manager holds for the drag; the host's effect and highlight are kept for the drag over.
        /// </summary>
        private void RaiseDrag(DragEventArgs e, bool _Drop)
        {
            // Refused by default: the effect stays None when the drag and drop manager holds no
            // data for this drag.
            try
            {
                CExchangeObjects objects;
                e.Effect = DragDropEffects.None;
                if (!DragDropManager.CDragDropManager.Instance.GetData(e, out objects, false))
                    return;
                int row, levelHeader;
                Types.GridElementType elementType;
                GetRowIndexOrLevelHeaderFromPosition(PointToClient(new Point(e.X, e.Y)), out row, out levelHeader, out elementType);
                // A pointer on a header or below the last row counts as not on a row; the event
                // then carries Id -1 and type None.
                bool onRow = levelHeader == Int32.MaxValue && m_RowData != null && row < m_RowData.Count;
                DragEventArg arg = new DragEventArg(onRow ? m_RowData[row].Id : -1, onRow ? m_RowData[row].Type : Types.GridElementType.None, m_HighlightMode, objects, e);
                if (_Drop)
                {
                    if (DragDrop != null)
                        DragDrop(arg);
                    // On a drop the handler gets the last highlight mode and the effect is not
                    // changed.
                    return;
                }
                if (DragOver != null)
                    DragOver(arg);
                // The handler's effect and highlight are kept so OnPaint can draw the marker over
                // that row.
                e.Effect = arg.DragDropEffects;
                m_HighlightMode = arg.HighlightMode;
                m_OldDragOverRowIndex = onRow ? row : -1;
                EnqueueRefreshRequest(RefreshOperation.Invalidate);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Hides the drop marker and repaints.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            try
            {
                m_HighlightMode = eHighlightMode.None;
                m_OldDragOverRowIndex = -1;
                EnqueueRefreshRequest(RefreshOperation.Invalidate);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Handles a mouse press on the mouse worker thread. A filter header that takes the press
        /// ends the handling; otherwise filter focus is dropped and the pointer is hit-tested: on a
        /// father's plus/minus area the row is expanded or collapsed, on any other row RowMouseDown
        /// is raised, a left press on a header is remembered for a later move, resize or sort, a
        /// right press raises HeaderRightClick, and a press on empty space raises VacuumClick.
        /// </summary>
        protected void DoOnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            bool FilterButtonDown = false;
            RenlaNix.CIPRemoteConstants.GridElementType elementType = RenlaNix.CIPRemoteConstants.GridElementType.Element;
            try
            {
                m_LastMouseDownPosition = e.Location;

                // if mouse down on filter
                if ((m_CurrentMovingCol == null) && (m_CurrentResizingCol == null))
                {
                    // search in filters
                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        if (m_FilterHeaders[i].MouseDown(e, ModifierKeys) == true)
                        {
                            FilterButtonDown = true;
                            break;
                        }
                    }
                }

                if (!FilterButtonDown)
                {
                    SetFocusedFilter(null);

                    bool EventOnTable = true;
                    int RealRowIndex = Int32.MaxValue;
                    int ColumnIndex = Int32.MaxValue;
                    int LevelHeaderIndex = Int32.MaxValue;
                    bool endOfCol = false;
                    LanlaVo.Column column = null;
                    m_IsDoingDragAndDrop = false;

                    GetRowIndexOrLevelHeaderFromPosition(e.Location, out RealRowIndex, out LevelHeaderIndex, out elementType);

                    // on repere ou on a appuye
                    if (LevelHeaderIndex == Int32.MaxValue && m_RowData != null && RealRowIndex < m_RowData.Count)
                    {
                        m_LastMouseDownIsOnAHeader = false;
                        m_LastMouseDownOnAHeaderPosition = Point.Empty;
                        if (m_RowData[RealRowIndex].SonNumber != 0 && m_RowData[RealRowIndex].GetStatus(RowType.Father))
                        {
                            int locationX = e.X - HScrollOffsetInPixel;

                            // Plus/minus area of the row's level with the scroll offset removed:
                            // with s_LevelDecal equal to s_PlusMinusColumnWidth, level 1 gives 40
                            // < x < 60, where the icon is drawn.
                            if (locationX > s_LevelDecal * m_RowData[RealRowIndex].Level * 2 && locationX < s_LevelDecal * m_RowData[RealRowIndex].Level * 2 + s_PlusMinusColumnWidth)
                            {
                                if (m_RowData[RealRowIndex].GetStatus(RowType.Expended))
                                {
                                    if (RowUnExpended != null)
                                    {
                                        RowUnExpended(m_RowData[RealRowIndex].Id);
                                    }
                                }
                                else
                                {
                                    if (RowExpended != null)
                                    {
                                        RowExpended(m_RowData[RealRowIndex].Id);
                                    }
                                }
                                // A press on the plus/minus area only toggles the row and does not
                                // raise RowMouseDown.
                                EventOnTable = false;
                            }
                        }

                        if (EventOnTable)
                        {
                            if (RowMouseDown != null)
                            {
                                RowMouseDown(m_RowData[RealRowIndex].Id, ModifierKeys, e);
                            }
                        }
                    }
                    else if (LevelHeaderIndex != Int32.MaxValue && e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        m_LastMouseDownIsOnAHeader = true;
                        GetColumnFromPositionAndLevel(e.Location, LevelHeaderIndex, elementType, out ColumnIndex, out column, out endOfCol);
                        m_LastMouseDownOnAHeaderPosition = e.Location;
                        m_LastMouseDownColumn = column;
                        // The pressed column's index is the starting destination of a move until a
                        // paint recomputes it.
                        m_CurrentMovingColDestination = ColumnIndex;
                    }
                    else if (LevelHeaderIndex != Int32.MaxValue && e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        GetColumnFromPositionAndLevel(e.Location, LevelHeaderIndex, elementType, out ColumnIndex, out column, out endOfCol);
                        if (HeaderRightClick != null)
                        {
                            HeaderRightClick(e, LevelHeaderIndex, elementType, column);
                        }
                    }
                    else
                    {
                        if (VacuumClick != null)
                        {
                            VacuumClick(this, e);
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Raises RowClick on the mouse worker thread for a click on a row below the top header,
        /// unless a filter header took the click; clicks in the top header are left to the filter
        /// headers and the press and release logic.
        /// </summary>
        protected void DoOnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            bool FilterButtonClick = false;
            try
            {
                // filter button click
                if ((m_CurrentMovingCol == null) && (m_CurrentResizingCol == null) && (m_FilterHeaders != null))
                {
                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        if (m_FilterHeaders[i].Click(e, ModifierKeys) == true)
                        {
                            FilterButtonClick = true;
                            break;
                        }
                    }
                }

                // following code only if mouse doesn't press a filter button
                if (!FilterButtonClick)
                {
                    SetFocusedFilter(null);

                    if (e.Y > m_FirstColumnHeaderHeight)
                    {
                        int RealRowIndex = Int32.MaxValue;
                        int LevelHeaderIndex = Int32.MaxValue;
                        Types.GridElementType elementType = Types.GridElementType.Element;

                        GetRowIndexOrLevelHeaderFromPosition(e.Location, out RealRowIndex, out LevelHeaderIndex, out elementType);

                        if (LevelHeaderIndex == Int32.MaxValue && m_RowData != null && RealRowIndex < m_RowData.Count)
                        {
                            if (RowClick != null)
                            {
                                RowClick(m_RowData[RealRowIndex].Id, ModifierKeys, e);
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Raises RowDoubleClick for a double click on a row below the top header; header strips
        /// and empty space give no event.
        /// </summary>
        protected void DoOnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Y > m_FirstColumnHeaderHeight)
                {
                    int realRowIndex = Int32.MaxValue;
                    int levelHeaderIndex = Int32.MaxValue;
                    Types.GridElementType elementType = Types.GridElementType.Element;

                    GetRowIndexOrLevelHeaderFromPosition(e.Location, out realRowIndex, out levelHeaderIndex, out elementType);

                    if (levelHeaderIndex == Int32.MaxValue && realRowIndex < m_RowData.Count)
                    {
                        if (RowDoubleClick != null)
                        {
                            RowDoubleClick(m_RowData[realRowIndex].Id, ModifierKeys, e);
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Handles pointer moves, called directly on the UI thread. A filter header that is
        /// pressed, reacts to the move or has a click zone under the pointer stops further
        /// handling. With the left button held it updates a resize in progress, starts a resize
        /// when the pointer is on a column's right edge after a header press, starts a move when a
        /// header press moves on the same movable column, and starts a drag and drop when a row
        /// press moves more than 10 pixels. The cursor is then set to match.
        /// </summary>
        protected void DoOnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            bool Changecursor = false;
            bool FilterButtonDown = false;

            try
            {
                // mouse move on filter
                if ((m_CurrentMovingCol == null) && (m_CurrentResizingCol == null))
                {
                    // search if mouse is down on a filterHeader
                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        // if a filter is down and mouse move on another filter
                        // we need to receive the mousemove event
                        if (m_FilterHeaders[i].MouseDownPressed == true)
                        {
                            m_FilterHeaders[i].MouseMove(e);
                            FilterButtonDown = true;
                            break;
                        }
                    }

                    // if we didn't find a previously pressed filter
                    if (!FilterButtonDown)
                    {
                        for (int i = 0; i < m_FilterHeaders.Count; i++)
                        {
                            if (m_FilterHeaders[i].MouseDownPressed == true)
                            {
                                m_FilterHeaders[i].MouseMove(e);
                                FilterButtonDown = true;
                                break;
                            }
                        }
                    }
                    // if we didn't find a previously pressed filter
                    if (!FilterButtonDown)
                    {
                        for (int i = 0; i < m_FilterHeaders.Count; i++)
                        {
                            if (m_FilterHeaders[i].MouseMove(e) || m_FilterHeaders[i].IsMouseOnAClickZone(e))
                            {
                                FilterButtonDown = true;
                                break;
                            }
                        }
                    }
                }

                // following code only if mouse doesn't press a filter button
                if (!FilterButtonDown)
                {
                    if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (m_AllowMoveColumn))
                    {
                        if ((m_CurrentResizingCol != null) || (m_CurrentMovingCol != null))
                        {
                            if (m_CurrentResizingCol != null)
                            {
                                int offset = 0;
                                if (m_CurrentResizingCol.Level == 0)
                                {
                                    // At level 0 the new width runs from the column's left edge to
                                    // the pointer and never goes below the minimum: Position 100
                                    // and pointer 103 with a minimum of 20 give 20. Sub-level
                                    // widths only take off the scroll offset and are not clamped
                                    // here.
                                    offset = e.X - m_CurrentResizingCol.Position;
                                    int min = GetMinColumnWidth(0);
                                    if (offset < min)
                                    {
                                        offset = min;
                                    }
                                }
                                else
                                {
                                    offset = e.X - m_CurrentResizingCol.Position - HScrollOffsetInPixel;
                                }
                                m_CurrentResizingCol.Width = offset;
                                Changecursor = true;
                            }
                            // The repaint shows the guide line or moved column at the new pointer
                            // position.
                            EnqueueRefreshRequest(RefreshOperation.Invalidate);
                        }
                    }

                    if ((m_CurrentResizingCol == null) && (m_CurrentMovingCol == null))
                    {
                        int ColumnIndex = Int32.MaxValue;
                        int RealRowIndex = Int32.MaxValue;
                        int LevelHeaderIndex = Int32.MaxValue;
                        bool endOfCol = false;
                        LanlaVo.Column column = null;
                        Types.GridElementType elementType = Types.GridElementType.Element;

                        GetRowIndexOrLevelHeaderFromPosition(e.Location, out RealRowIndex, out LevelHeaderIndex, out elementType);

                        if (LevelHeaderIndex != Int32.MaxValue)
                        {
                            GetColumnFromPositionAndLevel(e.Location, LevelHeaderIndex, elementType, out ColumnIndex, out column, out endOfCol);

                            if (column != null)
                            {
                                if (endOfCol)
                                {
                                    Changecursor = true;
                                    // A resize only starts from a press that landed in a header,
                                    // so dragging across an edge from a row does nothing.
                                    if (e.Button == System.Windows.Forms.MouseButtons.Left && m_LastMouseDownIsOnAHeader && m_CurrentResizingCol == null)
                                    {
                                        m_CurrentResizingCol = column;

                                        if (e.Y > m_FirstColumnHeaderHeight)
                                        {
                                            // Snaps the guide to the row grid: y 75 with 20 pixel
                                            // rows and headers gives (55 / 20) × 20 + 20 = 60.
                                            m_CurrentColY = ((e.Y - m_ColumnHeaderHeight) / m_RowHeight) * (m_RowHeight) + m_ColumnHeaderHeight;
                                        }
                                        else
                                        {
                                            m_CurrentColY = 0;
                                        }

                                        // From the top header the guide spans the whole grid; from
                                        // a father row it covers the sons and their header;
                                        // otherwise just the strip.
                                        if (RealRowIndex == Int32.MaxValue)
                                        {
                                            m_CurrentColHeight = m_FirstColumnHeaderHeight + m_TotalGridHeight;
                                        }
                                        else if (m_RowData[RealRowIndex].SonNumber > 0)
                                        {
                                            m_CurrentColHeight = m_RowData[RealRowIndex].SonNumber * m_RowHeight + m_ColumnHeaderHeight;
                                        }
                                        else
                                        {
                                            m_CurrentColHeight = m_ColumnHeaderHeight - 2;
                                        }
                                    }
                                }
                                else if (e.Button == System.Windows.Forms.MouseButtons.Left && m_LastMouseDownIsOnAHeader && m_CurrentMovingCol == null)
                                {
                                    // A move needs the pointer to have left the press point and to
                                    // stay on the column that was pressed.
                                    if (m_LastMouseDownOnAHeaderPosition.X != e.X || m_LastMouseDownOnAHeaderPosition.Y != e.Y)
                                    {
                                        if (m_LastMouseDownColumn == column && column.IsMovable)
                                        {
                                            m_CurrentMovingCol = column;

                                            if (e.Y > m_FirstColumnHeaderHeight)
                                            {
                                                m_CurrentColY = ((e.Y - m_ColumnHeaderHeight) / m_RowHeight) * m_RowHeight + m_ColumnHeaderHeight;
                                            }
                                            else
                                            {
                                                m_CurrentColY = 0;
                                            }
                                            if (m_CurrentMovingCol.Level == 0)
                                            {
                                                m_CurrentMovingColOffset = new Point(e.X - m_CurrentMovingCol.Position, e.Y - (m_CurrentMovingCol.Level * m_ColumnHeaderHeight));
                                            }
                                            else
                                            {
                                                m_CurrentMovingColOffset = new Point(e.X - m_CurrentMovingCol.Position - HScrollOffsetInPixel, e.Y - (m_CurrentMovingCol.Level * m_ColumnHeaderHeight));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!m_IsDoingDragAndDrop && m_RowData != null && !m_LastMouseDownIsOnAHeader)
                        {
                            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                            {
                                // More than 10 pixels in either direction from the press starts a
                                // drag and drop, asked of the host through DragDropAsked.
                                if ((e.Location.X > m_LastMouseDownPosition.X + 10 || e.Location.X < m_LastMouseDownPosition.X - 10) ||
                                        (e.Location.Y > m_LastMouseDownPosition.Y + 10 || e.Location.Y < m_LastMouseDownPosition.Y - 10))
                                {
                                    if (m_IsDoingDragAndDrop == false)
                                    {
                                        m_IsDoingDragAndDrop = true;
                                        if (DragDropAsked != null)
                                        {
                                            DragDropAsked();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (Changecursor && (m_AllowMoveColumn))
                {
                    this.Cursor = (Cursors.SizeWE);
                }
                else if (this.Cursor != Cursors.Default && this.IsHandleCreated)
                {
                    // When not on an edge or resizing, a cursor left in another shape is reset
                    // later on the UI thread.
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(SetDefaultCursor));
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Handles a mouse release on the mouse worker thread. A pressed filter header or one that
        /// takes the release ends the handling. Otherwise a resize in progress is reported through
        /// ColumnResized and the widths and bitmaps are rebuilt; a move is reported through
        /// ColumnMoved and applied to the local column list; a header click toggles the sort
        /// through ColumnSorted; and a release on a row raises RowMouseUp.
        /// </summary>
        protected void DoOnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            bool FilterButtonUp = false;
            try
            {
                // mouse up on filter
                if ((m_CurrentMovingCol == null) && (m_CurrentResizingCol == null))
                {
                    // first if a previously pressed filter
                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                    {
                        // if a previously pressed filter
                        if (m_FilterHeaders[i].MouseDownPressed == true)
                        {
                            m_FilterHeaders[i].MouseUp(e);
                            FilterButtonUp = true;
                            break;
                        }
                    }

                    if (!FilterButtonUp)
                    {
                        for (int i = 0; i < m_FilterHeaders.Count; i++)
                        {
                            if (m_FilterHeaders[i].MouseUp(e) == true)
                            {
                                FilterButtonUp = true;
                                break;
                            }
                        }
                    }
                }

                // following code only if mouse doesn't press a filter button
                if (!FilterButtonUp)
                {
                    SetFocusedFilter(null);

                    int LevelHeaderIndex = Int32.MaxValue;
                    int RealRowIndex = Int32.MaxValue;
                    Types.GridElementType elementType = Types.GridElementType.Element;
                    m_IsDoingDragAndDrop = false;
                     
                    if (m_CurrentResizingCol != null)
                    {
                        if (ColumnResized != null)
                        {
                            ColumnResized(m_CurrentResizingCol.Level, m_CurrentResizingCol.Name, m_CurrentResizingCol.Width);
                        }

                        m_CurrentResizingCol = null;
                        // The finished width changes the row width, so headers and data are
                        // rebuilt with it.
                        ComputeMaxRowWidth();

                        EnqueueRefreshRequest(RefreshOperation.CreateHeaderBitmap);
                        EnqueueRefreshRequest(RefreshOperation.CreateDataBitmap);
                    }
                    else if (m_CurrentMovingCol != null)
                    {
                        if (ColumnMoved != null)
                        {
                            ColumnMoved(m_CurrentMovingCol.Level, m_CurrentMovingCol.Name, m_CurrentMovingColDestination);
                        }

                        ListColumn columns = GetListColumn(m_CurrentMovingCol.Level, m_CurrentMovingCol.Type);
                        if (columns != null)
                        {
                            // Remove then insert at the destination, which OnPaint already lowered
                            // for this removal.
                            columns.Remove(m_CurrentMovingCol);
                            columns.Insert(m_CurrentMovingColDestination, m_CurrentMovingCol);
                            m_CurrentMovingCol = null;
                        }

                        EnqueueRefreshRequest(RefreshOperation.CreateHeaderBitmap);
                        EnqueueRefreshRequest(RefreshOperation.CreateDataBitmap);
                    }
                    else if (m_LastMouseDownIsOnAHeader)
                    {
                        {
                            if (m_LastMouseDownColumn.IsSortable)
                            {
                                GetRowIndexOrLevelHeaderFromPosition(e.Location, out RealRowIndex, out LevelHeaderIndex, out elementType);
                                // Ascending switches to descending; any other order, including
                                // none, switches to ascending.
                                if (m_LastMouseDownColumn.Order == RenlaNix.CIPRemoteConstants.ColumnOrder.Ascending)
                                {
                                    ColumnSorted(LevelHeaderIndex, elementType, m_LastMouseDownColumn.Name, RenlaNix.CIPRemoteConstants.ColumnOrder.Descending);
                                }
                                else
                                {
                                    ColumnSorted(LevelHeaderIndex, elementType, m_LastMouseDownColumn.Name, RenlaNix.CIPRemoteConstants.ColumnOrder.Ascending);
                                }
                            }
                        }
                    }
                    else if (RowMouseUp != null && m_RowData != null)
                    {
                        GetRowIndexOrLevelHeaderFromPosition(e.Location, out RealRowIndex, out LevelHeaderIndex, out elementType);
                        if (LevelHeaderIndex == Int32.MaxValue && RealRowIndex < m_RowData.Count)
                        {
                            RowMouseUp(m_RowData[RealRowIndex].Id, ModifierKeys, e);
                        }
                    }

                    // Has an effect only when the row width or height changed, such as after a
                    // resize.
                    EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                }
                // The header press ends with any release, even one a filter header took.
                m_LastMouseDownIsOnAHeader = false;
                m_LastMouseDownOnAHeaderPosition = Point.Empty;

                if (this.Cursor != Cursors.Default && this.IsHandleCreated)
                {
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(SetDefaultCursor));
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Run on the UI thread through BeginInvoke.
        /// </summary>
        private void SetDefaultCursor()
        {
            try
            {
                this.Cursor = Cursors.Default;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Ctrl with the wheel zooms the row height; a plain wheel does nothing here, since
        /// PreFilterMessage hands it to the vertical bar. The step is 5 pixels times (|Delta mod
        /// 120| + 1), so a standard notch of 120 moves 5 pixels: 20 becomes 15 for a negative
        /// delta. Heights stay between 10 and 100 in flat mode and 60 and 186 in thumbnail mode. If
        /// more rows now fit, the host is asked for them, and the row count is set again to reset
        /// the vertical range.
        /// </summary>
        protected void DoOnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int maxSize = 100;
                int minSize = 10;
                int oldTrackMax = RowCount;

                int coefZoom = e.Delta % 120;
                if (coefZoom < 0)
                {
                    coefZoom = -coefZoom;
                }

                coefZoom++;

                if (m_DisplayMode == DataGridDisplayMode.Thumbnail)
                {
                    maxSize = 186;
                    minSize = 60;
                }

                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    int oldNbRowDisplayed = NbRowDisplayed;
                    if (e.Delta < 0)
                    {
                        if (RowHeight - (coefZoom * 5) >= minSize)
                        {
                            RowHeight -= (coefZoom * 5);
                        }
                        else
                        {
                            RowHeight = minSize;
                        }
                    }
                    else
                    {
                        if (RowHeight + (coefZoom * 5) < maxSize)
                        {
                            RowHeight += (coefZoom * 5);
                        }
                        else
                        {
                            RowHeight = maxSize;
                        }
                    }

                    //On reprepare les datas dans le cas où on augmente l'affichage d'une ligne a la volée
                    if (oldNbRowDisplayed < NbRowDisplayed)
                    {
                        if (TableValueNeeded != null)
                        {
                            TableValueNeeded(FirstRowDisplayed, NbRowDisplayed);
                        }
                    }

                    RowCount = oldTrackMax;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Up and Down arrows (key codes 38 and 40) are passed on once per key down with count 1.
        /// Any other key except Ctrl (17) is handled at once and then repeated every 150 ms by the
        /// timer with the most recent event until key up.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            try
            {
                if (e.KeyValue == 38 || e.KeyValue == 40)
                {
                    doPressOnKey(e, 1);
                }
                else if (e.KeyValue != 17)
                {
                    if (!m_TimerKeyDown.Enabled)
                    {
                        m_KeyEventArgs = e;

                        if (m_TimerKeyDown.Interval != 150)
                        {
                            m_TimerKeyDown.Interval = 150;
                        }
                        m_TimerKeyDown.Start();
                        doPressOnKey(e, 1);
                    }
                    else
                    {
                        // While the timer runs, only the event to be replayed is updated, so
                        // holding a second key switches the repeat to it.
                        m_KeyEventArgs = e;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Typed characters go only to the focused filter header, if any; the base handler is not
        /// called.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                for (int i = 0; i < m_FilterHeaders.Count; i++)
                {
                    if (m_FilterHeaders[i].Focused == true)
                    {
                        m_FilterHeaders[i].KeyPress(e, ModifierKeys);
                        break;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Stops the key repeat.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            try
            {
                if (m_TimerKeyDown.Enabled)
                {
                    m_TimerKeyDown.Stop();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Leaving the control stops the key repeat and takes focus from filter headers.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            try
            {
                base.OnLeave(e);

                if (m_TimerKeyDown != null && m_TimerKeyDown.Enabled)
                {
                    m_TimerKeyDown.Stop();
                }

                SetFocusedFilter(null);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (m_TimerKeyDown != null)
                {
                    if (m_TimerKeyDown.Enabled)
                    {
                        m_TimerKeyDown.Stop();
                    }

                    SetFocusedFilter(null);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Replays the held key with a count of 3 instead of 1.
        /// </summary>
        private void m_TimerKeyDown_Tick(object sender, EventArgs e)
        {
            try
            {
                doPressOnKey(m_KeyEventArgs, 3);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// In flat mode Right expands and Left collapses the cursor row when it is a father in the
        /// other state; otherwise Right and Left scroll horizontally by one step, held within the
        /// range. Nothing happens for these keys when no row has the cursor. The key and count are
        /// then passed to KeyPress handlers in every case.
        /// </summary>
        private void doPressOnKey(KeyEventArgs _Keys, int _Nb)
        {
            try
            {
                if (m_DisplayMode == DataGridDisplayMode.Flat)
                {
                    if (_Keys.KeyValue == 39 || _Keys.KeyValue == 37)
                    {
                        int cursorRowIndex = GetCursorRowIndex();
                        if (cursorRowIndex < m_RowData.Count)
                        {
                            if (m_RowData[cursorRowIndex].GetStatus(RowType.Father) && _Keys.KeyValue == 39 && !m_RowData[cursorRowIndex].GetStatus(RowType.Expended))
                            {
                                if (RowExpended != null)
                                {
                                    RowExpended(m_RowData[cursorRowIndex].Id);
                                }
                            }
                            else if (m_RowData[cursorRowIndex].GetStatus(RowType.Father) && _Keys.KeyValue == 37 && m_RowData[cursorRowIndex].GetStatus(RowType.Expended))
                            {
                                if (RowUnExpended != null)
                                {
                                    RowUnExpended(m_RowData[cursorRowIndex].Id);
                                }
                            }
                            else if (_Keys.KeyValue == 39)
                            {
                                if (hScroll.TrackPosition + hScroll.NbTracksToStep < hScroll.NbTrackMax)
                                {
                                    hScroll.SetValue(hScroll.TrackPosition + hScroll.NbTracksToStep);
                                }
                                else
                                {
                                    hScroll.SetValue(hScroll.NbTrackMax);
                                }
                                EnqueueRefreshRequest(RefreshOperation.Invalidate);
                            }
                            else if (_Keys.KeyValue == 37)
                            {
                                if (hScroll.TrackPosition - hScroll.NbTracksToStep > 0)
                                {
                                    hScroll.SetValue(hScroll.TrackPosition - hScroll.NbTracksToStep);
                                }
                                else
                                {
                                    hScroll.SetValue(0);
                                }
                                EnqueueRefreshRequest(RefreshOperation.Invalidate);
                            }
                        }
                    }
                }

                if (KeyPress != null)
                {
                    KeyPress(_Keys, _Nb);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Finds a page row's rectangle in control coordinates for the drop marker: the top header
        /// height, plus a row height for each earlier row, plus one more for each earlier expanded
        /// father. Row 2 after an expanded row 0 with a 40 pixel top header and 20 pixel rows is at
        /// 40 + 20 + 20 + 20 = 100. An index past the page gives the last row's position.
        /// </summary>
        private Rectangle GetRowRectangle(int _RowIndex)
        {
            Rectangle rowRect = Rectangle.Empty;
            int totalHeight = m_FirstColumnHeaderHeight;

            try
            {
                if (m_RowData != null)
                {
                    for (int i = 0; i < m_RowData.Count - 1 && i < _RowIndex; i++)
                    {
                        totalHeight += m_RowHeight;
                        if (m_RowData[i].GetStatus(RowType.Father) && m_RowData[i].GetStatus(RowType.Expended))
                        {
                            totalHeight += m_RowHeight;
                        }
                    }

                    rowRect = new Rectangle(0, totalHeight, m_MaxRowWidth, m_RowHeight);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return (rowRect);
        }
        
        /// <summary>
        /// Finds the column under x on a header of the given level and type. x loses the scroll
        /// offset, and the search starts after the level's indent and plus/minus column, walking
        /// shown columns by width; the first whose right edge plus 6 pixels is past x wins, and the
        /// result says whether x is within 6 pixels of that edge. With the start at 20 and widths
        /// 100 and 80, x = 118 gives column 0 at its edge. Nothing is searched unless the level is
        /// below the list's column count.
        /// </summary>
        private void GetColumnFromPositionAndLevel(Point _Pos, int _Level, RenlaNix.CIPRemoteConstants.GridElementType _LevelHeaderType, out int _ColumnIndex, out LanlaVo.Column _Column, out bool _EndOfCol)
        {
            _Column = null;
            _ColumnIndex = Int32.MaxValue;
            int ColumnIndex = Int32.MaxValue;
            _EndOfCol = false;

            try
            {
                int positionX = _Pos.X - this.HScrollOffsetInPixel;
                ColumnIndex = Int32.MaxValue;
                ListColumn columns = GetListColumn(_Level, _LevelHeaderType);
                if (columns != null && (_Level < columns.Count))
                {
                    int level = _Level * (s_PlusMinusColumnWidth + s_LevelDecal);
                    int offset = level + (columns.IsLastLevel ? 0 : s_PlusMinusColumnWidth);
                    int relativePosition = 0;

                    if (_Pos.X >= level && _Pos.X >= offset)
                    {
                        for (int i = 0; i < columns.Count; i++)
                        {
                            if ((columns[i].IsSpecialThumbnailColumn == false)
                                && (columns[i].Visible == true)
                                && m_ControlView != null && m_ControlView.Modele != null
                                && (!(m_ControlView.Modele.IsBadColumnBin(columns[i]))))
                            {
                                relativePosition += columns[i].Width;

                                if (positionX < offset + relativePosition + s_ResizeColumnSensibility)
                                {
                                    if (positionX < offset + relativePosition + s_ResizeColumnSensibility && positionX > offset + relativePosition - s_ResizeColumnSensibility)
                                    {
                                        _EndOfCol = true;
                                    }
                                    ColumnIndex = i;
                                    _Column = columns[i];
                                    break;
                                }
                            }
                        }
                    }

                    if (ColumnIndex < columns.Count)
                    {
                        _ColumnIndex = ColumnIndex;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Hit test that follows the painting of the data bitmap: above it the top header (level 0,
        /// Element); in flat mode the rows, with a header strip above a first row that is not at
        /// level 0 and one under every expanded father; in thumbnail mode the tiles. The index that
        /// is not hit stays Int32.MaxValue.
        /// </summary>
        private void GetRowIndexOrLevelHeaderFromPosition(Point _Pos, out int _RowIndex, out int _LevelHeaderIndex, out Types.GridElementType _ElementType)
        {
            // These defaults mean nothing was hit; callers also check the row against the page
            // size.
            _RowIndex = Int32.MaxValue;
            _LevelHeaderIndex = Int32.MaxValue;
            _ElementType = Types.GridElementType.Element;

            try
            {
                if (_Pos.Y < m_FirstColumnHeaderHeight)
                {
                    _LevelHeaderIndex = 0;
                }
                else if (m_RowData != null && m_RowHeight > 0)
                {
                    int y = _Pos.Y - m_FirstColumnHeaderHeight;
                    if (m_DisplayMode == DataGridDisplayMode.Thumbnail)
                    {
                        // Thumbnail tiles are found by cell: with 100 pixel cells and 6 per row, a
                        // point 130 pixels right and 250 below the header is column 1 of row 2,
                        // element 13.
                        int column = (_Pos.X - HScrollOffsetInPixel) / m_RowHeight;
                        if (_Pos.X >= HScrollOffsetInPixel && column < NbElemByRow)
                        {
                            _RowIndex = (y / m_RowHeight) * NbElemByRow + column;
                        }
                    }
                    else
                    {
                        // Walks the rows with the same layout as CreateDataBitmap: a header strip
                        // before a first row that is a child, one row height per row, and a header
                        // strip after each expanded row.
                        int top = 0;
                        for (int i = 0; i < m_RowData.Count && top <= y; i++)
                        {
                            if (i == 0 && m_RowData[0].Level != 0)
                            {
                                if (y < top + m_ColumnHeaderHeight)
                                {
                                    _LevelHeaderIndex = m_RowData[0].Level;
                                    _ElementType = m_RowData[0].Type;
                                    break;
                                }
                                top += m_ColumnHeaderHeight;
                            }
                            if (y < top + m_RowHeight)
                            {
                                _RowIndex = i;
                                break;
                            }
                            top += m_RowHeight;
                            if (m_RowData[i].GetStatus(RowType.Expended))
                            {
                                if (y < top + m_ColumnHeaderHeight)
                                {
                                    _LevelHeaderIndex = m_RowData[i].Level + 1;
                                    _ElementType = m_RowData[i].SonType;
                                    break;
                                }
                                top += m_ColumnHeaderHeight;
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>The filter header that has the focus, or null.</summary>
        internal FilterHeader FocusedFilter
        {
            // Returns the first focused header found.
            get { return m_FilterHeaders == null ? null : m_FilterHeaders.Find(f => f.Focused); }
        }

        /// <summary>
        /// Page index of the first row marked as cursor, Int32.MaxValue when none.
        /// </summary>
        private int GetCursorRowIndex()
        {
            int cursorRowIndex = Int32.MaxValue;
            try
            {
                for (int i = 0; i < m_RowData.Count; i++)
                {
                    if (m_RowData[i].GetStatus(RowType.Cursor))
                    {
                        cursorRowIndex = i;
                        break;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return (cursorRowIndex);
        }

        /// <summary>
        /// Lets PreFilterMessage feed a retargeted message to this control's protected WndProc.
        /// </summary>
        public void AddWndProc(ref Message m)
        {
            try
            {
                WndProc(ref m);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// At level 0 the type is ignored and the Element list is returned, so every level-0 lookup
        /// gets the same list; other levels are looked up by level and type. Null when no column
        /// lists are set or on error.
        /// </summary>
        private ListColumn GetListColumn(int _Level, RenlaNix.CIPRemoteConstants.GridElementType _ElementType)
        {
            ListColumn column = null;

            try
            {
                if (_Level == 0)
                {
                    _ElementType = RenlaNix.CIPRemoteConstants.GridElementType.Element;
                }

                if (m_ColumnList != null)
                {
                    column = m_ColumnList.Get(_Level, _ElementType);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return (column);
        }

        /// <summary>
        /// Releases in order: scroll handlers, the message filter, both worker threads, and only
        /// then the shared headers, bitmaps, column and row lists under the bitmap lock, then the
        /// key timer and the host view reference. Clearing the row list also clears the list the
        /// host passed to SetDataTable. The parent form's Deactivate handler is removed even when
        /// not disposing, and the base class always gets Dispose in finally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing == true)
                {
                    if (vScroll != null)
                    {
                        vScroll.TrackPositionChanged -= new LorviDor.IpdScrollBar.IpdVScrollBar.TrackPositionChangedHandler(vScroll_TrackPositionChanged);
                    }
                    if (hScroll != null)
                    {
                        hScroll.TrackPositionChanged -= new LorviDor.IpdScrollBar.IpdHScrollBar.TrackPositionChangedHandler(hScroll_TrackPositionChanged);
                    }

                    Application.RemoveMessageFilter(this);

                    if (m_MouseEventThread != null)
                    {
                        CUtil.StopThread(m_MouseEventThread);
                        m_MouseEventThread = null;
                    }

                    if (m_RefreshThread != null)
                    {
                        CUtil.StopThread(m_RefreshThread);
                        m_RefreshThread = null;
                    }

                    //liberation des ressources qui ne peuvent pas se faire dans un Finalize sinon deadlocks formVision
                    lock (m_lockCreateDataBitmap)
                    {
                        #region destroy resources
                        try
                        {
                            if (m_FilterHeaders != null)
                            {
                                for (int i = 0; i < m_FilterHeaders.Count; i++)
                                {
                                    m_FilterHeaders[i].Destroy();
                                }

                                m_FilterHeaders.Clear();
                                m_FilterHeaders = null;
                            }
                        }
                        catch (Exception _Ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, _Ex);
                        }
                        #endregion

                        #region destroy previous background images
                        try
                        {
                            if (m_BackGrounds != null)
                            {
                                for (int i = 0; i < m_BackGrounds.Length; i++)
                                {
                                    if (m_BackGrounds[i] != null)
                                    {
                                        m_BackGrounds[i].Dispose();
                                        m_BackGrounds[i] = null;
                                    }
                                }
                            }

                            if (m_DataBitmap != null)
                            {
                                m_DataBitmap.Dispose();
                                m_DataBitmap = null;
                            }
                        }
                        catch (Exception _Ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, _Ex);
                        }
                        #endregion

                        #region destroy columns
                        if (m_ColumnList != null)
                        {
                            m_ColumnList.Clear();
                            m_ColumnList = null;
                        }
                        #endregion

                        #region destroy rows
                        if (m_RowData != null)
                        {
                            m_RowData.Clear();
                            m_RowData = null;
                        }
                        #endregion
                    }

                    #region destroy keytimer

                    if (m_TimerKeyDown != null)
                    {
                        m_TimerKeyDown.Tick -= new EventHandler(m_TimerKeyDown_Tick);
                        m_TimerKeyDown.Dispose();
                        m_TimerKeyDown = null;
                    }
                    #endregion

                    m_ControlView = null;
                }

                if (ParentForm != null)
                {
                    ParentForm.Deactivate -= new System.EventHandler(ParentForm_Deactivate);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Takes focus from the first focused header other than the given one, or from the first
        /// focused header when given null; it does not give focus to the given header. A repaint is
        /// queued when focus was taken or a header was given.
        /// </summary>
        internal void SetFocusedFilter(FilterHeader _FilterHeader)
        {
            bool FilterDestroyed = false;
            try
            {
                for (int i = 0; i < m_FilterHeaders.Count; i++)
                {
                    if (_FilterHeader == null || m_FilterHeaders[i] != _FilterHeader)
                    {
                        if (m_FilterHeaders[i].Focused == true)
                        {
                            m_FilterHeaders[i].Focused = false;
                            FilterDestroyed = true;
                            break;
                        }
                    }
                }

                if (FilterDestroyed || _FilterHeader != null)
                {
                    EnqueueRefreshRequest(RefreshOperation.Invalidate);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Application-wide filter for keys and the wheel. With filters shown, editing and
        /// navigation key downs for the grid or its bars go to the focused filter header and are
        /// swallowed; other key downs are retargeted to the grid and handled. Otherwise key downs
        /// and key ups for the grid or its bars are sent to the grid's WndProc and swallowed. A
        /// wheel turn over the host view goes to the grid when Ctrl is held and to the vertical bar
        /// otherwise.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                if (m.Msg == 0x0100 /*WM_KEYDOWN*/)
                {
                    if ((m.HWnd == this.Handle) || (m.HWnd == vScroll.Handle) || (m.HWnd == hScroll.Handle))
                    {
                        if (m_ShowFilters == true)
                        {
                            switch ((uint)(int)m.WParam)
                            {
                                case (int)Keys.Back:
                                case (int)Keys.Delete:
                                case (int)Keys.Space:
                                case (int)Keys.Home:
                                case (int)Keys.End:
                                case (int)Keys.Left:
                                case (int)Keys.Right:
                                case (int)Keys.Up:
                                case (int)Keys.Down:
                                case (int)Keys.Enter:
                                case (int)Keys.Escape:
                                    for (int i = 0; i < m_FilterHeaders.Count; i++)
                                    {
                                        if (m_FilterHeaders[i].Focused == true)
                                        {
                                            m_FilterHeaders[i].TreatSpecialKey((Keys)(int)m.WParam, ModifierKeys);
                                            return (true);
                                        }
                                    }
                                    break;
                            }

                            // Any other key down while filters are shown is handled by this
                            // control and false is returned.
                            m.HWnd = this.Handle;
                            this.AddWndProc(ref m);
                            return (false);
                        }
                    }
                }

                if (m.Msg == 0x0101 /* WM_KEYUP */ || m.Msg == 0x0100)
                {
                    Control c = Control.FromHandle(m.HWnd);
                    // Messages for the scroll bars are readdressed to the grid so its OnKeyDown
                    // and OnKeyUp see them whichever part has focus.
                    if ((m.HWnd == this.Handle) || (m.HWnd == vScroll.Handle) || (m.HWnd == hScroll.Handle))
                    {
                        m.HWnd = this.Handle;
                        this.AddWndProc(ref m);
                        return (true);
                    }
                }
                else if (m.Msg == WM_MOUSEWHEEL)
                {
                    // The pointer position is in this control's coordinates and is compared
                    // against the host view's location and size.
                    Point positionInControl = this.PointToClient(Control.MousePosition);
                    IpdGridView currentIpdDataGridView = m_ControlView as IpdGridView;

                    if (positionInControl.X > currentIpdDataGridView.Location.X && positionInControl.X < currentIpdDataGridView.Location.X + currentIpdDataGridView.Size.Width)
                    {
                        if (positionInControl.Y > currentIpdDataGridView.Location.Y && positionInControl.Y < currentIpdDataGridView.Location.Y + currentIpdDataGridView.Size.Height)
                        {
                            if (m.HWnd == this.Handle || m.HWnd == vScroll.Handle || m.HWnd == hScroll.Handle)
                            {
                                m.HWnd = vScroll.Handle;
                                // A Ctrl wheel goes through the grid's own message handling,
                                // ending in OnMouseWheel's zoom; otherwise the vertical bar
                                // scrolls.
                                if ((ModifierKeys & Keys.Control) == Keys.Control)
                                {
                                    this.AddWndProc(ref m);
                                }
                                else
                                {
                                    this.vScroll.AddWndProc(ref m);
                                }
                                return (true);
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return (false);
        }

        /// <summary>
        /// Standard Win32 mouse wheel message code.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// Matches by internal column Name, returning the first header found or null.
        /// </summary>
        private FilterHeader GetFilterFromColumn(LanlaVo.Column _Column)
        {
            FilterHeader header = null;
            try
            {
                for (int i = 0; i < m_FilterHeaders.Count; i++)
                {
                    if (m_FilterHeaders[i].AssociatedColumn.Name == _Column.Name)
                    {
                        header = m_FilterHeaders[i];
                        break;
                    }
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return (header);
        }

        /// <summary>
        /// Before notifying, BinChannel and MosUsName columns share their filter: in the same list,
        /// columns of the changed type get a copy of its filter data, and columns of the other of
        /// these two types get only its Recursive flag. FilterChanged is then raised with the
        /// changed column.
        /// </summary>
        public void RaiseFilterChanged(LanlaVo.Column _Column)
        {
            try
            {
                if (_Column.ColumnType == LanlaVo.ColumnType.BinChannel
                    || _Column.ColumnType == LanlaVo.ColumnType.MosUsName)
                {
                    ListColumn columns = this.GetListColumn(_Column.Level, _Column.Type);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        if (columns[i].ColumnType == _Column.ColumnType)
                        {
                            columns[i].FilterData = (FilterData)_Column.FilterData.Clone();
                        }
                        else if ((columns[i].ColumnType == LanlaVo.ColumnType.BinChannel)
                                || (columns[i].ColumnType == LanlaVo.ColumnType.MosUsName))
                        {
                            columns[i].FilterData.Recursive = _Column.FilterData.Recursive;
                        }
                    }
                }

                if (FilterChanged != null)
                {
                    FilterChanged(_Column);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        
        /// <summary>
        /// Passes the keyword refresh to every filter header.
        /// </summary>
        internal void RefreshKeywordFilter()
        {
            try
            {
                for (int i = 0; i < m_FilterHeaders.Count; i++)
                {
                    m_FilterHeaders[i].RefreshKeywordFilter();
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Publication of a keyword category makes the host view refresh everything; other element
        /// types are ignored.
        /// </summary>
        public void ElementPublished(Elements _type, int _id, int[] _groupIDs)
        {
            try
            {
                if (_type == Elements.KEYWORD_CATEGORY)
                {
                    m_ControlView.RefreshAll(false);
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Frees the backgrounds and the data bitmap under the bitmap lock. Later refresh requests
        /// are still handled, but backgrounds come back only through WakeUp, which forces a
        /// rebuild.
        /// </summary>
        public void Sleep()
        {
            try
            {
                lock (m_lockCreateDataBitmap)
                {
                    #region destroy previous background images
                    try
                    {
                        if (m_BackGrounds != null)
                        {
                            for (int i = 0; i < m_BackGrounds.Length; i++)
                            {
                                if (m_BackGrounds[i] != null)
                                {
                                    m_BackGrounds[i].Dispose();
                                    m_BackGrounds[i] = null;
                                }
                            }
                        }

                        if (m_DataBitmap != null)
                        {
                            m_DataBitmap.Dispose();
                            m_DataBitmap = null;
                        }
                    }
                    catch (Exception _Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, _Ex);
                    }
                    #endregion
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Setting the old width to -1 makes the size comparison fail, so the queued background
        /// request rebuilds backgrounds, headers and data.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                m_OldMaxRowWidth = -1;

                EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// While true, the refresh thread drops every operation it takes from the queue.
        /// </summary>
        private bool m_IsInDesktop = false;

        /// <summary>
        /// Sets the flag under the bitmap lock, so no data or background rebuild is running while
        /// the bitmaps are freed, and later requests are dropped until DesktopWakeUp.
        /// </summary>
        public void DesktopSleep()
        {
            try
            {
                lock (m_lockCreateDataBitmap)
                {
                    #region destroy previous background images

                    m_IsInDesktop = true;
                    try
                    {
                        if (m_BackGrounds != null)
                        {
                            for (int i = 0; i < m_BackGrounds.Length; i++)
                            {
                                if (m_BackGrounds[i] != null)
                                {
                                    m_BackGrounds[i].Dispose();
                                    m_BackGrounds[i] = null;
                                }
                            }
                        }
                        
                        if (m_DataBitmap != null)
                        {
                            m_DataBitmap.Dispose();
                            m_DataBitmap = null;
                        }
                    }
                    catch (Exception _Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, _Ex);
                    }
                    #endregion
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Clears the flag and queues backgrounds, headers and data; the forced background rebuild
        /// already redraws headers and data, which are then built once more from the other two
        /// requests.
        /// </summary>
        public void DesktopWakeUp()
        {
            try
            {
                m_IsInDesktop = false;
                m_OldMaxRowWidth = -1;

                EnqueueRefreshRequest(RefreshOperation.CreateBackGroundBitmap);
                EnqueueRefreshRequest(RefreshOperation.CreateHeaderBitmap);
                EnqueueRefreshRequest(RefreshOperation.CreateDataBitmap);
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
    }
}
