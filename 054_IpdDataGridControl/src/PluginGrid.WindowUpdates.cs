/*
 * Keeps a windowed, hierarchical data grid in step with element deletions, updates and insertions,
 * index rebuilds and data loads. m_PrincipalIndex is the ordered list of visible rows: each row
 * carries a level, a type, an ID and hash keys into m_Status (cursor, selection and expanded
 * flags) and m_Datas (loaded row data). Every method that edits those three shares
 * m_LockObjectList. Row data is loaded only for the rows around the displayed window, and
 * FreeDataOutWindow disposes data far from it. Changes to the grid control are queued through
 * DoBeginInvoke to WUpdateGrid, or pushed directly by WGetDatas.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections;
using System.Threading;

using System.Windows.Forms;
using RenlaNix;

using CLog = Log.CLog;
using LanlaVo;
using LorviDor;
using IpdInterfaces;
using IpdDataObject;
using IpdDataGridControl;
using IpdConnection;

using CIpRemoteDb;

using IpdContextMenu;
using QueryPrint;
using ScreenManager;

using CAVSP;

namespace IpdDataGridControl
{
    /// <summary>
    /// ce plugin permet de manager la grille de donn?es de la gestion des sujets
    /// </summary>
    public abstract partial class PluginGrid : DataManagementBase, IKeywordListener, IDragDropProvider
    {
        #region Logged Event Handlers

        /// <summary>
        /// Moves the next-loaded-clip marker to the asset row that matches the given clip's serial
        /// number, ID and camera, then redraws the grid. At most one row carries the marker,
        /// because the old one is cleared before the lookup. _MachineNumUser is not read here.
        /// </summary>
        internal virtual void AutoChainNextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            try
            {
                // A null clip ID changes nothing, so the current marker is kept and no refresh
                // happens.
                if (_ClipID != null)
                {
                    lock (m_LockObjectList)
                    {
                        // The old marker is removed even when the new lookup then finds no row,
                        // which leaves the grid with no marked clip.
                        if (m_NextClip != null)
                        {
                            SetStatus(m_NextClip, RowType.NextLoadedClip, false);
                            m_NextClip = null;
                        }

                        // Only the three key fields are set, so SelectFromDB is given a query
                        // object that holds just the clip identity.
                        AssetItem pDataObjectBase = new AssetItem();
                        pDataObjectBase.LsmSerialNum.Value = _ClipID.LsmSerialNum.Value;
                        pDataObjectBase.LsmID.Value = _ClipID.LsmID.Value;
                        pDataObjectBase.Camera.Value = _ClipID.Camera.Value;

                        // If several rows match, only the first one returned is marked.
                        List<AssetItem> List = pDataObjectBase.SelectFromDB<AssetItem>(false);
                        if (List != null && List.Count > 0)
                        {
                            m_NextClip = List[0];
                            SetStatus(m_NextClip, RowType.NextLoadedClip, true);
                        }
                    }

                    // Called after the lock is released, so the redraw does not hold
                    // m_LockObjectList.
                    RefreshDataTable();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// Makes the grid control's row count match the index and can scroll one row down. It is
        /// queued with false after each insert or delete, so at that point it only resyncs the row
        /// count.
        /// </summary>
        protected virtual void WUpdateGrid(bool _Decal)
        {
            try
            {
                // The header count is set before RowCount so the control resizes with the correct
                // number of header rows. An unchanged count skips both assignments.
                if (m_View.IpdGrid.RowCount != m_PrincipalIndex.Count)
                {
                    //Recherche du nombre d'element ? afficher dans l'ent?te
                    m_View.IpdGrid.NbHeaderVisible = GetNbHeaderExtended();
                    m_View.IpdGrid.RowCount = m_PrincipalIndex.Count;
                }

                // A true argument moves the first displayed row down by one, which scrolls the
                // view one row further into the index.
                if (_Decal)
                {
                    m_View.IpdGrid.FirstRowDisplayed++;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Tells whether the row with primary key _Id passes the grid's current filters. It builds
        /// the grid's own query with an extra key filter and checks whether the query returns any
        /// row. _Type is not used.
        /// </summary>
        protected override bool WCanBeDisplayed(CIPRemoteConstants.GridElementType _Type, int _Id)
        {
            bool Return = false;
            string PreviousRequest = "";
            string Request = "";
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader Reader = null;

            try
            {
                // The lock on m_SQLWhere covers adding the temporary filter, building the query
                // and removing the filter, so no other caller sees the NavigationList filter. For
                // example, _Id 42 adds "(<table>.<pk> = 42)" to the WHERE clause.
                lock (m_SQLWhere)
                {
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.NavigationList);
                    m_SQLWhere.Add(enumFiltersOrigin.NavigationList, "(" + m_MainTableName + "." + m_MainTablePKName + " = " +  _Id + ")");

                    // GenerateRequestID overwrites m_SQLRequest, so the previous text is saved
                    // here and put back below; the filtered query is kept only in the local
                    // Request.
                    PreviousRequest = m_SQLRequest;

                    GenerateRequestID();

                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.NavigationList);

                    Request = m_SQLRequest;
                    // After this step the shared request is exactly as it was on entry, so later
                    // inserts in sorted mode still run the unfiltered query.
                    m_SQLRequest = PreviousRequest;
                }

                //counters
                m_Counter.StartCounter();

                //requete sql
                DB = new CIpRemoteDb.CIpRemoteDb("WCanBeDisplayed", m_LogType);
                DB.Select(ref Reader, Request);

                // One row is enough, because the key filter can match at most the rows with that
                // key.
                if (Reader.Read())
                {
                    Return = true;
                }
                else
                {
                    Return = false;
                }

                //fin counters
                m_SQLHistoryList.Push(m_View.CurrentPlugin.ToString() + " WCanBeDisplayed", Request, m_Counter.StopCounter());
                m_RequestCount++;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
            finally
            {
                // The reader is closed before the connection is destroyed. This also runs after an
                // exception, and the logged failure then leaves the result false unless a row had
                // already been read.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, e);
                }
            }

            return Return;
        }

        /// <summary>
        /// Reacts to a bin event by rebuilding the index when the event's group is this grid's
        /// group or is linked to it through IsTheSonOf. The group ID is read from element 0 of the
        /// second entry of the event's nested parameter arrays. Returns false on every path.
        /// </summary>
        protected override bool WAVSPBinUpdated(CEventData _PData)
        {
            try
            {
                // Grids that are not bins ignore the event.
                if(IsBin)
                {
                    // si dans la réponse, le groupe à supprimer correspond au groupe de la grille, on rafraichit l'index
                    if (m_IDGroup == System.Convert.ToInt32(((object[])((object[])_PData.objParameters)[1])[0]) || BinManager.BinManager.Instance.IsTheSonOf(System.Convert.ToInt32(((object[])((object[])_PData.objParameters)[1])[0]), m_IDGroup))
                        RefreshIndex(false);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }

            // The false result is returned whether or not the index was refreshed, and also after
            // a logged exception.
            return false;
        }

        /// <summary>
        /// Removes every index row that matches type, level and ID, including each row's expanded
        /// children, and fixes the parent counters, the selection, the level numbering and the
        /// cursor. Returns true when a removed row was inside the displayed window, which means the
        /// view must be redrawn.
        /// </summary>
        protected virtual bool WElemDelete(CIPRemoteConstants.GridElementType _Type, int _ID, int _Level)
        {
            bool Return = false;
            List<int> Positions = null;
            ManagedDataIndexGridElement Element = null;
            ManagedDataStatusElement Status = null;

            try
            {
                lock (m_LockObjectList)
                {
                    Positions = m_PrincipalIndex.FindAll(_Type, _Level, _ID);
                    if (Positions != null && Positions.Count > 0)
                    {
                        // Positions are handled from highest to lowest, so removing a row never
                        // shifts a position that is still waiting to be handled. For example,
                        // matches at 3 and 8 are removed as 8 and then 3.
                        Positions.Sort();
                        Positions.Reverse();
                        foreach (int Position in Positions)
                        {
                            // The cursor is stepped back only when it sits on this position and
                            // that position is the last row of the index.
                            if (GetCursor() == Position && GetCursor() >= m_PrincipalIndex.Count - 1)
                            {
                                CursorDec(false);
                            }

                            Element = (ManagedDataIndexGridElement)m_PrincipalIndex[Position];
                            // A row with a father lowers the father's child count. When the count
                            // drops from 1 to 0 it is lowered again to -1 and the father is
                            // collapsed; WElemInsert treats any negative count as having no
                            // children and resets it to 1.
                            if (Element.HashKeyFather != "")
                            {
                                Status = m_Status.Get(Element.HashKeyFather);
                                if (m_Datas.ContainsKey(Status.HashKeyData))
                                {
                                    ((GridManagedData)m_Datas[Status.HashKeyData]).SonNumber--;
                                    if (((GridManagedData)m_Datas[Status.HashKeyData]).SonNumber == 0)
                                    {
                                        ((GridManagedData)m_Datas[Status.HashKeyData]).SonNumber--;
                                        Status.IsExpended = false;
                                    }
                                }
                                Status = null;
                            }

                            
                            // The row's own status gives the data key. The children and the row's
                            // data are removed only when that data is loaded in m_Datas.
                            Status = m_Status.Get(Element.HashKeyStatus);
                            if (m_Datas.ContainsKey(Status.HashKeyData))
                            {
                                if (((GridManagedData)m_Datas[Status.HashKeyData]).SonNumber > 0)
                                {
                                    // The loop always looks at Position + 1, because each removal
                                    // moves the next row into that slot. It stops at the first row
                                    // whose level is not deeper than the deleted row, so it
                                    // removes the whole subtree and nothing more.
                                    ManagedDataIndexGridElement SonElement = null;

                                    //delete sons
                                    while (Position + 1 < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[Position + 1]).Level > Element.Level)
                                    {
                                        SonElement = (ManagedDataIndexGridElement)m_PrincipalIndex[Position + 1];
                                        m_Status.Remove(SonElement.HashKeyStatus);
                                        m_Datas.Remove(SonElement.HashKeyData);
                                        m_PrincipalIndex.Remove(SonElement);
                                    }
                                }

                                //delete father
                                m_Datas.Remove(Element.HashKeyData);
                            }

                            // The removed row's status is also dropped from the selection, so a
                            // later action on the selection cannot reach a deleted row.
                            if (m_Selected.Contains(Status))
                            {
                                m_Selected.Remove(Status);
                            }

                            // The row itself is removed after its children, so Position now points
                            // at the row that followed the subtree.
                            m_PrincipalIndex.Remove(Element);

                            //update LevelPosition
                            if (Position < m_PrincipalIndex.Count
                                && m_PrincipalIndex[Position].Type == Element.Type)
                            {
                                // The numbering is renewed only when the row that followed has the
                                // same type. At the top of the index it restarts at 0; after a row
                                // of the same type it continues from that row; otherwise the
                                // following row starts again at 0.
                                if (Position == 0)
                                {
                                    ((ManagedDataIndexGridElement)m_PrincipalIndex[0]).LevelPosition = 0;

                                    ((ManagedDataIndexGridList)m_PrincipalIndex).UpdateLevelPosition(Position, Element.Level);
                                }
                                else if (m_PrincipalIndex[Position - 1].Type == Element.Type)
                                {
                                    ((ManagedDataIndexGridList)m_PrincipalIndex).UpdateLevelPosition(Position - 1, Element.Level);
                                }
                                else
                                {
                                    ((ManagedDataIndexGridElement)m_PrincipalIndex[Position]).LevelPosition = 0;
                                    ((ManagedDataIndexGridList)m_PrincipalIndex).UpdateLevelPosition(Position, Element.Level);
                                }
                            }

                            // The status entry is removed last, because Status from it was still
                            // used above for the selection check.
                            m_Status.Remove(Element.HashKeyStatus);

                            Element = null;
                            Status = null;

                            // The range runs from FirstRowDisplayed up to, but not including,
                            // FirstRowDisplayed + NbRowDisplayed. Any removed position in that
                            // range makes the result true.
                            if (Position >= m_View.IpdGrid.FirstRowDisplayed && Position < m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed)
                            {
                                Return = true;
                            }

                            // One WUpdateGrid call is queued for each removed position; each
                            // resyncs the control's row count without scrolling.
                            StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithBool(WUpdateGrid), false);
                            m_CountRDDisposed++;
                        }
                    }
                }//lock
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
                // After an exception the method reports true, so the caller redraws even though
                // the index may be only partly updated.
                Return = true;
            }
            return Return;
        }

        /// <summary>
        /// Refreshes the data of the row with this type, level and ID, and tells whether that row
        /// is displayed. Nothing is refreshed when Find returns -1. _FatherPosition is not used.
        /// </summary>
        protected virtual bool WElemUpdate(CIPRemoteConstants.GridElementType _Type, int _ID, int _Level, int _FatherPosition)
        {
            int Position = -1;
            bool Return = false;

            try
            {
                Position = m_PrincipalIndex.Find(_Type, _Level, _ID);
                if (Position != -1 && Position < m_PrincipalIndex.Count)
                {
                    WElemRefresh(_Type, _ID);

                    // The range here is FirstRowDisplayed through FirstRowDisplayed +
                    // NbRowDisplayed inclusive, so the row just past the window also counts as
                    // displayed.
                    if (Position >= m_View.IpdGrid.FirstRowDisplayed && Position <= m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed)
                    {
                        Return = true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
                Return = false;
            }

            return Return;
        }

        /// <summary>
        /// Inserts using the grid's current m_InsertMode.
        /// </summary>
        protected virtual bool WElemInsert(ManagedDataIndexGridElement _Element, int _FatherPosition, CMsgInfo _MessageInfo)
        {
            return WElemInsert(_Element, _FatherPosition, m_InsertMode, _MessageInfo);
        }

        /// <summary>
        /// Chooses an index position for a new row under the father at _FatherPosition (-1 for top
        /// level), inserts it, renumbers the level, keeps the cursor and scroll on the same rows,
        /// and may select and scroll to the new row. Returns true when the row lands in the
        /// displayed window, in which case its data is loaded at once.
        /// </summary>
        protected virtual bool WElemInsert(ManagedDataIndexGridElement _Element, int _FatherPosition, InsertMode _InsertMode, CMsgInfo _MessageInfo)
        {
            bool Return = false;
            int InsertPosition = -1; int Position = -1;
            InsertMode Mode = _InsertMode;
            ManagedDataIndexGridElement PDataFather = null;
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader Reader = null;
            int ColumnNumber = -1;
            int NameColumnNumber = -1;
            ManagedDataIndexGridElement Element = null;
            ManagedDataStatusElement Status = null;
            bool FirstPosition = false;

            try
            {
                lock (m_LockObjectList)
                {
                    // When the father position is past the end of the index, PDataFather stays
                    // null, and the father's child count is not changed.
                    if (_FatherPosition != -1)
                    {
                        if (_FatherPosition < m_PrincipalIndex.Count)
                        {
                            PDataFather = (ManagedDataIndexGridElement)m_PrincipalIndex[_FatherPosition];
                            // A negative child count is WElemDelete's mark for no children, so the
                            // first new child sets it to 1 rather than 0.
                            if (((GridManagedData)m_Datas[PDataFather.HashKeyData]).SonNumber < 0)
                            {
                                ((GridManagedData)m_Datas[PDataFather.HashKeyData]).SonNumber = 1;
                            }
                            else
                            {
                                ((GridManagedData)m_Datas[PDataFather.HashKeyData]).SonNumber += 1;
                            }
                        }

                        // FirstDisplay under a father finds the span made of the father's
                        // children, from the row after the father up to the end of that run of
                        // rows at the child's level or deeper. For example, with the father at 4,
                        // children at level 1 and rows 5 to 8 at level 1 or deeper, the span is 5
                        // to 9.
                        if (Mode == InsertMode.FirstDisplay)
                        {
                            InsertPosition = _FatherPosition + 1;

                            int FatherFatherPosition = -1;
                            int FatherPosition2 = -1;
                            if (m_PrincipalIndex.Count > (_FatherPosition + 1) && ((ManagedDataIndexGridElement)m_PrincipalIndex[_FatherPosition + 1]).Level == _Element.Level)
                            {
                                FatherFatherPosition = _FatherPosition + 1;
                            }
                            else
                            {
                                FatherFatherPosition = _FatherPosition;
                            }

                            if (FatherFatherPosition != _FatherPosition)
                            {
                                FatherPosition2 = FatherFatherPosition;
                                while (FatherPosition2 < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[FatherPosition2]).Level >= _Element.Level)
                                {
                                    FatherPosition2++;
                                }
                            }
                            else
                            {
                                FatherPosition2 = _FatherPosition;
                            }

                            // If the first displayed row is in that span, the new row goes there
                            // so it appears at the top of the view; otherwise the mode falls back
                            // to First. When row 5 is not at the child's level, the span is 4 to
                            // 5.
                            if (m_View.IpdGrid.FirstRowDisplayed >= FatherFatherPosition && m_View.IpdGrid.FirstRowDisplayed <= FatherPosition2 + 1)
                            {
                                InsertPosition = m_View.IpdGrid.FirstRowDisplayed;
                            }
                            else
                            {
                                Mode = InsertMode.First;
                            }
                        }

                        // For FirstDisplay the position was set above, so no case below changes
                        // it.
                        switch (Mode)
                        {
                            case InsertMode.First:
                                InsertPosition = _FatherPosition + 1;
                                break;
                            // Last skips every row at the new row's level or deeper, which places
                            // it after the father's last descendant.
                            case InsertMode.Last:
                                InsertPosition = _FatherPosition + 1;
                                while (InsertPosition < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[InsertPosition]).Level >= _Element.Level)
                                {
                                    InsertPosition++;
                                }
                                break;
                            // Sorted takes the father's data class, which gives its children's IDs
                            // in query order, and places the new row at its index in that list.
                            case InsertMode.Sorted:
                                //on ins?re dans l'ordre impos? par le From de la requete
	                            //on recupere la liste de position des positions dans la table
                                DataClassBase DataClassFather = m_DataClass.Get(PDataFather.Level, PDataFather.Type);
                                int[] ListPosition = DataClassFather.GetListSon(PDataFather.ID, Columns.Get(_Element.Level, _Element.Type));
                                // An empty list leaves InsertPosition at -1, so no row is
                                // inserted, although the father's child count was already raised
                                // above.
                                if (ListPosition.Length > 0)
                                {
                                    int i = -1;
                                    i = 0;
                                    while (i < ListPosition.Length && ListPosition[i] != _Element.ID)
                                    {
                                        i++;
                                    }
                                    // For example, IDs {7, 12, 3} and element 12 give i = 1 and a
                                    // position two rows below the father. An ID missing from the
                                    // list gives i = the list length.
                                    InsertPosition = _FatherPosition + i + 1;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Top-level rows do not change any child count.
                        switch (Mode)
                        {
                            case InsertMode.First:
                                InsertPosition = 0;

                                // When the view is already at the top, this flag forces it back to
                                // row 0 at the end, after the cursor shift below has moved it.
                                if (m_View.IpdGrid.FirstRowDisplayed == 0)
                                {
                                    FirstPosition = true;
                                }
                                break;
                            // FirstDisplay starts at the first displayed row and moves down to the
                            // first row at the new row's level, so the row is not placed inside
                            // another row's children.
                            case InsertMode.FirstDisplay:
                                InsertPosition = m_View.IpdGrid.FirstRowDisplayed;
                                while (InsertPosition < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[InsertPosition]).Level != _Element.Level)
                                {
                                    InsertPosition++;
                                }
                                break;
                            case InsertMode.Last:
                                InsertPosition = m_PrincipalIndex.Count;
                                break;
                            // Sorted runs the grid's full query and counts the rows before the one
                            // whose first column equals the new ID; that count is the position.
                            case InsertMode.Sorted:
                                DB = new CIpRemoteDb.CIpRemoteDb("WElemInsert", m_LogType);

                                //counters
                                m_Counter.StartCounter();

                                DB.Select(ref Reader, m_SQLRequest);

                                InsertPosition = 0;
                                while (Reader.Read())
                                {
                                    if (Reader.GetInt32(0) == _Element.ID)
                                    {
                                        break;
                                    }

                                    InsertPosition++;
                                }

                                // If the ID is not in the result, the count equals the row total.
                                // When that is larger than the index, nothing is inserted and the
                                // index is rebuilt instead; for example, 12 rows against 10
                                // indexed. A total equal to the index count appends the row.
                                if (InsertPosition > m_PrincipalIndex.Count)
                                {
                                    InsertPosition = -1;

                                    //creation asynchrone de la nouvelle table
                                    LaunchAsynchRefresh();
                                }

                                //fin counters
                                m_SQLHistoryList.Push(m_View.CurrentPlugin.ToString() + " Base", m_SQLRequest, m_Counter.StopCounter());
                                m_RequestCount++;
                                break;
                        }
                    }

                    // Only the SQL-sorted case that triggers a rebuild, and the
                    // sorted-under-father case with an empty list, keep -1 here.
                    if (InsertPosition != -1)
                    {
                        // The first row under its father, or the first row of the index, starts
                        // the numbering at 0.
                        if ((InsertPosition == 0 && _FatherPosition == -1) || InsertPosition == _FatherPosition + 1 && _FatherPosition != -1)
                        {
                            _Element.LevelPosition = 0;
                        }
                        else
                        {
                            // Otherwise the number is taken from the nearest level-0 row above,
                            // plus one. If no level-0 row is found above, LevelPosition stays
                            // unchanged.
                            int Iterator = InsertPosition - 1;
                            while (Iterator >= 0 && ((ManagedDataIndexGridElement)m_PrincipalIndex[Iterator]).Level != 0)
                            {
                                Iterator--;
                            }
                            if (Iterator >= 0 && ((ManagedDataIndexGridElement)m_PrincipalIndex[Iterator]).Level == 0)
                            {
                                _Element.LevelPosition = (((ManagedDataIndexGridElement)m_PrincipalIndex[Iterator]).LevelPosition + 1);
                            }
                        }

                        // Sorted inserts use the grid list's level-aware Insert, which returns the
                        // position it really used; other modes insert exactly at InsertPosition.
                        if (Mode == InsertMode.Sorted)
                        {
                            Position = ((ManagedDataIndexGridList)m_PrincipalIndex).Insert(InsertPosition, _Element.Level, _Element);
                        }
                        else
                        {
                            m_PrincipalIndex.Insert(InsertPosition, _Element);
                            Position = InsertPosition;
                        }

                        ((ManagedDataIndexGridList)m_PrincipalIndex).UpdateLevelPosition(InsertPosition, _Element.Level);

                        // A cursor below the new row is moved down one, and so is the first
                        // displayed row, so the same row stays under the cursor and in view.
                        if (GetCursor() > Position)
                        {
                            CursorInc(false);
                            m_View.IpdGrid.FirstRowDisplayed = m_View.IpdGrid.FirstRowDisplayed + 1;
                        }

                        // Only a row that lands in the displayed window has its data loaded now;
                        // other rows are loaded later when they scroll into view.
                        if (Position >= m_View.IpdGrid.FirstRowDisplayed && Position < m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed)
                        {
                            Return = true;

                            GetResults(Position, 1);
                        }

                        // The control's row count is updated on the UI thread through the queued
                        // call, not inside this lock.
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithBool(WUpdateGrid), false);

                        //Positionnement cl artistique ds le sujet que l'on vient de cr?er (sauf pour le TC_Search)
                        if (_FatherPosition == -1 && m_View.IpdGrid.AutoSelectNewElems)
                        {
                            // Auto-selection applies only to top-level rows. It covers rows whose
                            // message came from this machine and this application's socket, or
                            // every new row when AutoSelectAllNewElems is set.
                            if ((_MessageInfo.MachineID == CAVSP.CAVSP.MachineID && _MessageInfo.ApplicationID == CAVSP.CAVSP.CurrentSocketStatic) || m_View.IpdGrid.AutoSelectAllNewElems)
                            {
                                SetElemSelected(Position);

                                // A selected row outside the view is scrolled in: a row above
                                // becomes the first row, and a row below becomes the last. For
                                // example, position 50 with 20 rows shown gives first row 31.
                                if (Position < m_View.IpdGrid.FirstRowDisplayed || Position >= m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed)
                                {
                                    int NewFitrstRowDisplayed = -1;
                                    if (Position < m_View.IpdGrid.FirstRowDisplayed)
                                    {
                                        NewFitrstRowDisplayed = Position;
                                    }
                                    else
                                    {
                                        NewFitrstRowDisplayed = Position - m_View.IpdGrid.NbRowDisplayed + 1;
                                    }

                                    // The first row is then moved down by the number of expanded
                                    // rows in the new window. In the example, two expanded rows in
                                    // 31 to 50 give 33.
                                    int CountExpendingElements = 0;
                                    int StartingLine = NewFitrstRowDisplayed;
                                    int CountingLines = m_View.IpdGrid.NbRowDisplayed;
                                    if (StartingLine < 0)
                                    {
                                        StartingLine = 0;
                                    }
                                    if (CountingLines >= 0)
                                    {
                                        for (int i = StartingLine; i < StartingLine + CountingLines && i < m_PrincipalIndex.Count; i++)
                                        {
                                            try
                                            {
                                                Element = (ManagedDataIndexGridElement)m_PrincipalIndex[i];
                                                if (m_Status != null && Element != null)
                                                {
                                                    Status = m_Status.Get(Element.HashKeyStatus);
                                                    if (Status.IsExpended)
                                                    {
                                                        CountExpendingElements++;
                                                    }
                                                }
                                                else
                                                {
                                                    Status = null;
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                CLog.Log.AddException(PluginGrid.m_LogType, e);
                                            }
                                        }
                                    }

                                    m_View.IpdGrid.FirstRowDisplayed = NewFitrstRowDisplayed + CountExpendingElements;
                                }
                            }
                        }

                        m_CountRDDisposed++;

                        // This runs after the cursor shift and the auto-scroll, so a view that was
                        // at the top stays at the top.
                        if (FirstPosition)
                        {
                            m_View.IpdGrid.FirstRowDisplayed = 0;
                        }
                    }
                }//lock
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
                // Any exception makes the method report false, even when the row was already
                // inserted.
                Return = false;
            }
            finally
            {
                // The reader and connection exist only in the SQL-sorted top-level case. They are
                // closed here on every exit path.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, e);
                }
            }

            return Return;
        }

        /// <summary>
        /// The grid code casts m_PrincipalIndex to ManagedDataIndexGridList in several places, and
        /// those casts need the index created here.
        /// </summary>
        protected override ManagedDataIndexList CreateIndex()
        {
            return new ManagedDataIndexGridList();
        }

        /// <summary>
        /// Frees loaded row data for every index row outside a band around the first displayed row,
        /// so memory stays near the visible window. Index and status entries are kept, so those
        /// rows can be loaded again.
        /// </summary>
        protected override void FreeDataOutWindow()
        {
            try
            {
                if (m_View != null && m_View.IpdGrid != null && m_Datas != null)
                {
                    int Iterator = 0;
                    // The band is (WindowSizeMax / 2) whole screens on each side, with integer
                    // division first. If WindowSizeMax were 4, with 20 rows shown and first row
                    // 100, rows 60 to 140 inclusive are kept.
                    int StartPoint = m_View.IpdGrid.FirstRowDisplayed - PluginGrid.WindowSizeMax / 2 * m_View.IpdGrid.NbRowDisplayed;
                    int StopPoint = m_View.IpdGrid.FirstRowDisplayed + PluginGrid.WindowSizeMax / 2 * m_View.IpdGrid.NbRowDisplayed;
                    GridManagedData Element = null;

                    lock (m_LockObjectList)
                    {
                        for (; Iterator < m_PrincipalIndex.Count; Iterator++)
                        {
                            // The start of the band can be negative near the top of the index;
                            // every row index is then above it, so only the end of the band frees
                            // data.
                            if (Iterator < StartPoint || Iterator > StopPoint)
                            {
                                if (m_Datas.ContainsKey(m_PrincipalIndex[Iterator].HashKeyData))
                                {
                                    Element = (GridManagedData)m_Datas[m_PrincipalIndex[Iterator].HashKeyData];
                                    Element.Dispose();
                                    Element = null;
                                    m_Datas.Remove(m_PrincipalIndex[Iterator].HashKeyData);

                                    m_CountRDDisposed++;
                                }
                            }
                        }
                    }//lock
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds the index on a background thread, stopping any rebuild still running first, so
        /// only the newest request finishes.
        /// </summary>
        protected override void WRefreshIndex(bool _WithColumns)
        {
            try
            {
                //Annulation index en cours
                if (m_RefreshIndexThread != null)
                {
                    CUtilities.CUtil.StopThread(m_RefreshIndexThread);
                    m_RefreshIndexThread = null;
                }

                // The second argument is the thread's maximum stack size in bytes. The ID is
                // stored before Start, so the new thread can compare its own ID with it.
                m_RefreshIndexThread = new Thread(new ParameterizedThreadStart(this.WRefreshIndexThread), 10240);
                m_RefreshIndexThreadNumber = m_RefreshIndexThread.ManagedThreadId;
                m_RefreshIndexThread.Start(_WithColumns);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Body of the rebuild thread: empties the index and the loaded data, runs the grid query
        /// into a new index, then raises the loaded event and queues a user event.
        /// </summary>
        private void WRefreshIndexThread(object _oWithColumns)
        {
            try
            {
                bool WithColumns = true;
                // Any argument that is not a bool is read as true, so the columns are reloaded.
                if (_oWithColumns is bool)
                {
                    WithColumns = (bool)_oWithColumns;
                }

                // A thread that is no longer the latest one started does nothing, so an older
                // rebuild cannot overwrite a newer one.
                if (m_RefreshIndexThreadNumber == Thread.CurrentThread.ManagedThreadId)
                {
                    // m_lockObjectThread is taken before m_LockObjectList. Other code that takes
                    // both locks must use the same order.
                    lock (m_lockObjectThread)
                    lock (m_LockObjectList)
                    {
                        if (m_PrincipalIndex != null)
                        {
                            m_PrincipalIndex.Clear();
                        }
                        else
                        {
                            m_PrincipalIndex = new ManagedDataIndexList();
                        }

                        // All row data is disposed, because the new index may hold different rows;
                        // WGetDatas reloads the window later.
                        if (m_Datas != null)
                        {
                            m_Datas.Dispose();
                        }

                        // The query is built from the current filters before it is run, so a
                        // rebuild always reflects filter changes made before it started.
                        GenerateRequestID();
                        ExecuteRequestID();
                        m_RefreshIndexThread = null;
                        m_RefreshIndexThreadNumber = -1;
                    }//lock

                    // The event and the queue push run after both locks are released, so their
                    // handlers can lock the list again.
                    PerformPrimaryListElemLoaded();
                    if(m_eventUserQueue != null)
                    {
                        // The pushed queue element differs only in its second argument, 2 with
                        // columns and 1 without, and so carries the WithColumns choice.
                        if (WithColumns)
                        {
                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(5, 2, null));
                        }
                        else
                        {
                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(5, 1, null));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Builds the rows for the displayed window and hands them to the grid control, along with
        /// the column headers when _WithColumns is true. Each row is a clone of the loaded data,
        /// marked with its cursor, selection and expanded state and linked to its parent row.
        /// </summary>
        protected override void WGetDatas(bool _WithColumns)
        {
            int Iterator;
            int StartPoint = -1; int WindowSize = -1;
            List<GridManagedData> List = null;
            ManagedDataIndexGridElement Element = null;
            ManagedDataStatusElement Status = null;

            try
            {
                if (m_View != null && m_View.IpdGrid != null && m_Datas != null)
                {
                    StartPoint = m_View.IpdGrid.FirstRowDisplayed;
                    WindowSize = m_View.IpdGrid.NbRowDisplayed;

                    // Scroll events are turned off while the table is rebuilt and turned on again
                    // afterwards, also on the exception path below.
                    m_View.IpdGrid.VScrollEventEnable = false;
                    lock (m_LockObjectList)
                    {
                        if (StartPoint < 0)
                        {
                            StartPoint = 0;
                        }

                        // The window's data is loaded first, so the loop below can find it in
                        // m_Datas.
                        GetResults(StartPoint, WindowSize);

                        if (WindowSize >= 0)
                        {
                            List = new List<GridManagedData>(WindowSize);

                            for (Iterator = StartPoint; Iterator < StartPoint + WindowSize && Iterator < m_PrincipalIndex.Count; Iterator++)
                            {
                                try
                                {
                                    Element = (ManagedDataIndexGridElement)m_PrincipalIndex[Iterator];
                                    if (m_Status != null && Element != null)
                                    {
                                        Status = m_Status.Get(Element.HashKeyStatus);
                                    }
                                    else
                                    {
                                        Status = null;
                                    }

                                    // A row whose data is still not loaded is skipped, so the list
                                    // can be shorter than the window.
                                    if (m_Datas.Contains(typeof(GridManagedData), Element.Type, Element.ID))
                                    {
                                        GridManagedData pOutput = (GridManagedData)m_Datas.Get(typeof(GridManagedData), Element.Type, Element.ID).Clone();
                                        //on met le curseur
                                        pOutput.SetStatus(RowType.Cursor, Iterator == GetCursor());

                                        if (Status != null)
                                        {
                                            pOutput.SetStatus(RowType.Selected, Status.IsSelected);
                                            pOutput.SetStatus(RowType.Expended, Status.IsExpended);
                                        }

                                        pOutput.LevelPosition = Element.LevelPosition;
                                        if (Status != null)
                                        {
                                            pOutput.Level = Status.Level;
                                        }

                                        // Id is set to the index position, not the element ID, so
                                        // the grid can map each drawn row back to the index.
                                        pOutput.Id = Iterator;

                                        //Mise a jour parent
                                        if (List.Count == 0 && pOutput.Level > 0)
                                        {
                                            //je recupre PDataFather
                                            int IteratorFather = Iterator - 1;

                                            // For the first row of the window, when it is not top
                                            // level, the whole chain of ancestors is built,
                                            // walking up to level 0, so the grid can show the rows
                                            // it sits under even when they are scrolled off.
                                            for (GridManagedData pCurrent = pOutput; pCurrent.Level != 0; )
                                            {
                                                // Moving back past every row at the current level or
                                                // deeper reaches the nearest row above with a
                                                // smaller level, which is the parent.
                                                while (((ManagedDataIndexGridElement)m_PrincipalIndex[IteratorFather]).Level >= pCurrent.Level)
                                                {
                                                    IteratorFather--;
                                                }

                                                Element = (ManagedDataIndexGridElement)m_PrincipalIndex[IteratorFather];

                                                if (m_Status != null)
                                                {
                                                    Status = m_Status.Get(Element.HashKeyStatus);
                                                }
                                                else
                                                {
                                                    Status = null;
                                                }

                                                // An ancestor outside the loaded band is loaded on
                                                // demand before it is cloned.
                                                if (m_Datas.Get(Element.HashKeyData) == null)
                                                {
                                                    GetResults(IteratorFather, 1);
                                                }

                                                pCurrent.Father = (GridManagedData)m_Datas.Get(Element.HashKeyData).Clone();

                                                //on met le curseur
                                                pCurrent.Father.SetStatus(RowType.Cursor, IteratorFather == GetCursor());
                                                pCurrent.Father.SetStatus(RowType.Expended, Status.IsExpended);
                                                pCurrent.Father.SetStatus(RowType.Selected, Status.IsSelected);

                                                pCurrent.Father.LevelPosition = Element.LevelPosition;

                                                pCurrent = pCurrent.Father;
                                            }
                                        }
                                        else if (List.Count > 0 && pOutput.Level > 0)
                                        {

                                            // Later rows link to the row before them when they are
                                            // deeper, or share its father when they are at the
                                            // same level. A shallower row not at level 0 gets no
                                            // father assigned here.
                                            if (pOutput.Level > List[List.Count - 1].Level)
                                            {
                                                pOutput.Father = List[List.Count - 1];
                                            }
                                            else if (pOutput.Level == List[List.Count - 1].Level && List[List.Count - 1].Father != null)
                                            {
                                                pOutput.Father = List[List.Count - 1].Father;
                                            }
                                        }
                                        else
                                        {
                                            pOutput.Father = null;
                                        }

                                        List.Add(pOutput);
                                    }
                                }
                                catch (Exception e)
                                {
                                    CLog.Log.AddException(PluginGrid.m_LogType, e);
                                }
                            }
                        }
                    }//lock

                    // Headers are sent only when asked, and before the data, so the data table is
                    // applied to the current column layout.
                    if (_WithColumns)
                    {
                        //Selectionne les noms des colonnes du Grid
                        m_View.IpdGrid.SetColumnsTable(Columns);
                    }
                    m_View.IpdGrid.SetDataTable(List);
                    m_View.IpdGrid.VScrollEventEnable = true;

                    PerformGridRefreshed(this, m_PrincipalIndex.Count);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
                // Scroll events are turned back on even after a failure, so the grid does not stop
                // responding to scrolling.
                if (m_View != null && m_View.IpdGrid != null)
                {
                    m_View.IpdGrid.VScrollEventEnable = true;
                }
            }
        }

        /// <summary>
        /// Loads data for every index row, not just the window, and raises the all-loaded event
        /// while still holding the lock.
        /// </summary>
        protected override void WGetAllDatas()
        {
            try
            {
                lock (m_LockObjectList)
                {
                    //Recupere les informations des elements a afficher en memoire
                    GetResults(0, m_PrincipalIndex.Count);
                    PerformAllDataLoaded();
                }//lock
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Releases the grid's collections and data classes after the base class has run its own
        /// Dispose. Each field is cleared and set to null, and a logged exception stops the
        /// remaining steps.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                base.Dispose();

                m_View = null;

                if (m_Selected != null)
                {
                    m_Selected.Clear();
                    m_Selected = null;
                }
                if (m_SelectedID != null)
                {
                    m_SelectedID.Clear();
                    m_SelectedID = null;
                }
                if (m_Status != null)
                {
                    m_Status.Clear();
                    m_Status = null;
                }

                if (m_SQLWhere != null)
                {
                    m_SQLWhere.Clear();
                    m_SQLWhere = null;
                }

                if (m_SQLFrom != null)
                {
                    m_SQLFrom.Clear();
                    m_SQLFrom = null;
                }

                if (m_SQLHistoryList != null)
                {
                    m_SQLHistoryList.Dispose();
                    m_SQLHistoryList = null;
                }

                m_View = null;

                // m_DataClass is enumerated as a Hashtable, and each value is disposed as a
                // DataClassBase.
                if (m_DataClass != null)
                {
                    foreach (DictionaryEntry Data in (Hashtable)m_DataClass)
                    {
                        ((DataClassBase)Data.Value).Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Clears the quick timecode search, the quick text search and the column filters. IP edit
        /// filters are not reset by this overload.
        /// </summary>
        public virtual void FiltersReset()
        {
            try
            {
                FilterQuickTCSearchClear();
                FilterQuickTextSearchClear();
                ClearFilterColumn();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Clears only the filters of one origin. Origins not listed, such as NavigationList, are
        /// left unchanged.
        /// </summary>
        public virtual void FiltersReset(enumFiltersOrigin _Origin)
        {
            try
            {
                enumFiltersOrigin Origin = _Origin;
                switch (Origin)
                {
                    case enumFiltersOrigin.AdvancedFilters:
                        ClearFilterColumn();
                        break;
                    case enumFiltersOrigin.QuickTCSearch:
                        FilterQuickTCSearchClear();
                        break;
                    case enumFiltersOrigin.QuickTextSearch:
                        FilterQuickTextSearchClear();
                        break;
                    case enumFiltersOrigin.IPEdit:
                        IPEditFiltersReset();
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the column list of the first level, or null after a logged exception.
        /// </summary>
        public virtual ListColumn GetCurrentListColumn()
        {
            ListColumn Return = null;

            try
            {
                //recupere les colonnes du premier niveau
                Return = m_DataClass.GetFirstLevel().ColumnsList;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }

            return Return;
        }
    }
}
