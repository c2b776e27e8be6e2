/*
 * Builds the SQL query that selects the grid's top-level element IDs from the column filters and
 * sort orders, runs it to rebuild the flat row index, and loads row data on demand for a window of
 * rows around a requested position. The rows live in m_PrincipalIndex (ordered, each with a
 * Level), per-element state lives in m_Status, loaded row data lives in m_Datas, and the selection
 * lives in m_Selected; changes to the index and the data are made under m_LockObjectList.
 * GenerateRequestID must run before ExecuteRequestID, because the latter executes the m_SQLRequest
 * string the former builds, and GetResults reads the index that ExecuteRequestID fills. Collapsing
 * a row removes its descendants from the index and keeps the cursor (m_Cursor plus the
 * m_CursorStatus it points at) on the same element. The methods catch exceptions and log them with
 * CLog instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using RenlaNix;
using CIpRemoteDb;
using IpdContextMenu;
using IpdDataGridControl;
using IpdDataObject;
using LanlaVo;
using KeywordOperations;
using CLog = Log.CLog;
using static RenlaNix.IpdColors;
namespace IpdDataGridControl
{
    public abstract partial class PluginGrid : DataManagementBase, IpdInterfaces.IKeywordListener, IDragDropProvider
    {
        /// <summary>
        /// Collapses the expanded row at _RowID by removing every visible descendant row from
        /// m_PrincipalIndex, deselecting each removed row and shifting the cursor so it stays on
        /// the same element. An index past the end, or a row that is not expanded, leaves
        /// everything unchanged.
        /// </summary>
        protected void RowUnExpendedRecursiv(int _RowID)
        {
            ManagedDataIndexGridElement indexGetSon = null;
            ManagedDataStatusElement status = null;
            GridManagedData father = null;
            int nbRowUnExpended = 0;
            ManagedDataIndexGridElement indexUnExpend;
            try
            {
                // Monitor locks are re-entrant on the same thread, so the recursive call below can
                // take this lock again without blocking.
                lock (m_LockObjectList)
                {
                    if (_RowID < m_PrincipalIndex.Count)
                    {
                        indexGetSon = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];
                        status = m_Status.Get(indexGetSon.HashKeyStatus);
                        // The flag is cleared before any rows are removed. The recursive calls for
                        // deeper rows therefore see this row as already collapsed.
                        if (status.IsExpended)
                        {
                            status.IsExpended = false;
                            father = (GridManagedData)m_Datas.Get(indexGetSon.HashKeyData);
                            // SonNumber of -1 means the count of visible children is unknown. It
                            // is rebuilt by scanning the rows after the parent whose Level is
                            // deeper than the parent's and counting the direct children among
                            // them, stopping at the first row at the same or a
                            // higher level or at the end of the index.
                            if (father.SonNumber == -1)
                            {
                                nbRowUnExpended = 0;
                                int nbRowScanned = 0;
                                // Scanning starts at the first row after the parent. The while
                                // condition ends the scan as soon as a row is no longer deeper
                                // than the parent.
                                indexUnExpend = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID + 1];
                                while (indexUnExpend.Level > indexGetSon.Level)
                                {
                                    if (indexUnExpend.Level == indexGetSon.Level + 1)
                                        nbRowUnExpended++;
                                    nbRowScanned++;
                                    // Stops before reading past the end. Example: with 10 rows,
                                    // parent at 7 and two deeper rows at 8 and 9, the scanned
                                    // count reaches 2 and 7+2+1 = 10 ends the loop.
                                    if (m_PrincipalIndex.Count <= _RowID + nbRowScanned + 1)
                                    {
                                        break;
                                    }
                                    indexUnExpend = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID + nbRowScanned + 1];
                                }
                                father.SonNumber = nbRowUnExpended;
                            }
                            // Each pass removes the row directly after the parent. After SonNumber
                            // passes, every direct child is gone, together with its descendants.
                            for (int cpt = 0; cpt < father.SonNumber; cpt++)
                            {
                                // If the cursor is on the row about to be removed, selection and
                                // cursor move to the parent. The cursor then equals _RowID and is
                                // not shifted below.
                                if (GetCursor() == _RowID + 1)
                                {   // unselect and select parent
                                    SetElemSelected(_RowID);
                                }
                                // Always the row right after the parent, because each earlier pass
                                // has already removed the row that sat there.
                                status = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[_RowID + 1]).HashKeyStatus);
                                if (status.IsSelected)
                                {
                                    status.IsSelected = false;
                                    m_Selected.Remove(status);
                                }
                                // An expanded child is collapsed first, so its own descendants are
                                // removed. Position _RowID + 1 then holds only that child before
                                // it is removed itself.
                                if (status.IsExpended)
                                {
                                    RowUnExpendedRecursiv(_RowID + 1);
                                }
                                m_PrincipalIndex.RemoveAt(_RowID + 1);
                                // Removing a row before the cursor moves the cursor's element up
                                // by one position. Example: parent at 3, cursor at 7; removing row
                                // 4 makes the element sit at 6, and CursorDec moves the cursor
                                // there without sending an event.
                                if (GetCursor() > _RowID)
                                {   // reindex cursor position
                                    CursorDec(false);
                                }
                            }
                            // Reset to unknown, so the next collapse recounts the children from
                            // the index.
                            father.SonNumber = -1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Rebuilds m_SQLRequest as a SELECT DISTINCT of the main table's primary key, with joins,
        /// filters and sort order. It also rebuilds m_FilterRequest, which holds only the
        /// filter-related joins and conditions. Order-only joins and conditions are added for this
        /// build and then removed at the end.
        /// </summary>
        protected virtual void GenerateRequestID()
        {
            string cSQLSelect = "";
            string cSQLFrom = "";
            string cSQLWhere = "";
            string cSQLOrder = "";
            string cSQLOrderBy = "";

            try
            {
                // m_FilterRequest is rebuilt from scratch. It gets joins, the fixed WHERE, the
                // optional condition and each filter clause whose origin is one of the filter
                // origins.
                m_FilterRequest = "";
                ListColumn lCol = Columns.GetFirstLevel();
                if (lCol != null && m_SQLWhere != null)
                {
                    // Base-origin filters are dropped and re-added from the current column
                    // filters. Filters from other origins, such as QuickFilter, stay in
                    // m_SQLWhere.
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.Base);
                    for (int i = 0; i < lCol.Count; i++)
                    {
                        // Column filters apply only when no view or grid is attached, or when the
                        // grid shows its filters. When filters are hidden, the Base filters stay
                        // removed.
                        if (m_View == null || m_View.IpdGrid == null || m_View.IpdGrid.ShowFilters)
                        {
                            if (lCol[i].FilterData != null && lCol[i].FilterData.FilterToken != null && lCol[i].FilterData.FilterToken.Sons != null && lCol[i].FilterData.FilterToken.Sons.Count > 0)
                            {
                                // The filter path depends on the column type: text-like, numeric,
                                // timecode, simple long list and long list columns go through
                                // FilterTextSearch, list columns through FilterComboSearch.
                                if (lCol[i].ColumnType == ColumnType.Alphanumeric || lCol[i].ColumnType == ColumnType.BoolYesNo || lCol[i].ColumnType == ColumnType.Numeric || lCol[i].ColumnType == ColumnType.Timecode)
                                    FilterTextSearch(lCol[i], lCol[i].FilterData.FilterToken, lCol[i].FilterData.Recursive, m_SQLWhere);
                                else if (lCol[i].ColumnType == ColumnType.List)
                                    FilterComboSearch(lCol[i], lCol[i].FilterData.FilterToken);
                                else if (lCol[i].ColumnType == ColumnType.SimpleLongList)
                                    FilterTextSearch(lCol[i], lCol[i].FilterData.FilterToken, lCol[i].FilterData.Recursive, m_SQLWhere);
                                else if (lCol[i].ColumnType == ColumnType.LongList)
                                    FilterTextSearch(lCol[i], lCol[i].FilterData.FilterToken, lCol[i].FilterData.Recursive, m_SQLWhere);
                                else
                                {
                                    // Any other column type adds a join to its first field's table
                                    // and uses the filter's prebuilt SQL text as a Base condition.
                                    ColumnFactory.SetJointure(m_MainTableName, lCol[i].Field[0].Table, m_SQLFrom);
                                    m_SQLWhere.Add(enumFiltersOrigin.Base, lCol[i].FilterData.SQLRequest);
                                }
                            }
                        }
                    }
                }
                // orderStatus records whether any first-level column supplied a sort. If none did,
                // the default order or the primary key is used.
                bool orderStatus = false;
                ListColumn lCol2 = Columns.GetFirstLevel();
                if (lCol2 != null)
                {
                    foreach (Column c in lCol2)
                    {
                        // Columns with NoOrder are skipped, and so are columns that IsBadColumnBin
                        // rejects.
                        if (c != null && c.Order != CIPRemoteConstants.ColumnOrder.NoOrder && !this.IsBadColumnBin(c))
                        {
                            cSQLOrderBy += " ORDER BY ";
                            // A non-empty OrderName is used as the sort expression as-is, instead
                            // of the column's fields.
                            if (c.OrderName != "")
                            {
                                if (!cSQLOrderBy.EndsWith(" "))
                                    cSQLOrderBy += ", ";
                                cSQLOrderBy += c.OrderName + " ";
                                // Each sort expression is also added to the select list, because
                                // SQL Server requires ORDER BY items to appear in the select list
                                // when SELECT DISTINCT is used.
                                cSQLOrder += ", " + c.OrderName + " ";
                                if (c.Order == CIPRemoteConstants.ColumnOrder.Desc)
                                    cSQLOrderBy += " DESC";
                                else
                                    cSQLOrderBy += " ASC";
                            }
                            else
                            {
                                // Every field of the column becomes one sort key. A comma is added
                                // only when the text does not end in a space, so the first key
                                // directly follows "ORDER BY ".
                                foreach (ColumnField col in c.Field)
                                {
                                    if (!cSQLOrderBy.EndsWith(" "))
                                        cSQLOrderBy += ", ";
                                    // For a field name containing a space after its first
                                    // character, only the part before the first space is used,
                                    // qualified with the table. Example: a name "Title X" on table
                                    // T gives T.Title.
                                    if (col.Name.IndexOf(" ") > 0)
                                    {
                                        cSQLOrderBy += col.Table + "." + col.Name.Substring(0, col.Name.IndexOf(" "));
                                        cSQLOrder += ", " + col.Table + "." + col.Name.Substring(0, col.Name.IndexOf(" ")) + " ";
                                    }
                                    else if (col.Function != "")
                                    {
                                        // A computed field is selected as "Function AS Name" and
                                        // sorted by that alias.
                                        cSQLOrder += ", " + col.Function + " AS " + col.Name + " ";
                                        cSQLOrderBy += col.Name;
                                    }
                                    else
                                    {
                                        cSQLOrder += ", " + col.Table + "." + col.Name + " ";
                                        cSQLOrderBy += col.Table + "." + col.Name;
                                    }
                                    // The direction is appended after each key, so the text no
                                    // longer ends in a space and the next key gets a comma.
                                    // Example: fields T.a and T.b, ascending, give " ORDER BY T.a
                                    // ASC, T.b ASC".
                                    if (c.Order == CIPRemoteConstants.ColumnOrder.Desc)
                                        cSQLOrderBy += " DESC";
                                    else
                                        cSQLOrderBy += " ASC";
                                    // A sort field from another table (compared trimmed and
                                    // case-insensitively) needs a join. If m_SQLFrom does not yet
                                    // mention that table, the join is added with Order origin, so
                                    // it is removed once the request is built.
                                    if (m_MainTableName.Trim().ToLower() != col.Table.Trim().ToLower())
                                    {
                                        bool spcold = !m_SQLFrom.Contains(col.Table);
                                        if (spcold)
                                            ColumnFactory.SetJointure(m_MainTableName, col.Table, enumFiltersOrigin.Order, m_SQLFrom);
                                    }
                                }
                            }
                            orderStatus = true;
                        }
                    }

                    // With no sorted column, the configured default order is used, with its
                    // optional direction, and is added to the select list for the DISTINCT rule.
                    // With no default either, rows are ordered by the primary key, ascending.
                    if (!orderStatus && m_OrderDefault != "")
                    {
                        cSQLOrderBy += " ORDER BY " + m_OrderDefault;
                        if (m_OrderDefaultType != "")
                            cSQLOrderBy += " " + m_OrderDefaultType;
                        if (!cSQLSelect.Contains(m_OrderDefault))
                            cSQLOrder += ", " + m_OrderDefault;
                    }
                    else if (!orderStatus)
                        cSQLOrderBy += " ORDER BY " + m_MainTableName + "." + m_MainTablePKName + " ASC ";
                }
                // The FROM clause is the main table followed by each distinct join string in
                // m_SQLFrom. The lock keeps the list from changing while it is enumerated.
                cSQLFrom += " FROM " + m_MainTableName;
                lock (m_SQLFrom)
                {
                    List<string> distinctTables = m_SQLFrom.GetDistinctString();
                    foreach (string t in distinctTables)
                    {
                        cSQLFrom += " " + t;
                    }
                    // m_FilterRequest takes only joins from the Base, Date, Optionnal and Panel
                    // origins, not Order joins.
                    foreach (FilterString f in m_SQLFrom)
                    {

                        if (f.Origin == enumFiltersOrigin.Base || f.Origin == enumFiltersOrigin.Date || f.Origin == enumFiltersOrigin.Optionnal || f.Origin == enumFiltersOrigin.Panel)
                            m_FilterRequest += " " + f.String;
                    }
                }
                // "WHERE 1=1" is always true, so every condition can be appended with " AND "
                // without special-casing the first one.
                cSQLWhere += " WHERE 1=1";
                m_FilterRequest += " WHERE 1=1";
                if (m_FilterRequestCondition.Length > 0)
                    m_FilterRequest += " AND " + m_FilterRequestCondition;

                lock (m_SQLWhere)
                {
                    // Every where entry restricts the ID query. Only Base, Date, Optionnal, Panel
                    // and Search entries count toward m_FilterRequest, so QuickFilter and Order
                    // conditions are left out of it.
                    foreach (FilterString f in m_SQLWhere)
                    {
                        cSQLWhere += " AND " + f.String;
                        if ((f.Origin == enumFiltersOrigin.Base || f.Origin == enumFiltersOrigin.Date || f.Origin == enumFiltersOrigin.Optionnal || f.Origin == enumFiltersOrigin.Panel || f.Origin == enumFiltersOrigin.Search))
                            m_FilterRequest += " AND " + f.String;
                    }
                    PerformFilterRecalculated();
                }
                // Only the primary key plus the sort expressions are selected. Row data is fetched
                // separately in GetResults.
                cSQLSelect = "SELECT DISTINCT ";
                cSQLSelect += m_MainTableName + "." + m_MainTablePKName;
                // Example: main table T with key Id, sorted on field T.Name ascending, no filters:
                // "SELECT DISTINCT T.Id, T.Name   FROM T  WHERE 1=1  ORDER BY T.Name ASC".
                m_SQLRequest = cSQLSelect + cSQLOrder + " " + cSQLFrom + " " + cSQLWhere + " " + cSQLOrderBy;
                // The test is case-insensitive text matching anywhere in the request, so any
                // "contains" in it, such as a full-text CONTAINS predicate, takes the
                // ReloadRefreshDBDelay path. Otherwise m_AVSPDelay is set to zero.
                if (m_SQLRequest.ToLower().Contains("contains"))
                    ReloadRefreshDBDelay();
                else
                    m_AVSPDelay = 0;
                // With no joins and no filters, m_FilterRequest is " WHERE 1=1" (10 characters),
                // plus " AND " and the condition when one is set. Example: condition "A=1" makes
                // the baseline 18. Anything longer means a filter is active, and the clear-all
                // button turns green.
                if (m_FilterRequest.Length > 10 + (m_FilterRequestCondition.Length > 0 ? m_FilterRequestCondition.Length + 5 : 0))
                    m_View.SetBtnClearAllColor(IpdColors.Green);
                else
                    m_View.SetBtnClearAllColor(IpdColors.IpdLabelBackColorFrom);
                // QuickFilter conditions are not part of m_FilterRequest, so they are checked
                // separately to turn the button green.
                if (m_SQLWhere.ContainsFilterOrigin(enumFiltersOrigin.QuickFilter))
                    m_View.SetBtnClearAllColor(IpdColors.Green);
                // Removes the joins and conditions added only for sorting, so they do not pile up
                // across rebuilds.
                m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.Order);
                m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.Order);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        /// <summary>
        /// Runs m_SQLRequest and rebuilds m_PrincipalIndex with one level-0 row per returned ID, in
        /// query order. Statuses of elements already known are reused, so expanded elements get
        /// their children indexed again. Afterwards, selections whose elements left the result are
        /// dropped and events are sent.
        /// </summary>
        protected virtual void ExecuteRequestID()
        {
            int cpt = 0;
            bool found = false;
            string hashDataTmp = "";
            ManagedDataIndexGridElement indexTmp = null;
            ManagedDataStatusElement statusTmp = null;
            CIpRemoteDb.CIpRemoteDb cRemoteDb = null;
            SqlDataReader oDataReader = null;
            int trueCount = 0;
            try
            {
                if (m_PrincipalIndex != null && m_Status != null)
                {
                    // The index and data are cleared and refilled under the same lock that
                    // RowUnExpendedRecursiv and GetResults take.
                    lock (m_LockObjectList)
                    {
                        m_Counter.StartCounter();
                        if (m_Datas != null && m_Datas != null)
                        {
                            // Loaded row data is discarded along with the index. GetResults
                            // reloads data for the rows that are shown.
                            m_Datas.Clear();
                            m_PrincipalIndex.Clear();
                        }
                        cRemoteDb = new CIpRemoteDb.CIpRemoteDb("ExecuteRequestID", m_LogType);
                        if (cRemoteDb.Select(ref oDataReader, m_SQLRequest) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && oDataReader != null)
                        {
                            while (oDataReader.Read())
                            {
                                // If m_RefreshIndexThreadNumber no longer names this thread,
                                // reading stops and the index keeps only the rows read so far.
                                if (m_RefreshIndexThreadNumber != Thread.CurrentThread.ManagedThreadId)
                                    break;

                                // Column 0 of the result is read as the element ID. The new row is
                                // level 0, and its position is the running count.
                                indexTmp = new ManagedDataIndexGridElement(m_PrincipalElementType, oDataReader.GetInt32(0), 0, cpt, "");
                                if (indexTmp != null && m_PrincipalIndex != null)
                                {
                                    m_PrincipalIndex.Add(indexTmp);
                                    // An unseen element gets a fresh status. A known one keeps its
                                    // status, including selection and expansion.
                                    if (!m_Status.ContainsKey(indexTmp.HashKeyStatus))
                                        m_Status.Add(m_PrincipalElementType, indexTmp.ID, "", indexTmp.Level);
                                    else
                                    {
                                        statusTmp = m_Status.Get(indexTmp.HashKeyStatus);
                                        // For an element that was expanded before the refresh,
                                        // IndexSonRecursiv indexes its children again from level
                                        // 1.
                                        if (statusTmp.IsExpended)                                        
                                            IndexSonRecursiv(1, m_DataClass.GetFirstLevel(), indexTmp);
                                    }
                                    cpt++;
                                    // m_MaxFound of 0 means no limit. Otherwise reading stops once
                                    // that many rows are indexed.
                                    if (m_MaxFound != 0 && cpt == m_MaxFound)
                                        break;
                                    // Every 1000 rows the thread sleeps 50 ms. At exactly 1000
                                    // rows, RefreshDataTable is also called, so the first rows can
                                    // be shown before the whole result is read.
                                    if (cpt % 1000 == 0)
                                    {
                                        if (cpt == 1000)
                                            RefreshDataTable();
                                        Thread.Sleep(50);
                                    }
                                    trueCount++;
                                    if (trueCount >= m_MaxFound && m_MaxFound > 0)
                                        break;
                                }
                            }
                            if (oDataReader != null)
                            {
                                oDataReader.Close();
                                oDataReader = null;
                            }
                        }
                    }
                    // Runs outside the lock. Each selected status whose data key no longer appears
                    // in the index is deselected and removed. The counter advances only when
                    // nothing was removed, because RemoveAt shifts the next item into the current
                    // slot.
                    if (m_Selected != null && m_PrincipalIndex != null)
                    {
                        cpt = 0;
                        while (cpt < m_Selected.Count)
                        {
                            found = false;
                            hashDataTmp = m_Selected[cpt].HashKeyData;
                            for (int i = 0; i < m_PrincipalIndex.Count && !found; i++)
                            {
                                if (m_PrincipalIndex[i].HashKeyData == hashDataTmp)
                                    found = true;
                            }
                            if (!found)
                            {
                                m_Selected[cpt].IsSelected = false;
                                m_Selected.RemoveAt(cpt);
                            }
                            else
                                cpt++;
                        }
                        // If the cursor's element is not among the remaining selections, the
                        // cursor is cleared and an event is sent.
                        if (m_CursorStatus != null && !m_Selected.Contains(m_CursorStatus))
                            SetCursor(-1, true);
                        SendEvents(true, true);
                        // Records the request with its elapsed time from the counter started
                        // before the query.
                        m_SQLHistoryList.Push($"{m_View.CurrentPlugin} Base", m_SQLRequest, m_Counter.StopCounter());
                        m_RequestCount++;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The reader and the database object are released here even when reading threw.
                // Both are set to null so they are not released twice.
                try
                {
                    if (oDataReader != null)
                    {
                        oDataReader.Close();
                        oDataReader = null;
                    }
                    if (cRemoteDb != null)
                    {
                        cRemoteDb.Destroy();
                        cRemoteDb = null;
                    }
                }
                catch (Exception e2) { CLog.Log.AddException(m_LogType, e2); }
            }
        }
        /// <summary>
        /// Makes the row at _RowID the single selected row and moves the cursor onto it. An index
        /// past the end is clamped to the last row. With an empty index this gives -1, and the
        /// indexer's exception is caught and logged.
        /// </summary>
        protected virtual void SetElemSelected(int _RowID)
        {
            ManagedDataIndexGridElement index = null;
            ManagedDataStatusElement status = null;
            try
            {
                if (_RowID >= m_PrincipalIndex.Count)
                    _RowID = m_PrincipalIndex.Count - 1;
                index = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];
                // Every earlier selection is cleared first, both its IsSelected flag and its entry
                // in m_Selected.
                while (m_Selected.Count > 0)
                {
                    m_Selected[0].IsSelected = false;
                    m_Selected.Remove(m_Selected[0]);
                }
                status = m_Status.Get(index.HashKeyStatus);
                status.IsSelected = true;
                m_Selected.Add(status);
                m_elemSelectedID = _RowID;
                SetCursor(_RowID, true);
                SendEvents(true, true);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        /// <summary>
        /// Makes sure row data is loaded for a window of rows around _start, fetching only rows
        /// missing from m_Datas, grouped by level and type. Fetched rows replace any older entry
        /// and get their expansion, current-clip and next-clip flags set. If every row in the first
        /// window is already loaded, nothing is fetched.
        /// </summary>
        protected virtual void GetResults(int _start, int _nb)
        {
            try
            {
                int beginIndex = -1;
                int maxCountIndex = -1;
                bool exactNumberIndex = false;
                GridManagedData gridData = null;
                ManagedDataIndexGridElement index = null;
                ManagedDataStatusElement status = null;
                string hashStatus = "";
                string hashData = "";
                lock (m_LockObjectList)
                {
                    // One empty ID list per data class, keyed by level and type. Each list
                    // collects the IDs to fetch for that class.
                    ListsType<ListID> listIDType = new ListsType<ListID>(m_DataClass.NbLevel);
                    foreach (DictionaryEntry d in m_DataClass)
                        listIDType.Add(new ListID(((DataClassBase)d.Value).Level, ((DataClassBase)d.Value).Type));

                    // The first window is one page before _start through two pages after it.
                    // Example: _start 100 and _nb 50 give rows 50 to 199; a negative start is
                    // clamped to 0.
                    beginIndex = _start - _nb;
                    maxCountIndex = _nb + (_nb * 2);
                    if (beginIndex < 0)
                        beginIndex = 0;
                    if (beginIndex >= 0)
                    {
                        if (m_PrincipalIndex.Count > 0 && m_Status.Count > 0 && beginIndex < m_PrincipalIndex.Count)
                        {
                            status = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[beginIndex]).HashKeyStatus);
                            // The window start is moved back to the nearest level-0 row, and the
                            // count grows by one per step, so the window's end stays in place.
                            while (status != null && status.Level != 0 && beginIndex > 0)
                            {
                                beginIndex--;
                                maxCountIndex++;
                                status = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[beginIndex]).HashKeyStatus);
                            }
                        }
                    }
                    if (m_Status != null)
                    {
                        // The window is scanned for the first row that lacks a status or loaded
                        // data. If none is found, exactNumberIndex stays false and no fetch
                        // happens.
                        for (int i = beginIndex; i < beginIndex + maxCountIndex && i < m_PrincipalIndex.Count; i++)
                        {
                            status = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyStatus);
                            if (status != null)
                            {
                                gridData = (GridManagedData)m_Datas.Get(status.HashKeyData);
                                if (gridData == null)
                                {
                                    exactNumberIndex = true;
                                    break;
                                }
                            }
                            else
                            {
                                exactNumberIndex = true;
                                break;
                            }
                        }
                        if (exactNumberIndex)
                        {
                            foreach (DictionaryEntry d in listIDType)
                                ((ListID)d.Value).Value.Clear();
                            // When a fetch is needed, the window is recomputed without the level-0
                            // alignment. _start 0 gives rows 0 to _nb - 1. Otherwise it covers two
                            // pages before _start through one page after. Example: _start 100, _nb
                            // 50 gives rows 50 to 199.
                            if (_start == 0)
                            {
                                beginIndex = _start;
                                maxCountIndex = _nb;
                            }
                            else
                            {
                                beginIndex = _start - (_nb * 2);
                                maxCountIndex = _nb + (_nb * 2);
                            }
                            if (beginIndex < 0)
                                beginIndex = 0;
                            for (int i = beginIndex; i < beginIndex + maxCountIndex && i < m_PrincipalIndex.Count; i++)
                            {
                                index = (ManagedDataIndexGridElement)m_PrincipalIndex[i];
                                status = m_Status.Get(index.HashKeyStatus);
                                if (status != null)
                                {
                                    hashData = index.HashKeyData;
                                    // Only rows with a status but no loaded data are queued, in
                                    // the list for the status's level and type.
                                    if (m_Datas.Count <= 0 || !m_Datas.ContainsKey(hashData))
                                        listIDType.Get(status.Level, status.Type).Value.Add(index.ID);
                                    else
                                        gridData = (GridManagedData)m_Datas.Get(hashData);
                                }
                            }
                        }
                    }

                    // Each data class with queued IDs loads them in a single GetDatas call.
                    foreach (DictionaryEntry d in m_DataClass)
                    {
                        DataClassBase dataClass = (DataClassBase)d.Value;
                        ListID liste = listIDType.Get(dataClass.Level, dataClass.Type);
                        if (liste.Value.Count > 0)
                        {
                            List<GridManagedData> ListgridData = dataClass.GetDatas((int[])liste.Value.ToArray(typeof(int)));
                            foreach (GridManagedData gird in ListgridData)
                            {
                                // For top-level rows a status is created if none exists yet. A row
                                // whose status is expanded, and whose children are not bins, gets
                                // its child count from GetListSon and is marked expanded and
                                // father.
                                if (gird != null && gird.Level == 0)
                                {
                                    hashStatus = ManagedDataStatusHashTable.CalculateHashKeyStatus(gird.Type, gird.LevelID, "");
                                    if (m_Status != null)
                                    {
                                        status = m_Status.Get(hashStatus);
                                        if (status == null)
                                            m_Status.Add(gird.Type, gird.LevelID, "", gird.Level);
                                        else if (status.IsExpended && gird.SonType != CIPRemoteConstants.GridElementType.Bin)
                                        {
                                            gird.SonNumber = dataClass.GetListSon(gird.LevelID, m_DataClass.Get((gird.Level + 1), gird.SonType).ColumnsList).Length;
                                            gird.SetStatus(RowType.Expended, true);
                                            gird.SetStatus(RowType.Father, true);
                                        }
                                    }
                                }
                                // Any older entry under the same key is removed before Add, so the
                                // fresh data replaces it.
                                hashData = ManagedDataHashTable.GetHashKey(typeof(GridManagedData), gird.Type, gird.LevelID);
                                m_Datas.Remove(hashData);
                                // In the Playlist and TimeLine plugins, the row for the current
                                // clip is flagged: a Media row when its Id equals the clip's
                                // AssetID, a Log row when its Id equals the clip's ID.
                                if (m_CurrentClip != null)
                                {
                                    if ((gird.Type == CIPRemoteConstants.GridElementType.Media && gird.Id == m_CurrentClip.AssetID.Value) || (gird.Type == CIPRemoteConstants.GridElementType.Log && gird.Id == m_CurrentClip.ID.Value))
                                    {
                                        if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Playlist || m_CurrentPlugin == CIPRemoteConstants.PluginGridType.TimeLine)
                                            gird.SetStatus(RowType.CurrentLoadedClip, true);
                                    }
                                }
                                // The same matching flags the row for the next clip.
                                if (m_NextClip != null)
                                {
                                    if ((gird.Type == CIPRemoteConstants.GridElementType.Media && gird.Id == m_NextClip.AssetID.Value) || (gird.Type == CIPRemoteConstants.GridElementType.Log && gird.Id == m_NextClip.ID.Value))
                                    {
                                        if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Playlist || m_CurrentPlugin == CIPRemoteConstants.PluginGridType.TimeLine)
                                            gird.SetStatus(RowType.NextLoadedClip, true);
                                    }
                                }

                                m_Datas.Add(hashData, gird);
                            }
                        }
                    }
                    // The per-class ID lists are disposed once the fetch is done.
                    foreach (DictionaryEntry d in listIDType)
                        ((ListID)d.Value).Dispose();
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        /// <summary>
        /// Disposes every loaded row and clears m_Datas under the list lock, then forces a full
        /// garbage collection.
        /// </summary>
        protected virtual void DisposeRowsData()
        {
            try
            {
                if (m_Datas != null)
                {
                    lock (m_LockObjectList)
                    {
                        foreach (DictionaryEntry g in m_Datas)
                            ((GridManagedData)g.Value).Dispose();
                        m_Datas.Clear();
                    }
                    // Collects, waits for finalizers, then collects again, so objects released by
                    // those finalizers are reclaimed in the second pass.
                    GC.Collect(3);
                    GC.WaitForPendingFinalizers();
                    GC.Collect(3);
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        /// <summary>
        /// Counts the top-level (level 0) rows in the index; child rows of expanded elements are
        /// not counted. An empty index gives 0.
        /// </summary>
        protected int CountElement()
        {
            int result = 0;
            try
            {

                for (int i = 0; i < m_PrincipalIndex.Count; i++)
                {
                    if (((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level == 0)
                        result++;
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return result;
        }
        /// <summary>
        /// Counts the distinct parents that have at least one child row in the index. Example: A
        /// expanded with three children and B with two gives 2. Parent keys are kept in a list, so
        /// each row is checked against all parents seen so far.
        /// </summary>
        public int GetNbHeaderExtended()
        {
            int result = 0;
            List<string> idTested = new List<string>();
            try
            {
                for (int i = 0; i < m_PrincipalIndex.Count; i++)
                {
                    if (((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level > 0 && !idTested.Contains(((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyFather))
                    {
                        idTested.Add(((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyFather);
                        result++;
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return result;
        }

        /// <summary>
        /// Returns true only for an ElementPortable column when IsBin is false. GenerateRequestID
        /// skips sorting on such a column.
        /// </summary>
        internal bool IsBadColumnBin(Column _col)
        {
            bool result = false;
            try
            {
                if (!IsBin && _col.ColumnName == ColumnName.ElementPortable)
                    result = true;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return result;
        }

        /// <summary>
        /// Returns how many rows the element at _RowID takes up in the view. Example: with headers
        /// counted, an expanded row with one collapsed child and one expanded child that has two
        /// collapsed children gives 1 + 1 + (1 + 2) = 5. Without headers it gives 1 + 2 = 3.
        /// </summary>
        protected int CountChilds(int _RowID,  bool _countHeaders)
        {
            try
            {
                if (_RowID >= m_PrincipalIndex.Count)
                    return 0;

                ManagedDataIndexGridElement index = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];
                ManagedDataStatusElement status = m_Status.Get(index.HashKeyStatus);
                // A collapsed row counts as one row, itself, whatever _countHeaders says.
                if (!status.IsExpended)
                    return 1;

                int result = 0;
                int j = 0;
                if (_countHeaders)
                    result++;
                // Scans the rows after the parent until the end of the index or the first row no
                // deeper than the parent. Only direct children are counted here, and deeper rows
                // are counted through the recursive call.
                while (_RowID + j + 1 < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[_RowID + j + 1]).Level > index.Level)
                {
                    status = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[_RowID + j + 1]).HashKeyStatus);
                    if (((ManagedDataIndexGridElement)m_PrincipalIndex[_RowID + j + 1]).Level == index.Level + 1)
                    {
                        if (status.IsExpended)
                            result += CountChilds(_RowID + j + 1, _countHeaders);
                        else
                            result++;
                    }
                    j++;
                }

                return result;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); return 0; }
        }
        /// <summary>
        /// Resets the drag-and-drop provider fields to their empty values: -1 for every ID, and Bin
        /// as the element type.
        /// </summary>
        private void ClearDDVariables()
        {
            try
            {
                m_DDProvider_LogID = -1;
                m_DDProvider_LogDirectoryID = -1;
                m_DDProvider_LogID = -1;
                m_DDProvider_LogDirectoryID = -1;
                m_DDProvider_BinID = -1;
                m_DDProvider_BinDirectoryID = -1;
                m_DDProvider_NearlineDirectoryID = -1;
                m_DDProvider_MediaDirectoryID = -1;
                m_DDProvider_XTNetwork = -1;
                m_DDProvider_XTID = -1;
                m_DDProvider_XTPage = -1;
                m_DDProvider_XTBank = -1;
                m_DDProvider_ElemType = CIPRemoteConstants.GridElementType.Bin;
                m_DDProvider_ElemID = -1;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        /// <summary>
        /// Returns the cursor row, or -1 when the cursor is outside the index. Such a cursor is
        /// cleared, with one change event, only while m_RefreshIndexThread is null. While a refresh
        /// thread exists, an out-of-range cursor is reported as -1 but kept.
        /// </summary>
        protected int GetCursor()
        {
            int result = -1;
            try
            {
                if (m_Cursor >= 0 && m_Cursor < m_PrincipalIndex.Count)
                    result = m_Cursor;
                else if (m_RefreshIndexThread == null)
                {
                    // The event is sent only when there was a cursor to clear, so repeated calls
                    // do not send repeated events.
                    if (m_Cursor != -1 || m_CursorStatus != null)
                    {
                        m_Cursor = -1;
                        m_CursorStatus = null;
                        SendEventCursorElemChanged();
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return result;
        }

        /// <summary>
        /// Moves the cursor one row down. From -1 it goes to row 0, and past the last row it is
        /// cleared by SetCursor.
        /// </summary>
        protected void CursorInc(bool _SendEvent)
        {
            try { SetCursor(GetCursor() + 1, _SendEvent); }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Moves the cursor one row up. From row 0 it becomes -1, which clears it.
        /// </summary>
        protected void CursorDec(bool _SendEvent)
        {
            try { SetCursor(GetCursor() - 1, _SendEvent); }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        /// <summary>
        /// Places the cursor on row _ID and stores that row's status object, which ExecuteRequestID
        /// checks against the selection after a refresh. An out-of-range row, or a row with no
        /// status, clears both fields.
        /// </summary>
        protected void SetCursor(int _ID, bool _SendEvent)
        {
            try
            {
                if (_ID >= 0 && _ID < m_PrincipalIndex.Count)
                {
                    m_Cursor = _ID;
                    if (m_Status != null && m_Status.ContainsKey(((ManagedDataIndexGridElement)m_PrincipalIndex[_ID]).HashKeyStatus))
                        m_CursorStatus = (ManagedDataStatusElement)m_Status[((ManagedDataIndexGridElement)m_PrincipalIndex[_ID]).HashKeyStatus];
                    else
                    {
                        m_Cursor = -1;
                        m_CursorStatus = null;
                    }
                }
                else
                {
                    m_Cursor = -1;
                    m_CursorStatus = null;
                }
                // When requested, the event is sent even if the cursor was just cleared.
                if (_SendEvent)
                    SendEventCursorElemChanged();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Reports the cursor row's type and ID. With no valid cursor, Bin and -1 are sent.
        /// </summary>
        protected void SendEventCursorElemChanged()
        {
            try
            {
                if (m_Cursor >= 0 && m_Cursor < m_PrincipalIndex.Count)
                    PerformCursorElemChanged(m_View, m_PrincipalIndex[m_Cursor].Type, m_PrincipalIndex[m_Cursor].ID);
                else
                    PerformCursorElemChanged(m_View, CIPRemoteConstants.GridElementType.Bin, -1);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Returns the element ID under the cursor, or -1 when there is no cursor.
        /// </summary>
        public int GetCursorIDElem()
        {
            int result = -1;
            try
            {
                result = GetCursor();
                if (result != -1)
                    result = m_PrincipalIndex[result].ID;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return result;
        }

        /// <summary>
        /// Returns the element type under the cursor. Bin is returned both for a Bin row and when
        /// there is no cursor, so only GetCursorIDElem tells these cases apart.
        /// </summary>
        public CIPRemoteConstants.GridElementType GetCursorTypeElem()
        {
            int index = -1;
            CIPRemoteConstants.GridElementType result = CIPRemoteConstants.GridElementType.Bin;
            try
            {
                index = GetCursor();
                if (index != -1)
                result = m_PrincipalIndex[index].Type;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return result;
        }
    }
}
