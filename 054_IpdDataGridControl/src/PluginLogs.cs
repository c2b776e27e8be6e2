/*
 * Shows logs in a two-level grid, with logs at level 0 and their assets at level 1, and keeps that
 * grid filtered and current. The constructor sets up display modes, data-class levels, the user
 * clause and the main table. CalculateWhere then turns the plugin configuration hashtable into a
 * group-selection SQL filter and, in the logger instance, reloads the columns driven by the
 * logsheet's profiles. Click, double-click and Delete handlers send the element under the cursor
 * or the selection to the logging manager or to the view's context menus. Watchfolder handlers
 * unpack log and asset-item events, test them with WCanBeDisplayed, and patch m_PrincipalIndex and
 * m_Status under m_LockObjectList, returning whether the grid must refresh. Quick-search overrides
 * build SQL subqueries that select log IDs from profile names, timecodes, dates and keywords.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CAVSP;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using IpdDataObject.Classes;
using LanlaVo;
using CLog = Log.CLog;
using LoggingManager;
using PlayerControler;
using TimeLineObjects;
using UserManager;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataGridControl
{
    /// <summary>
    /// Grid plugin for the Log table, keyed on Log.ID, whose rows are logs at level 0 and assets at
    /// level 1.
    /// </summary>
    public class PluginLogs : PluginGrid
    {
        #region Variables locales

        /// <summary>
        /// Set only by CalculateWhere, from the "EventType" entry, and only when the "Type",
        /// "EventType" and "ID" keys are all present; until then it holds the enum's default value.
        /// CalculateWhere, LoadUF and WCanBeDisplayed read it to choose between one logsheet and
        /// the descendants of a logsheet.
        /// </summary>
        internal EventType m_CurrentType;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Passes GridElementType.LOG as the element type and PluginGridType.LOGS as the grid kind;
        /// the two data classes added below fill levels 0 and 1.
        /// </summary>
        public PluginLogs(IpdGridView _view, Hashtable _datas)
            : base(_view, GridElementType.LOG, 2, _datas, PluginGridType.LOGS)
        {
            try
            {
                // Flags are combined, so both the list and the preview display modes are allowed.
                m_AllowDisplayMode = PluginDisplayMode.LIST | PluginDisplayMode.PREVIEW;
                // List mode is the initial mode; the level-0 class (logs) and the level-1 class
                // (assets) are added in level order.
                m_DataClass = new ListsTypeMode<DataClassBase>(this.m_NbLevel, PluginDisplayMode.LIST);
                m_DataClass.Add(new DataClassLogs(0, false, PluginDisplayMode.LIST, 0, this));
                m_DataClass.Add(new DataClassAsset(1, true, PluginDisplayMode.LIST, 1, this));
                // The user's log clause is stored under the USER origin, so CalculateWhere can
                // clear and replace GROUP_SELECTION without touching it.
                m_SQLWhere.Add(enumFiltersOrigin.USER, CUserManager.UserManager.LogClause);

                // FilterComboSearch combines these two values into the outer "Log.ID IN (...)"
                // clause.
                m_MainTablePKName = "ID";
                m_MainTableName = "Log";
                // Runs last because it reads m_DataClass and needs the USER filter already in
                // place.
                CalculateWhere(_datas);
            }
            catch (Exception _ex)
            {
                // A failure is logged and not rethrown, so the object can still be built with only
                // part of its setup done.
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        #endregion

        #region Méthodes publiques

        #region Méthodes abstraites ou virtuelles

        /// <summary>
        /// CalculateWhere
        /// </summary>
        /// <param name="_datas">Informations de configuration du plugin</param>
        internal override void CalculateWhere(Hashtable _datas)
        {
            CIpRemoteDb.CIpRemoteDb bdd = null;
            SqlDataReader dr = null;

            try
            {
                // Base filters are computed first; the group filter below is then layered on top
                // of them.
                base.CalculateWhere(_datas);
                // All three keys are required, but only "EventType" and "ID" are read here;
                // without them the group filter from an earlier call stays in place.
                if (_datas != null && _datas.ContainsKey("Type") && _datas.ContainsKey("EventType") && _datas.ContainsKey("ID"))
                {
                    // ID goes through ToString and then ToInt32, so a non-numeric value throws,
                    // and the catch below logs it before any group filter changes.
                    m_IDGroup = Convert.ToInt32(_datas["ID"].ToString());
                    // Clears the previous group filter so that switching logsheets replaces the
                    // restriction instead of stacking restrictions.
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.GROUP_SELECTION);

                    m_CurrentType = (EventType)Convert.ToInt32(_datas["EventType"]);

                    // Event types other than the two handled below add no group filter, so the
                    // grid is restricted only by the other filter origins.
                    switch (m_CurrentType)
                    {
                        case EventType.LOGSHEET:
                            // For example, ID 12 gives " (Log.logsheetID = 12) ".
                            m_SQLWhere.Add(enumFiltersOrigin.GROUP_SELECTION, " (Log.logsheetID = " + m_IDGroup.ToString() + ") ");
                            break;

                        case EventType.LOGSHEET_CHILD:
                            String IDs = "";
                            if (_datas["ID"].ToString() != "0")
                            {
                                // Nested-set test: descendants have [Left] strictly greater and
                                // [Right] strictly smaller than the parent's, so the chosen
                                // logsheet's own logs are excluded. An ID of "0" adds no filter,
                                // which WCanBeDisplayed matches by treating LOGSHEET_CHILD with
                                // group 0 as accepting every log.
                                IDs = "SELECT Logsheet.ID FROM Logsheet WHERE Logsheet.[Left] > (SELECT [Left] FROM Logsheet WHERE ID = " + m_IDGroup.ToString() + ") AND Logsheet.[Right] < (SELECT [Right] FROM Logsheet WHERE ID = " + m_IDGroup.ToString() + ")";
                                m_SQLWhere.Add(enumFiltersOrigin.GROUP_SELECTION, " (Log.logsheetID IN (" + IDs + ")) ");
                            }
                            break;
                    }

                    // In the logger instance, a LOGSHEET selection with ID -1 locks column moving;
                    // every other configured case unlocks it.
                    if (m_View.InstanceType == InstanceGridType.IPLogger && m_CurrentType == EventType.LOGSHEET && m_IDGroup == -1)
                    {
                        m_View.m_IpdGrid.AllowMoveColumn = false;
                    }
                    else
                    {
                        m_View.m_IpdGrid.AllowMoveColumn = true;
                    }

                    // Profile-driven columns are rebuilt only in the logger instance and only for
                    // a real logsheet ID (greater than 0).
                    if (m_DataClass != null && m_CurrentType == EventType.LOGSHEET && m_IDGroup > 0 && m_View.InstanceType == InstanceGridType.IPLogger)
                    {
                        // Old UF columns are removed first, so columns from the previously shown
                        // logsheet do not remain; if the load below fails, the grid is left
                        // without any UF columns.
                        m_DataClass.GetFirstLevel().ColumnsList.RemoveUFColumn();

                        // On charge le logsheet pour avoir les UF & Colonnes ajoutées ou supprimées de ce LOGSHEET
                        Logsheet LogsheetTmp = new Logsheet();
                        LogsheetTmp.ID.Value = m_IDGroup;
                        // When the load fails, neither profile is displayed and RefreshIndex is
                        // not called.
                        if (LogsheetTmp.LoadFromDB(false))
                        {
                            List<int> UFIDs = new List<int>();
                            // On charge ses AK Field Profile
                            if (!LogsheetTmp.AKProfileID.IsNull && LogsheetTmp.AKProfileID.Value > 0)
                            {
                                // Here the AK profile is displayed first with true and LOG, and
                                // the context profile follows with false and MARKER; LoadUF uses
                                // the reverse order and flags.
                                m_DataClass.GetFirstLevel().DisplayUF(
                                    new int[1] { LogsheetTmp.AKProfileID.Value },
                                    m_DataClass.GetFirstLevel().ColumnsList,
                                    true, GridElementType.LOG);
                            }
                            // On charge ses UF Field Profiles
                            if (!LogsheetTmp.ProfileID.IsNull && LogsheetTmp.ProfileID.Value > 0)
                            {
                                m_DataClass.GetFirstLevel().DisplayUF(
                                    new int[1] { LogsheetTmp.ProfileID.Value },
                                    m_DataClass.GetFirstLevel().ColumnsList,
                                    false, GridElementType.MARKER);
                            }
                            // Rebuilds the index with true after the column set has changed.
                            RefreshIndex(true);
                        }
                    }
                }
                else
                {
                    // Without a group configuration, only the logger instance changes column
                    // moving (it disables it); other instances keep their current setting.
                    if (m_View.InstanceType == InstanceGridType.IPLogger)
                    {
                        m_View.m_IpdGrid.AllowMoveColumn = false;
                    }
                }
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
            finally
            {
                // Cleanup has its own try block, so a failure while closing is logged here and
                // does not escape the finally block.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (bdd != null)
                    {
                        bdd.Destroy();
                        bdd = null;
                    }
                }
                catch (Exception _localEX)
                {
                    CLog.Log.AddException(m_LogType, _localEX);
                }
            }
        }

        /// <summary>
        /// Play mode lorsque l'on fait un click
        /// </summary>
        /// <param name="_RowID">identifiant de l'element</param>
        /// <param name="_Keys">Etat du clavier</param>
        protected override void PlayModeClick(int _RowID, Keys _Keys)
        {
            GridElementType gridElementType = GridElementType.NONE;
            ManagedDataIndexGridElement ipdGridParentItem;

            try
            {
                // The element type under the cursor decides which overload of DoViewLog is called.
                gridElementType = GetCursorTypeElem();

                // With modifier keys, Play mode opens log rows and any other mode opens asset
                // rows. Without keys, only asset rows react, so a single click on a log row with
                // no keys does nothing.
                if (_Keys != Keys.None)
                {
                    if (m_PlayMode == PlayMode.Play)
                    {
                        switch (gridElementType)
                        {
                            case GridElementType.LOG:
                                // Only the log ID is passed, together with the view's player
                                // controller.
                                LoggingManager.LoggingManager.Instance.DoViewLog(this.GetCursorIDElem(), m_View.PlayerControler);
                                break;
                        }
                    }
                    else
                    {
                        switch (gridElementType)
                        {
                            case GridElementType.ASSET:
                                // The parent of an asset row is its log row; if there is no
                                // parent, nothing is opened.
                                ipdGridParentItem = GetParentCursorElem();
                                if (ipdGridParentItem != null)
                                {
                                    // Opens the parent log at the chosen asset, passing the
                                    // parent's ID together with the asset ID.
                                    LoggingManager.LoggingManager.Instance.DoViewLog(ipdGridParentItem.ID, this.GetCursorIDElem(), m_View.PlayerControler);
                                }
                                break;
                        }
                    }
                }
                else
                {
                    switch (gridElementType)
                    {
                        case GridElementType.ASSET:
                            ipdGridParentItem = GetParentCursorElem();
                            if (ipdGridParentItem != null)
                            {
                                LoggingManager.LoggingManager.Instance.DoViewLog(ipdGridParentItem.ID, this.GetCursorIDElem(), m_View.PlayerControler);
                            }
                            break;
                    }
                }
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
        }

        /// <summary>
        /// Play mode lors d'un double click
        /// </summary>
        /// <param name="_RowID">identifiant de l'element</param>
        /// <param name="_Keys">Etat du clavier</param>
        protected override void PlayModeDoubleClick(int _RowID, Keys _Keys)
        {
            GridElementType gridElementType = GridElementType.NONE;
            ManagedDataIndexGridElement ipdGridParentItem;

            try
            {
                // For the P2 client database, audio is configured for the view's player, and the
                // automatic timeline-lock check is turned off before anything is opened.
                if (m_View.ClientDBType == ClientDBType.P2)
                {
                    TimeLineUtil.SetAudioConfig(m_View.PlayerControler.PlayerSerialNumber, m_View.PlayerControler.PlayerIndex, null, true);
                    if (m_View.PlayerControler.AutoCheckTimelineLock)
                    {
                        m_View.PlayerControler.AutoCheckTimelineLock = false;
                    }
                }

                // Unlike a single click, a double click opens both log and asset rows, whatever
                // the keys and play mode.
                gridElementType = GetCursorTypeElem();
                switch (gridElementType)
                {
                    case GridElementType.LOG:
                        LoggingManager.LoggingManager.Instance.DoViewLog(this.GetCursorIDElem(), m_View.PlayerControler);
                        break;

                    case GridElementType.ASSET:
                        ipdGridParentItem = GetParentCursorElem();
                        if (ipdGridParentItem != null)
                        {
                            LoggingManager.LoggingManager.Instance.DoViewLog(ipdGridParentItem.ID, this.GetCursorIDElem(), m_View.PlayerControler);
                        }
                        break;
                }
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
        }

        /// <summary>
        /// LoadUF
        /// </summary>
        protected override void LoadUF()
        {
            // Same conditions as in CalculateWhere, except that the instance type is not checked,
            // so this runs in any instance.
            if (m_DataClass != null && m_CurrentType == EventType.LOGSHEET && m_IDGroup > 0)
            {
                // Removed before loading, so if the load fails no UF columns remain.
                m_DataClass.GetFirstLevel().ColumnsList.RemoveUFColumn();

                Logsheet LogsheetTmp = new Logsheet();
                LogsheetTmp.ID.Value = m_IDGroup;
                if (LogsheetTmp.LoadFromDB(false))
                {
                    List<int> UFIDs = new List<int>();
                    // Removed a second time after a successful load, just before the profiles are
                    // displayed again.
                    m_DataClass.GetFirstLevel().ColumnsList.RemoveUFColumn();
                    // On charge ses Field Profiles (Context)
                    if (!LogsheetTmp.ProfileID.IsNull && LogsheetTmp.ProfileID.Value > 0)
                    {
                        // The context profile is displayed first here, with true and MARKER.
                        m_DataClass.GetFirstLevel().DisplayUF(
                            new int[1] { LogsheetTmp.ProfileID.Value },
                            m_DataClass.GetFirstLevel().ColumnsList,
                            true, GridElementType.MARKER);
                    }
                    // On charge tous ses Field Profiles AK
                    if (!LogsheetTmp.AKProfileID.IsNull && LogsheetTmp.AKProfileID.Value > 0)
                    {
                        // The AK profile follows with false and LOG; unlike CalculateWhere, this
                        // method does not call RefreshIndex.
                        m_DataClass.GetFirstLevel().DisplayUF(
                            new int[1] { LogsheetTmp.AKProfileID.Value },
                            m_DataClass.GetFirstLevel().ColumnsList,
                            false, GridElementType.LOG);
                    }
                }
            }
        }


        /// <summary>
        /// On gère le cas du Keypress en fonction de ce qui est affiché
        /// </summary>
        /// <param name="_Keys">Key Pressé</param>
        /// <param name="_nb">Nb de Key pressé</param>
        internal override void KeyPress(KeyEventArgs _Keys, int _nb)
        {
            try
            {
                // The base handler always runs first, whatever key was pressed.
                base.KeyPress(_Keys, _nb);

                // Key value 46 is the Delete key; nothing happens unless _nb is exactly 1.
                if (_Keys.KeyValue == 46 && _nb == 1)
                {
                    //Delete
                    switch (m_SelectedType)
                    {
                        // Asset and logsheet selections both go through the view's shared assets
                        // context menu. Its node, group, plugin, ID list, element type and bin
                        // flag are set before the permission check, because that menu is shared by
                        // the whole view.
                        case GridElementType.ASSET:
                        case GridElementType.LOGSHEET:
                            List<int> assetIDs = new List<int>();
                            // IDs are collected from m_Selected in its own order.
                            foreach (ManagedDataStatusElement loop in m_Selected)
                            {
                                assetIDs.Add(loop.ID);
                            }
                            m_View.m_ContextMenuAssets.CurrentSelectedNode = m_View.CurrentDBTreeNode;
                            m_View.m_ContextMenuAssets.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuAssets.Plugin = m_CurrentPlugin;
                            m_View.m_ContextMenuAssets.ListID = assetIDs;
                            m_View.m_ContextMenuAssets.ElementType = m_SelectedType;
                            m_View.m_ContextMenuAssets.IsBin = IsBin;
                            // Deletion happens only if the menu's ICanDelete allows it for these
                            // IDs.
                            if (m_View.m_ContextMenuAssets.ICanDelete(assetIDs))
                            {
                                m_View.m_ContextMenuAssets.Delete(assetIDs);
                            }
                            break;
                        // Log selections use the logs context menu, which has its own permission
                        // check; any other selected type is ignored.
                        case GridElementType.LOG:
                            List<int> logsIDs = new List<int>();
                            foreach (ManagedDataStatusElement loop in m_Selected)
                            {
                                logsIDs.Add(loop.ID);
                            }
                            m_View.m_ContextMenuLogs.ListID = logsIDs;
                            if (m_View.m_ContextMenuLogs.CanIDeleteLogs(logsIDs))
                            {
                                m_View.m_ContextMenuLogs.DeleteLogs(logsIDs);
                            }
                            break;
                    }

                }
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
        }

        #endregion

        #region Traitements des évènements Watchfolder

        /// <summary>
        /// Traitement de l'insersion d'un nouveau log
        /// </summary>
        /// <param name="_PData">paramètres</param>
        /// <returns>true si l'on doit rafraichir la grille</returns>
        protected override bool WAVSPLogInsert(CEventData _PData)
        {
            LogEventArg logEventArg;
            bool rtn = false;
            int i = 0;
            ManagedDataIndexGridElement logElem;
            try
            {
                // Expected payload: objParameters is an object[] with a CMsgInfo at index 0 and,
                // at index 1, an object[] whose first item is the LogEventArg. Any other shape
                // throws, is logged, and returns false.
                logEventArg = (LogEventArg)((object[])((object[])_PData.objParameters)[1])[0];

                // The lock is held for the whole batch, so the index and status stay consistent
                // with the other watchfolder handlers that take the same lock.
                lock (m_LockObjectList)
                {
                    // Each entry is handled on its own; a log is added only if it passes the
                    // filter and is not already at level 0.
                    for (i = 0; i < logEventArg.LogEventArgEntries.Count; i++)
                    {
                        // Est ce que ce log peut se mettre dans la grille en l'état
                        if (WCanBeDisplayed(logEventArg.LogEventArgEntries[i])
                            && m_PrincipalIndex.Find(GridElementType.LOG, 0, logEventArg.LogEventArgEntries[i].LogID) < 0 // Pas besoin de le traiter s'il est déjà affiché
                            )
                        {
                            // A new level-0 row and its status entry (keyed by type and ID) are
                            // created before insertion; -1 is passed to WElemInsert as the
                            // position.
                            logElem = new ManagedDataIndexGridElement(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, 0, 0, "");
                            m_Status.Add(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, "", 0);

                            // rtn is true as soon as any insertion asked for a refresh.
                            rtn = WElemInsert(logElem, -1, (CMsgInfo)((object[])_PData.objParameters)[0]) || rtn;
                        }
                    }
                }

            }
            catch (Exception _localEX)
            {
                // Entries inserted before the failure stay in place, but false is returned, so no
                // refresh is requested.
                CLog.Log.AddException(m_LogType, _localEX);
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Traitement de l'update d'un ou plusieurs log
        /// </summary>
        /// <param name="_PData">paramètres</param>
        /// <returns>true si l'on doit rafraichir la grille</returns>
        protected override bool WAVSPLogUpdate(CEventData _PData)
        {
            int idx = 0;
            LogEventArg logEventArg;
            bool rtn = false;
            bool displayLengthRefresh = false;
            bool refreshSelection = false;
            int i = 0;
            ManagedDataIndexGridElement logElem;
            try
            {
                // Same payload shape as in WAVSPLogInsert.
                logEventArg = (LogEventArg)((object[])((object[])_PData.objParameters)[1])[0];

                lock (m_LockObjectList)
                {
                    for (i = 0; i < logEventArg.LogEventArgEntries.Count; i++)
                    {
                        // Est ce que ce log peut se mettre dans la grille en l'état
                        if (WCanBeDisplayed(logEventArg.LogEventArgEntries[i]))
                        {
                            // Find returns -1 for an absent log, so idx 0 means the log is not
                            // displayed. For example, a log found at position 4 gives idx 5, the
                            // first row that can hold its children.
                            idx = m_PrincipalIndex.Find(GridElementType.LOG, 0, logEventArg.LogEventArgEntries[i].LogID) + 1;
                            if (idx > 0)
                            {
                                displayLengthRefresh = false;
                                // If the log row is expanded, every following row with Level > 0
                                // (its asset children) is removed from both the index and the
                                // status. This keeps those rows from being left behind when the
                                // log row is deleted and inserted again.
                                if (((ManagedDataStatusElement)m_Status[((ManagedDataIndexGridElement)m_PrincipalIndex[idx - 1]).HashKeyStatus]).IsExpended == true)
                                {
                                    displayLengthRefresh = true;
                                    // On supprime
                                    while (idx < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[idx]).Level > 0)
                                    {
                                        // Status goes first, while the row is still at idx;
                                        // RemoveAt then shifts the next row into idx, so the loop
                                        // never advances.
                                        m_Status.Remove(((ManagedDataIndexGridElement)m_PrincipalIndex[idx]).HashKeyStatus);
                                        m_PrincipalIndex.RemoveAt(idx);
                                    }
                                }
                                // Application de base de l'update
                                WElemDelete(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, 0);
                                // The log row is rebuilt the same way as in WAVSPLogInsert, so its
                                // position follows WElemInsert's placement rules.
                                logElem = new ManagedDataIndexGridElement(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, 0, 0, "");
                                m_Status.Add(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, "", 0);

                                rtn = WElemInsert(logElem, -1, (CMsgInfo)((object[])_PData.objParameters)[0]) || rtn;
                                // A log that was expanded is found again at its new position, its
                                // children are rebuilt at level 1 from the LOG data class, and a
                                // refresh is forced.
                                if (displayLengthRefresh)
                                {
                                    idx = m_PrincipalIndex.Find(GridElementType.LOG, 0, logEventArg.LogEventArgEntries[i].LogID) + 1;
                                    // On met à jour le nouveau
                                    IndexSonRecursiv(1,
                                        m_DataClass.Get(0, GridElementType.LOG),
                                        (ManagedDataIndexGridElement)m_PrincipalIndex[idx - 1],
                                        idx - 1);
                                    rtn = true;
                                }
                            }
                            // WElemUpdate runs for every displayable entry, including ones that
                            // were not displayed (idx 0), and its result is ORed into rtn.
                            rtn |= WElemUpdate(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, 0, -1);
                            // Set once any entry was displayable, so the quick search is told only
                            // once, after the lock is released.
                            refreshSelection = true;
                        }
                    }
                }

                if (refreshSelection)
                {
                    m_View.QuickSearch.ElemUpdated();
                }
            }
            catch (Exception _localEX)
            {
                // Any rows already changed stay changed, but false is returned.
                CLog.Log.AddException(m_LogType, _localEX);
                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        /// Traitement de la suppression d'un ou plusieurs log
        /// </summary>
        /// <param name="_PData">paramètres</param>
        /// <returns>true si l'on doit rafraichir la grille</returns>
        protected override bool WAVSPLogDelete(CEventData _PData)
        {
            LogEventArg logEventArg;
            bool rtn = false;
            try
            {
                logEventArg = (LogEventArg)((object[])((object[])_PData.objParameters)[1])[0];
                // Each entry is deleted by its log ID at level 0; rtn becomes true if any deletion
                // asked for a refresh.
                for (int i = 0; i < logEventArg.LogEventArgEntries.Count; i++)
                {
                    rtn = WElemDelete(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID, 0) || rtn;
                }
            }
            catch (Exception _localEX)
            {
                // On failure, true is returned so the grid still refreshes.
                CLog.Log.AddException(m_LogType, _localEX);
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// Traitement de la generation de thumbnail d'un log
        /// </summary>
        /// <param name="_PData">paramètres</param>
        /// <returns>true si l'on doit rafraichir la grille</returns>
        protected override bool WAVSPLogThumbnailDone(CEventData _PData)
        {
            bool rtn = false;
            LogEventArg logEventArg = null;
            DataClassBase dataClass = null;
            try
            {
                // List mode is skipped; rows are refreshed for new thumbnails only in the other
                // display modes, such as preview.
                dataClass = m_DataClass.GetFirstLevel();
                if (dataClass != null
                    && dataClass.DisplayMode != PluginDisplayMode.LIST)
                {
                    logEventArg = (LogEventArg)((object[])((object[])_PData.objParameters)[1])[0];
                    for (int i = 0; i < logEventArg.LogEventArgEntries.Count; i++)
                    {
                        rtn = WElemRefresh(GridElementType.LOG, logEventArg.LogEventArgEntries[i].LogID) || rtn;
                    }
                }
            }
            catch (Exception _localEX)
            {
                // Logged under DataManagementBase.s_LogType rather than m_LogType.
                CLog.Log.AddException(DataManagementBase.s_LogType, _localEX);
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// WAVSPAssetItemUpdate
        /// </summary>
        /// <param name="_PData">_PData</param>
        /// <returns>bool</returns>
        protected override bool WAVSPAssetItemUpdate(CEventData _PData)
        {
            int idLogsheet = -1;
            bool rtn = false;
            ManagedDataIndexGridElement gridElement = null;

            try
            {
                // Index 3 of the inner array is the ID matched against level-1 ASSET rows;
                // WAVSPAssetItemDelete reads the same index.
                idLogsheet = (int)((object[])((object[])_PData.objParameters)[1])[3];
                // IDs of 0 or below are ignored and false is returned.
                if (idLogsheet > 0)
                {
                    List<int> indexes;
                    lock (m_LockObjectList)
                    {
                        // Lists every level-1 asset row carrying this ID; if there are none,
                        // nothing changes.
                        indexes = m_PrincipalIndex.FindAll(GridElementType.ASSET, 1, idLogsheet);
                        if (indexes != null && indexes.Count > 0)
                        {
                            // L'utilisateur n'a pas le droit de voir
                            if (!CUserManager.UserManager.CanI(ASSET.LOGSHEET, new int[1] { idLogsheet }))
                            {
                                // When the user may not see it, the rows are refreshed first and
                                // then removed below; rtn takes only the result of this refresh.
                                rtn = WElemRefresh( GridElementType.ASSET, idLogsheet );
                                // The indexes were gathered before any removal, so positions after
                                // the first removed element are shifted; the elements are read at
                                // the stored positions before any removal, then removed by reference.
                                foreach (ManagedDataIndexGridElement element in indexes.ConvertAll(index => (ManagedDataIndexGridElement)m_PrincipalIndex[index]))
                                {
                                    gridElement = element;

                                    // Status is removed by its hash key and the row by reference,
                                    // so the shifting positions do not matter here.
                                    m_Status.Remove(gridElement.HashKeyStatus);
                                    m_PrincipalIndex.Remove(gridElement);
                                    gridElement = null;
                                }
                            }
                            else
                            {
                                // When the user has the right, the rows are removed by
                                // WAVSPAssetItemDelete, whose return value is ignored. The lock is
                                // already held, and C# locks are re-entrant on the same thread, so
                                // the nested lock in that method does not block.
                                WAVSPAssetItemDelete(_PData);
                            }
                        }
                    }
                }
            }
            catch (Exception _localEX)
            {
                // On failure, true is returned so the grid refreshes.
                CLog.Log.AddException(m_LogType, _localEX);
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// WAVSPAssetItemRefresh
        /// </summary>
        /// <param name="_PData">_PData</param>
        /// <returns>bool</returns>
        protected override bool WAVSPAssetItemRefresh(CEventData _PData)
        {
            try
            {
                // Index 0 of the inner array is refreshed as a LOGSHEET row.
                int idxAssetItemUpdated = (int)((object[])((object[])_PData.objParameters)[1])[0];

                WElemRefresh(GridElementType.LOGSHEET, idxAssetItemUpdated);
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
            // Always returns false; the refresh above does not change the return value.
            return false;
        }

        /// <summary>
        /// WCanBeDisplayed
        /// </summary>
        /// <param name="logEventArgEntry">logEventArgEntry</param>
        /// <returns>bool</returns>
        protected bool WCanBeDisplayed(LogEventArgEntry logEventArgEntry)
        {
            bool rtn = false;
            try
            {
                // When a group filter exists, the entry's logsheet must belong to the group: for
                // LOGSHEET, by exact ID; for LOGSHEET_CHILD, by the logging manager's check on the
                // entry's Left and Right values, or in every case when the group ID is 0.
                if (m_SQLWhere.ContainsFilterOrigin(enumFiltersOrigin.GROUP_SELECTION))
                {
                    if ((m_CurrentType == EventType.LOGSHEET && m_IDGroup == logEventArgEntry.LogSheetID)
                        || (m_CurrentType == EventType.LOGSHEET_CHILD && LoggingManager.LoggingManager.Instance.IsChildLoghseet(logEventArgEntry.LogSheetID, logEventArgEntry.Left, logEventArgEntry.Right, m_IDGroup))
                        || (m_CurrentType == EventType.LOGSHEET_CHILD && m_IDGroup == 0)
                        )
                    {
                        // If other filter origins are present as well, the element-type-and-ID
                        // overload decides; if only the group filter is active, a matching
                        // logsheet is enough.
                        if (m_SQLWhere.ContainsOtherFilterOrigin(enumFiltersOrigin.GROUP_SELECTION))
                        {
                            rtn = WCanBeDisplayed(GridElementType.LOG, logEventArgEntry.LogID);
                        }
                        else
                        {
                            rtn = true;
                        }
                    }
                }
                else
                {
                    // With no group filter, the overload alone decides.
                    rtn = WCanBeDisplayed(GridElementType.LOG, logEventArgEntry.LogID);
                }
            }
            catch (Exception _localEX)
            {
                // Any failure leaves rtn false, so the log is treated as not displayable.
                CLog.Log.AddException(m_LogType, _localEX);
            }
            return rtn;
        }

        /// <summary>
        /// WAVSPAssetItemDelete
        /// </summary>
        /// <param name="_PData">_PData</param>
        /// <returns>bool</returns>
        protected override bool WAVSPAssetItemDelete(CEventData _PData)
        {
            int idLogsheet = -1;
            int idAsset = -1;
            ManagedDataIndexGridElement gridElement = null;
            try
            {
                // Index 3 holds the ID matched against asset rows and index 0 the asset ID; both
                // must differ from -1. The asset ID is used only in that check.
                idLogsheet = (int)((object[])((object[])_PData.objParameters)[1])[3];
                idAsset = (int)((object[])((object[])_PData.objParameters)[1])[0];

                if (idLogsheet != -1 && idAsset != -1)
                {
                    List<int> indexes;
                    bool refreshSelection;
                    lock (m_LockObjectList)
                    {
                        // Only level-1 ASSET rows whose ID equals index 3 are matched.
                        indexes = m_PrincipalIndex.FindAll(GridElementType.ASSET, 1, idLogsheet);
                        refreshSelection = false;
                        // Each pass removes the first match and then searches again, so every
                        // stored position is valid when it is used; the loop ends once no match
                        // remains.
                        while (indexes.Count != 0)
                        {
                            gridElement = (ManagedDataIndexGridElement)m_PrincipalIndex[indexes[0]];

                            m_Status.Remove(gridElement.HashKeyStatus);
                            m_PrincipalIndex.Remove(gridElement);
                            gridElement = null;
                            // On sort un par un, comme cela à chaque fois que l'objet est supprimé de la liste principal les index sont déjà ajustés
                            // sinon s'il y a un item non visible entre 2 items visibles alors on risque un bug.
                            indexes = m_PrincipalIndex.FindAll(GridElementType.ASSET, 1, idLogsheet);
                            refreshSelection = true;
                        }
                        if (refreshSelection)
                        {
                            // The index is rebuilt, inside the lock, only if at least one row was
                            // removed.
                            RefreshIndex(false);
                        }
                    }
                }
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
            // Always returns true, even after a failure.
            return true;
        }

        #endregion

        #region Méthodes Filtre Quicksearch

        /// <summary>
        /// Filtrage de la recherche sur les combobox
        /// </summary>
        /// <param name="_Column">Colonne à filtrer</param>
        /// <param name="_Data">Tokens à analyser et générer le filtre</param>
        public override void FilterComboSearch(Column _Column, Token _Data)
        {
            string Request = "";

            try
            {
                // Any earlier request stored on the column is cleared before the new one is built.
                _Column.FilterData.SQLRequest = "";

                // Nothing is filtered when the token is missing or has no child tokens.
                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    // La colonne est le nom du logsheet
                    if (_Column.ColumnName == ColumnName.LOGGERPROFILE)
                    {
                        // The logger-profile column is matched through Logsheet.MetaProfileName,
                        // joined to each log by LogsheetID.
                        Request = "(" + @"SELECT Log.ID FROM Logsheet INNER JOIN Log ON Logsheet.ID = Log.LogsheetID";

                        bool null_values = false;
                        List<string> valueList = new List<string>();

                        // Pour chaque valeur d'item du filtre
                        foreach (Token tokenVal in _Data.Sons)
                        {
                            // SQL keyword tokens are skipped; only value tokens become criteria.
                            if (tokenVal.Type != DetectFormatType.SQL_KEYWORD)
                            {
                                // Si c'est un NULL
                                if (tokenVal.Value == null)
                                {
                                    // A null value stands for a blank profile, matched below by IS
                                    // NULL or by text that is empty after trimming.
                                    null_values = true;
                                }
                                else
                                {
                                    // Single quotes are doubled; for example, it's becomes
                                    // 'it''s'.
                                    valueList.Add(string.Format("'{0}'", tokenVal.Value.ToString().Replace("'", "''")));
                                }
                            }
                        }

                        List<string> criteria = new List<string>();

                        // S'il y a des valeurs NULL
                        if (null_values)
                        {
                            criteria.Add("(Logsheet.MetaProfileName IS NULL OR LTRIM(RTRIM(Logsheet.MetaProfileName)) = '')");
                        }

                        // S'il y a des valeurs différentes de NULL
                        if (valueList.Count > 0)
                        {
                            // For example, the values A and B give (Logsheet.MetaProfileName IN
                            // ('A','B')).
                            criteria.Add(string.Format("(Logsheet.MetaProfileName IN ({0}))", string.Join(",", valueList.ToArray())));
                        }
                        // Si on a ajouté des conditions
                        if (criteria.Count > 0)
                        {
                            // Criteria are ORed together. With no criteria, the subquery selects
                            // every log that has a logsheet.
                            Request += " WHERE " + string.Join(" OR ", criteria.ToArray());
                        }
                        Request += ")";
                    }
                    else
                    {
                        // The base class handles other columns, and Request stays empty, so
                        // nothing more is added here.
                        base.FilterComboSearch(_Column, _Data);
                    }
                    if (Request != "")
                    {
                        // For example: Log.ID IN ((SELECT Log.ID FROM Logsheet INNER JOIN Log ...
                        // WHERE ...)), stored under QUICKFILTERCOMBO and kept on the column.
                        m_SQLWhere.Add(enumFiltersOrigin.QUICKFILTERCOMBO, m_MainTableName + "." + m_MainTablePKName + " IN (" + Request + ")");
                        _Column.FilterData.SQLRequest = Request;
                    }
                }
            }
            catch (Exception _localEX)
            {
                CLog.Log.AddException(m_LogType, _localEX);
            }
        }

        /// <summary>
        /// Filtre le TC d'un token et retourne un SQLTokenDetail
        /// </summary>
        /// <param name="_Elem">Element à filtrer</param>
        /// <param name="_Colonne">colonne associé</param>
        /// <param name="_RequestListOr">Liste des ID pour le SQL</param>
        /// <returns>SQLTokenDetail, null sinon</returns>
		protected override SQLTokenDetail FilterQuickTextSearchTimeCode(Token _Elem, Column _Colonne, List<String> _RequestListOr)
        {
            string сondition = "";
            TimeCode maximum = null;
            TimeCode minimum = null;
            SQLTokenDetail sQLTokenDetail = null;
            try
            {
                switch (_Elem.Type)
                {
                    // TIMECODE: two new TimeCode instances are built from the token value and
                    // moved RangeForSearch seconds down and up to form the search window.
                    case DetectFormatType.TIMECODE:
                        minimum = new TimeCode((TimeCode)_Elem.Value);
                        minimum.SubSecond((uint)LoggingManager.LoggingManager.RangeForSearch);
                        maximum = new TimeCode((TimeCode)_Elem.Value);
                        maximum.AddSecond((uint)LoggingManager.LoggingManager.RangeForSearch);
                        // The stored column value is transformed by "/ 16" and "% 51788160000" and
                        // compared with the ToIRQUnit bounds; the trailing ")" closes the
                        // "(SELECT" added below.
                        сondition += @" FROM " + _Colonne.Field[0].Table
                            + " WHERE ((" + _Colonne.Field[0].Table + "."
                            + _Colonne.Field[0].Name + " / 16) % 51788160000"
                            + ") BETWEEN " + minimum.ToIRQUnit() + " AND " + maximum.ToIRQUnit() + ")";
                        break;
                    // DATE: the window runs from midnight of that day to one day later, inclusive
                    // on both ends through BETWEEN, and is compared with ToDB values.
                    case DetectFormatType.DATE:

                        System.DateTime dt = (System.DateTime)_Elem.Value;
                        minimum = new TimeCode();
                        minimum.SetDateTime(Convert.ToUInt32(dt.Year), Convert.ToUInt32(dt.Month), Convert.ToUInt32(dt.Day), 0, 0, 0, 0, false);
                        maximum = new TimeCode(minimum);
                        maximum.AddDay(1);

                        сondition += @" FROM " + _Colonne.Field[0].Table 
                            + " WHERE " + _Colonne.Field[0].Table + "." + _Colonne.Field[0].Name + " BETWEEN " + minimum.ToDB() + " AND " + maximum.ToDB() + ")";
                        break;
                }

                // Any other token type leaves the condition empty, and null is returned.
                if (сondition != "")
                {
                    // Dans le cas ou on chercher le TC sur un marker
                    if (_Colonne.Origin == ColumnOrigin.MARKER)
                    {
                        // Marker columns return the marker ID and all other columns return LogID.
                        // For example: (SELECT LogID FROM T WHERE T.C BETWEEN a AND b).
                        сondition = "(SELECT ID " + сondition;
                    }
                    else
                    {
                        сondition = "(SELECT LogID " + сondition;
                    }
                    // The result is always combined with OR and appended to _RequestListOr if one
                    // is given; unlike the keyword filter, duplicates are not checked.
                    sQLTokenDetail = new SQLTokenDetail();
                    sQLTokenDetail.Operator = eSQLTokenDetailOperator.OR;
                    sQLTokenDetail.SQL = сondition;
                    if (_RequestListOr != null)
                    {
                        _RequestListOr.Add(сondition);
                    }
                }

            }
            catch (Exception e)
            {
                // A failure returns null instead of a partial detail.
                CLog.Log.AddException(m_LogType, e);
                sQLTokenDetail = null;
            }


            return sQLTokenDetail;
        }

        /// <summary>
        /// Filtre le keyword d'un token et retourne un SQLTokenDetail
        /// </summary>
        /// <param name="_Elem">Element à filtrer</param>
        /// <param name="_Colonne">colonne associé</param>
        /// <param name="_RequestListOr">Liste des ID pour le SQL</param>
        /// <param name="_Recursive">Appliquer les filtres aux fils s'il y en a</param>
        /// <returns>SQLTokenDetail, null sinon</returns>
		protected override SQLTokenDetail FilterQuickTextSearchKeyword(Token _Elem, Column _Colonne, List<String> _RequestListOr, bool _Recursive)
        {
            string sqlLocal = "";
            string sqlTmpKW = "";
            string tmpValue = "";
            SQLTokenDetail sQLTokenDetail = null;
            try
            {
                // Only log keyword columns are handled here; any other column gets null.
                if (_Colonne.ColumnName == ColumnName.LOGKEYWORD || _Colonne.ColumnName == ColumnName.LOGKEYWORDEXTENDED)
                {
                    if (_Elem.Type == DetectFormatType.STRING)
                    {
                        // Surrounding double and single quotes are trimmed, inner single quotes
                        // are doubled, and the result is passed through FilterProtectValue.
                        tmpValue = Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim(new char[2] { '"', '\'' }).Replace("'", "''"));
                        if (_Elem.Prefix == StringOption.AT_THE_BEGINNING)
                        {
                            // AT_THE_BEGINNING matches values that end with the term, or, with an
                            // AT_THE_END suffix, values that contain it. '&' is the LIKE escape
                            // character.
                            sqlTmpKW = "Value LIKE '%" + tmpValue + (_Elem.Suffix == StringOption.AT_THE_END ? "%" : "") + "' ESCAPE '&' ";
                        }
                        else if (_Elem.Prefix == StringOption.ENTIRE_LENGTH)
                        {
                            // ENTIRE_LENGTH requires the whole value to be equal.
                            sqlTmpKW = "Value = '" + tmpValue + "'";
                        }
                        else
                        {
                            // Builds whole-word LIKE patterns. For abc with no suffix: Value =
                            // 'abc' OR '% abc' OR '% abc %' OR 'abc %', which matches abc as a
                            // space-separated word. With the AT_THE_END suffix, the last two
                            // patterns become '% abc%' and 'abc%', which match a word starting
                            // with abc.
                            if (Token2SQL.ContainsMagicChaf(tmpValue))
                            {
                                sqlTmpKW = "Value = '" + tmpValue + "' OR Value LIKE '% " + tmpValue + "' ESCAPE '&' OR ";
                                if (_Elem.Suffix == StringOption.AT_THE_END)
                                {
                                    sqlTmpKW += "Value LIKE '% " + tmpValue + "%' ESCAPE '&' OR Value LIKE '" + tmpValue + "%' ESCAPE '&' ";
                                }
                                else
                                {
                                    sqlTmpKW += "Value LIKE '% " + tmpValue + " %' ESCAPE '&' OR Value LIKE '" + tmpValue + " %' ESCAPE '&' ";
                                }
                            }
                            else
                            {
                                // Otherwise a full-text CONTAINS phrase is used, and the
                                // AT_THE_END suffix turns it into a prefix term; for example,
                                // contains(Value, '"abc*"').
                                if (_Elem.Suffix == StringOption.AT_THE_END)
                                {
                                    tmpValue += "*";
                                }
                                sqlTmpKW = "contains(Value, '\"" + tmpValue + "\"')";
                            }
                        }
                        if (_Colonne.ColumnName == ColumnName.LOGSHEETKEYWORD || _Colonne.ColumnName == ColumnName.LOGSHEETKEYWORDEXTENDED)
                        {
                            // Logsheet keyword columns select the logs whose logsheet carries a
                            // matching keyword.
                            sqlLocal = @"(SELECT Log.ID FROM Log WHERE Log.LogsheetID IN (SELECT LogsheetKeyword.LogsheetID FROM LogsheetKeyword WHERE LogsheetKeyword.KWID IN (SELECT Keyword.ID FROM Keyword WHERE " + sqlTmpKW + ")))";
                        }
                        else
                        {
                            // Log keyword columns select logs through the LogKeyword link to
                            // matching Keyword rows.
                            sqlLocal = @"(SELECT LogKeyword.LogID FROM LogKeyword WHERE LogKeyword.KWID IN (SELECT Keyword.ID FROM Keyword WHERE " + sqlTmpKW + "))";
                        }
                    }
                    else if (_Elem.Type == DetectFormatType.EXTKEYWORD)
                    {
                        // EXTKEYWORD: the token value is used directly as the extended keyword's
                        // KWID.
                        sqlLocal = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID = " + Convert.ToInt32(_Elem.Value) + ")";
                    }
                    else if (_Elem.Type == DetectFormatType.EXTKEYWORDTREE)
                    {
                        // EXTKEYWORDTREE: the token value is a tree element ID. The recursive form
                        // uses inclusive nested-set bounds within the same KeywordTreeID, so it
                        // covers the element and its descendants; the plain form uses only the
                        // element's own KWID.
                        int treeElemID = Convert.ToInt32(_Elem.Value);
                        if (_Recursive)
                        {
                            sqlLocal = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID IN (SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + treeElemID + ") AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + treeElemID + ") AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + treeElemID + ")))";
                        }
                        else
                        {
                            sqlLocal = "(SELECT LogKeyWordExtended.LogID FROM LogKeyWordExtended WHERE LogKeyWordExtended.KWID = (SELECT KWID FROM KeywordTreeElem WHERE ID = " + treeElemID + "))";
                        }
                    }
                    if (sqlLocal != "")
                    {
                        sQLTokenDetail = new SQLTokenDetail();
                        sQLTokenDetail.Operator = eSQLTokenDetailOperator.OR;
                        sQLTokenDetail.SQL = sqlLocal;
                        // The same subquery is never added twice to the OR list.
                        if (_RequestListOr != null && !_RequestListOr.Contains(sqlLocal))
                        {
                            _RequestListOr.Add(sqlLocal);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                sQLTokenDetail = null;
            }

            return sQLTokenDetail;
        }

        /// <summary>
        /// Filtrage de la recherche sur le TC en quicksearch
        /// </summary>
        /// <param name="_Tc">TC Rechercher a rechercher</param>
        public override void FilterQuickTCSearch(TimeCode _Tc)
        {
            string сondition = "";
            TimeCode minimum = null;
            TimeCode maximum = null;
            try
            {
                // The previous timecode filter is cleared first, so a null or null-valued timecode
                // just leaves no timecode filter, and this method does not call RefreshIndex in
                // that case.
                FilterQuickTCSearchClear();
                if (_Tc != null && !_Tc.IsNull)
                {
                    // Clones are shifted by RangeForSearch seconds each way, so _Tc itself stays
                    // unchanged.
                    minimum = (TimeCode)_Tc.Clone();
                    minimum.SubSecond((uint)LoggingManager.LoggingManager.RangeForSearch);
                    maximum = (TimeCode)_Tc.Clone();
                    maximum.AddSecond((uint)LoggingManager.LoggingManager.RangeForSearch);
                    // On ne filtre que les markers du logsheet
                    if (_Tc.IsDateNull()) 
                    {
                        // With no date part, only the transformed timecode of Log.TimeCodePrimary
                        // is compared, as in FilterQuickTextSearchTimeCode.
                        сondition += "(((Log.TimeCodePrimary / 16) % 51788160000) BETWEEN " + minimum.ToIRQUnit() + " AND " + maximum.ToIRQUnit() + ") ";
                    }
                    else
                    {
                        // With a date, the full ToDB values are compared.
                        сondition += " (Log.TimeCodePrimary BETWEEN " + minimum.ToDB() + " AND " + maximum.ToDB() + ") ";
                    }
                    // The condition is stored under QUICKTIMECODE, and the index is rebuilt with
                    // the new filter.
                    m_SQLWhere.Add(enumFiltersOrigin.QUICKTIMECODE, сondition);
                    RefreshIndex(false);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        #endregion

        #endregion

    }


}
