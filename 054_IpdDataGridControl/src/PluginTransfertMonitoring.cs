/*
 * Drives a single-level grid of transfer jobs read from the TargetHistoryJob table. The
 * constructor fixes the base SQL filter, and CalculateWhere layers context filters (user, current
 * jobs, one element, one element type) on top of it. The event handlers keep loaded rows in step
 * with job created, updated, progress and refresh-all messages by refreshing, updating or
 * appending rows. FilterComboSearch turns the user column's filter tokens into a subquery on job
 * ids, and m_UserID, set by CalculateWhere, decides in the create and update handlers whether a
 * job may appear.
 */
using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using IpdContextMenu;
using IpdDataGridControl;
using IpdDataObject;
using LanlaVo;
using Log.CLog;
using CLog = Log.CLog;
using StatusPollingII;
using System;
using System.Collections.Generic;
using System.Globalization;
using static UserManager.CUserManager;
using CUserManager = UserManager.CUserManager;

namespace IpdDataGridControl
{
    internal class PluginTransfertMonitoring : PluginGrid
    {
        /// <summary>
        /// -1 means no user filter was requested. Any other value makes the create and update
        /// handlers accept only jobs of the logged-in user.
        /// </summary>
        private int m_UserID = -1;

        /// <summary>
        /// Passes GRID_TYPE_SQLITE_JOB as the row type and 1 as the level count to PluginGrid.
        /// </summary>
        public PluginTransfertMonitoring(IpdGridView _view, System.Collections.Hashtable _datas)
            : base(_view, GridElementType.GRID_TYPE_SQLITE_JOB, 1, _datas, PluginGridType.PLUGIN_GRID_TYPE_SQLITEJOB)
        {
            try
            {
                m_AllowDisplayMode = PluginDisplayMode.PLUGIN_MODE_GRID;
                // Grid display only, with one data class at level 0, matching the single level
                // given to the base constructor.
                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, PluginDisplayMode.PLUGIN_MODE_GRID);
                m_DataClass.Add(new DataClassTransfertMonitoring(0, true, PluginDisplayMode.PLUGIN_MODE_GRID, 0, this));

                m_MainTablePKName = "ID";
                m_MainTableName = "TargetHistoryJob";

                // Base filter that CalculateWhere does not remove. It keeps non-deleted jobs whose
                // element is a timeline with valid SQL status, an asset item meeting the
                // Online/Type condition, or any playlist, media or playlist element.
                string SQLWhere = "Deleted=0 AND ((TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_TIMELINE
                                    + " AND TargetHistoryJob.ElementID IN (SELECT Id FROM TimeLine WHERE SQLStatus = " + (int)SQLStatus.Valide + ")) OR "
                                + "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_GENERAL + " AND TargetHistoryJob.ElementID IN (" +
                                    "SELECT AssetItem.Id FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID " +
                                    "WHERE (AssetItem.Online = 1 OR AssetItem.Type=3))) OR "
                                + "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_PLAYLIST + ") OR "
                                + "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_MEDIA + ") OR "
                                + "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_PLAYLISTELEM + "))";

                m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_BASE, SQLWhere));

            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        internal override void CalculateWhere(System.Collections.Hashtable _datas)
        {
            try
            {
                base.CalculateWhere(_datas);

                // Reset on every call, so a context without UserID lifts the user restriction in
                // the event handlers.
                m_UserID = -1;

                if (_datas != null)
                {
                    // Filters of this origin left by an earlier call are dropped, so the context
                    // filters are rebuilt for the new data instead of piling up. With null _datas
                    // they stay as they were.
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA);
                    m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA);

                    if (_datas.ContainsKey("UserID"))
                    {
                        try
                        {
                            // A value that cannot be converted falls back to -1, and the filter is
                            // still added with it. For example, "17" gives
                            // (TargetHistoryJob.UserID = 17).
                            m_UserID = Convert.ToInt32(_datas["UserID"]);
                        }
                        catch
                        {
                            m_UserID = -1;
                        }
                        m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.UserID = " + m_UserID + ")"));
                    }

                    if (_datas.ContainsKey("Current"))
                    {
                        // Limits the grid to jobs that are processing or paused.
                        m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.Status = " + (byte)TargetJobHistoryStatus.PROCESSING
                                                            + " OR TargetHistoryJob.Status = " + (byte)TargetJobHistoryStatus.Paused + ")"));
                    }

                    // The element kind keys are tested in the order Asset, AssetItem, Timeline,
                    // Media, PlayList, and the first one present wins. An ID with none of them
                    // adds (1=0), which matches no row. A non-numeric ID throws, and the outer
                    // catch leaves the filters added up to that point.
                    if (_datas.ContainsKey("ID"))
                    {
                        if (_datas.ContainsKey("Asset"))
                        {
                            // For an asset, this matches general or media jobs on any of its asset
                            // items, and jobs on playlist elements that reference those items.
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, " (((TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_GENERAL + " OR TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_MEDIA + ")" +
                                                " AND (TargetHistoryJob.ElementID IN (SELECT Id FROM AssetItem WHERE AssetID = " + Convert.ToInt32(_datas["ID"]) + "))) OR " +
                                                " (TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_PLAYLISTELEM + " AND (TargetHistoryJob.ElementID IN (" +
                                                "SELECT Id FROM PlaylistElem WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE AssetID = " + Convert.ToInt32(_datas["ID"]) + "))))" +
                                                ")"));
                        }
                        else if (_datas.ContainsKey("AssetItem"))
                        {
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_GENERAL + " OR TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_MEDIA + ")"));
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementID = " + Convert.ToInt32(_datas["ID"]) + ")"));
                        }
                        else if (_datas.ContainsKey("Timeline"))
                        {
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_TIMELINE + ")"));
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementID = " + Convert.ToInt32(_datas["ID"]) + ")"));
                        }
                        else if (_datas.ContainsKey("Media"))
                        {
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_MEDIA + ")"));
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementID = " + Convert.ToInt32(_datas["ID"]) + ")"));
                        }
                        else if (_datas.ContainsKey("PlayList"))
                        {
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementType = " + (int)GridElementType.GRID_TYPE_PLAYLIST + ")"));
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementID = " + Convert.ToInt32(_datas["ID"]) + ")"));
                        }
                        else
                        {
                            m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(1=0)"));
                        }
                    }

                    new TargetHistoryJob();

                    if (_datas.ContainsKey("Type"))
                    {
                        // The element type filter is added independently of the ID branch, so both
                        // can apply together.
                        m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FILTER_TYPE_LEVEL_DATA, "(TargetHistoryJob.ElementType = " + Convert.ToInt32(_datas["Type"]) + ")"));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

        protected override bool WAVSPTargetHistoryJobCreated(RenlaNix.CEventData _PData)
        {
            List<TargetHistoryJob> ltargetHistoryJob = null;
            int index = -1;
            bool changed = false;
            object value = -1;

            try
            {
                // objParameters holds the message info at index 0 and, at index 1, an array whose
                // first item is either one job or a list of jobs. A single job is wrapped in a
                // list so that one loop handles both cases.
                value = ((Object[])((Object[])_PData.objParameters)[1])[0];

                if (value is List<TargetHistoryJob>)
                {
                    ltargetHistoryJob = (List<TargetHistoryJob>)value;
                }
                else
                {
                    ltargetHistoryJob = new List<TargetHistoryJob>();
                    ltargetHistoryJob.Add((TargetHistoryJob)value);
                }

                // Holding m_LockObjectList for the whole batch keeps other code taking this lock
                // from seeing the index and status table half updated.
                lock (m_LockObjectList)
                {
                    foreach (TargetHistoryJob targetHistoryJob in ltargetHistoryJob)
                    {
                        // Only positive job ids are handled here.
                        if (targetHistoryJob.ID.Value > 0)
                        {
                            // With no user filter every job passes; otherwise only jobs owned by
                            // the logged-in user are accepted.
                            if (m_UserID == -1 || targetHistoryJob.UserID.Value == CUserManager.UserManager.UserID)
                            {
                                // Rows live at level 0. A non-negative index means the job is
                                // already loaded, so its data is reread and its row updated rather
                                // than inserted.
                                index = m_PrincipalIndex.Find(GridElementType.GRID_TYPE_SQLITE_JOB, 0, targetHistoryJob.ID.Value);

                                if (index >= 0)
                                {
                                    // The call sits before || changed so it runs even after an
                                    // earlier job has set changed; swapping the operands would
                                    // skip the refresh and update calls.
                                    changed = WElemRefresh(GridElementType.GRID_TYPE_SQLITE_JOB, (int)targetHistoryJob.ID.Value) || changed;
                                    changed = WElemUpdate(GridElementType.GRID_TYPE_SQLITE_JOB, (int)targetHistoryJob.ID.Value, 0, -1) || changed;

                                }
                                else if (WCanBeDisplayed(GridElementType.GRID_TYPE_SQLITE_JOB, (int)targetHistoryJob.ID.Value))
                                {
                                    // On ajoute l'element à la fin.
                                    ManagedDataIndexGridElement dataIndexGridElement = new ManagedDataIndexGridElement(GridElementType.GRID_TYPE_SQLITE_JOB, (int)targetHistoryJob.ID.Value, 0, 0, "");
                                    // Registered as a root row, with empty parent and level 0, so
                                    // its status key is the job id alone.
                                    m_Status.Add(GridElementType.GRID_TYPE_SQLITE_JOB, (int)targetHistoryJob.ID.Value, "", 0);
                                    // changed keeps a refresh made earlier in the same batch even
                                    // if this insert returns false.
                                    changed = WElemInsert(dataIndexGridElement, -1, ((CMsgInfo)((Object[])_PData.objParameters)[0])) || changed;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception mid-batch is logged, and changed keeps the value set for the jobs
                // already handled.
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
            return (changed);
        }

        protected override bool WAVSPXMLUnitJobProgressUpdated(RenlaNix.CEventData _PData)
        {
            TargetJobProgressInfos targetJobProgressInfos = null;
            bool changed = false;
            int index = -1;
            int targetHistoryJobID = -1;

            try
            {
                // Progress messages only touch rows that are already loaded. No lock is taken, no
                // user check is made and missing jobs are not inserted.
                targetJobProgressInfos = (TargetJobProgressInfos)((object[])((object[])_PData.objParameters)[1])[0];
                for (int idx = 0; idx < targetJobProgressInfos.TargetJobProgressInfoList.Count; idx++)
                {
                    targetHistoryJobID = targetJobProgressInfos.TargetJobProgressInfoList[idx].ID.Value;
                    index = m_PrincipalIndex.Find(GridElementType.GRID_TYPE_SQLITE_JOB, 0, targetHistoryJobID);
                    if (index >= 0)
                    {
                        changed = WElemRefresh(GridElementType.GRID_TYPE_SQLITE_JOB, targetHistoryJobID) || changed;
                        changed = WElemUpdate(GridElementType.GRID_TYPE_SQLITE_JOB, targetHistoryJobID, 0, -1) || changed;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(IpdDataGridControl.DataManagementBase.s_LogType, e);
                // Unlike the create and update handlers, a failure here reports no change even if
                // earlier rows were refreshed.
                changed = false;
            }

            return changed;
        }

        protected override bool WAVSPTargetHistoryJobUpdated(RenlaNix.CEventData _PData)
        {
            int index = -1;
            List<TargetHistoryJob> ltargetHistoryJob = null;
            bool changed = false;
            object value = -1;

            try
            {
                // Same payload shape as the created message.
                value = ((Object[])((Object[])_PData.objParameters)[1])[0];

                if (value is List<TargetHistoryJob>)
                {
                    ltargetHistoryJob = (List<TargetHistoryJob>)value;
                }
                else
                {
                    ltargetHistoryJob = new List<TargetHistoryJob>();
                    ltargetHistoryJob.Add((TargetHistoryJob)value);
                }

                lock (m_LockObjectList)
                {
                    foreach (TargetHistoryJob tHJ in ltargetHistoryJob)
                    {
                        // Unlike the create handler, any id other than -1 is accepted here,
                        // including 0.
                        if (tHJ.ID.Value != -1)
                        {
                            if (m_UserID == -1 || tHJ.UserID.Value == CUserManager.UserManager.UserID)
                            {
                                index = m_PrincipalIndex.Find(GridElementType.GRID_TYPE_SQLITE_JOB, 0, tHJ.ID.Value);

                                if (index >= 0)
                                {
                                    changed = WElemRefresh(GridElementType.GRID_TYPE_SQLITE_JOB, tHJ.ID.Value) || changed;
                                    changed = WElemUpdate(GridElementType.GRID_TYPE_SQLITE_JOB, tHJ.ID.Value, 0, -1) || changed;

                                }
                                else if (WCanBeDisplayed(GridElementType.GRID_TYPE_SQLITE_JOB, tHJ.ID.Value))
                                {
                                    // On ajoute l'element à la fin.
                                    ManagedDataIndexGridElement dataIndexGridElement = new ManagedDataIndexGridElement(GridElementType.GRID_TYPE_SQLITE_JOB, tHJ.ID.Value, 0, 0, "");
                                    // An updated job that is not loaded but passes WCanBeDisplayed
                                    // is added as a root row, the same way as a created job.
                                    m_Status.Add(GridElementType.GRID_TYPE_SQLITE_JOB, tHJ.ID.Value, "", 0);
                                    changed = WElemInsert(dataIndexGridElement, -1, ((CMsgInfo)((Object[])_PData.objParameters)[0])) || changed;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }

            return (changed);
        }

        protected override bool WAVSPTargetHistoryJobRefreshAll(RenlaNix.CEventData _PData)
        {
            // Rebuilds the whole index and always reports a change, whatever RefreshIndex did.
            this.RefreshIndex(false);
            return (true);
        }

        public override void FilterComboSearch(Column _Column, Token _Data)
        {           
            string SQLRequestTmp = "";
            List<string> lUserIDSons = new List<string>();
            List<string> lTablesSonsSQLRequest = new List<string>();

            List<string> lTablesRequest = new List<string>();
            List<LanlaVo.ColumnType> lColumnTypes = new List<LanlaVo.ColumnType>();

            try
            {
                // Cleared first so that a search yielding nothing leaves no stale request on the
                // column.
                _Column.FilterData.SQLRequest = "";

                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    if (_Column.ColumnName == ColumnName.COLUMN_TARGETHISTORYJOB_USERID)
                    {
                        // User 0 always opens the IN list, so the list is never empty; with no
                        // numeric tokens the clause becomes "UserID IN (0)".
                        SQLRequestTmp = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + " WHERE UserID IN (0,";

                        bool systemOwner = false;

                        foreach (Token childToken in _Data.Sons)
                        {
                            // Splitter tokens are separators and are skipped. The system-owner
                            // label sets a flag, non-numeric values are ignored, tokens with Param
                            // 0 are matched together with their children through UserTree, and
                            // other tokens are matched directly.
                            if (childToken.Type != DetectFormatType.SPLITTER)
                            {
                                int userID;

                                if (childToken.Value.ToString() == "XT Generic User")
                                {
                                    systemOwner = true;
                                }
                                else if (!int.TryParse(childToken.Value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out userID))
                                {
                                    continue;
                                }
                                else if (childToken.Param == 0)
                                {
                                    // Ids with Param 0 wait for the UserTree clause below instead
                                    // of joining the direct list.
                                    lUserIDSons.Add(userID.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    SQLRequestTmp += userID.ToString(CultureInfo.InvariantCulture) + ",";
                                }
                            }
                        }

                        // For token 5 with Param 1 and token 8 with Param 0, the text ends as
                        // "(SELECT TargetHistoryJob.ID FROM TargetHistoryJob WHERE UserID IN (0,5)
                        // OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (8))))"
                        // once the final parenthesis below is added.
                        SQLRequestTmp = SQLRequestTmp.TrimEnd(',') + ")";

                        if (lUserIDSons.Count > 0)
                        {
                            // Matches users whose parent in UserTree is one of the Param 0 ids.
                            SQLRequestTmp += " OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (";
                            for (int i = 0; i < lUserIDSons.Count; i++)
                            {
                                SQLRequestTmp += lUserIDSons[i] + ",";
                            }

                            SQLRequestTmp = SQLRequestTmp.TrimEnd(',') + ")))";
                        }

                        if (systemOwner)
                        {
                            // The system-owner choice adds ids selected by a UNION over the main
                            // table, with any access-table joins from lTablesSonsSQLRequest
                            // restricted to owner rows.
                            SQLRequestTmp += " UNION SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                            
                            foreach (string sqlLeft in lTablesSonsSQLRequest)
                            {
                                string sqlLeftSub = sqlLeft;
                                // Les bad recorders doivnet etre proprio ! On enleve les bad recorders des resultats.
                                if (sqlLeftSub.Contains("LEFT OUTER JOIN AssetItemAccess"))
                                {
                                    sqlLeftSub += " AND AssetItemAccess.IsProprio = 1 ";
                                }
                                else if (sqlLeftSub.Contains("LEFT OUTER JOIN LogsheetAccess"))
                                {
                                    sqlLeftSub += " AND LogsheetAccess.IsProprio = 1 ";
                                }
                                else if (sqlLeftSub.Contains("LEFT OUTER JOIN PlaylistAccess"))
                                {
                                    sqlLeftSub += " AND PlaylistAccess.IsProprio = 1 ";
                                }
                                else if (sqlLeftSub.Contains("LEFT OUTER JOIN TimeLineAccess"))
                                {
                                    sqlLeftSub += " AND TimeLineAccess.IsProprio = 1 ";
                                }

                                SQLRequestTmp += " " + sqlLeftSub;
                            }


                            if (_Column.ColumnName == ColumnName.COLUMN_ASSETITEM_DELETED)
                            {
                                SQLRequestTmp += " WHERE (AssetItemAccess.IsProprio IS NULL  AND AssetItem.OnLine = 1)";
                            }
                            else if (_Column.ColumnName == ColumnName.COLUMN_LOGSHEET_USERID)
                            {
                                SQLRequestTmp += " WHERE (LogsheetAccess.IsProprio IS NULL)";
                            }
                            else if (_Column.ColumnName == ColumnName.COLUMN_PLAYLIST_USERID)
                            {
                                SQLRequestTmp += " WHERE (PlaylistAccess.IsProprio IS NULL)";
                            }
                            else if (_Column.ColumnName == ColumnName.COLUMN_TIMELINE_USERID)
                            {
                                SQLRequestTmp += " WHERE (TimeLineAccess.IsProprio IS NULL)";
                            }
                        }


                        // Closes the parenthesis opened before SELECT, so the whole text can sit
                        // inside the IN (...) built below.
                        SQLRequestTmp += ")";
                    }
                    else
                    {
                        // Other columns go to the base search. SQLRequestTmp stays empty, so
                        // nothing further is added here.
                        base.FilterComboSearch(_Column, _Data);
                    }

                    if (SQLRequestTmp != "")
                    {
                        // The ribbon filter keeps rows whose key is in the subquery, and the same
                        // subquery text is stored on the column.
                        this.m_SQLWhere.Add(enumFiltersOrigin.FILTER_TYPE_FILTER_RIBBON, m_MainTableName + "." + m_MainTablePKName + " IN (" + SQLRequestTmp + ")");

                        _Column.FilterData.SQLRequest = SQLRequestTmp;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, e);
            }
        }

    }
}
