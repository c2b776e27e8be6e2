/*
 * Handles mouse and keyboard input for a grid plugin: presses, clicks and double clicks on rows,
 * right-clicks on empty space, arrow and page keys, Ctrl+A, column sorting, starting a drag, and
 * changes of the clip loaded in a linked player. The handlers share selection state: m_Selected
 * holds the selected status elements, m_elemSelectedID is the anchor row for Shift ranges, the
 * cursor is read and moved through GetCursor and SetCursor, and m_IsMouseDown and m_IsMouseMove
 * track a press. Most input handlers change the selection, then call RefreshDataTable and
 * SendEvents or PlayModeClick. DragDropAsked turns m_Selected into exchange objects, querying the
 * database to refuse assets that have offline items and to resolve transfer-monitoring rows. Every
 * method catches its exceptions and logs them instead of rethrowing.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Log.CLog;

using RenlaNix;
using DragDropManager;

using CIpRemoteDb;

using IpdDataObject;

using TorvoLinReturnCode;
using LanlaVo;
using IpdInterfaces;
using static UserManager.CUserManager;

namespace IpdDataGridControl
{
    public abstract partial class PluginGrid : DataManagementBase, IKeywordListener, IDragDropProvider
    {
        #region Members

        /// <summary>
        /// Kind of grid this plugin shows. VacuumClick and VacuumClickContextualMenu switch on it.
        /// With the default All, neither of them shows a menu.
        /// </summary>
        internal RenlaNix.CIPRemoteConstants.PluginGridType m_CurrentPlugin = RenlaNix.CIPRemoteConstants.PluginGridType.All;

        #endregion

        #region Events to override

        /// <summary>
        /// Handles a press on a row. If the row's data ID is already selected, only the cursor
        /// moves. Otherwise Shift extends a range from the anchor, Control toggles the row, and any
        /// other key state selects just this row. The keys are compared with ==, so Shift and
        /// Control held together match neither branch and fall through to the single-row selection.
        /// </summary>
        internal virtual void RowMouseDown(int _RowID, Keys _Keys, MouseEventArgs e)
        {
            ManagedDataStatusElement _StatusElem = null;

            try
            {
                // Out-of-range row indexes are ignored completely: no refresh, no events, and the
                // mouse flags stay unchanged.
                if (_RowID >= 0 && _RowID < m_PrincipalIndex.Count)
                {
                    if (m_PlayMode != PlayMode.Autochain)
                    {
                        ManagedDataIndexGridElement _Element = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];
                        int _Cursor = GetCursor();

                        if (_Cursor != -1)
                        {
                            ManagedDataIndexGridElement _CursorElem = (ManagedDataIndexGridElement)m_PrincipalIndex[_Cursor];
                        }
                    }

                    bool _IsAlreadySelected = false;
                    // The test compares data IDs, not row indexes, so any selected element with
                    // the same ID counts as this row being selected.
                    int _ID = ((ManagedDataIndexGridElement)m_PrincipalIndex[_RowID]).ID;

                    // Modification des éléments sélectionnés

                    foreach (ManagedDataStatusElement _Status in m_Selected)
                    {
                        // The loop always visits every selected element and ORs the matches
                        // together.
                        _IsAlreadySelected |= _Status.ID == _ID;
                    }

                    // Pressing an already selected row leaves the multi-row selection as it is and
                    // only moves the cursor. m_IsAlreadySelected records this case for the
                    // handlers that run later.
                    if (_IsAlreadySelected)
                    {
                        SetCursor(_RowID, true);
                        m_IsAlreadySelected = true;
                    }
                    else
                    {
                        m_IsAlreadySelected = false;
                        ManagedDataIndexGridElement _Elem = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];

                        if (_Keys == Keys.Shift)
                        {
                            // Shift needs an anchor: the stored m_elemSelectedID, or else the
                            // cursor. With neither (both -1), a Shift press changes nothing but
                            // still refreshes and sends events.
                            if (m_elemSelectedID > -1 || GetCursor() > -1)
                            {
                                // The cursor is stored as the anchor, so later Shift presses
                                // measure their range from the same starting row.
                                if (m_elemSelectedID == -1)
                                {
                                    m_elemSelectedID = GetCursor();
                                }

                                // Sélection des éléments entre l'indice du curseur et l'indice de l'élément cliqué
                                SelectElem(m_elemSelectedID, _RowID, ((ManagedDataIndexGridElement)m_PrincipalIndex[_RowID]).Level);
                                // The cursor moves to the clicked row only after the range is
                                // selected, because SelectElem is given the anchor explicitly.
                                SetCursor(_RowID, true);
                            }
                        }

                        // A Control press makes the clicked row the new anchor, so a later Shift
                        // press starts its range here.
                        if (_Keys == Keys.Control)
                        {
                            m_elemSelectedID = _RowID;
                            _StatusElem = m_Status.Get(_Elem.HashKeyStatus);

                            if (_StatusElem.IsSelected)
                            {
                                _StatusElem.IsSelected = false;
                                m_Selected.Remove(_StatusElem);
                            }
                            else if (m_Selected.Count == 0 || m_Selected[0].Type == _StatusElem.Type)
                            {
                                _StatusElem.IsSelected = true;
                                m_Selected.Add(_StatusElem);
                            }

                            SetCursor(_RowID, true);
                        }

                        // With no modifier (or with both modifiers), SetElemSelected replaces the
                        // selection with this row.
                        if (_Keys != Keys.Control && _Keys != Keys.Shift)
                        {
                            SetElemSelected(_RowID);
                        }
                    }

                    // Every path through a valid row ends here, so the table is redrawn and
                    // listeners are notified even when the selection did not change.
                    RefreshDataTable();
                    SendEvents(true, true);

                    // Starts tracking a press. MouseMove sets m_IsMouseMove only while
                    // m_IsMouseDown is true, so a move counts only after a press on a valid row.
                    m_IsMouseMove = false;
                    m_IsMouseDown = true;
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Forwards a left click to PlayModeClick unless the row's data has the Offline status.
        /// Other mouse buttons are ignored here.
        /// </summary>
        internal virtual void RowClick(int _RowID, Keys _Keys, MouseEventArgs e)
        {
            ManagedDataIndexGridElement _Element = null;

            try
            {
                if (_RowID < m_PrincipalIndex.Count)
                {
                    _Element = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];

                    if (e.Button == MouseButtons.Left && !((GridManagedData)m_Datas[_Element.HashKeyData]).GetStatus(RowType.Offline))
                    {
                        PlayModeClick(_RowID, _Keys);
                    }
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Same filter as RowClick (left button, row not Offline), but forwards to
        /// PlayModeDoubleClick.
        /// </summary>
        internal virtual void RowDoubleClick(int _RowID, Keys _Keys, MouseEventArgs e)
        {
            ManagedDataIndexGridElement _Element = null;

            try
            {
                if (_RowID < m_PrincipalIndex.Count)
                {
                    _Element = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];

                    if (e.Button == MouseButtons.Left && !((GridManagedData)m_Datas[_Element.HashKeyData]).GetStatus(RowType.Offline))
                    {
                        PlayModeDoubleClick(_RowID, _Keys);
                    }
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        internal virtual void MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_IsMouseDown)
                {
                    m_IsMouseMove = true;
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Right-click on the grid's empty area. A menu appears for playlists always, and for
        /// assets or timelines only while the grid shows a bin. If e is not a MouseEventArgs, the
        /// cast throws and the exception is logged.
        /// </summary>
        internal virtual void VacuumClick(object sender, EventArgs e)
        {
            try
            {
                if (((MouseEventArgs)e).Button == MouseButtons.Right) // Click droit
                {
                    // Si on est dans le cas d'un clip ou d'une playlist dans la corbeille
                    if ((m_IsBin && m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Asset) ||
                        m_CurrentPlugin == CIPRemoteConstants.PluginGridType.PlayList ||
                        (m_IsBin && m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Timeline))
                    {
                        // The event is kept in a field because VacuumClickContextualMenu takes no
                        // arguments and may run later through BeginInvoke; it reads the location
                        // from m_eLocation.
                        m_eLocation = (MouseEventArgs)e;

                        VacuumClickContextualMenu();
                    }
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Shows the context menu for the current plugin kind. When called from a thread other than
        /// FormMatrix's, it posts itself to that thread with BeginInvoke and returns at once; the
        /// menu then appears asynchronously.
        /// </summary>
        internal virtual void VacuumClickContextualMenu()
        {
            try
            {
                if (!StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    // Plugin kinds with no case here show no menu.
                    switch (m_CurrentPlugin)
                    {
                        case CIPRemoteConstants.PluginGridType.Asset:

                            // The menu's properties are set before Show so that its handlers see
                            // this grid's tree node, group and bin state. ListID is null because
                            // the click hit no row.
                            m_View.m_ContextMenuAssets.CurrentSelectedNode = m_View.CurrentDBTreeNode;
                            m_View.m_ContextMenuAssets.ListID = null;
                            m_View.m_ContextMenuAssets.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuAssets.Plugin = m_CurrentPlugin;
                            m_View.m_ContextMenuAssets.IsBin = m_IsBin;
                            m_View.m_ContextMenuAssets.ElementType = CIPRemoteConstants.GridElementType.Asset;
                            m_View.m_ContextMenuAssets.Show(m_View.IpdGrid, m_eLocation.Location);
                            break;

                        case CIPRemoteConstants.PluginGridType.PlayList:

                            m_View.m_ContextMenuPlayList.ListID = null;
                            m_View.m_ContextMenuPlayList.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuPlayList.Plugin = m_CurrentPlugin;
                            m_View.m_ContextMenuPlayList.IsBin = m_IsBin;
                            m_View.m_ContextMenuPlayList.Origin = IpdContextMenu.PlayListTreeView.ContextMenuOrigin.Grid;
                            m_View.m_ContextMenuPlayList.Show(m_View.IpdGrid, m_eLocation.Location);

                            // Playlist type, XT and Page are reset to Classical and empty strings
                            // on each call, so values left from an earlier ONLINE playlist do not
                            // carry over.
                            m_View.m_ContextMenuPlayList.PlaylistType = IpdContextMenu.PlayListTreeView.PLType.Classical;
                            m_View.m_ContextMenuPlayList.XT = string.Empty;
                            m_View.m_ContextMenuPlayList.Page = string.Empty;

                            // Only a PluginPlayLists instance whose PLType is "ONLINE" switches
                            // the menu to the Mixtes type and passes its XT and Page.
                            if (this is PluginPlayLists && PLType == "ONLINE")
                            {
                                m_View.m_ContextMenuPlayList.PlaylistType = IpdContextMenu.PlayListTreeView.PLType.Mixtes;
                                m_View.m_ContextMenuPlayList.XT = XT;
                                m_View.m_ContextMenuPlayList.Page = Page;
                            }

                            break;

                        case CIPRemoteConstants.PluginGridType.Timeline:
                            m_View.m_ContextMenuTimeline.ListID = null;
                            m_View.m_ContextMenuTimeline.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuTimeline.Plugin = m_CurrentPlugin;
                            m_View.m_ContextMenuTimeline.IsBin = m_IsBin;

                            // The timeline menu's container type follows the view's instance type:
                            // IPEdit for IPEdit instances, Classic for all others.
                            if (m_View.m_InstanceType == InstanceGridType.IPEdit)
                            {
                                m_View.m_ContextMenuTimeline.GridContainer = IpdContextMenu.TimelineGridView.GridContainerType.IPEdit;
                            }
                            else
                            {
                                m_View.m_ContextMenuTimeline.GridContainer = IpdContextMenu.TimelineGridView.GridContainerType.Classic;
                            }

                            m_View.m_ContextMenuTimeline.Show(m_View.IpdGrid, m_eLocation.Location);

                            break;
                    }
                }
                else
                    StaticMatrixFunction.FormMatrix.BeginInvoke(new MethodInvoker(VacuumClickContextualMenu));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Keyboard handler. _nb is the step used by Up and Down in Normal mode. Ctrl+A is handled
        /// on its own. For other keys, the Shift anchor is captured, the cursor moves according to
        /// the display mode, and then the range is extended if Shift is held. In every case the
        /// linked player then gets PlayModeClick for the cursor row, and the table is refreshed
        /// only if the key was handled.
        /// </summary>
        internal virtual void KeyPress(KeyEventArgs _Keys, int _nb)
        {
            bool _NextToDo = true;
            bool _DoSelect = true;
            // Despite its prefix, m_Cursor is a local here. It holds the Shift anchor captured
            // before the cursor moves.
            int m_Cursor = -1;
            int _nbHeader = -1;
            ManagedDataStatusElement _SME = null;

            try
            {
                // Ctrl+A selects every row at the level of the last clicked row (else the cursor
                // row, else the top level), replacing the previous selection. Rows at other
                // levels, such as headers or children, are not selected.
                if (_Keys.KeyCode == Keys.A && _Keys.Control == true)
                {
                    int _AnchorID = m_elemSelectedID != -1 ? (int)m_elemSelectedID : GetCursor();
                    // With no anchor and no cursor (-1), level 0 is used.
                    int _Level = _AnchorID < 0 ? 0 : ((ManagedDataIndexGridElement)m_PrincipalIndex[_AnchorID]).Level;

                    _NextToDo = true;

                    // Flags are cleared before the list is emptied, so no status element stays
                    // marked IsSelected after it leaves m_Selected.
                    foreach (ManagedDataStatusElement _OldStatus in m_Selected)
                    {
                        _OldStatus.IsSelected = false;
                    }

                    m_Selected.Clear();

                    for (int i = 0; i < m_PrincipalIndex.Count; i++)
                    {
                        if (((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level == _Level)
                        {
                            _SME = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyStatus);
                            _SME.IsSelected = true;    // Cf PreviewClipDataTable
                            m_Selected.Add(_SME);
                        }
                    }

                    // Only events are sent here. The redraw happens at the end, because _NextToDo
                    // stays true.
                    SendEvents(true, true);
                }
                else
                {
                    // The anchor is read before the cursor moves, so the range later runs from the
                    // old position to the new one.
                    if (_Keys.Shift == true)
                    {
                        if (m_elemSelectedID != -1)
                        {
                            m_Cursor = m_elemSelectedID;
                        }
                        else
                        {
                            m_Cursor = GetCursor();
                        }
                    }

                    switch (m_View.IpdGrid.DisplayMode)
                    {
                        case DataGridDisplayMode.Thumbnail:

                            // In thumbnail mode the cursor is a point: X is the column, bounded by
                            // NbElemByRow, and Y is the visual row.
                            Point _Point = GetCursorInThumbnailMode();

                            if (_Keys.KeyValue == (short)Keys.Left)
                            {
                                // Left stops at column 0 and does not wrap to the previous visual
                                // row.
                                if (_Point.X > 0)
                                {
                                    _Point.X -= 1;
                                    SetCursorInThumbnailMode(_Point);
                                }
                            }

                            else if (_Keys.KeyValue == (short)Keys.Right)
                            {
                                // Right stops at the last column of the visual row.
                                if (_Point.X + 1 < m_View.IpdGrid.NbElemByRow)
                                {
                                    _Point.X += 1;
                                    SetCursorInThumbnailMode(_Point);
                                }
                            }

                            else if (_Keys.KeyValue == (short)Keys.Down)
                            {
                                // Down moves only if an element exists one visual row below. For
                                // example, with 4 per row, 10 elements and the cursor at 7, 7 + 4
                                // = 11 is not below 10, so nothing moves.
                                if (GetCursor() + m_View.IpdGrid.NbElemByRow < m_PrincipalIndex.Count)
                                {
                                    _Point.Y += 1;
                                    SetCursorInThumbnailMode(_Point);

                                    // Here FirstRowDisplayed and NbRowDisplayed count elements,
                                    // not visual rows. When the cursor leaves the bottom of the
                                    // view, the view scrolls by one visual row (NbElemByRow
                                    // elements).
                                    if (GetCursor() >= m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed)
                                    {
                                        m_View.IpdGrid.FirstRowDisplayed += m_View.IpdGrid.NbElemByRow;
                                    }
                                }
                            }

                            else if (_Keys.KeyValue == (short)Keys.Up)
                            {
                                // Up moves only if an element exists one visual row above, and
                                // scrolls back one visual row when the cursor goes above the first
                                // displayed element.
                                if (GetCursor() - m_View.IpdGrid.NbElemByRow >= 0)
                                {
                                    _Point.Y -= 1;
                                    SetCursorInThumbnailMode(_Point);

                                    if (GetCursor() < m_View.IpdGrid.FirstRowDisplayed)
                                    {
                                        m_View.IpdGrid.FirstRowDisplayed -= m_View.IpdGrid.NbElemByRow;
                                    }
                                }
                            }
                            else if (_Keys.KeyValue == (short)Keys.PageDown)
                            {
                                // If a whole page of elements remains beyond the cursor, the view
                                // advances one page and the cursor goes to the first displayed
                                // element.
                                if (GetCursor() + m_View.IpdGrid.NbRowDisplayed < m_PrincipalIndex.Count)
                                {
                                    m_View.IpdGrid.FirstRowDisplayed += m_View.IpdGrid.NbRowDisplayed;
                                    SetCursor(m_View.IpdGrid.FirstRowDisplayed, true);
                                    SetElemSelected(GetCursor());
                                }
                                else if ((m_PrincipalIndex.Count - m_View.IpdGrid.FirstRowDisplayed) > m_View.IpdGrid.NbElemByRow)
                                {
                                    // Otherwise the view is aligned so that the last partial
                                    // visual row is at the bottom. For example, Count 23,
                                    // FirstRowDisplayed 10, NbRowDisplayed 10, 4 per row:
                                    // (23-10-10)/4 = 0 adds nothing, the remainder 3 adds 4, so
                                    // first = 14 and the cursor goes to 14 + 10 - 4 = 20.
                                    m_View.IpdGrid.FirstRowDisplayed += ((m_PrincipalIndex.Count - m_View.IpdGrid.FirstRowDisplayed - m_View.IpdGrid.NbRowDisplayed) / m_View.IpdGrid.NbElemByRow) * m_View.IpdGrid.NbElemByRow;
                                    if ((m_PrincipalIndex.Count - m_View.IpdGrid.FirstRowDisplayed - m_View.IpdGrid.NbRowDisplayed) % m_View.IpdGrid.NbElemByRow > 0)
                                    {
                                        m_View.IpdGrid.FirstRowDisplayed += m_View.IpdGrid.NbElemByRow;
                                    }
                                    SetCursor(m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed - m_View.IpdGrid.NbElemByRow, true);
                                    SetElemSelected(GetCursor());
                                }
                            }
                            else if (_Keys.KeyValue == (short)Keys.PageUp)
                            {
                                // If the cursor is more than a page from the top, the view starts
                                // one page above the cursor and the cursor moves there.
                                if (GetCursor() - m_View.IpdGrid.NbRowDisplayed > 0)
                                {
                                    m_View.IpdGrid.FirstRowDisplayed = GetCursor() - m_View.IpdGrid.NbRowDisplayed;
                                    SetCursor(m_View.IpdGrid.FirstRowDisplayed, true);
                                    SetElemSelected(GetCursor());
                                }
                                else if (GetCursor() >= m_View.IpdGrid.NbElemByRow)
                                {
                                    // Otherwise, if the cursor is not in the first visual row, it
                                    // moves to the same column of the first row. For example,
                                    // cursor 7 with 4 per row goes to 3, and the view goes back to
                                    // the top.
                                    SetCursor(GetCursor() % m_View.IpdGrid.NbElemByRow, true);
                                    SetElemSelected(GetCursor());
                                    m_View.IpdGrid.FirstRowDisplayed = 0;
                                }
                            }
                            else if (_Keys.KeyValue == (short)Keys.End)
                            {
                                // The view starts at the last visual row. For example, 23 elements
                                // with 4 per row gives 23 - 3 = 20. With 24 elements the result
                                // equals Count, so it steps back one row to 20.
                                m_View.IpdGrid.FirstRowDisplayed = m_PrincipalIndex.Count - m_PrincipalIndex.Count % m_View.IpdGrid.NbElemByRow;
                                if (m_View.IpdGrid.FirstRowDisplayed == m_PrincipalIndex.Count)
                                {
                                    m_View.IpdGrid.FirstRowDisplayed -= m_View.IpdGrid.NbElemByRow;
                                }
                                SetElemSelected(m_PrincipalIndex.Count - 1);
                            }

                            else if (_Keys.KeyValue == (short)Keys.Home)
                            {
                                m_View.IpdGrid.FirstRowDisplayed = 0;
                                SetElemSelected(0);
                            }
                            else if (_Keys.KeyValue == (short)Keys.Enter)
                            {
                                // Enter acts like a double click on the cursor row and passes the
                                // full key data.
                                PlayModeDoubleClick(GetCursor(), _Keys.KeyData);
                            }
                            else
                            {
                                // Unhandled keys cause no refresh and no Shift extension, but the
                                // player notification below still runs.
                                _NextToDo = false;
                                _DoSelect = false;
                            }
                            break;
                        case DataGridDisplayMode.Normal:
                            // Down moves the selection by _nb rows and scrolls when the target
                            // passes the visible rows.
                            if (_Keys.KeyValue == (short)Keys.Down) //Touche flèche Bas
                            {
                                if (GetCursor() + _nb <= m_PrincipalIndex.Count)
                                {
                                    SetElemSelected(GetCursor() + _nb);
                                    // Header rows inside the visible window take up display lines,
                                    // so they are counted to reduce the usable height.
                                    _nbHeader = CountNbHeader(m_View.IpdGrid.FirstRowDisplayed, m_View.IpdGrid.NbRowDisplayed + m_View.IpdGrid.FirstRowDisplayed);
                                    if (GetCursor() + _nb >= m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed - _nbHeader)
                                    {
                                        // The view advances by the distance from the first
                                        // displayed row to the cursor, minus the page height, plus
                                        // 2 and the header count.
                                        m_View.IpdGrid.FirstRowDisplayed += (GetCursor() - m_View.IpdGrid.FirstRowDisplayed) - (m_View.IpdGrid.NbRowDisplayed) + (2 + _nbHeader);	//nb de rows rajoutees
                                    }
                                }
                            }
                            else if (_Keys.KeyValue == (short)Keys.Up) // Touche Flèche haut
                            {
                                // If stepping up by _nb would go below 0 but the cursor is not at
                                // the top, the selection is clamped to row 0 and the view goes
                                // back to the top.
                                if (GetCursor() - _nb >= 0)
                                {
                                    SetElemSelected(GetCursor() - _nb);
                                    if (GetCursor() < m_View.IpdGrid.FirstRowDisplayed)
                                    {
                                        // This sets FirstRowDisplayed to the cursor, so the cursor
                                        // becomes the top visible row.
                                        m_View.IpdGrid.FirstRowDisplayed -= m_View.IpdGrid.FirstRowDisplayed - GetCursor();
                                    }
                                }
                                else if (GetCursor() != 0)
                                {
                                    SetElemSelected(0);
                                    m_View.IpdGrid.FirstRowDisplayed = 0;
                                }
                            }
                            else if (_Keys.KeyValue == (short)Keys.PageDown) // Page Bas
                            {
                                // Near the end (less than a page past the cursor), the view jumps
                                // to the last row. Otherwise it advances by one page less the
                                // headers found in the next page's window.
                                _nbHeader = 0;
                                if (GetCursor() + m_View.IpdGrid.NbRowDisplayed >= m_PrincipalIndex.Count)
                                {
                                    //Bas de la page
                                    m_View.IpdGrid.FirstRowDisplayed = m_PrincipalIndex.Count - 1;
                                }
                                else
                                {
                                    _nbHeader = CountNbHeader(GetCursor() + m_View.IpdGrid.NbRowDisplayed, GetCursor() + m_View.IpdGrid.NbRowDisplayed * 2);
                                    m_View.IpdGrid.FirstRowDisplayed = m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed - _nbHeader;
                                }
                                // Selects the bottom row of the new page. For example, first 19,
                                // page 20, one header: 19 + 20 - 2 - 1 = 36.
                                SetElemSelected(m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed - 2 - _nbHeader);
                            }
                            else if (_Keys.KeyValue == (short)Keys.PageUp) // Page Haut
                            {
                                // PageUp moves the view up one page, or to the top when the cursor
                                // is within a page of row 0. It then selects the first displayed
                                // row.
                                if (GetCursor() - m_View.IpdGrid.NbRowDisplayed > 0)
                                {
                                    m_View.IpdGrid.FirstRowDisplayed = m_View.IpdGrid.FirstRowDisplayed - m_View.IpdGrid.NbRowDisplayed;
                                }
                                else
                                {
                                    m_View.IpdGrid.FirstRowDisplayed = 0;
                                }
                                SetElemSelected(m_View.IpdGrid.FirstRowDisplayed);
                            }
                            else if (_Keys.KeyValue == (short)Keys.End)  // Fin
                            {

                                // End scrolls the view so that the last row is the first
                                // displayed, and selects it.
                                m_View.IpdGrid.FirstRowDisplayed = m_PrincipalIndex.Count - 1;
                                SetElemSelected(m_PrincipalIndex.Count - 1);
                            }
                            else if (_Keys.KeyValue == (short)Keys.Home)    // Début
                            {
                                m_View.IpdGrid.FirstRowDisplayed = 0;
                                SetElemSelected(0);
                            }
                            else if (_Keys.KeyValue == (short)Keys.Enter)
                            {
                                PlayModeDoubleClick(GetCursor(), _Keys.KeyData);
                            }
                            else
                            {
                                _NextToDo = false;
                                _DoSelect = false;

                            }

                            break;
                        // Other display modes handle no keys here. Only the player notification
                        // runs.
                        default:
                            _NextToDo = false;
                            _DoSelect = false;
                            break;
                    }

                    if (_Keys.Shift == true)
                    {
                        if (_DoSelect)
                        {
                            // The anchor is kept in m_elemSelectedID so that repeated Shift
                            // presses grow or shrink the same range. The range is selected at the
                            // anchor row's level.
                            m_elemSelectedID = m_Cursor;
                            SelectElem(m_elemSelectedID,
                                        GetCursor(),
                                        ((ManagedDataIndexGridElement)m_PrincipalIndex[m_elemSelectedID]).Level);
                        }
                    }
                }

                // Gestion du lecteur associé
                if ((_Keys.KeyCode & Keys.ShiftKey) == Keys.ShiftKey)
                {
                    // The player is notified for the cursor row after every key press, including
                    // unhandled ones. The modifier passed to PlayModeClick is chosen from the
                    // pressed key code.
                    PlayModeClick(GetCursor(), Keys.Shift);
                }
                else if ((_Keys.KeyCode & Keys.ControlKey) == Keys.ControlKey)
                {
                    PlayModeClick(GetCursor(), Keys.Control);
                }
                else
                {
                    PlayModeClick(GetCursor(), Keys.None);
                }

                // Ctrl+A and the handled navigation keys leave _NextToDo true. Only unhandled keys
                // skip the redraw.
                if (_NextToDo == true)
                {
                    RefreshDataTable();
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Sorts by one column. Cursor, selection and anchor are cleared first because row
        /// positions change once the index is rebuilt.
        /// </summary>
        internal virtual void ColumnSorted(int _Level, RenlaNix.CIPRemoteConstants.GridElementType _Type, string _Name, RenlaNix.CIPRemoteConstants.ColumnOrder _Order)
        {
            try
            {
                SetCursor(-1, true);

                if (m_Selected != null)
                {
                    // Each element is unflagged before it is removed, so no status element stays
                    // marked IsSelected.
                    while (m_Selected.Count > 0)
                    {
                        m_Selected[0].IsSelected = false;
                        m_Selected.Remove(m_Selected[0]);
                    }
                }

                m_elemSelectedID = -1;

                // Reset here and set again only when the sorted column is Asset_TCIn.
                m_OrderingSort = false;

                // If the level and type have no column list, no column order changes, but the
                // index is still rebuilt.
                ListColumn _ListCol = Columns.Get(_Level, _Type);

                if (_ListCol != null)
                {
                    foreach (Column _Column in _ListCol)
                    {
                        // Only the column whose Name matches gets the new order. Every other
                        // column in the list is reset to NoOrder, so at most one column of this
                        // level and type is sorted.
                        if (_Column != null && _Column.Name == _Name.ToString())
                        {
                            _Column.Order = _Order;

                            // On prend en compte le TC
                            if (_Column.ColumnName == ColumnName.Asset_TCIn)
                            {
                                m_OrderingSort = true;
                            }
                        }
                        else
                        {
                            _Column.Order = RenlaNix.CIPRemoteConstants.ColumnOrder.NoOrder;
                        }
                    }
                }

                // Rebuilds the row index under the new column orders.
                RefreshIndex(true);
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Returns true when the database finds, among the selected IDs, an Asset with no matching
        /// online AssetItem, or an AssetItem that is Partial, Video and has Status below 128.
        /// Returns false when nothing is found or when an error is logged. It is called only from
        /// DragDropAsked, with a non-empty selection.
        /// </summary>
        private bool IsOneOfflineFromSelected(RenlaNix.CIPRemoteConstants.GridElementType _Type)
        {
            bool _res = false;
            CIpRemoteDb.CIpRemoteDb _IpRemoteDb = null;
            SqlDataReader _Read = null;

            try
            {
                // A new database helper is created for each call and destroyed in the finally
                // block.
                _IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsOneOfflineFromSelected", m_LogType);

                string _Requete = string.Empty;

                if (_Type == CIPRemoteConstants.GridElementType.Asset)
                {
                    // Finds a selected Asset that has no online AssetItem (Online = @1) passing the
                    // user's AssetItem clause. The selected IDs are appended below.
                    _Requete = @"select TOP 1 1" +
                               @" FROM Asset" +
                               @" where exists (SELECT TOP 1 1 FROM Asset pp WHERE NOT EXISTS ( SELECT TOP 1 1 FROM AssetItem WHERE AssetItem.Online = @1 AND AssetItem.AssetID = pp.ID AND ";
                    _Requete += UserManager.CUserManager.UserManager.AssetItemClause;
                    _Requete += ") AND pp.ID IN (";
                }
                else if (_Type == CIPRemoteConstants.GridElementType.AssetItem)
                {
                    // The AssetItem query tests the selected IDs directly against AssetItem rows,
                    // with no user clause.
                    _Requete = @"select top 1 1" +
                               @" from AssetItem" +
                               @" where exists (select 1 from AssetItem where AssetItem.Online = @2 AND AssetItem.Type = @3 AND AssetItem.Status < 128 AND Id in(";
                }

                foreach (ManagedDataStatusElement _Status in m_Selected)
                {
                    // IDs are appended as text. For example, IDs 5 and 9 give "5, 9, ". The next
                    // line cuts the last two characters and closes the inner IN and the EXISTS
                    // with "))".
                    _Requete += _Status.ID + ", ";
                }

                _Requete = _Requete.Substring(0, _Requete.Length - 2) + "))";

                object _Found = 0;

                // The three trailing arguments are bound in order to @1, @2 and @3. The Asset
                // query reads only @1 (Online) and the AssetItem query reads @2 (Partial) and @3
                // (Video), so this order must match the placeholders in both texts.
                if (_IpRemoteDb.ExecScalar(ref _Found, _Requete,
                                            false,
                                            RenlaNix.CIPRemoteConstants.OnlineStatus.Online,
                                            RenlaNix.CIPRemoteConstants.OnlineStatus.Partial,
                                            RenlaNix.CIPRemoteConstants.AssetItemType.Video) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a scalar equal to 1 counts as found. Null, or a call that does not
                    // return OK, leaves the result false.
                    if (_Found != null && (int)_Found == 1)
                    {
                        _res = true;
                    }
                }
            }
            catch (Exception _E)
            {
                Log.CLog.Log.AddException(m_LogType, _E);
            }
            finally
            {
                try
                {
                    if (_Read != null)
                    {
                        _Read.Close();
                        _Read = null;
                    }

                    if (_IpRemoteDb != null)
                    {
                        // Destroy runs even after an exception, so the helper is released on every
                        // path.
                        _IpRemoteDb.Destroy();
                        _IpRemoteDb = null;
                    }
                }
                catch (Exception _E)
                {
                    Log.CLog.Log.AddException(m_LogType, _E);
                }
            }

            return _res;
        }

        /// <summary>
        /// Starts a drag of the current selection. The source component comes from the current tree
        /// node. The exchange type is taken from the first selected element and used for every item
        /// except transfer-monitoring rows. A selection of assets or asset items is not dragged at
        /// all when any of them is offline.
        /// </summary>
        internal virtual void DragDropAsked()
        {
            DragDropComponent _DragDropComponent = 0;
            try
            {
                _DragDropComponent = GetComponentFromClientDBTreeNodeType(m_View.CurrentDBTreeNode);

                if (m_Selected.Count > 0)
                {
                    // Asset is the fallback for element types that the switch does not list.
                    ExchangeObjectType _ExchangeObjectType = RenlaNix.ExchangeObjectType.Asset;

                    switch (m_Selected[0].Type)
                    {
                        case CIPRemoteConstants.GridElementType.Asset:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.Asset;
                            break;

                        case CIPRemoteConstants.GridElementType.AssetItem:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.AssetItem;
                            break;

                        case CIPRemoteConstants.GridElementType.Playlist:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.Playlist;
                            break;


                        case CIPRemoteConstants.GridElementType.Timeline:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.Timeline;
                            break;

                        case CIPRemoteConstants.GridElementType.Bin:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.Bin;
                            break;

                        case CIPRemoteConstants.GridElementType.TransfertMonitoring:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.TransfertMonitoring;
                            break;

                        case CIPRemoteConstants.GridElementType.DraftClipMonitoring:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.DraftClipMonitoring;
                            break;

                        case CIPRemoteConstants.GridElementType.Keywords:
                            _ExchangeObjectType = RenlaNix.ExchangeObjectType.Keyword;
                            break;
                    }

                    // When the offline check fails, the method returns without a drag and without
                    // any message.
                    if (!((_ExchangeObjectType == RenlaNix.ExchangeObjectType.Asset || _ExchangeObjectType == RenlaNix.ExchangeObjectType.AssetItem) &&
                            IsOneOfflineFromSelected(m_Selected[0].Type)))
                    {
                        CExchangeObjects _ExchangeObjects = new CExchangeObjects(m_View.ParentForm);
                        CExchangeObject _ExchangeObject = null;

                        foreach (ManagedDataStatusElement _Status in m_Selected)
                        {
                            _ExchangeObject = new CExchangeObject();
                            // Transfer-monitoring rows are looked up one by one in the database,
                            // so each is exported as its real element type and key instead of its
                            // monitoring row ID.
                            if (_Status.Type == CIPRemoteConstants.GridElementType.TransfertMonitoring)
                            {
                                RenlaNix.ExchangeObjectType l_Type;
                                int l_PrimaryKey;
                                GetTransfertMonitoringElementIDAndType(_Status.ID, out l_Type, out l_PrimaryKey);
                                _ExchangeObject.Type = l_Type;
                                _ExchangeObject.PrimaryKey = l_PrimaryKey;
                            }
                            else
                            {
                                _ExchangeObject.Type = _ExchangeObjectType;
                                _ExchangeObject.PrimaryKey = _Status.ID;
                            }

                            // While the player is linked to PGM, dragged playlists carry the
                            // player's current asset item as their only parameter.
                            if (_Status.Type == CIPRemoteConstants.GridElementType.Playlist && m_View.PlayerControler.IsLinkedToPGM)
                            {
                                _ExchangeObject.Params = new object[] { m_View.PlayerControler.CurrentAssetItem };
                            }

                            // The timecode filter is attached only for Intraplay databases with a
                            // non-empty filter and multi-camera filtering turned on.
                            if (m_View.ClientDBType.Equals(LanlaVo.ClientDBType.Intraplay)
                                && m_View.CurrentTimeCodeFilter != TimeCode.Empty
                                && m_View.MultiCameraFiltering)
                            {
                                _ExchangeObject.TimeCode = m_View.CurrentTimeCodeFilter;
                            }

                            // Inside a bin, each object also carries the bin's ID from IDGroup.
                            if (IsBin)
                            {
                                _ExchangeObject.BinID = IDGroup;
                            }

                            _ExchangeObjects.Add(_ExchangeObject);
                        }

                        StaticDragDropManager.GetParentForm(m_View);
                        // This grid is passed as the IDragDropProvider source, and every drop
                        // effect is allowed.
                        StaticDragDropManager.Manager.DoDragDrop(m_View.ParentForm,
                                                                _DragDropComponent,
                                                                this,
                                                                m_View.CurrentDBTreeNode,
                                                                _ExchangeObjects,
                                                                DragDropEffects.All);
                    }

                }
            }
            catch (Exception m_LE)
            {
                Log.CLog.Log.AddException(m_LogType,
                                                        m_LE);
            }
        }

        /// <summary>
        /// Reads the real element of a TargetHistoryJob row. If no row is found or an error occurs,
        /// the outputs keep their defaults: AssetItem and -1.
        /// </summary>
        private void GetTransfertMonitoringElementIDAndType(int _elemID, out RenlaNix.ExchangeObjectType exchangeObjectType, out int ElementID)
        {
            CIpRemoteDb.CIpRemoteDb _IpRemoteDb = null;
            SqlDataReader _Read = null;

            // Defaults are set before the query so that the out parameters are assigned on every
            // path, including exceptions.
            exchangeObjectType = RenlaNix.ExchangeObjectType.AssetItem;
            ElementID = -1;

            try
            {
                _IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetTransfertMonitoringElementIDAndType", m_LogType);

                string _Requete = "Select ElementID, ElementType from TargetHistoryJob where ID = @1";

                if (_IpRemoteDb.Select(ref _Read, _Requete, _elemID) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (_Read.Read())
                    {
                        // ElementID is read as a 32-bit integer and ElementType as a byte.
                        ElementID = _Read.GetInt32(0);

                        if (!_Read.IsDBNull(1))
                        {
                            // Asset, AssetItem and ImageWithoutClip all map to AssetItem. A null
                            // ElementType, or a value not listed here, keeps the AssetItem
                            // default.
                            switch ((RenlaNix.CIPRemoteConstants.DragDropItemType)_Read.GetByte(1))
                            {
                                case CIPRemoteConstants.DragDropItemType.Bin:
                                    exchangeObjectType = ExchangeObjectType.Bin;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.Asset:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.AssetItem;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.AssetItem:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.AssetItem;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.ImageWithoutClip:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.AssetItem;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.PlayList:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.Playlist;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.TimeLine:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.Timeline;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.DraftClipMonitoring:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.DraftClipMonitoring;
                                    break;

                                case CIPRemoteConstants.DragDropItemType.Keyword:
                                    exchangeObjectType = RenlaNix.ExchangeObjectType.Keyword;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception m_LE)
            {
                Log.CLog.Log.AddException(m_LogType, m_LE);
            }
            finally
            {
                try
                {
                    if (_Read != null)
                    {
                        _Read.Close();
                        _Read = null;
                    }

                    if (_IpRemoteDb != null)
                    {
                        _IpRemoteDb.Destroy();
                        _IpRemoteDb = null;
                    }
                }
                catch (Exception m_LE)
                {
                    Log.CLog.Log.AddException(m_LogType, m_LE);
                }
            }
        }

        /// <summary>
        /// Reacts to a new clip in the player. When the player is linked to PGM, the previous clip
        /// loses its CurrentLoadedClip status and a clone of the player's current asset item is
        /// stored and marked. Asset and asset-item grids in Autochain mode then queue the next
        /// item. When the player is not linked, the stored clip is dropped without clearing its
        /// status or refreshing.
        /// </summary>
        internal virtual void CurrentClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            try
            {
                // Si c'est le lecteur lié à ce composant qui joue le clip
                if (m_View.PlayerControler.IsLinkedToPGM)
                {

                    // The old status must be cleared before m_CurrentClip is replaced, or the
                    // previous row would keep showing as loaded.
                    if (m_CurrentClip != null)
                    {
                        SetStatus(m_CurrentClip, RowType.CurrentLoadedClip, false);
                        m_CurrentClip = null;
                    }

                    m_CurrentClip = (AssetItem)((DataObjectBase)m_View.PlayerControler.CurrentAssetItem).Clone();

                    SetStatus(m_CurrentClip, RowType.CurrentLoadedClip, true);

                    if (this is PluginAsset || this is PluginAssetItem)
                    {
                        // Si en mode autochain
                        if (m_PlayMode == PlayMode.Autochain)
                        {
                            // Only the autochain master of this channel, or any view while the
                            // channel has no master, queues the next item. The channel is
                            // identified by the player's LSM serial number and channel number.
                            if (ComponentManager.CComponentManager.componentManager.GetAutoChainMaster(m_View.PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_View.PlayerControler.CurrentChannelInfo.ChannelNum) == m_View || ComponentManager.CComponentManager.componentManager.GetAutoChainMaster(m_View.PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_View.PlayerControler.CurrentChannelInfo.ChannelNum) == null)
                            {
                                // The first view to get here for a masterless channel registers
                                // itself as master, so other views on the same channel stop
                                // queueing items.
                                if (ComponentManager.CComponentManager.componentManager.GetAutoChainMaster(m_View.PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_View.PlayerControler.CurrentChannelInfo.ChannelNum) == null)
                                {
                                    ComponentManager.CComponentManager.componentManager.SetAutoChainMaster(m_View.PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_View.PlayerControler.CurrentChannelInfo.ChannelNum, m_View);
                                }

                                // GetNextID returns -1 when there is no next element. In that case
                                // the player's pending autochain item is cleared instead of set.
                                int _ID = GetNextID();
                                if (_ID != -1)
                                {
                                    // The element type sent to the player follows the plugin:
                                    // Asset for PluginAsset, AssetItem for PluginAssetItem.
                                    if(this is PluginAsset)
                                    m_View.PlayerControler.SetNextAutochain(CIPRemoteConstants.GridElementType.Asset, _ID);
                                    else 
                                    m_View.PlayerControler.SetNextAutochain(CIPRemoteConstants.GridElementType.AssetItem, _ID);
                                }
                                else
                                {
                                    m_View.PlayerControler.ClearNextAutochain();
                                }
                            }
                        }
                    }
                    // Redraws so that the rows marked CurrentLoadedClip show the change, even when
                    // autochain does not apply.
                    RefreshDataTable();
                }
                else
                {
                    m_CurrentClip = null;
                }
            }
            catch (Exception m_LSME)
            {
                Log.CLog.Log.AddException(m_LogType,
                                                        m_LSME);
            }
        }
        #endregion
    }
}
