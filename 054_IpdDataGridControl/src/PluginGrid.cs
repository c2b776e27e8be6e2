/*
 * Abstract base for one grid plugin. It holds the grid's filter lists, per-row status table,
 * current selection, display mode and play mode, and turns refresh requests into elements pushed
 * on m_eventUserQueue instead of reloading inline. Selection flows from SelectElem, which marks
 * status elements, to SendEvents, which rebuilds the ID list, to PerformSelectionChanged, which
 * updates assign mode and raises SelectionChanged. IndexSonRecursiv expands hierarchical rows into
 * m_PrincipalIndex under m_LockObjectList. LoadClipOrTrain reads an asset from the database and
 * sends it to the view's player controller as a load, play, chain or live command, chosen by play
 * mode and player state.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Threading;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;



using StatusPollingII;
using RenlaNix;

using IpdDataObject;
using CIpRemoteDb;
using CLog = Log.CLog;
using Log.CLog;
using IpdInterfaces;
using System.Collections.Generic;
using PlayerControler;

using ComponentManager;
using UserManager;
using LanlaVo;
using ScreenManager;

namespace IpdDataGridControl
{
    public abstract partial class PluginGrid : DataManagementBase
                                             , IKeywordListener
                                             , IDragDropProvider
    {
        #region Variable

        /// <summary>
        /// Input last given to CalculateWhere, kept so ReloadWhere and the IsBin setter can
        /// recompute the filter from the same data.
        /// </summary>
        protected System.Collections.Hashtable m_CurrentDatas = null;

        protected MouseEventArgs m_eLocation;

        internal bool m_IsBin = false;

        internal int m_Cursor = -1;     

        protected bool m_IsMouseMove = false;
        protected bool m_IsMouseDown = false;

        protected bool m_OrderingSort = false;

        protected bool m_IsAlreadySelected = false;

        internal ManagedDataStatusElement m_CursorStatus = null;
        /// <summary>
        /// Set by SendEvents to the type of the first selected element, or None when the selection
        /// is empty.
        /// </summary>
        internal CIPRemoteConstants.GridElementType m_SelectedType = CIPRemoteConstants.GridElementType.None;

        internal int m_IDGroup = -1;

        internal bool m_IsGridLocked = false;

        protected int m_NbDefaultWhere = 0;

        /// <summary>
        /// Read and written through SelectedID; starts at -1.
        /// </summary>
        protected int m_elemSelectedID = -1;  

        protected InsertMode m_InsertMode = InsertMode.None;

        /// <summary>
        /// Drives the branch taken by LoadClipOrTrain and whether the view is registered as
        /// autochain master (see the PlayMode setter).
        /// </summary>
        protected PlayMode m_PlayMode = PlayMode.None;

        /// <summary>
        /// Fires m_TimerRefresh_Tick every 3000 ms once started; the constructor creates and wires
        /// it but does not start it.
        /// </summary>
        private System.Windows.Forms.Timer m_TimerRefresh;

        internal IpdGridView m_View = null;

        protected string m_MainTableName = "";
        protected string m_MainTablePKName = "";

        protected internal CIPRemoteConstants.GridElementType m_PrincipalElementType = CIPRemoteConstants.GridElementType.None;

        protected CIPRemoteConstants.PluginDisplayMode m_AllowDisplayMode = CIPRemoteConstants.PluginDisplayMode.None;

        /// <summary>
        /// Starts at the configured maximum item count from the database parameters;
        /// LimitResultCount reads and overwrites it.
        /// </summary>
        protected int m_MaxFound = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MaxNumberItems;

        protected string m_OrderDefault = "";
        protected string m_OrderDefaultType = "";

        /// <summary>
        /// Each entry carries an Origin; IsAFilterIsActive scans these origins.
        /// </summary>
        internal FilterStringList m_SQLWhere = null;
        internal FilterStringList m_SQLFrom = null;

        private List<Keyword> m_CurrentKeywords = new List<Keyword>();

        /// <summary>
        /// Per-row state keyed by HashKeyStatus, holding IsSelected and IsExpended; rows are added
        /// by IndexSonRecursiv and read by SelectElem.
        /// </summary>
        internal ManagedDataStatusHashTable m_Status = null;

        /// <summary>
        /// Status elements currently selected, in the order SelectElem walked them; m_SelectedID is
        /// rebuilt from this list by SendEvents.
        /// </summary>
        internal List<ManagedDataStatusElement> m_Selected = null;
        internal List<int> m_SelectedID = null;

        /// <summary>
        /// Data classes per level and element type: enumerated as DictionaryEntry pairs by Columns
        /// and SetDisplayMode, and looked up with Get(level, type) during expansion.
        /// </summary>
        internal ListsTypeMode<DataClassBase> m_DataClass = null;

        protected AssetItem m_CurrentClip = null;
        protected AssetItem m_NextClip = null;

        public double counterResult = 0;

        /// <summary>
        /// Maximum number of levels, used as the size given to the column list that Columns builds.
        /// </summary>
        protected int m_NbLevel = -1;

        internal int m_RefreshIndexThreadNumber = 0;
        internal string m_SQLRequest = "";

        private object m_lockObjectThread = new object();
        private System.Threading.Thread m_RefreshIndexThread = null;

        private string m_FilterRequest = "";
        protected string m_FilterRequestCondition = "";

        public bool m_AcceptClipIDLSM = true;
        public bool m_AcceptPlaylistIDLSM = true;
        public bool m_AcceptTimeLineIDLSM = true;

        private CIPRemoteConstants.GridElementType m_DDProvider_ElemType;
        private int m_DDProvider_LogID = -1;
        private int m_DDProvider_LogDirectoryID = -1;
        private int m_DDProvider_BinID = -1;
        private int m_DDProvider_BinDirectoryID = -1;
        private int m_DDProvider_NearlineDirectoryID = -1;
        private int m_DDProvider_MediaDirectoryID = -1;
        private int m_DDProvider_XTNetwork = -1;
        private int m_DDProvider_XTID = -1;
        private int m_DDProvider_XTPage = -1;
        private int m_DDProvider_XTBank = -1;
        private int m_DDProvider_ElemID = -1;

        /// <summary>
        /// These return null here; a derived grid that overrides them supplies the value.
        /// </summary>
        protected virtual string XT
        { get { return null; } }
        protected virtual string Page
        { get { return null; } }
        protected virtual string PLType
        { get { return null; } }
        #endregion

		#region Properties
        public int IDGroup
        {
            get
            {
                return m_IDGroup;
            }
        }

		public ManagedDataIndexList PrincipalIndex
		{
			get
			{
				return m_PrincipalIndex;
			}
		}

        public ManagedDataHashTable Datas
        {
            get
            {
                return m_Datas;
            }
        }

        public ManagedDataStatusHashTable Status
        {
            get
            {
                return m_Status;
            }
        }

        internal int LimitResultCount
        {
            get
            {
                return m_MaxFound;
            }
            set
            {
                m_MaxFound = value;
            }
        }

        internal virtual int Count
        {
            get
            {
                return CountElement();
            }
        }

		/// <summary>
		/// Builds a new list on every read, so callers get a fresh set of the column lists of each
		/// data class.
		/// </summary>
		public ListsType<ListColumn> Columns
		{
			get
			{
                ListsType<ListColumn> csColumns = new ListsType<ListColumn>(m_NbLevel);
                try
                {
                    if (this.m_DataClass != null)
                    {
                        foreach (System.Collections.DictionaryEntry objEntry in this.m_DataClass)
                        {
                            // Entries that are null or not a DataClassBase are skipped rather than
                            // failing the whole build.
                            if (objEntry.Value != null && objEntry.Value is DataClassBase)
                            {
                                DataClassBase data = (DataClassBase)objEntry.Value;
                                // Reading this property mutates each column list, copying the data
                                // class's last-level flag onto it before it is added.
                                data.ColumnsList.IsLastLevel = data.IsLastLevel;
                                csColumns.Add(data.ColumnsList);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                return csColumns;
			}
		}

        internal CIPRemoteConstants.PluginDisplayMode AllowDisplayMode
        {
            get
            {
                return m_AllowDisplayMode;
            }
        }
       
        internal CIPRemoteConstants.PluginDisplayMode CurrentDisplayMode
        {
            get
            {
                return m_DataClass.DisplayMode;
            }
        }

        internal ListsTypeMode<DataClassBase> DataClass
        {
            get
            {
                return m_DataClass;
            }
        }

        internal bool IsGridLocked
        {
            get
            {
                return m_IsGridLocked;
            }
            set
            {
                m_IsGridLocked = value;
            }
        }

        internal int SelectedID
        {
            get
            {
                return m_elemSelectedID;
            }
            set
            {
                m_elemSelectedID = value;
            }
        }

        /// <summary>
        /// Recomputed through GetCursorIDElem on every read; no cached value.
        /// </summary>
        internal int CursorID
        {
            get
            {
                return GetCursorIDElem();
            }
        }

        internal List<ManagedDataStatusElement> Selected
        {
            get
            {
                return m_Selected;
            }
        }

        internal bool Autorefresh
        {
            get
            {
                return m_AutoRefresh;
            }
            set
            {
                m_AutoRefresh = value;
            }
        }

        internal InsertMode InsertMode
        {
            get
            {
                return m_InsertMode;
            }
            set
            {
                m_InsertMode = value;
            }
        }

        internal int NbRequestDB
        {
            get
            {
                return m_RequestCount;
            }
        }
        /// <summary>
        /// Changes here also update autochain master registration and the player's pending
        /// autochain.
        /// </summary>
        internal PlayMode PlayMode
        {
            get
            {
                return m_PlayMode;
            }           
            set
            {
                // Worked out before the assignment: true only when the old mode is Autochain and
                // the new one is not. Example: Autochain to None gives true, so the pending
                // autochain is cleared; None to Autochain gives false.
                bool idleMaster = m_PlayMode == PlayMode.Autochain && value != PlayMode.Autochain; 
                m_PlayMode = value;
                if(m_View != null && m_View.PlayerControler != null)
                {
                    if (idleMaster)
                    {
                        m_View.PlayerControler.ClearNextAutochain();
                    }
                }
                // After the change, the view is registered as autochain master for the current
                // channel's LSM serial number and channel number only when the mode is Autochain,
                // the view is activated and a player controller exists; in every other case any
                // registration for this view is removed.
                if (m_PlayMode == PlayMode.Autochain && m_View.IsActivated && m_View.PlayerControler != null)
                {
                    CComponentManager.componentManager.SetAutoChainMaster(m_View.PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_View.PlayerControler.CurrentChannelInfo.ChannelNum, (IChildForm)m_View);
                }
                else
                {
                    CComponentManager.componentManager.RemoveAutoChainMaster((IChildForm)m_View);
                }
            }
        }

        public string FilterRequest
        {
            get
            {
                return m_FilterRequest;
            } 
        }

        public bool IsBin
        {
            get
            {
                return m_IsBin;
            }
            // Setting true recomputes the filter with m_CurrentDatas; setting false leaves the
            // current filter lists as they are.
            set
            {
                m_IsBin = value;
                if (m_IsBin == true)
                    CalculateWhere(m_CurrentDatas);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Non-bin grid: delegates with _isBin set to false.
        /// </summary>
        protected PluginGrid(IpdGridView _view, CIPRemoteConstants.GridElementType _principal, int _maxNbLevel, System.Collections.Hashtable _datas, CIPRemoteConstants.PluginGridType _CurrentPlugin) : this(_view, _principal, _maxNbLevel, _datas, _CurrentPlugin, false)
        {
        }


       

        protected PluginGrid(IpdGridView _view, CIPRemoteConstants.GridElementType _principal, int _maxNbLevel, System.Collections.Hashtable _datas, CIPRemoteConstants.PluginGridType _CurrentPlugin, bool _isBin)
        {
            // Any exception is logged and swallowed, and the object stays partly built. For
            // example, a null _view fails at the first line that uses it, leaving m_View, m_Status
            // and the filter lists unset.
            try
            {
                // Assigned before IsBin below, so a true _isBin makes the setter's CalculateWhere
                // run against the incoming data.
                m_CurrentDatas = _datas;

                m_CurrentPlugin = _CurrentPlugin;                
                _view.m_IpdGrid.AllowMoveColumn = true;
                m_NbLevel = _maxNbLevel;

                m_PrincipalElementType = _principal;

                m_View = _view;
                // Goes through the property, so CalculateWhere already runs here when _isBin is
                // true. That happens before the filter lists below are created.
                this.IsBin = _isBin;

                // The status table is created for GridManagedData rows, matching the casts made
                // when reading m_Datas elsewhere in this class.
                m_Status = new ManagedDataStatusHashTable(typeof(GridManagedData));
                m_Selected = new List<ManagedDataStatusElement>();
                m_SelectedID = new List<int>();

                m_SQLWhere = new FilterStringList();
                m_SQLFrom = new FilterStringList();       

                // 3000 ms period; the timer is only wired here and is not started.
                m_TimerRefresh = new System.Windows.Forms.Timer();
                m_TimerRefresh.Interval = 3000;
                m_TimerRefresh.Tick += new EventHandler(m_TimerRefresh_Tick);

                // Final filter computation, now with m_SQLWhere and m_SQLFrom in place.
                CalculateWhere(_datas);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		#endregion

        /// <summary>
        /// True when at least one where entry comes from a Favorite, Basket or Playlist origin;
        /// entries of any other origin do not count. An empty list gives false. On an exception,
        /// the value found so far is returned after logging.
        /// </summary>
        public bool IsAFilterIsActive()
        {
            bool isFilterActive = false;
            try
            {
                // The loop condition stops at the first matching entry.
                for (int i = 0; i < m_SQLWhere.Count &&!isFilterActive; i++)
                {
                    isFilterActive = m_SQLWhere[i].Origin == enumFiltersOrigin.Favorite || 
                        m_SQLWhere[i].Origin == enumFiltersOrigin.Basket || 
                        m_SQLWhere[i].Origin == enumFiltersOrigin.Playlist;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isFilterActive;
        }

        #region Event Private

        /// <summary>
        /// Each event below uses a private backing delegate with explicit add and remove, and a
        /// Perform method that raises it only when there are subscribers.
        /// </summary>
        private event CursorElemChangedEventHandler privateCursorElemChanged;
        internal event CursorElemChangedEventHandler CursorElemChanged
        {
            add
            {
                this.privateCursorElemChanged += value;
            }
            remove
            {
                this.privateCursorElemChanged -= value;
            }
        }

        /// <summary>
        /// An exception thrown by a handler stops the delegate chain, so later subscribers are not
        /// called; the exception is logged and not rethrown.
        /// </summary>
        protected void PerformCursorElemChanged(Object sender, CIPRemoteConstants.GridElementType type, int id)
        {
            try
            {
                if (this.privateCursorElemChanged != null)
                {
                    this.privateCursorElemChanged(sender, type, id);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event SelectionChangedEventHandler privateSelectionChanged;
        internal event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                this.privateSelectionChanged += value;
            }
            remove
            {
                this.privateSelectionChanged -= value;
            }
        }

        /// <summary>
        /// In assign mode, AssignModeInternal is first recomputed from the current selection, and
        /// then SelectionChanged is raised with the given IDs.
        /// </summary>
        protected void PerformSelectionChanged(Object sender, CIPRemoteConstants.GridElementType type, List <int> ids)
        {
            bool oneIsOffln = false;
            try
            {
                if (m_View.AssignMode)
                {
                    // The scan stops at the first selected row whose data is in m_Datas and has
                    // Offline status. Selected rows missing from m_Datas are ignored, so an empty
                    // selection leaves assign mode enabled.
                    for (int i = 0; i < m_Selected.Count && oneIsOffln == false; i++)
                    {
                        if (m_Datas.ContainsKey(m_Selected[i].HashKeyData) &&
                            ((GridManagedData)m_Datas[m_Selected[i].HashKeyData]).GetStatus(RowType.Offline) == true)
                        {
                            oneIsOffln = true;
                        }
                    }
                    m_View.AssignModeInternal = !oneIsOffln;
                }
                if (this.privateSelectionChanged != null)
                {
                    this.privateSelectionChanged(sender, type, ids);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event GridRefreshedEventHandler privateGridRefreshed;
        internal event GridRefreshedEventHandler GridRefreshed
        {
            add
            {
                this.privateGridRefreshed += value;
            }
            remove
            {
                this.privateGridRefreshed -= value;
            }
        }

        protected void PerformGridRefreshed(object sender, int nbElem)
        {
            try
            {
                if (this.privateGridRefreshed != null)
                {
                    this.privateGridRefreshed(sender, nbElem);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event AllDataLoadedEventHandler privateAllDataLoaded;
        internal event AllDataLoadedEventHandler AllDataLoaded
        {
            add
            {
                this.privateAllDataLoaded += value;
            }
            remove
            {
                this.privateAllDataLoaded -= value;
            }
        }

        protected void PerformAllDataLoaded()
        {
            try
            {
                if (this.privateAllDataLoaded != null)
                {
                    this.privateAllDataLoaded();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event FilterRecalculatedEventHandler privateFilterRecalculated;
        internal event FilterRecalculatedEventHandler FilterRecalculated
        {
            add
            {
                this.privateFilterRecalculated += value;
            }
            remove
            {
                this.privateFilterRecalculated -= value;
            }
        }

        protected void PerformFilterRecalculated()
        {
            try
            {
                if (this.privateFilterRecalculated != null)
                {
                    this.privateFilterRecalculated();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion       
  
        #region  Methods

        /// <summary>
        /// Only queues a request, and nothing is reloaded during this call. With columns and
        /// without columns, two different queue elements are pushed, differing in priority and
        /// value.
        /// </summary>
        internal void RefreshIndex(bool _WithColumns)
        {
            try
            {
                CLog.Log.AddLog(s_LogType, "User.RefreshIndex");

                if (_WithColumns == true)
                    m_eventUserQueue.Push(new IpdDataObject.PriorityQueueElement<RenlaNix.CEventData>(0, -1, null));
                else
                    m_eventUserQueue.Push(new IpdDataObject.PriorityQueueElement<RenlaNix.CEventData>(1, 0, null));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Queues a data table refresh; does nothing when the queue is null.
        /// </summary>
        internal void RefreshDataTable()
        {
            try
            {
                if (m_eventUserQueue != null)
                {
                    m_eventUserQueue.Push(new IpdDataObject.PriorityQueueElement<RenlaNix.CEventData>(5, 1, null));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queues a GetAllDatas request, using the PluginEventType value as the element's integer.
        /// </summary>
        internal void GetAllDatas()
        {
            try
            {
                m_eventUserQueue.Push(new IpdDataObject.PriorityQueueElement<RenlaNix.CEventData>(1, (int)PluginEventType.GetAllDatas, null));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Default hooks: SetSelection ignores its input and GetSelection returns null until a
        /// derived grid overrides them.
        /// </summary>
        internal virtual void SetSelection(List<DataObjectBase> _element)
        {
        }

        internal virtual List<DataObjectBase> GetSelection()
        {
            List<DataObjectBase> result = null;

            return result; 
        }

        internal void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _type)
        {
            SetDisplayMode(_type, true);
        }
        /// <summary>
        /// Applies a display mode only when every bit of _type is allowed. Example: with OneLine |
        /// Full allowed, Full passes and OneLine | ShowBrowse fails. A zero-valued mode always
        /// passes, since zero AND anything is zero. A rejected mode is only logged and changes
        /// nothing.
        /// </summary>
        internal void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _type, bool _refresh)
        {
            try
            {
                if ((m_AllowDisplayMode & _type) == _type)
                {
                    foreach (System.Collections.DictionaryEntry objEntry in this.m_DataClass)
                    {
                        ((DataClassBase)objEntry.Value).SetDisplayMode(_type);
                    }
                    // The grid's data table is cleared before the row layout changes; it is filled
                    // again only by a later refresh.
                    m_View.IpdGrid.SetDataTable(null);

                    // HighRes on incoming-clip or local-asset grids switches to thumbnail layout
                    // with 186-pixel rows. Otherwise rows are 65 for OneLine or ShowBrowse, 80 for
                    // Full and 20 for any other mode, in normal layout.
                    if ((m_PrincipalElementType == CIPRemoteConstants.GridElementType.IncomingClipRemote || m_PrincipalElementType == CIPRemoteConstants.GridElementType.LocalAssetRemote) && _type == CIPRemoteConstants.PluginDisplayMode.HighRes)
                    {
                        m_View.IpdGrid.DisplayMode = DataGridDisplayMode.Thumbnail;
                        m_View.IpdGrid.RowHeight = 186;
                    }
                    else
                    {
                        switch (_type)
                        {
                            case CIPRemoteConstants.PluginDisplayMode.OneLine:
                            case CIPRemoteConstants.PluginDisplayMode.ShowBrowse:
                                {
                                    m_View.IpdGrid.RowHeight = 65;
                                    break;
                                }
                            default:
                                {
                                    if (_type == CIPRemoteConstants.PluginDisplayMode.Full)
                                    {
                                        m_View.IpdGrid.RowHeight = 80;
                                    }
                                    else
                                    {
                                        m_View.IpdGrid.RowHeight = 20;
                                    }
                                    break;
                                }
                        }

                        m_View.IpdGrid.DisplayMode = DataGridDisplayMode.Normal;
                    }
                    // The mode is stored before LoadUF and before Columns is read, so both see the
                    // new mode.
                    m_DataClass.DisplayMode = _type;
                    LoadUF();

                    m_View.IpdGrid.SetColumnsTable(this.Columns);

                    // With _refresh, the refresh is queued with columns, because the column set
                    // may differ between modes.
                    if (_refresh)
                        RefreshIndex(true);
                }
                else
                {
                    CLog.Log.AddException(m_LogType, "SetDisplayMode > Mode non supporté par le plugin " + this.GetType().Name.ToString());
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Empty hook, called by SetDisplayMode after the new mode is stored and before the columns
        /// are pushed to the grid.
        /// </summary>
        protected virtual void LoadUF()
        {
        }

        internal virtual void ChangeLanguage()
        {

            // Disposes the cached row data under m_LockObjectList, the same lock IndexSonRecursiv
            // holds while reading m_Datas, so the two cannot interleave.
            try
            {
                lock (m_LockObjectList)
                {
                    m_Datas.Dispose();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Base version only stores the input for later recomputation; a derived grid overriding it
        /// builds its filter lists from it.
        /// </summary>
        internal virtual void CalculateWhere(System.Collections.Hashtable _datas)
        {
            try
            {
                m_CurrentDatas = _datas;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Recomputes the filter from the stored input and queues a refresh without columns.
        /// </summary>
        internal void ReloadWhere()
        {
            CalculateWhere(m_CurrentDatas);
            RefreshIndex(false);           
        }

        /// <summary>
        /// With _SelectedItems, rebuilds m_SelectedID from m_Selected in the same order, takes the
        /// element type from the first selected element and raises SelectionChanged with the view
        /// as sender.
        /// </summary>
        internal void SendEvents(bool _Cursor, bool _SelectedItems)
        {
            try
            {
                if (_SelectedItems)
                {
                    m_SelectedID.Clear();

                    if (m_Selected.Count > 0)
                    {
                        foreach (ManagedDataStatusElement elem in m_Selected)
                        {
                            m_SelectedID.Add(elem.ID);
                        }
                        m_SelectedType = m_Selected[0].Type;
                    }
                    else
                    {
                        m_SelectedType = CIPRemoteConstants.GridElementType.None;
                    }

                    this.PerformSelectionChanged(m_View, m_SelectedType, m_SelectedID);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        internal void SettingsUpdated()
        {

        }

        /// <summary>
        /// Acts only when the view's player is linked to PGM or is a low-res player; otherwise
        /// nothing happens. Example: in Autochain mode with _Play set, the player reports
        /// ClipLoopType 0 and SpeedN 1, so the clip is chained instead of loaded.
        /// </summary>
        internal void LoadClipOrTrain(RenlaNix.CIPRemoteConstants.GridElementType _TypeElem, int _ID, bool _Play, bool _DoubleClick)
        {
            AssetItem clip = null;
            try
            {

                Log.CLog.Log.AddLog(m_LogType, "LoadClipOrTrain on PK " + _ID + ", PLAY " + (_Play ? "ON" : "OFF"));

                if (m_View.PlayerControler.IsLinkedToPGM == true || m_View.PlayerControler.IsLoResPlayer == true)
                {
                    clip = new AssetItem();
                    // For local assets the grid ID is translated by the player controller into an
                    // asset item ID; other types use _ID directly.
                    if (_TypeElem == CIPRemoteConstants.GridElementType.LocalAssetRemote)
                    {
                        clip.ID.Value = m_View.PlayerControler.GetAssetItemID(_ID);
                    }
                    else
                    {
                        clip.ID.Value = _ID;
                    }
                    // When the asset cannot be loaded from the database, nothing is sent to the
                    // player.
                    if (clip.LoadFromDB(false))
                    {

                        // A nonzero LSM ID or a subclip is treated as a clip; anything else goes
                        // to the live branch at the end, using the asset's camera and LSM serial
                        // number.
                        if (clip.LsmID.Value != 0 || clip.Type.Value == CIPRemoteConstants.AssetItemType.Subclip)
                        {
                            if (!_Play)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "*** LOAD CLIP " + clip.ID.Value.ToString());

                                // Loads at the view's timecode filter only for IP_r5 databases
                                // with a non-empty timecode and multi-camera filtering on;
                                // otherwise a plain load without play.
                                if (m_View.ClientDBType == LanlaVo.ClientDBType.IP_r5 && m_View.CurrentTimeCodeFilter != TimeCode.Empty && m_View.MultiCameraFiltering)
                                {
                                    m_View.PlayerControler.LoadClip(clip.ID.Value,m_View.CurrentTimeCodeFilter);
                                }
                                else
                                {
                                    m_View.PlayerControler.LoadClip(false, clip.ID.Value, false);

                                }
                            }
                            else if (m_PlayMode == PlayMode.None)
                            {
                                // With no play mode, a double click loads and plays; a single
                                // action only loads.
                                m_View.PlayerControler.LoadClip(false, clip.ID.Value, _DoubleClick);
                                if (_DoubleClick)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "*** PLAY CLIP " + clip.ID.Value.ToString());
                                }
                                else
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "*** LOAD CLIP " + clip.ID.Value.ToString());
                                }
                            }
                            else
                            {
                                InfoPlayer infPlayer = null;
                                // Uses polled player info when the polled list has an entry at
                                // this player's index, and falls back to the controller's own
                                // InfoPlayer otherwise.
                                IpdDataObject.InfoPlayers lInfoPlayers = StatusPollingClient.GetInfoPlayers((uint)m_View.PlayerControler.PlayerSerialNumber);
                                if (lInfoPlayers != null && lInfoPlayers.InfoPlayerList.Length > m_View.PlayerControler.PlayerIndex)
                                {
                                    infPlayer = lInfoPlayers.InfoPlayerList[m_View.PlayerControler.PlayerIndex].Value;
                                }
                                else
                                {
                                    infPlayer = m_View.PlayerControler.InfoPlayer;
                                }
                                // Chains when the player is not looping (ClipLoopType 0) and is
                                // moving (SpeedN nonzero); a stopped or looping player gets a load
                                // and play instead.
                                if (infPlayer.ClipLoopType == 0 && infPlayer.SpeedN != 0)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "*** CHAIN CLIP " + clip.ID.Value.ToString());
                                    m_View.PlayerControler.ChainClip(clip.ID.Value);
                                }
                                else
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "*** PLAY CLIP " + clip.ID.Value.ToString());
                                    m_View.PlayerControler.LoadClip(false, clip.ID.Value, _Play);
                                }  
                            }
                        }
                        else
                        {
                            Log.CLog.Log.AddLog(m_LogType, "*** LIVE TRAIN " + clip.ID.Value.ToString());
                            m_View.PlayerControler.Live(clip.Camera.Value.ToString(), clip.LsmSerialNum.Value);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
     
        #endregion 

        #region Thumbnail Mode

        /// <summary>
        /// Turns the linear cursor into grid coordinates. Example: cursor 7 with 3 elements per row
        /// gives Y = 7 / 3 = 2 and X = 7 % 3 = 1. A cursor of -1 gives X = -1 and Y = 0. With zero
        /// elements per row, the division throws and (0, 0) is returned after logging.
        /// </summary>
        protected Point GetCursorInThumbnailMode()
        {
            Point point = new Point(0, 0);
            try
            {
                point.Y = GetCursor() / m_View.IpdGrid.NbElemByRow;
                point.X = GetCursor() % m_View.IpdGrid.NbElemByRow;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return point;
        }

        /// <summary>
        /// Inverse of GetCursorInThumbnailMode. Example: X = 1 and Y = 2 with 3 per row sets the
        /// cursor to 7. When GetCursor reports -1 afterwards, the cursor moves to the last index
        /// entry. The element is then selected and the cursor-changed event is sent.
        /// </summary>
        protected void SetCursorInThumbnailMode(Point _p)
        {
            try
            {
                SetCursor((_p.Y * m_View.IpdGrid.NbElemByRow) + _p.X, false);

                if (GetCursor() != -1)
                {
                    SetElemSelected(GetCursor());
                }
                else
                {
                    SetCursor(m_PrincipalIndex.Count - 1, false);
                    SetElemSelected(GetCursor());
                }
                SendEventCursorElemChanged();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Fonction

        /// <summary>
        /// Replaces the selection with every row at _level between _start and _stop inclusive,
        /// walking in either direction. m_Selected follows the walk order, so its first element is
        /// at the _start end and sets the selection type in SendEvents.
        /// </summary>
        protected void SelectElem(int _start, int _stop,int _level)
        {
            ManagedDataStatusElement element = null;
            try
            {
                // Every previously selected element has its IsSelected flag cleared as it leaves
                // the list, so status flags and the list stay in step.
                while(m_Selected.Count > 0)
                {
                    m_Selected[0].IsSelected = false;
                    m_Selected.Remove(m_Selected[0]);
                }
                if (_start <= _stop)
                {
                    for (int i = _start; i <= _stop; i++)
                    {

                        if (((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level == _level)
                        {
                            element = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyStatus);
                            element.IsSelected = true;
                            m_Selected.Add(element);
                        }

                    }
                }
                else
                {
                    for (int i = _start; i >= _stop; i--)
                    {
                        if (((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level == _level)
                        {
                            element = m_Status.Get(((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyStatus);
                            element.IsSelected = true;
                            m_Selected.Add(element);
                        }
                    }
                }
                // Not reached if an index is out of range: the exception is logged, the partial
                // selection stays and no event is sent.
                SendEvents(true, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Counts header rows in [_start, _stop) after clamping _start to 0 and _stop to the index
        /// count. A header is a nonzero-level row at _start or one whose level is above the
        /// previous row's. Each header shrinks _stop by one. Example: levels 1,2,2,1,2 with 0..5
        /// give headers at 0 and 1, _stop falls to 3, so the result is 2. Any exception gives 0.
        /// </summary>
        protected int CountNbHeader(int _start, int _stop)
        {
            int result = 0;
            try
            {
                if (_start < 0)
                {
                    _start = 0;
                }

                if (_stop > m_PrincipalIndex.Count)
                {
                    _stop = m_PrincipalIndex.Count;
                }

                if (_start < _stop)
                {
                    for (int i = _start; i < _stop; i++)
                    {
                        if (((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level != 0)
                        {
                            if ((i > _start && ((ManagedDataIndexGridElement)m_PrincipalIndex[i]).Level > ((ManagedDataIndexGridElement)m_PrincipalIndex[i - 1]).Level) || i == _start)
                            {
                                result++;
                                _stop--;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Passing -1 as the row makes children append to the end of the index instead of being
        /// inserted.
        /// </summary>
        protected int IndexSonRecursiv(int _level, DataClassBase _dataClassFather, ManagedDataIndexGridElement _Father)
        {
            return IndexSonRecursiv( _level, _dataClassFather, _Father, -1);
        }

        /// <summary>
        /// Adds the father's children to m_PrincipalIndex right after _RowID, or at the end when
        /// _RowID is -1, and returns the last row used. Example: _RowID 4 with two children, the
        /// first already expanded with one grandchild, puts the child at 5, the grandchild at 6 and
        /// the second child at 7, then returns 7.
        /// </summary>
        protected int IndexSonRecursiv(int _level, DataClassBase _dataClassFather, ManagedDataIndexGridElement _Father, int _RowID)
        {
            int[] listId = null;
            GridManagedData gridFather = null;
            ManagedDataIndexGridElement child = null;

            // Runs outside the try, so an exception from GetTypeSon reaches the caller instead of
            // being logged.
            CIPRemoteConstants.GridElementType typeSon = _dataClassFather.GetTypeSon(_Father.ID);

            try
            {
                // The recursive call takes this lock again on the same thread; Monitor locks are
                // reentrant, so it does not block.
                lock (m_LockObjectList)
                {
                    gridFather = (GridManagedData)m_Datas.Get(typeof(GridManagedData), _Father.Type, _Father.ID);
                    listId = _dataClassFather.GetListSon(_Father.ID, m_DataClass.Get(_level, typeSon).ColumnsList);

                    if (listId != null && listId.Length > 0)
                    {
                        for (int i = 0; i < listId.Length; i++)
                        {
                            // Each child records its level, its position i among siblings and its
                            // father's status key.
                            child = new ManagedDataIndexGridElement(typeSon, listId[i], _level, i, _Father.HashKeyStatus);

                            if (m_PrincipalIndex != null)
                            {
                                if (_RowID != -1)
                                {
                                    // The row is advanced before inserting, so each child lands
                                    // directly below the previous inserted row.
                                    _RowID++;
                                    m_PrincipalIndex.Insert(_RowID, child);
                                }
                                else
                                {
                                    m_PrincipalIndex.Add(child);
                                }
                            }
                            // A child seen for the first time only gets a status entry. A known
                            // child that is still marked expanded has its own children inserted at
                            // once, keeping the expanded subtree open across refreshes.
                            if (!m_Status.ContainsKey(child.HashKeyStatus))
                            {
                                m_Status.Add(child.Type, child.ID, _Father.HashKeyStatus, child.Level);
                            }
                            else if (m_Status.Get(child.HashKeyStatus).IsExpended)
                            {
                                _RowID = IndexSonRecursiv(_level + 1, m_DataClass.Get(_level, child.Type), child, _RowID);
                            }
                        }
                        // Marks the father expanded and records its child count. With no children,
                        // it is marked collapsed with a count of 0, so an empty father does not
                        // stay expanded.
                        m_Status.Get(_Father.HashKeyStatus).IsExpended = true;

                        if (gridFather != null)
                        {
                            gridFather.SonNumber = listId.Length;
                            gridFather.SetStatus(RowType.Father, true);

                        }
                    }
                    else
                    {
                        m_Status.Get(_Father.HashKeyStatus).IsExpended = false;
                        if (gridFather != null)
                        {
                            gridFather.SonNumber = 0;
                            gridFather.SetStatus(RowType.Father, false);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _RowID;
        }
        #endregion

    }
    #region Class
    /// <summary>
    /// List of grid element types with no added members.
    /// </summary>
    public class PluginGridTypeList : List<CIPRemoteConstants.GridElementType>
    {

    }
    #endregion
}
