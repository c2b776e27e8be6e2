/*
 * Loads, saves and deletes the column layouts and column filters of a data grid as ColumnSaved
 * rows in the database, links paired "sister" columns, reports the grid model's state to a
 * monitoring console, and reacts to player channel and clip notifications. LoadOrganisation
 * rebuilds m_SavedColumn from the rows of a grid GUID or a user ID. SaveOnPlugin, LoadOnPlugin and
 * RemoveOnPlugin write, reapply and delete filtered columns keyed by plugin type, origin and a bin
 * or saved-filter ID. Both load paths pass each rebuilt column list to RecreateSisterColumn and
 * end with RefreshAll(true). Channel methods call m_PlayerControler first and then give m_Modele
 * the current clip ID and user number. Most methods catch every exception and log it through CLog
 * with m_LogType instead of throwing.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using RenlaNix;
using CLog = Log.CLog;
using LanlaVo;

using IpdDataObject;

using System.Collections.Generic;

namespace IpdDataGridControl
{
    public partial class IpdGridView : System.Windows.Forms.UserControl, IpdInterfaces.IChildForm, MonitoringManager.IMonitorable, PlayerControler.IChannelView, IpdInterfaces.IKeywordListener, PlaylistControler.IPlaylistView, System.Windows.Forms.IMessageFilter, IpdInterfaces.IChildDesktop
    {
        #region Properties

            /// <summary>
            /// Model that holds the row indexes, columns, worker threads, event queues and SQL
            /// history read below. The channel and clip methods check it for null, but Count,
            /// IsGridLocked, the filter methods and GetData use it directly, so it must be set
            /// before those are called.
            /// </summary>
            internal PluginGrid m_Modele;

            /// <summary>
            /// Channel descriptor passed to PerformChannelChanged. It is set to null when a channel
            /// is closed or another controler is linked, and rebuilt from CurrentChannelInfo in
            /// LinkedChannelChanged.
            /// </summary>
            private DragDropChannel m_Channel = null;

            /// <summary>
            /// Player controler that every channel method calls first. Its CurrentClipID and
            /// GetNumUser then supply what is passed to the model. It is used without a null check.
            /// </summary>
            private PlayerControler.CPlayerControler m_PlayerControler;

            /// <summary>
            /// Layouts read by LoadOrganisation, with one ListsTypeMode per plugin grid type. It
            /// stays null until the first load.
            /// </summary>
            protected Dictionary<CIPRemoteConstants.PluginGridType, ListsTypeMode<ListColumn>> m_SavedColumn = null;
            /// <summary>
            /// Compared in DoOpenChannel and LinkToExistingPlayerControler to decide whether
            /// dropping the channel should refresh the grid.
            /// </summary>
            private CIPRemoteConstants.PluginGridType m_CurrentRealPlugin = CIPRemoteConstants.PluginGridType.None;

            /// <summary>
            /// Log category passed with each logged exception.
            /// </summary>
            private int m_LogType = (int)CLog.LOG_TYPE.FCT;

            #region IChildForm implementation  

            /// <summary>
            /// LoadOnPlugin sets this to true before it reads any saved filter.
            /// </summary>
            public bool ShowFilters { get; set; }

            public CIPRemoteConstants.PluginGridType CurrentPlugin { get; set; }

            public bool AutoRefresh { get; set; }

            public InsertMode InsertMode { get; set; }

            public CIPRemoteConstants.PluginDisplayMode DisplayMode { get; set; }

            public int Count
            {
                // Number of entries in the model's principal index, which the monitoring grid
                // shows as the size of the row index.
                get { return this.m_Modele.m_PrincipalIndex.Count; }
            }

            public bool IsGridLocked
            {
                get
                {
                    // Lock state comes from the model; this control keeps no copy of it.
                    return m_Modele.IsGridLocked;
                }
            }

            public PluginGrid Modele
            {
                get { return m_Modele; }
            }

            public PlayerControler.CPlayerControler PlayerControler
            {
                get { return m_PlayerControler; }
            }

            #endregion

        #endregion

        #region Plugin saved filter managment
        //--> DataGridControl
        private bool LoadOrganisation(object _Key)
        {
            // Rebuilds m_SavedColumn from the rows of origin WorkplanCurrentUser, selected by a
            // grid GUID or by a user ID. It returns true only when at least one row was read and
            // no exception occurred. A key of any other type changes nothing and returns false.
            bool _Result = false;

            Column _Column = null;
            Dictionary<CIPRemoteConstants.PluginGridType, ListsTypeMode<ListColumn>> _SafeColumn = null;

            try
            {
                // Only a Guid or a boxed int is accepted; the type of the key decides which field
                // of the query object is filled.
                if (_Key is System.Guid || _Key is int)
                {
                    ColumnSaved _ColumnSaved = new ColumnSaved();
                    _ColumnSaved.Origin.Value = CIPRemoteConstants.ColumnSavedOrigin.WorkplanCurrentUser;

                    if (_Key is System.Guid)
                    {
                        _ColumnSaved.DataGridGuid.Value = (System.Guid)_Key;
                    }
                    else
                    {
                        _ColumnSaved.UserID.Value = (int)_Key;
                    }
                    // The previous layout is kept in _SafeColumn while the new dictionary is
                    // filled, and only cleared after the query; if an exception occurs before
                    // that, the previous layout is put back into m_SavedColumn.
                    if (m_SavedColumn == null)
                    {
                        m_SavedColumn = new Dictionary<CIPRemoteConstants.PluginGridType, ListsTypeMode<ListColumn>>();
                    }
                    else
                    {
                        _SafeColumn = m_SavedColumn;
                        m_SavedColumn = new Dictionary<CIPRemoteConstants.PluginGridType, ListsTypeMode<ListColumn>>();
                    }

                    // The loop below finds group boundaries by comparing each row with the
                    // previous one. This order keeps rows of the same plugin type, level and
                    // element type together, sorted by their position.
                    orderBy<ColumnSaved> _OrderBy = new orderBy<ColumnSaved>();
                    _OrderBy.Add(_ColumnSaved, _ColumnSaved.PluginGridType, OrderType.ASC);
                    _OrderBy.Add(_ColumnSaved, _ColumnSaved.Level, OrderType.ASC);
                    _OrderBy.Add(_ColumnSaved, _ColumnSaved.GridElementType, OrderType.ASC);
                    _OrderBy.Add(_ColumnSaved, _ColumnSaved.Position, OrderType.ASC);

                    List<ColumnSaved> _ColumnSavedS = _ColumnSaved.SelectFromDB<ColumnSaved>(false, _OrderBy);
                    ListColumn _CurrentListColumns = null;
                    ListsTypeMode<ListColumn> _CurrentListsTypeMode = null;
                    // Start values for the comparisons. The first row opens a new plugin group and
                    // a new column list.
                    CIPRemoteConstants.GridElementType _CurrentType = CIPRemoteConstants.GridElementType.None;
                    CIPRemoteConstants.PluginGridType _CurrentPlugGridType = CIPRemoteConstants.PluginGridType.Undefined;
                    if (_ColumnSavedS != null && _ColumnSavedS.Count > 0)
                    {
                        for (int i = 0; i < _ColumnSavedS.Count; i++)
                        {
                            // A new plugin type opens a new ListsTypeMode in List display mode
                            // with a row height of 20. It also resets _CurrentType, so the next
                            // check opens a new ListColumn. Because the rows are sorted by plugin
                            // type, each type reaches Add once and the key is not added twice.
                            if (_CurrentPlugGridType != _ColumnSavedS[i].PluginGridType.Value)
                            {
                                _CurrentPlugGridType = _ColumnSavedS[i].PluginGridType.Value;
                                _CurrentType = CIPRemoteConstants.GridElementType.None;
                                _CurrentListsTypeMode = new ListsTypeMode<ListColumn>(CIPRemoteConstants.PluginDisplayMode.List);
                                _CurrentListsTypeMode.DisplayMode = CIPRemoteConstants.PluginDisplayMode.List;
                                _CurrentListsTypeMode.RowHeight = 20;
                                m_SavedColumn.Add(_CurrentPlugGridType, _CurrentListsTypeMode);
                            }

                            if (_CurrentType != _ColumnSavedS[i].GridElementType.Value)
                            {
                                // Within a Transmission plugin, Transmission rows that follow
                                // Library rows do not open a new list. For example, the rows
                                // (Transmission, level 0, Library, pos 0), (Transmission, 0,
                                // Library, 1), (Transmission, 1, Transmission, 0) give one
                                // ListColumn of type Library holding three columns, and NbLevel
                                // stays 1.
                                if (!(_CurrentType == CIPRemoteConstants.GridElementType.Library && _ColumnSavedS[i].GridElementType.Value == CIPRemoteConstants.GridElementType.Transmission && _CurrentPlugGridType == CIPRemoteConstants.PluginGridType.Transmission && _ColumnSavedS[i].PluginGridType.Value == CIPRemoteConstants.PluginGridType.Transmission))
                                {
                                    _CurrentType = _ColumnSavedS[i].GridElementType.Value;

                                    // The list being closed gets its sister columns paired before
                                    // it is replaced. This also covers the last list of the
                                    // previous plugin type, since _CurrentType was reset above.
                                    if (_CurrentListColumns != null)
                                    {
                                        RecreateSisterColumn((ListColumn)_CurrentListColumns);
                                    }

                                    _CurrentListColumns = new ListColumn(_ColumnSavedS[i].Level.Value, _CurrentType, true);
                                    // NbLevel counts the ListColumns added to this mode, one per
                                    // element-type group.
                                    _CurrentListsTypeMode.NbLevel++;
                                    _CurrentListsTypeMode.Add(_CurrentListColumns);
                                }
                            }

                            // Rows the factory cannot turn into a column are skipped.
                            _Column = ColumnFactory.GetColumn(_ColumnSavedS[i]);
                            if (_Column != null)
                            {
                                // _ColExist turns false as soon as a column of the same Name is
                                // found. The first column with a given name is kept and later
                                // duplicates in the same list are dropped.
                                bool _ColExist = true;
                                for (int j = 0; j < _CurrentListColumns.Count && _ColExist != false; j++)
                                {
                                    if (_CurrentListColumns[j].Name == _Column.Name)
                                    {
                                        _ColExist = false;
                                        break;
                                    }
                                }
                                if (_ColExist)
                                {
                                    _CurrentListColumns.Add(_Column);
                                }
                            }
                        }

                        // The grid is refreshed and success reported only when rows were read. An
                        // empty result leaves a new, empty dictionary in place.
                        this.RefreshAll(true);
                        _Result = true;
                    }

                    if (_SafeColumn != null)
                    {
                        _SafeColumn.Clear();
                    }
                    // The last list is never closed inside the loop, so its sisters are paired
                    // here. When no rows were read this is null, and RecreateSisterColumn ignores
                    // it.
                    RecreateSisterColumn(_CurrentListColumns);
                }
            }
            catch (Exception _Exp)
            {
                // On failure the partly built dictionary is replaced by the previous one. On a
                // first load there is no previous one, so whatever was filled before the exception
                // stays in m_SavedColumn.
                CLog.Log.AddException(m_LogType, _Exp);

                if (_SafeColumn != null)
                {
                    m_SavedColumn = _SafeColumn;
                }
                _Result = false;
            }
            return _Result;
        }

        public void SaveOnPlugin(CIPRemoteConstants.PluginGridType _PluginGrid, CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID)
        {
            // Writes one ColumnSaved row for each visible first-level column whose filter SQL is
            // not empty. Position is the column's index in the full first-level list, so with
            // columns A (filtered), B (hidden) and C (filtered), the positions saved are 0 and 2.
            ColumnSaved _DataSetColumnSaved = null;

            try
            {
                // The loop runs inside the try, so an exception on one column stops it. Columns
                // saved before the exception stay saved and later ones are not written.
                ListColumn _ListColumn = this.m_Modele.Columns.GetFirstLevel();
                for (int i = 0; i < _ListColumn.Count; i++)
                {
                    if (_ListColumn[i].Visible)
                    {
                        _DataSetColumnSaved = _ListColumn[i].GetColumnSaved();
                        // Both the column's own Visible and the Visible of the ColumnSaved it
                        // produces must be true.
                        if (((bool)_DataSetColumnSaved.Visible) && _DataSetColumnSaved.FilterDataSQL != "")
                        {
                            _DataSetColumnSaved.PluginGridType.Value = _PluginGrid;
                            _DataSetColumnSaved.Origin.Value = _Origin;
                            // Buffer origins are keyed by bin ID; every other origin is keyed by
                            // saved-filter ID. LoadOnPlugin and RemoveOnPlugin use the same rule.
                            if (_Origin == CIPRemoteConstants.ColumnSavedOrigin.Buffer)
                            {
                                _DataSetColumnSaved.BinID.Value = _OriginID;
                            }
                            else
                            {
                                _DataSetColumnSaved.SavedFilterID.Value = _OriginID;
                            }
                            _DataSetColumnSaved.Position.Value = i;
                            _DataSetColumnSaved.SaveIntoDB(false);
                        }
                    }
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        public void LoadOnPlugin(CIPRemoteConstants.PluginGridType _PluginGrid, CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID, bool _Merge)
        {
            // Reads the rows written by SaveOnPlugin for the same plugin type, origin and ID, and
            // applies them to the grid's first-level columns. When _Merge is false, every existing
            // filter is cleared first and then replaced; when it is true, saved filters are merged
            // into the current ones.
            ColumnSaved _DataSetColumnSaved = null;
            try
            {
                _DataSetColumnSaved = new ColumnSaved();
                _DataSetColumnSaved.PluginGridType.Value = _PluginGrid;
                _DataSetColumnSaved.Origin.Value = _Origin;
                if (_Origin == CIPRemoteConstants.ColumnSavedOrigin.Buffer)
                {
                    _DataSetColumnSaved.BinID.Value = _OriginID;
                }
                else
                {
                    _DataSetColumnSaved.SavedFilterID.Value = _OriginID;
                }

                orderBy<ColumnSaved> _OrderBy = new orderBy<ColumnSaved>();
                _OrderBy.Add(_DataSetColumnSaved, _DataSetColumnSaved.PluginGridType, OrderType.ASC);
                _OrderBy.Add(_DataSetColumnSaved, _DataSetColumnSaved.Level, OrderType.ASC);
                _OrderBy.Add(_DataSetColumnSaved, _DataSetColumnSaved.GridElementType, OrderType.ASC);
                _OrderBy.Add(_DataSetColumnSaved, _DataSetColumnSaved.Position, OrderType.ASC);

                List<ColumnSaved> _ColumnSaved = _DataSetColumnSaved.SelectFromDB<ColumnSaved>(false, _OrderBy);
                ListColumn _CurrentListColumns = null;
                CIPRemoteConstants.GridElementType _CurrentType = CIPRemoteConstants.GridElementType.None;
                CIPRemoteConstants.PluginGridType _CurrentPlugGridType = CIPRemoteConstants.PluginGridType.Undefined;
                // ShowFilters is turned on even when no saved row is found.
                this.ShowFilters = true;

                if (_ColumnSaved != null && _ColumnSaved.Count > 0)
                {
                    for (int i = 0; i < _ColumnSaved.Count; i++)
                    {
                        // A new ListColumn starts only when the plugin type changes. Rows with a
                        // different level or element type under the same plugin type go into the
                        // same list, which takes the level and type of its first row.
                        if (_CurrentPlugGridType != _ColumnSaved[i].PluginGridType.Value)
                        {
                            _CurrentPlugGridType = _ColumnSaved[i].PluginGridType.Value;
                            _CurrentType = _ColumnSaved[i].GridElementType.Value;

                            // A list that is replaced is paired here, but only the last list built
                            // is applied to the grid below.
                            if (_CurrentListColumns != null)
                            {
                                RecreateSisterColumn((ListColumn)_CurrentListColumns);
                            }

                            _CurrentListColumns = new ListColumn(_ColumnSaved[i].Level.Value, _CurrentType, true);
                        }
                        // The factory may return null for a row it cannot build; such rows are
                        // skipped, as in LoadOrganisation.
                        Column _LoadedColumn = ColumnFactory.GetColumn(_ColumnSaved[i]);
                        if (_LoadedColumn != null)
                        {
                            _CurrentListColumns.Add(_LoadedColumn);
                        }
                    }
                }

                bool _ColumnMatch = false;
                ListColumn _Columns = this.m_Modele.Columns.GetFirstLevel();
                // Without merging, every first-level column loses its filter tokens and its SQL is
                // regenerated. Columns with no saved row therefore end up with no filter.
                if (!_Merge)
                {
                    for (int k = 0; k < _Columns.Count; k++)
                    {
                        _Columns[k].FilterData.FilterToken.Sons.Clear();
                        Token2SQL.GenerateRequestFromColumn(_Columns[k]);
                    }
                }

                if (_CurrentListColumns != null)
                {
                    for (int i = 0; i < _CurrentListColumns.Count; i++)
                    {
                        _ColumnMatch = false;
                        // A saved column matches a grid column on both Origin and Name. The search
                        // stops at the first match.
                        for (int j = 0; j < _Columns.Count && !_ColumnMatch; j++)
                        {
                            if (_Columns[j].Origin == _CurrentListColumns[i].Origin &&
                                _Columns[j].Name == _CurrentListColumns[i].Name)
                            {
                                _ColumnMatch = true;

                                // Visibility can only be switched on here: a saved hidden column
                                // never hides a visible grid column.
                                _Columns[j].Visible |= _CurrentListColumns[i].Visible;

                                // A saved column that is hidden does not change the filter of the
                                // matching grid column.
                                if (_CurrentListColumns[i].Visible)
                                {
                                    if (_Merge)
                                    {
                                        _Columns[j].Merge(_CurrentListColumns[i]);
                                    }
                                    else
                                    {
                                        // In replace mode the grid column takes the loaded
                                        // column's FilterData, and its SQL is rebuilt on the next
                                        // line.
                                        _Columns[j].FilterData = _CurrentListColumns[i].FilterData;
                                    }
                                    Token2SQL.GenerateRequestFromColumn(_Columns[j]);
                                }
                            }
                        }

                        // A saved column with no match in the grid is appended to the first level
                        // with its saved settings.
                        if (!_ColumnMatch)
                        {
                            _Columns.Add(_CurrentListColumns[i]);
                        }
                    }
                }
                if (_CurrentListColumns != null)
                {
                    RecreateSisterColumn((ListColumn)_CurrentListColumns);
                }
                // The grid is refreshed even when nothing was loaded, so filters cleared in
                // replace mode take effect.
                RefreshAll(true);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        public void RemoveOnPlugin(CIPRemoteConstants.PluginGridType _PluginGrid, CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID)
        {
            // Deletes the saved rows selected by plugin type, origin and either the bin ID or the
            // saved-filter ID, using the same key as SaveOnPlugin. The error code is returned in
            // _Error.
            int _Error = -1;
            ColumnSaved _DataSetColumnSaved = null;

            try
            {
                _DataSetColumnSaved = new ColumnSaved();
                _DataSetColumnSaved.PluginGridType.Value = _PluginGrid;
                _DataSetColumnSaved.Origin.Value = _Origin;
                if (_Origin == CIPRemoteConstants.ColumnSavedOrigin.Buffer)
                {
                    _DataSetColumnSaved.BinID.Value = _OriginID;
                }
                else
                {
                    _DataSetColumnSaved.SavedFilterID.Value = _OriginID;
                }

                _DataSetColumnSaved.DeleteFromDB(out _Error);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        internal void RecreateSisterColumn(ListColumn _ListColumn)
        {
            // Links pairs of related columns so that each one's SisterColumn points to the other.
            // The pairs depend on the list type: duration and marked for Bin and ClipList;
            // description and alternate description, plus clip name and alternate name, for
            // Library; workplan time and date for Programmation; start date and start time for
            // PlaylistGroupList.
            try
            {
                if (_ListColumn != null)
                {
                    // Other element types and a null list change nothing. Existing links are not
                    // cleared, so a pair is only ever set, never removed.
                    switch (_ListColumn.Type)
                    {
                        case CIPRemoteConstants.GridElementType.Bin:
                        case CIPRemoteConstants.GridElementType.ClipList:
                            {
                                Column _Dur = null;
                                Column _Mark = null;
                                // If a column name appears twice, the last one found is the one
                                // linked.
                                foreach (Column _Col in _ListColumn)
                                {
                                    if (_Col.ColumnName == ColumnName.CLIP_Duration)
                                    {
                                        _Dur = _Col;
                                    }
                                    else if (_Col.ColumnName == ColumnName.CLIP_Marked)
                                    {
                                        _Mark = _Col;
                                    }
                                }
                                // A link is made only when both columns of the pair are present.
                                if (_Dur != null && _Mark != null)
                                {
                                    _Dur.SisterColumn = _Mark;
                                    _Mark.SisterColumn = _Dur;
                                }
                            }
                            break;
                        case CIPRemoteConstants.GridElementType.Library:
                            {
                                Column _Description = null;
                                Column _DescAlt = null;
                                Column _Name = null;
                                Column _NameAlt = null;
                                foreach (Column _Col in _ListColumn)
                                {
                                    if (_Col.ColumnName == ColumnName.SOBJ_Description)
                                    {
                                        _Description = _Col;
                                    }
                                    else if (_Col.ColumnName == ColumnName.SOBJ_DescriptionAlt)
                                    {
                                        _DescAlt = _Col;
                                    }
                                    else if (_Col.ColumnName == ColumnName.CLIP_CLIPNAME)
                                    {
                                        _Name = _Col;
                                    }
                                    else if (_Col.ColumnName == ColumnName.CLIP_CLIPNAMEALT)
                                    {
                                        _NameAlt = _Col;
                                    }
                                }
                                if (_Description != null && _DescAlt != null)
                                {
                                    _Description.SisterColumn = _DescAlt;
                                    _DescAlt.SisterColumn = _Description;
                                }
                                if (_Name != null && _NameAlt != null)
                                {
                                    _Name.SisterColumn = _NameAlt;
                                    _NameAlt.SisterColumn = _Name;
                                }
                            }
                            break;
                        case CIPRemoteConstants.GridElementType.Programmation:
                            {
                                Column _WorkplanTime = null;
                                Column _WorkplanDate = null;
                                foreach (Column _Col in _ListColumn)
                                {
                                    if (_Col.ColumnName == ColumnName.EVT_WorkplanTime)
                                    {
                                        _WorkplanTime = _Col;
                                    }
                                    else if (_Col.ColumnName == ColumnName.EVT_WorkplanDate)
                                    {
                                        _WorkplanDate = _Col;
                                    }
                                }
                                if (_WorkplanTime != null && _WorkplanDate != null)
                                {
                                    _WorkplanTime.SisterColumn = _WorkplanDate;
                                    _WorkplanDate.SisterColumn = _WorkplanTime;
                                }
                            }
                            break;
                        case CIPRemoteConstants.GridElementType.PlaylistGroupList:
                            {
                                Column _StartDate = null;
                                Column _StartTime = null;

                                foreach (Column _Col in _ListColumn)
                                {
                                    if (_Col.ColumnName == ColumnName.PGROUP_START_DATE)
                                    {
                                        _StartDate = _Col;
                                    }
                                    else if (_Col.ColumnName == ColumnName.PGROUP_START_TIME)
                                    {
                                        _StartTime = _Col;
                                    }
                                }

                                if (_StartDate != null && _StartTime != null)
                                {
                                    _StartDate.SisterColumn = _StartTime;
                                    _StartTime.SisterColumn = _StartDate;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }
        #endregion

        #region IMonitorable  
        /// <summary>  
        /// Executes the actions indicated by the system console <i>Console</i>.  
        /// </summary>  
        /// <param name="_IDSession">the unique identifier of an interface session</param>  
        /// <param name="_Command">The <i>ICommand</i> to execute</param>  
        public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
            // The only command handled is button ID 3 with command number 0, which empties the
            // model's SQL history. These are the same numbers GetData gives the "Request DB" list
            // and its clear command.
            MonitoringManager.IMessage _Message = null;

            try
            {
                if (_Command.Type == MonitoringManager.ValueType.Button)
                {
                    if (_Command.ID == 3)
                    {
                        int _NumCommand = _Command.NumCommand;
                        switch (_NumCommand)
                        {
                            case 0:
                                Modele.m_SQLHistoryList.Clear();
                                _Message = new MonitoringManager.Message(0, System.DateTime.Now, "Clear list executed", Color.LightGreen);
                                break;

                            default:
                                break;
                        }
                    }
                }

                // A reply goes to the console only when a command was handled.
                if (_Message != null)
                    MonitoringManager.MonitorManager.Instance.SendMessage(this, _IDSession, _Message);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>  
        /// Gets monitoring datas to display on an interface console<br/>  
        /// (tables or graphs)  
        /// </summary>  
        /// <param name="_Type"><i>MonitoringType</i> Describe the value to return (Current or MaxMin)</param>  
        /// <param name="_Grid"><i>IGrid</i> Array of tables displaying the informations</param>  
        /// <param name="_List"><i>IList</i> List of tables displaying the informations</param>  
        public void GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
        {
            // Fills the key/value grid and four lists in the order shown. Auto refresh and grid
            // lock are shown in green when true and orange when false.
            try
            {
                _Grid.AddValue("Plugin", CurrentPlugin.ToString());
                _Grid.AddValue("Display mode", this.DisplayMode.ToString());
                _Grid.AddValue("Insert mode", this.InsertMode.ToString());
                _Grid.AddValue("Auto refresh", this.AutoRefresh.ToString(), this.AutoRefresh ? Color.Green : Color.Orange);
                _Grid.AddValue("Grid locked", Modele.IsGridLocked.ToString(), Modele.IsGridLocked ? Color.Green : Color.Orange);
                _Grid.AddValue("Size of data index", Modele.m_Datas.Count.ToString());
                _Grid.AddValue("Size of status index", Modele.m_Status.Count.ToString());
                _Grid.AddValue("Size of row index", Modele.m_PrincipalIndex.Count.ToString());
                _Grid.AddValue("Number of DataClass", Modele.m_DataClass.Count.ToString());
                // A thread that is Running or in WaitSleepJoin is shown in light green, since a
                // waiting worker is still alive. Any other state, such as Stopped or Unstarted, is
                // shown in red.
                if ((Modele.m_WorkingUserThread.ThreadState == ThreadState.Running) || (Modele.m_WorkingUserThread.ThreadState == ThreadState.WaitSleepJoin))
                {
                    _Grid.AddValue("User thread state", Modele.m_WorkingUserThread.ThreadState.ToString(), Color.LightGreen);
                }
                else
                {
                    _Grid.AddValue("User thread state", Modele.m_WorkingUserThread.ThreadState.ToString(), Color.Red);
                }
                _Grid.AddValue("User queue size", Modele.m_eventUserQueue.Length.ToString());
                if ((Modele.m_WorkingAVSPThread.ThreadState == ThreadState.Running) || (Modele.m_WorkingAVSPThread.ThreadState == ThreadState.WaitSleepJoin))
                {
                    _Grid.AddValue("AVSP thread state", Modele.m_WorkingAVSPThread.ThreadState.ToString(), Color.LightGreen);
                }
                else
                {
                    _Grid.AddValue("AVSP thread state", Modele.m_WorkingAVSPThread.ThreadState.ToString(), Color.Red);
                }
                _Grid.AddValue("AVSP queue size", Modele.m_eventAVSPQueue.Length.ToString());
                _Grid.AddValue("Request count", Modele.NbRequestDB.ToString());

                MonitoringManager.List _List_Used_Thread = new MonitoringManager.List(0, "User thread");
                _List_Used_Thread.AddColumn("Priority");
                _List_Used_Thread.AddColumn("Event");

                // Each queued element lists its priority and its Type cast to PluginEventType, so
                // the event's name is shown rather than a number.
                foreach (PriorityQueueElement<CEventData> _Data in Modele.m_eventUserQueue.DirectAccess)
                {
                    _List_Used_Thread.AddRow(new string[] { _Data.Priority.ToString(), ((PluginEventType)_Data.Type).ToString() });
                }

                _List.AddList(_List_Used_Thread);

                MonitoringManager.List _List_Avsp_Thread = new MonitoringManager.List(1, "AVSP thread");
                _List_Avsp_Thread.AddColumn("Priority");
                _List_Avsp_Thread.AddColumn("Event");

                foreach (PriorityQueueElement<CEventData> _Data in Modele.m_eventAVSPQueue.DirectAccess)
                {
                    _List_Avsp_Thread.AddRow(new string[] { _Data.Priority.ToString(), ((PluginEventType)_Data.Type).ToString() });
                }

                _List.AddList(_List_Avsp_Thread);

                MonitoringManager.List _List_Excuted_Event = new MonitoringManager.List(2, "Events executed");
                _List_Excuted_Event.AddColumn("Priority");
                _List_Excuted_Event.AddColumn("Event");

                foreach (PriorityQueueElement<CEventData> _Data in Modele.m_eventExecuted)
                {
                    _List_Excuted_Event.AddRow(new string[] { _Data.Priority.ToString(), ((PluginEventType)_Data.Type).ToString() });
                }

                _List.AddList(_List_Excuted_Event);

                MonitoringManager.List _List_Request_db = new MonitoringManager.List(3, "Request DB");
                _List_Request_db.AddColumn("Origin");
                _List_Request_db.AddColumn("Execution time");
                _List_Request_db.AddColumn("Request");

                // Each SQL history entry becomes one row with its origin, execution time and
                // request text.
                foreach (SQLHistoryElem _Elem in Modele.m_SQLHistoryList.m_List)
                {
                    _List_Request_db.AddRow(new string[] { _Elem.Origine, _Elem.ExecutionTime.ToString(), _Elem.SQLRequest });
                }
                // Command 0 on this list is the one ExecuteCommand handles to clear the history.
                _List_Request_db.AddCommand(0, "Clear list request DB");
                _List.AddList(_List_Request_db);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>  
        /// Return the name of an IMonitorable interface  
        /// </summary>  
        public string GetName()
        {
            try
            {
                // If ToString throws, the exception is logged and the name is returned without the
                // plugin part.
                return "IpdDataGridControl --- Plugin : " + CurrentPlugin.ToString();
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
            return "IpdDataGridControl ";
        }
        #endregion

        #region IChannelView implementation

        /// <summary>
        /// Release old link in PlayerControler. Called when IChildForm is set as Active.
        /// </summary>
        public void UnLink()
        {
            try
            {
                // The player controler is unlinked before the model.
                m_PlayerControler.UnLink();
                if (this.m_Modele != null)
                {
                    m_Modele.UnLink();
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Link with an existing channel of an lsm already open by anothe application in PGM viewer mode.
        /// </summary>
        /// <param name="_MachineID">Identifier of the channel to open.</param>
        /// <param name="_PlayerChannelIndex">PGM player index where the channel should be placed.</param>
        public void LinkToPGM(byte _MachineID, byte _PlayerChannelIndex)
        {
            try
            {
                // The machine ID is widened to int and sent to the same LinkToPGM as a serial
                // number. The model, however, receives the machine ID itself as the user number.
                this.m_PlayerControler.LinkToPGM((int)_MachineID, _PlayerChannelIndex);
                if (this.m_Modele != null)
                {
                    this.m_Modele.CurrentClipIDChanged(m_PlayerControler.CurrentClipID, _MachineID);
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Link with an existing channel of an lsm already open by anothe application in PGM viewer mode.
        /// </summary>
        /// <param name="_SerialNum">Identifier of the lsm of the channel to open.</param>
        /// <param name="_PlayerChannelIndex">PGM player index where the channel should be placed.</param>
        public void LinkToPGM(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                this.m_PlayerControler.LinkToPGM(_SerialNum, _PlayerChannelIndex);
                if (this.m_Modele != null)
                {
                    // Here the user number given to the model comes from the serial number through
                    // GetNumUser.
                    this.m_Modele.CurrentClipIDChanged(m_PlayerControler.CurrentClipID, m_PlayerControler.GetNumUser(_SerialNum));
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Link with an existing channel of a lsm of the shuttle already open by anothe application in PGM viewer mode.
        /// </summary>
        /// <param name="_MachineID">Identifier of the lsm of the channel to open.</param>
        /// <param name="_PlayerChannelIndex">PGM player index where the channel should be placed.</param>
        public void LinkToPGMFromShuttle(byte _MachineID, byte _PlayerChannelIndex)
        {
            try
            {
                // This path casts the machine ID to uint for the shuttle call and, as in the byte
                // overload, gives it to the model as the user number.
                this.m_PlayerControler.LinkToPGMFromShuttle((uint)_MachineID, _PlayerChannelIndex);
                if (this.m_Modele != null)
                {
                    this.m_Modele.CurrentClipIDChanged(m_PlayerControler.CurrentClipID, _MachineID);
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Open the specified channel and attach it to the player control
        /// </summary>
        public void DoOpenChannel(UInt32 _RoutageMachineNum, byte _ChannelNumber, int _LsmSerialNum, string _ChannelName)
        {
            try
            {
                // A zero routing machine, channel number or serial number means "close". The
                // channel descriptor is cleared, and Player, EditorBuffer and Editor grids are
                // refreshed with RefreshAll(false). For example, DoCloseChannel passes (0, 0, 0,
                // "") and follows this path.
                if (_RoutageMachineNum == 0 || _ChannelNumber == 0 || _LsmSerialNum == 0)
                {
                    this.m_Channel = null;
                    if (m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.Player || m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.EditorBuffer || m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.Editor)
                    {
                        this.RefreshAll(false);
                    }
                }
                else if (UserManager.CUserManager.UserManager.CanViewRessource(_LsmSerialNum, CIPRemoteConstants.LsmChannelType.Channel, _ChannelNumber, true))
                {
                    // The channel type opened here is always Channel; the routing machine number
                    // only takes part in the zero test above.
                    this.m_PlayerControler.OpenChannel(_LsmSerialNum, CIPRemoteConstants.LsmChannelType.Channel, _ChannelNumber);

                    if (this.m_Modele != null)
                    {
                        this.m_Modele.CurrentClipIDChanged(m_PlayerControler.CurrentClipID, m_PlayerControler.GetNumUser(_LsmSerialNum));
                    }
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Link the player control to an existing player controler
        /// </summary>
        public void LinkToExistingPlayerControler(PlayerControler.CPlayerControler _PlayerControler)
        {
            try
            {
                // Unlike closing, this refresh also covers the Transmission plugin. It runs before
                // the new controler is linked.
                this.m_Channel = null;
                if (m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.Player
                    || m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.EditorBuffer
                    || m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.Editor
                    || m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.Transmission)
                {
                    this.RefreshAll(false);
                }

                this.m_PlayerControler.LinkToExistingPlayerControler(_PlayerControler);

                if (this.m_Modele != null)
                {
                    // The user number comes from the serial number of the channel that the newly
                    // linked controler reports.
                    this.m_Modele.CurrentClipIDChanged(m_PlayerControler.CurrentClipID, m_PlayerControler.GetNumUser(this.m_PlayerControler.CurrentChannelInfo.LsmSerialNumber));
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Closes the current channel
        /// </summary>
        public void DoCloseChannel()
        {
            try
            {
                // Uses the zero-argument path of DoOpenChannel to close.
                DoOpenChannel(0, 0, 0, "");
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Links the player control to the low resolution channel
        /// </summary>
        public void DoOpenChannelLowRes()
        {
            try
            {
                this.m_PlayerControler.LinkToLoRes();
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>  
        /// Gets <i>DragDropComponent</i> (view or player) or <i>DragDropComponent.None</i> if not view  
        /// </summary>  
        public DragDropComponent DragDropComponent
        {
            // This view returns None, so it offers no drag and drop source of its own.
            get { return DragDropComponent.None; }
        }
        #endregion

        /// <summary>
        /// Playlist notifications are accepted and ignored by this view.
        /// </summary>
        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
        }

        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }

        public void ActivateViewPlayer()
        {
            try
            {
                // A worker thread with a 10,240-byte maximum stack posts the activation, so the
                // caller does not wait for it.
                new Thread(DoActivateView, 1024 * 10).Start();
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        private void DoActivateView()
        {
            try
            {
                // BeginInvoke runs ParentForm.Activate on the control's UI thread. If ParentForm
                // is null, the exception is logged on the worker thread.
                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.ParentForm.Activate));
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Player status notifications like this one need no reaction from the grid and are
        /// ignored.
        /// </summary>
        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
        }

        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
        }

        public void RecStatusChanged(byte _StatusRec)
        {

        }

        public void DiffModePlayerChanged(PlayerControler.enumDiffModePlayer _NewState)
        {

        }

        public void LinkToPlaylistFromPlayerControler(int _plID)
        {

        }

        public void BorneInChanged(uint _Fields)
        {

        }

        public void BorneOutChanged(uint _Fields)
        {

        }

        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        {

        }

        public void ChangeLoopButtonState(bool _State)
        {

        }

        public void ClearAllPopupLinkedClip()
        {

        }

        public void ClearAllPopupTrain()
        {

        }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            try
            {
                // Both values are packed into one object array because a parameterized thread
                // start takes a single argument.
                object[] _param = new object[2];
                _param[0] = _ClipID;
                _param[1] = _MachineNumUser;

                // The model is updated on a worker thread with a 10,240-byte stack, so the
                // notifying caller is not blocked by the update.
                new System.Threading.Thread(DoClipIDChanged, 1024 * 10).Start(_param);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        private void DoClipIDChanged(object _param)
        {
            try
            {
                // The second element must be a boxed byte: unboxing with (byte) fails on a boxed
                // int. The callers pass a byte parameter or an explicit (byte)0 for this reason.
                object[] _parametre = (object[])_param;
                if (this.m_Modele != null)
                {
                    this.m_Modele.CurrentClipIDChanged((IDLSMEx)_parametre[0], (byte)_parametre[1]);
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Clip details, configuration, gang and menu notifications are ignored by the grid.
        /// </summary>
        public void ClipIPInfoChanged(PlayerControler.CClipIPInfos _ClipIPInfo)
        {

        }

        public void ClipNameChanged(string _ClipName)
        {

        }

        public void ConfigChanged(bool _State)
        {

        }

        public void EmptyGridGC()
        {

        }

        public void EnableMenu(bool _Sate)
        {

        }

        /// <summary>
        /// The channel list for a channel grid is not shown by this view, so the request is
        /// ignored.
        /// </summary>
        public void FillGridGC(System.Collections.ArrayList _aCh, PlayerControler.CChannelInfos _DDChannel, int _group)
        {

        }

        public void GangButtonChange(bool _State)
        {

        }

        public void HighlightCurrentChannel(PlayerControler.CChannelInfos _CurrentChannel)
        {

        }

        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {

        }

        public void LatestCreatedClipChanged(PlayerControler.CClipSummary _LatestClip)
        {

        }

        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        {

        }

        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        {

        }

        public void LinkedChannelChanged()
        {
            try
            {
                // Builds a descriptor of the channel the controler now points to. The channel type
                // is set to Channel whatever the source.
                this.m_Channel = new DragDropChannel(); ;
                this.m_Channel.SerialNumber = this.m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                this.m_Channel.ChannelType = (byte)CIPRemoteConstants.LsmChannelType.Channel;
                this.m_Channel.ChannelNum = (byte)this.m_PlayerControler.CurrentChannelInfo.ChannelNum;
                this.m_Channel.ChannelName = this.m_PlayerControler.CurrentChannelInfo.ChannelName;
                this.m_Channel.RoutageMachineNum = this.m_PlayerControler.CurrentChannelInfo.RoutageMachineNum;

                // Listeners are told about the new channel before the clip is reset.
                PerformChannelChanged(this.m_Channel);

                // The clip is reset to null with user 0 before returning, so the model sees no
                // current clip until a new clip ID arrives.
                DoClipIDChanged(new object[] { null, (byte)0 });

                // When the controler is not following a PGM channel, the model's link is released
                // as well.
                if (!this.m_PlayerControler.IsLinkedToPGM && this.m_Modele != null)
                {
                    this.m_Modele.UnLink();
                }
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        public void DoResetClipIDChanged()
        {
            try
            {
                // Resets the clip through the threaded path, so the model update happens on a
                // worker thread.
                ClipIDChanged(null, 0);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        public void LiveTrainChanged(string _TrainName)
        {

        }

        public void LockChanged(PlayerControler.LockType _LockType)
        {
            try
            {
                // Lock changes are passed on to the control's channel-lock handling.
                PerformChannelLockChanged(_LockType);
            }
            catch (Exception _Exp)
            {
                CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Loop, mark and timecode notifications have no effect on the grid.
        /// </summary>
        public void LoopModeChanged(byte _LoopMode)
        {

        }

        public void MakeClipApplied()
        {

        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {

        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {

        }

        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {

        }

        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {

        }

        /// <summary>
        /// Message box requests from the player controler are ignored, so nothing is shown to the
        /// user from this view.
        /// </summary>
        public void MessageBoxShowError(string _texte, string _caption, System.Windows.Forms.MessageBoxButtons _button, System.Windows.Forms.MessageBoxIcon _Icon)
        {

        }

        public void MessageBoxShowQuestion(string _texte, string _caption, System.Windows.Forms.MessageBoxButtons _button, System.Windows.Forms.MessageBoxIcon _Icon, System.Windows.Forms.MessageBoxDefaultButton _DefaultButton)
        {

        }

        public void MessageBoxShowWarning(string _texte, string _caption)
        {

        }

        /// <summary>
        /// On-air and PGM/PRV mode changes are ignored by this view.
        /// </summary>
        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {

        }

        public void PGMPRVMode(bool _State)
        {

        }

    }
}
