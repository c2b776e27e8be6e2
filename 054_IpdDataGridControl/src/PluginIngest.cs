/*
 * Keeps a time-windowed cache of ingest blocks (asset items) for a grid view and pushes the blocks
 * that fall inside the view's visible range. The view raises ValueNeeded with a start time, a
 * duration, source items, categories and a personal-schedule flag. The handler stores these under
 * thisLock, then either rebuilds the index from the database (WRefreshIndex) or only fills and
 * pushes data (WGetDatas), either directly or through the base class's event queue.
 * m_PrincipalIndex holds one light entry per asset item, sorted by TCIn, and m_Datas caches full
 * records by hash key; both are guarded by m_LockObjectList. Insert, update, delete and
 * job-progress notifications patch the index and cache in place and report whether the visible
 * range was touched.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using CLog = Log.CLog;

using IpdConnection;
using IpdDataGridControl;
using IpdDataObject;

using RenlaNix;

using MonitoringManager;

using CAVSP;

using CIpRemoteDb;
using UserManager;

namespace IpdDataGridControl
{
    /// <summary>
    /// Takes its index, cache, event queue and lock from DataManagementBase and reports its state
    /// through IMonitorable; the overrides below supply the ingest-specific queries, fetches and
    /// notification handling.
    /// </summary>
    public class PluginIngest : DataManagementBase, IMonitorable
    {
        #region Variables
        /// <summary>
        /// View that raises ValueNeeded and receives the filtered block list through PushDatas; it
        /// is set by the constructor and cleared by Dispose.
        /// </summary>
        protected IIngestView m_IngestView = null;

        /// <summary>
        /// Becomes true on the first ValueNeeded call. Until then WRefreshIndex only empties the
        /// index and cache, WGetDatas only empties the cache, and the visibility tests in insert
        /// and delete report no change.
        /// </summary>
        protected bool m_IsInit = false;
        /// <summary>
        /// Start of the visible range. Together with m_Duration it defines [m_Beginning,
        /// m_Beginning + m_Duration], and multiples of m_Duration around it define the wider
        /// prefetch buffer.
        /// </summary>
        protected DateTime m_Beginning = DateTime.Today;
        protected TimeSpan m_Duration = TimeSpan.Zero;

        /// <summary>
        /// Guards the view parameters (schedule flag, range, source items, categories). The index
        /// and cache use m_LockObjectList instead, and WRefreshIndex and WGetDatas take the two
        /// locks one after the other, never nested.
        /// </summary>
        private object thisLock = new object();

        /// <summary>
        /// Count of blocks in the last PushDatas call, shown by GetData for monitoring.
        /// </summary>
        protected int m_NbDatasLastSend = 0;

        /// <summary>
        /// Category filter from the last ValueNeeded call. An entry of -1 makes WRefreshIndex match
        /// assets whose category is null or zero or less.
        /// </summary>
        protected List<int> m_Categories = null;
        protected List<SourceItem> m_SourceItems = null;
        /// <summary>
        /// Source item list that WGetDatas last compared against; a difference from m_SourceItems
        /// forces a fetch even when every visible entry is already cached.
        /// </summary>
        protected List<SourceItem> m_SourceItemsOld = null;

        /// <summary>
        /// When true, the index and visibility queries also join AssetItemAccess and keep only the
        /// items linked to the current user ID.
        /// </summary>
        protected bool m_MySchedule = false;

        /// <summary>
        /// Makes EventSubscribe and EventUnSubscribe idempotent, so WakeUp, Sleep and Dispose can
        /// be called repeatedly without attaching handlers twice.
        /// </summary>
        private bool m_EventSuscribed = false;

        /// <summary>
        /// Last index query built by WRefreshIndex, kept without its ORDER BY; WAVSPAssetItemInsert
        /// appends an ID condition to it to test whether a new item matches the current filters.
        /// </summary>
        private string request = string.Empty;
        private string requestOrder = string.Empty;

        /// <summary>
        /// Exposes the base class's m_AutoRefresh flag unchanged.
        /// </summary>
        public bool AutoRefresh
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

        #endregion

        #region Constants

        /// <summary>
        /// Prefetch multiplier. Data are kept and fetched from 5 durations before the range start
        /// to 6 durations after it, which is 5 beyond the range end. Example: start 10:00 and
        /// duration 1 h give a buffer from 05:00 to 16:00.
        /// </summary>
        private static int s_WindowSize = 5;
        /// <summary>
        /// Sentinel for a missing TCOut. Every overlap test treats an entry carrying it as
        /// open-ended: it is visible in any range whose end is at or after its TCIn.
        /// </summary>
        private static DateTime s_NullDateTime = TimeCode.Empty.ToDateTime();

        #endregion

        #region Constructor & dispose

        /// <summary>
        /// Handlers are attached only when a view is given; with a null view nothing is stored or
        /// wired.
        /// </summary>
        public PluginIngest(IIngestView _IngestView)
        {
            try
            {
                if (_IngestView != null && _IngestView != null)
                {
                    m_IngestView = _IngestView;
                    EventSubscribe();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Attaches the view's ValueNeeded, the asset-item notification and the connection-lost
        /// event, and registers with the monitor manager. The flag is set first, so a second call
        /// returns without adding handlers.
        /// </summary>
        private void EventSubscribe()
        {
            try
            {
                if (!m_EventSuscribed)
                {
                    m_EventSuscribed = true;
                    if (m_IngestView != null && m_IngestView != null)
                    {
                        m_IngestView.ValueNeeded += new IpdDataIngestViewEventHandler(IngestView_ValueNeeded);
                        IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                        CAVSP.CAVSP.Event_ApplicationNoMoreAvailable += new EventHandler(Event_ConnectionStatusChanged);
                        MonitorManager.Instance.RegisterMe(this);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Detaching with a new delegate instance works because .NET delegates compare equal by
        /// target and method. The view handler is detached only while the view reference is still
        /// set.
        /// </summary>
        private void EventUnSubscribe()
        {
            try
            {
                if (m_EventSuscribed)
                {
                    m_EventSuscribed = false;
                    if (m_IngestView != null)
                    {
                        m_IngestView.ValueNeeded -= new IpdDataIngestViewEventHandler(IngestView_ValueNeeded);
                    }
                    IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                    CAVSP.CAVSP.Event_ApplicationNoMoreAvailable -= new EventHandler(Event_ConnectionStatusChanged);
                    MonitorManager.Instance.UnRegisterMe(this);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Re-attaches the handlers after Sleep; the subscription flag makes extra calls harmless.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                EventSubscribe();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Detaches every handler and unregisters from monitoring; the view reference is kept, so
        /// WakeUp can attach again.
        /// </summary>
        public void Sleep()
        {
            try
            {
                EventUnSubscribe();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Records the new view parameters and chooses between a full index rebuild and a data-only
        /// refresh. A rebuild is needed on the first call, or when the schedule flag or the
        /// category set has changed, because both are part of the index query. A change in range or
        /// source items only affects which indexed entries are shown, so it takes the lighter path.
        /// With _Async the work is queued on m_eventUserQueue instead of running on the caller's
        /// thread.
        /// </summary>
        private void IngestView_ValueNeeded(DateTime _Beginning, TimeSpan _Duration, List<SourceItem> _SourceItems, bool _MySchedule, List<Int32> _Categories, bool _Async)
        {
            bool hasChanged = false;
            try
            {
                lock (thisLock)
                {
                    // A schedule flag change alone requires a rebuild, and the new flag is stored
                    // here.
                    if (!hasChanged && m_MySchedule != _MySchedule)
                    {
                        hasChanged = true;
                        m_MySchedule = _MySchedule;
                    }

                    // When both lists exist they are compared first by count, then element by
                    // element after the incoming list is sorted in place; that sort also reorders
                    // the caller's list. Example: stored {2,5} and incoming {5,2} sort to {2,5}
                    // and count as unchanged.
                    if (!hasChanged)
                    {
                        if (m_Categories != null && _Categories != null)
                        {
                            if (m_Categories.Count != _Categories.Count)
                            {
                                hasChanged = true;
                            }
                            else
                            {
                                _Categories.Sort();
                                for (int i = 0; i < m_Categories.Count; i++)
                                {
                                    if (m_Categories[i] != _Categories[i])
                                    {
                                        hasChanged = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (m_Categories != _Categories)
                        {
                            hasChanged = true;
                        }
                    }

                    // The range is stored on every call, changed or not, so the next WGetDatas
                    // works with the new window.
                    m_Beginning = _Beginning;
                    m_Duration = _Duration;

                    // The previous source list is kept so WGetDatas can detect a change of
                    // sources.
                    m_SourceItemsOld = m_SourceItems;
                    m_SourceItems = _SourceItems;

                    m_Categories = _Categories;
                }

                // m_IsInit is set before the refresh because WRefreshIndex runs its query only
                // when the flag is true.
                if (!m_IsInit || hasChanged)
                {
                    m_IsInit = true;

                    if (_Async)
                    {
                        // Queues an element built with (1, 0) and no data. The data-only branch
                        // below uses (5, 1), the same element WRefreshIndex queues after a
                        // rebuild.
                        m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, 0, null));
                    }
                    else
                    {
                        // Synchronous rebuild; WRefreshIndex queues the data step itself instead
                        // of calling WGetDatas.
                        WRefreshIndex(false);
                    }
                }
                else
                {
                    if (_Async)
                    {
                        m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(5, 1, null));
                    }
                    else
                    {
                        // Synchronous data-only path on the caller's thread.
                        WGetDatas(false);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region Derivation from DataManagementBase

        /// <summary>
        /// Supplies the empty index container that the base class fills and searches.
        /// </summary>
        protected override ManagedDataIndexList CreateIndex()
        {
            return new ManagedDataIndexList();
        }

        /// <summary>
        /// Drops cached records whose entry starts outside the prefetch buffer. Index entries stay,
        /// so those records can be fetched again later. Only TCIn is tested here, while WGetDatas
        /// selects by overlap. Example: start 10:00 and duration 1 h keep records with TCIn from
        /// 05:00 to 16:00.
        /// </summary>
        protected override void FreeDataOutWindow()
        {
            int index = 0;

            //DateTime temp
            DateTime beginDate = new DateTime();
            DateTime endDate = new DateTime();

            try
            {
                // Buffer bounds use the same formula as in WGetDatas.
                beginDate = m_Beginning.Subtract(new TimeSpan(m_Duration.Ticks * s_WindowSize));
                endDate = m_Beginning.Add(new TimeSpan(m_Duration.Ticks * (s_WindowSize + 1)));

                lock (m_LockObjectList)
                {
                    for (index = 0; index < m_PrincipalIndex.Count; index++)
                    {
                        ManagedDataIndexIngestElement currentItem = m_PrincipalIndex[index] as ManagedDataIndexIngestElement;
                        if (currentItem != null)
                        {
                            if ((currentItem.TCIn < beginDate || currentItem.TCIn > endDate) && m_Datas.ContainsKey(currentItem.HashKeyData))
                            {
                                m_Datas.Remove(currentItem.HashKeyData);
                            }
                        }
                        else
                        {
                            // Entries of another type are logged and skipped, not removed.
                            CLog.Log.AddError(s_LogType, String.Format("{0} element in m_PrincipalIndex (count: {1}) at index {2} in WGetDatas(bool) [3]", m_PrincipalIndex[index] == null ? "Null" : "Wrong-typed", m_PrincipalIndex.Count, index));
                        }
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds the index from the database. It clears both the index and the cache, so every
        /// record is fetched again afterwards. It then queries the asset items matching the current
        /// filters, sorted by TCIn, adds one entry per usable row, and queues the data step. The
        /// whole query runs under m_LockObjectList, so readers never see a half-built index.
        /// </summary>
        protected override void WRefreshIndex(bool _WithColumns)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            ManagedDataIndexIngestElement index = null;
            SqlDataReader r = null;
            List<int> categories = null;
            try
            {
                Int32 assetItemID;
                TimeCode tempTC;
                DateTime tempTCIn;
                DateTime tempTCOut;
                Int32 sourceItemID;
                lock (thisLock)
                {
                    if (m_Categories != null)
                    {
                        // A copy taken under thisLock lets the query be built outside that lock
                        // from a list that cannot change midway.
                        categories = new List<Int32>(m_Categories.ToArray());
                    }
                }

                lock (m_LockObjectList)
                {
                    m_Datas.Clear();
                    m_PrincipalIndex.Clear();

                    // Before the first ValueNeeded call the index is only cleared and stays empty.
                    if (m_IsInit)
                    {
                        m_Counter.StartCounter();

                        db = new CIpRemoteDb.CIpRemoteDb("IngestWRefreshIndex",s_LogType);
                        // Both variants exclude NextContent items, keep items whose operation came
                        // from ingest, and add the user manager's source-item clause. With the
                        // flag set, the AssetItemAccess join also limits rows to items linked to
                        // the current user ID.
                        if (m_MySchedule)
                        {
                            request = "SELECT AssetItem.ID, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, MediaItem.SourceItemID " +
                                                "FROM AssetItem, Asset, MediaItem, SourceItem, AssetItemAccess " +
                                                "WHERE Asset.ID = AssetItem.AssetID " +
                                                "AND AssetItemAccess.AssetItemID = AssetItem.ID " +
                                                "AND MediaItem.ID = AssetItem.MediaItemID " +
                                                "AND SourceItem.ID = MediaItem.SourceItemID " +
                                                "AND AssetItem.Type <> " + ((byte)CIPRemoteConstants.AssetItemType.NextContent).ToString() +
                                                " AND AssetItem.OperationAskedFrom = " + ((byte)CIPRemoteConstants.AssetItemOperationAskedFrom.IngestOperation).ToString() +
                                                " AND " + UserManager.CUserManager.UserManager.IngestSourceItemClauseForBlocks +
                                                " AND AssetItemAccess.UserID = " + UserManager.CUserManager.UserManager.UserID + " ";
                        }
                        else
                        {
                            request = "SELECT AssetItem.ID, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, MediaItem.SourceItemID " +
                                                "FROM AssetItem, Asset, MediaItem, SourceItem " +
                                                "WHERE Asset.ID = AssetItem.AssetID " +
                                                "AND MediaItem.ID = AssetItem.MediaItemID " +
                                                "AND SourceItem.ID = MediaItem.SourceItemID " +
                                                "AND AssetItem.Type <> " + ((byte)CIPRemoteConstants.AssetItemType.NextContent).ToString() +
                                                " AND AssetItem.OperationAskedFrom = " + ((byte)CIPRemoteConstants.AssetItemOperationAskedFrom.IngestOperation).ToString() +
                                                " AND " + UserManager.CUserManager.UserManager.IngestSourceItemClauseForBlocks + " ";

                        }

                        // Adds the category clause. Example: {-1,3,7} gives AND ( (Asset.Category
                        // IS NULL OR Asset.Category<=0) OR Asset.Category IN (3,7) ); {3} gives
                        // AND ( Asset.Category IN (3) ); {-1} alone gives only the
                        // null-or-nonpositive test. A null or empty list adds no category
                        // condition.
                        if (categories != null && categories.Count > 0)
                        {
                            request += " AND ( ";
                            if (categories.Contains(-1))
                            {
                                request += " (Asset.Category IS NULL OR Asset.Category<=0) ";
                            }
                            // The IN list is written only when at least one category other than -1
                            // exists; the OR joins it to the -1 test when both are present.
                            if (categories.Contains(-1) && categories.Count > 1
                                || !categories.Contains(-1) && categories.Count > 0)
                            {
                                if (categories.Contains(-1))
                                {
                                    request += " OR ";
                                }
                                request += " Asset.Category IN (";
                                foreach (Int32 category in categories)
                                {
                                    if (category != -1)
                                    {
                                        request += category + ",";
                                    }
                                }
                                // Removes the trailing comma left by the loop before closing the
                                // IN list.
                                request = request.TrimEnd(',') + ") ";
                            }
                            request += ") ";
                        }

                        // Kept apart from request so that request can later be reused with an
                        // extra condition appended.
                        requestOrder = "ORDER BY AssetItem.AssetItemTodTCIn";

                        #region Requete BD

                        if (db.Select(ref r, request + requestOrder) == TorvoLinReturnCode.General.Default.OK)
                        {
                            assetItemID = -1;
                            tempTC = new TimeCode();
                            tempTCIn = new DateTime();
                            sourceItemID = -1;
                            // Rows arrive in TCIn order, so the index ends up sorted by TCIn;
                            // WAVSPAssetItemInsert relies on that order to insert in place.
                            while (r.Read())
                            {
                                // Rows with no start timecode are skipped. Stored timecodes are
                                // read as numbers and decoded through TimeCode.FromDB.
                                if (!r.IsDBNull(1) && r.GetValue(1).ToString() != "")
                                {
                                    assetItemID = r.GetInt32(0);
                                    tempTC.FromDB((UInt64)Convert.ToInt64(r.GetValue(1).ToString()));
                                    tempTCIn = tempTC.ToDateTime();
                                    if (!r.IsDBNull(2))
                                    {
                                        tempTC.FromDB((UInt64)Convert.ToInt64(r.GetValue(2).ToString()));
                                        tempTCOut = tempTC.ToDateTime();
                                    }
                                    else
                                    {
                                        // A missing TCOut becomes the sentinel, which every
                                        // overlap test reads as open-ended.
                                        tempTCOut = s_NullDateTime;
                                    }

                                    // Rows without a source item get no entry, since such an entry
                                    // could never match the view's source items.
                                    if (!r.IsDBNull(3))
                                    {
                                        sourceItemID = r.GetInt32(3);
                                        index = new ManagedDataIndexIngestElement(assetItemID, tempTCIn, tempTCOut, sourceItemID);
                                        m_PrincipalIndex.Add(index);
                                    }
                                }
                            }
                        }

                        // Query time is logged whether or not the select succeeded.
                        m_SQLHistoryList.Push("Ingest Base", request, m_Counter.StopCounter());

                        // Queues the data step so the view receives fresh blocks after the
                        // rebuild.
                        m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(5, 1, null));
                        m_RequestCount++;

                        #endregion
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
            finally
            {
                try
                {
                    if (r != null)
                    {
                        r.Close();
                        r = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(s_LogType, e);
                }
            }
        }

        /// <summary>
        /// Fills the cache for the current range and pushes the visible blocks to the view. It
        /// snapshots the parameters and decides whether a fetch is needed. If so, it loads all
        /// missing records within the buffer in one query, then collects the cached records that
        /// overlap the visible range. A fetch happens when the source list changed or when at least
        /// one visible entry lacks cached data.
        /// </summary>
        protected override void WGetDatas(bool _WithColumns)
        {
            int i = 0;
            bool isToRefresh = false;

            DateTime buffBeg = new DateTime();
            DateTime buffEnd = new DateTime();
            DateTime tcBeginning = new DateTime();
            DateTime tcEnd = new DateTime();

            List<int> sourceItemIds = new List<int>();

            List<Block> blocks = new List<Block>();

            DateTime now;
            TimeSpan duration;

            List<SourceItem> sourceItemsCopy = null;
            List<SourceItem> sourceItemsOldCopy = null;
            try
            {
                IngestManagedData ManagedData;
                lock (thisLock)
                {
                    // Snapshot under thisLock keeps the range and sources consistent while
                    // m_LockObjectList is held below.
                    now = m_Beginning;
                    duration = m_Duration;

                    if (m_SourceItems != null)
                    {
                        sourceItemsCopy = new List<SourceItem>();
                        sourceItemsCopy.AddRange(m_SourceItems.ToArray());
                    }

                    if (m_SourceItemsOld != null)
                    {
                        sourceItemsOldCopy = new List<SourceItem>();
                        sourceItemsOldCopy.AddRange(m_SourceItemsOld.ToArray());
                    }
                }

                // Without initialization or without source items, nothing is shown: the else
                // branch empties the cache and PushDatas is not called.
                if (m_IsInit && sourceItemsCopy != null && sourceItemsCopy.Count > 0)
                {
                    lock (m_LockObjectList)
                    {
                        tcEnd = now.Add(duration);
                        tcBeginning = now;

                        foreach (SourceItem sourceItem in sourceItemsCopy)
                        {
                            sourceItemIds.Add(sourceItem.ID.Value);
                        }

                        // Source lists are compared by count, then by ID position by position, so
                        // the same IDs in another order count as a change. Example: old [4,9] and
                        // new [9,4] stop at i = 0 and force a fetch.
                        if (sourceItemsCopy != null && sourceItemsOldCopy != null)
                        {
                            if (sourceItemsCopy.Count != sourceItemsOldCopy.Count)
                            {
                                isToRefresh = true;
                            }
                            else
                            {
                                i = 0;
                                while (i < sourceItemsCopy.Count && sourceItemsCopy[i].ID.Value == sourceItemsOldCopy[i].ID.Value)
                                {
                                    i++;
                                }
                                if (i != sourceItemsCopy.Count)
                                {
                                    isToRefresh = true;
                                }
                            }
                        }
                        else if (sourceItemsCopy != sourceItemsOldCopy)
                        {
                            isToRefresh = true;
                        }

                        // Stored so the next call compares against this list.
                        m_SourceItemsOld = sourceItemsCopy;

                        // The loop condition ends the scan at the first visible entry without
                        // cached data, or skips it when a fetch is already decided.
                        for (i = 0; !isToRefresh && i < m_PrincipalIndex.Count; i++)
                        {
                            ManagedDataIndexIngestElement currentItem = m_PrincipalIndex[i] as ManagedDataIndexIngestElement;
                            if (currentItem != null)
                            {
                                // Overlap test. An entry is visible when it is open-ended or ends
                                // at or after the range start, starts at or before the range end,
                                // and belongs to a selected source. Example: for range 10:00 to
                                // 11:00, an entry from 09:30 to 10:15 overlaps, one from 11:05 to
                                // 11:30 does not, and one from 09:00 with no TCOut does.
                                if ((currentItem.TCOut == s_NullDateTime || currentItem.TCOut >= tcBeginning)
                                    && currentItem.TCIn <= tcEnd
                                    && sourceItemIds.Contains(currentItem.SourceItemID)
                                    && !m_Datas.ContainsKey(currentItem.HashKeyData))
                                {
                                    isToRefresh = true;
                                }
                            }
                            else
                            {
                                CLog.Log.AddError(s_LogType, String.Format("{0} element in m_PrincipalIndex (count: {1}) at index {2} in WGetDatas(bool) [1]", m_PrincipalIndex[i] == null ? "Null" : "Wrong-typed", m_PrincipalIndex.Count, i));
                            }
                        }

                        if (isToRefresh)
                        {
                            List<int> assetItemsTRRElementsIds = new List<int>();

                            // The fetch widens to the buffer, so entries from 5 durations before
                            // the start to 6 after it load in the same query.
                            buffBeg = now.Subtract(new TimeSpan(duration.Ticks * s_WindowSize));
                            buffEnd = now.Add(new TimeSpan(duration.Ticks * (s_WindowSize + 1)));

                            for (i = 0; i < m_PrincipalIndex.Count; i++)
                            {
                                ManagedDataIndexIngestElement currentItem = m_PrincipalIndex[i] as ManagedDataIndexIngestElement;
                                if (currentItem != null)
                                {
                                    // Same overlap test against the buffer, limited to entries not
                                    // yet cached, so nothing already held is fetched again.
                                    if ((currentItem.TCOut == s_NullDateTime || currentItem.TCOut >= buffBeg) && currentItem.TCIn <= buffEnd
                                        && sourceItemIds.Contains(currentItem.SourceItemID)
                                        && !m_Datas.ContainsKey(currentItem.HashKeyData))
                                    {
                                        assetItemsTRRElementsIds.Add(currentItem.ID);
                                    }
                                }
                                else
                                {
                                    CLog.Log.AddError(s_LogType, String.Format("{0} element in m_PrincipalIndex (count: {1}) at index {2} in WGetDatas(bool) [2]", m_PrincipalIndex[i] == null ? "Null" : "Wrong-typed", m_PrincipalIndex.Count, i));
                                }
                            }

                            if (assetItemsTRRElementsIds.Count != 0)
                            {
                                string request = "";

                                // Asset.* and AssetItem.* both carry ID and Guid columns. The
                                // aliased copies ID1, ID2, GUID1 and GUID2 are read below and
                                // written over what SetFieldValue took, so each object gets its
                                // own ID and Guid.
                                request = "SELECT Asset.*, AssetItem.*, Asset.ID AS ID1, AssetItem.ID AS ID2, MediaItem.SourceItemID, Asset.Guid AS GUID1, AssetItem.Guid AS GUID2 " +
                                " FROM MediaItem, AssetItem INNER JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE MediaItem.ID = AssetItem.MediaItemID AND AssetItem.ID IN (";

                                // Builds the IN list from the collected IDs; the Count check above
                                // keeps it from being empty.
                                foreach (int id in assetItemsTRRElementsIds)
                                {
                                    request += id + ",";
                                }
                                request = request.TrimEnd(',') + ")";

                                CIpRemoteDb.CIpRemoteDb db = null;
                                SqlDataReader r = null;
                                try
                                {
                                    db = new CIpRemoteDb.CIpRemoteDb("WGetDatas",s_LogType);
                                    if (db.Select(ref r, request) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        ManagedData = null;
                                        while (r.Read())
                                        {
                                            ManagedData = new IngestManagedData();

                                            ManagedData.Asset.Value = new Asset();
                                            ManagedData.Asset.Value.SetFieldValue(r, false);
                                            ManagedData.AssetItem.Value = new AssetItem();
                                            ManagedData.AssetItem.Value.SetFieldValue(r, false);
                                            ManagedData.Asset.Value.ID.Value = r.GetInt32(CUtilities.GetIndexColumnName("ID1", r));
                                            ManagedData.Asset.Value.Guid.Value = r.GetGuid(CUtilities.GetIndexColumnName("GUID1", r));
                                            ManagedData.AssetItem.Value.ID.Value = r.GetInt32(CUtilities.GetIndexColumnName("ID2", r));
                                            ManagedData.AssetItem.Value.Guid.Value = r.GetGuid(CUtilities.GetIndexColumnName("GUID2", r));
                                            ManagedData.SourceItemID.Value = r.GetInt32(CUtilities.GetIndexColumnName("SourceItemID", r));

                                            // For clips still being recorded or transferred
                                            // (transfer in progress, managed, scheduled, or
                                            // available while growing or without diff status), the
                                            // progress timecode comes from the latest backup job,
                                            // or from TCIn when none is found.
                                            if (ManagedData.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                                            {
                                                if (ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.TRANSFER_IN_PROGRESS
                                                    || ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.MANAGED_WITHOUT_DIFFSTATUS
                                                    || ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.MANAGED
                                                    || ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.SCHEDULED
                                                    || (ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.AVAILABLE
                                                        && (ManagedData.AssetItem.Value.DiffStatus.IsNull
                                                        || ManagedData.AssetItem.Value.DiffStatus.Value == (int)CIPRemoteConstants.DiffStatus.Growing)))
                                                {
                                                    TimeCode tcStreamCurrent = GetStreamCurrentTC(ManagedData.AssetItem.Value);
                                                    if (tcStreamCurrent != TimeCode.Empty)
                                                    {
                                                        ManagedData.AssetItem.Value.ProgressTimeCode.Value = tcStreamCurrent;
                                                    }
                                                    else
                                                    {
                                                        ManagedData.AssetItem.Value.ProgressTimeCode.Value = ManagedData.AssetItem.Value.AssetItemTodTCIn.Value;
                                                    }
                                                }
                                            }

                                            // Records already present are left as they are. The
                                            // key is built the same way as in
                                            // WAVSPAssetItemInsert.
                                            if (!m_Datas.ContainsKey(ManagedDataHashTable.GetHashKey(typeof(IngestManagedData), CIPRemoteConstants.GridElementType.Block, ManagedData.AssetItem.Value.ID.Value)))
                                            {
                                                m_Datas.Add(ManagedDataHashTable.GetHashKey(typeof(IngestManagedData), CIPRemoteConstants.GridElementType.Block, ManagedData.AssetItem.Value.ID.Value), ManagedData);
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    CLog.Log.AddException(s_LogType, e);
                                }
                                finally
                                {
                                    try
                                    {
                                        if (r != null)
                                        {
                                            r.Close();
                                            r = null;
                                        }

                                        if (db != null)
                                        {
                                            db.Destroy();
                                            db = null;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        CLog.Log.AddException(s_LogType, e);
                                    }
                                }
                            }
                        }

                        // Collects cached records for the visible range only; buffered records
                        // outside it stay in the cache for later calls.
                        for (i = 0; i < m_PrincipalIndex.Count; i++)
                        {
                            ManagedDataIndexIngestElement currentItem = m_PrincipalIndex[i] as ManagedDataIndexIngestElement;
                            if (currentItem != null)
                            {
                                if ((currentItem.TCOut == s_NullDateTime || currentItem.TCOut >= tcBeginning)
                                    && currentItem.TCIn <= tcEnd
                                    && sourceItemIds.Contains(currentItem.SourceItemID)
                                    && m_Datas.ContainsKey(currentItem.HashKeyData))
                                {
                                    blocks.Add((IngestManagedData)m_Datas[currentItem.HashKeyData]);
                                }
                            }
                            else
                            {
                                CLog.Log.AddError(s_LogType, String.Format("{0} element in m_PrincipalIndex (count: {1}) at index {2} in WGetDatas(bool) [3]", m_PrincipalIndex[i] == null ? "Null" : "Wrong-typed", m_PrincipalIndex.Count, i));
                            }
                        }
                    }

                    // Pushed outside m_LockObjectList, so the view's handling does not hold the
                    // index lock. An empty list is pushed when nothing overlaps.
                    m_IngestView.PushDatas(blocks);
                    m_NbDatasLastSend = blocks.Count;
                }
                else
                {
                    // Nothing to show: the cache is emptied, but the index is kept.
                    lock (m_LockObjectList)
                        m_Datas.Clear();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// The payload's second element is an object array: its element 0 is the asset item ID and
        /// its element 5 is a byte flag, and only a flag of 1 is handled. A cast failure is logged
        /// and yields false.
        /// </summary>
        protected override bool WAVSPAssetItemInsert(CEventData _PData)
        {
            try
            {
                if ((byte)((object[])((object[])_PData.objParameters)[1])[5] == 1)
                {
                    return WAVSPAssetItemInsert((int)((object[])((object[])_PData.objParameters)[1])[0], true);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Adds or refreshes one asset item and returns true when the visible range is affected.
        /// The item must first pass WCanBeDisplayed. An item already in the index is handled as an
        /// update. Otherwise the last index query, restricted to this ID, confirms that it matches
        /// the filters, and the full record is loaded and inserted into both the index and the
        /// cache. Database calls run while m_LockObjectList is held; the nested locks taken in
        /// update and delete are reentrant on the same thread.
        /// </summary>
        protected bool WAVSPAssetItemInsert(int _AssetItemID, bool _ComeFromNewAssetItemEvent)
        {
            int i = 0;
            int index = 0;

            bool hasChanged = false;

            bool existsInBD = false;

            try
            {
                if (WCanBeDisplayed(CIPRemoteConstants.GridElementType.AssetItem, _AssetItemID))
                {
                    bool existsInMd = false;

                    lock (m_LockObjectList)
                    {
                        // Linear search by ID, since the index is sorted by time, not by ID.
                        while (index < m_PrincipalIndex.Count && m_PrincipalIndex[index].ID != _AssetItemID)
                        {
                            index++;
                        }

                        existsInMd = (index < m_PrincipalIndex.Count && m_PrincipalIndex[index].ID == _AssetItemID);

                        if (!existsInMd)
                        {
                            CIpRemoteDb.CIpRemoteDb db = null;
                            SqlDataReader r = null;
                            try
                            {
                                // Reuses the filters of the last index query, including the
                                // category clause, which WCanBeDisplayed does not test.
                                string request = this.request + " AND AssetItem.ID = " + _AssetItemID.ToString();

                                db = new CIpRemoteDb.CIpRemoteDb("WAVSPAssetItemInsert",s_LogType);
                                db.Select(ref r, request);

                                // A returned row means the item matches the current filters. If
                                // the select leaves no reader, the exception is logged and
                                // existsInBD stays false.
                                if (r.Read())
                                {
                                    existsInBD = true;
                                }
                                else
                                {
                                    existsInBD = false;
                                }
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(s_LogType, e);
                            }
                            finally
                            {
                                try
                                {
                                    if (r != null)
                                    {
                                        r.Close();
                                        r = null;
                                    }

                                    if (db != null)
                                    {
                                        db.Destroy();
                                        db = null;
                                    }
                                }
                                catch (Exception e)
                                {
                                    CLog.Log.AddException(s_LogType, e);
                                }
                            }

                            if (existsInBD)
                            {
                                IngestManagedData ManagedData = new IngestManagedData();
                                if (ManagedData.LoadFromDB(_AssetItemID) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // NextContent items are excluded, matching the index query.
                                    if (ManagedData.AssetItem.Value.Type.Value != CIPRemoteConstants.AssetItemType.NextContent)
                                    {
                                        DateTime buffTCIn = ManagedData.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime();
                                        DateTime buffTCOut = ManagedData.AssetItem.Value.AssetItemTodTCOut.Value.ToDateTime();

                                        ManagedDataIndexIngestElement index2 = new ManagedDataIndexIngestElement(_AssetItemID, buffTCIn, buffTCOut, ManagedData.SourceItemID.Value);

                                        // Walks past entries whose TCIn is less than or equal to
                                        // the new one, so the new entry goes after equal start
                                        // times and the TCIn order holds. Example: TCIns 09:00,
                                        // 10:00, 10:00, 11:00 and a new 10:00 give i = 3, just
                                        // before 11:00.
                                        while (i < m_PrincipalIndex.Count && ((ManagedDataIndexIngestElement)m_PrincipalIndex[i]).TCIn <= index2.TCIn)
                                        {
                                            i++;
                                        }
                                        m_PrincipalIndex.Insert(i, index2);

                                        string hashKey = ManagedDataHashTable.GetHashKey(typeof(IngestManagedData), CIPRemoteConstants.GridElementType.Block, ManagedData.AssetItem.Value.ID.Value);
                                        // Removes any stale record under the same key so the Add
                                        // below does not meet a duplicate.
                                        if (m_Datas.ContainsKey(hashKey))
                                        {
                                            m_Datas.Remove(hashKey);
                                        }

                                        // A newly created item starts its progress at TCIn with no
                                        // database lookup. Here hasChanged comes only from the
                                        // overlap test below.
                                        if (_ComeFromNewAssetItemEvent)
                                        {
                                            ManagedData.AssetItem.Value.ProgressTimeCode.Value = ManagedData.AssetItem.Value.AssetItemTodTCIn.Value;
                                        }
                                        else if (ManagedData.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                                        {
                                            if (ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.TRANSFER_IN_PROGRESS
                                                  || ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.MANAGED_WITHOUT_DIFFSTATUS
                                                  || ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.MANAGED
                                                  || ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.SCHEDULED
                                                  || (ManagedData.AssetItem.Value.Status.Value == CIPRemoteConstants.SQLStatus.AVAILABLE
                                                      && (ManagedData.AssetItem.Value.DiffStatus.IsNull
                                                      || ManagedData.AssetItem.Value.DiffStatus.Value == (int)CIPRemoteConstants.DiffStatus.Growing)))
                                            {
                                                TimeCode tcStreamCurrent = GetStreamCurrentTC(ManagedData.AssetItem.Value);
                                                if (tcStreamCurrent != TimeCode.Empty)
                                                {
                                                    ManagedData.AssetItem.Value.ProgressTimeCode.Value = tcStreamCurrent;
                                                }
                                                else
                                                {
                                                    ManagedData.AssetItem.Value.ProgressTimeCode.Value = ManagedData.AssetItem.Value.AssetItemTodTCIn.Value;
                                                }

                                                // An in-progress clip counts as a change even
                                                // outside the visible range.
                                                hasChanged = true;
                                            }
                                        }

                                        m_Datas.Add(hashKey, ManagedData);

                                        // An insert counts as visible only when the block overlaps
                                        // the visible window, unless the progress branch already
                                        // set the flag.
                                        if (!hasChanged && m_IsInit && (index2.TCOut == s_NullDateTime || index2.TCOut >= m_Beginning) && index2.TCIn <= m_Beginning.Add(m_Duration))
                                        {
                                            hasChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A known item is handled as a delete plus a reinsert; the reinsert
                            // comes back here with the item no longer indexed.
                            hasChanged = WAVSPAssetItemUpdate(_AssetItemID);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                // Any failure reports no change.
                hasChanged = false;
            }

            return hasChanged;
        }

        /// <summary>
        /// Same payload layout as the insert event, with the flag read at element 4.
        /// </summary>
        protected override bool WAVSPAssetItemUpdate(CEventData _PData)
        {
            try
            {
                if ((byte)((object[])((object[])_PData.objParameters)[1])[4] == 1)
                {
                    return WAVSPAssetItemUpdate((int)((object[])((object[])_PData.objParameters)[1])[0]);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Deletes, then reinserts with _ComeFromNewAssetItemEvent false, so the progress of
        /// running clips is recomputed. The result is true if either step touched the visible
        /// range. Both steps always run because the insert call sits on the left of the ||. An item
        /// that no longer passes the filters is only removed.
        /// </summary>
        protected bool WAVSPAssetItemUpdate(int _AssetItemID)
        {
            bool hasChanged = false;

            try
            {
                hasChanged = WAVSPAssetItemDelete(_AssetItemID);
                hasChanged = WAVSPAssetItemInsert(_AssetItemID, false) || hasChanged;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                hasChanged = false;
            }

            return hasChanged;
        }

        protected override bool WAVSPAssetItemDelete(CEventData _PData)
        {
            try
            {
                // Deletes take element 0 as the ID and have no flag check.
                return WAVSPAssetItemDelete((int)((object[])((object[])_PData.objParameters)[1])[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Removes the index entry and its cached data. Returns true only if the block overlapped
        /// the visible window.
        /// </summary>
        protected bool WAVSPAssetItemDelete(int _AssetItemID)
        {
            int i = 0;
            bool hasChanged = false;

            try
            {
                lock (m_LockObjectList)
                {
                    // Linear search by ID, as in the insert path.
                    while (i < m_PrincipalIndex.Count && m_PrincipalIndex[i].ID != _AssetItemID)
                    {
                        i++;
                    }
                    if (i < m_PrincipalIndex.Count && m_PrincipalIndex[i].ID == _AssetItemID)
                    {
                        if (m_Datas.ContainsKey(m_PrincipalIndex[i].HashKeyData))
                        {
                            m_Datas.Remove(m_PrincipalIndex[i].HashKeyData);
                        }

                        ManagedDataIndexIngestElement index = (ManagedDataIndexIngestElement)m_PrincipalIndex[i];
                        // Visibility is computed from the entry before it is removed; before
                        // initialization a delete reports no change.
                        if (m_IsInit && (index.TCOut == s_NullDateTime || index.TCOut >= m_Beginning) && index.TCIn <= m_Beginning.Add(m_Duration))
                        {
                            hasChanged = true;
                        }

                        m_PrincipalIndex.RemoveAt(i);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                hasChanged = false;
            }

            return hasChanged;
        }


        /// <summary>
        /// Reads a TargetJobProgressInfos from element 0 of the inner payload array. Each entry
        /// flagged as a clip and typed Clip is reloaded through WAVSPAssetItemUpdate, and the
        /// results are ORed, so one visible change is enough. An exception partway through returns
        /// false, while the updates already made stay applied.
        /// </summary>
        protected override bool WAVSPXMLUnitJobProgressUpdated(CEventData _PData)
        {
            TargetJobProgressInfos targetJobProgressInfos = null;
            bool hasChanged = false;

            try
            {
                targetJobProgressInfos = (TargetJobProgressInfos)((object[])((object[])_PData.objParameters)[1])[0];

                for (int i = 0; i < targetJobProgressInfos.TargetJobProgressInfoList.Count; i++)
                {
                    if (targetJobProgressInfos.TargetJobProgressInfoList[i].IsAClip.Value
                        && targetJobProgressInfos.TargetJobProgressInfoList[i].Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                    {
                        hasChanged |= WAVSPAssetItemUpdate(targetJobProgressInfos.TargetJobProgressInfoList[i].ElemID.Value);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                hasChanged = false;
            }

            return hasChanged;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Base disposal runs first; then the handlers are detached and the view is dropped, so
        /// ValueNeeded from the old view no longer reaches this object.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                base.Dispose();
                EventUnSubscribe();

                if (m_IngestView != null)
                {
                    m_IngestView = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// Public rebuild entry that runs on the caller's thread and then queues the data step like
        /// any rebuild.
        /// </summary>
        public void ForceRefreshIndex()
        {
            try
            {
                WRefreshIndex(true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Returns a clip's current recording position from its latest backup job. It takes the
        /// most recent TargetHistoryJob row for this clip with either backup-train job type. A
        /// nonzero int ProgressTC is applied with SetIRQ onto TCIn's date. Otherwise the TimeCode
        /// created with TCIn's video format is returned as it stands, and callers fall back to TCIn
        /// when it equals TimeCode.Empty.
        /// </summary>
        private TimeCode GetStreamCurrentTC(AssetItem _AssetItem)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            object tcCur = null;
            // Video format taken from TCIn, so the comparison with TCIn below uses the same
            // format.
            TimeCode tempTC = new TimeCode(_AssetItem.AssetItemTodTCIn.Value.VideoFormat);

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetStreamProgress",s_LogType);
								if (db.Scalar(ref tcCur, "SELECT TOP 1 ProgressTC FROM TargetHistoryJob WHERE ElementID=@1 AND ElementType=@2 AND XFileJobType IN (@3,@4) ORDER BY ID DESC", _AssetItem.ID.Value, (byte)CIPRemoteConstants.TargetElementType.E_ElementType_Clip, (byte)CIPRemoteConstants.XFileJobType.BACKUP_TRAIN, (byte)CIPRemoteConstants.XFileJobType.BACKUP_TRAIN_UPDATE_JOB) == TorvoLinReturnCode.General.Default.OK
                    && tcCur != null && tcCur != DBNull.Value && tcCur is int && (int)tcCur != 0)
                {
                    tempTC.SetDate(_AssetItem.AssetItemTodTCIn.Value.ToDateTime());
                    tempTC.SetIRQ((uint)(int)tcCur);
                    // A position earlier than TCIn has crossed midnight and moves to the next day.
                    // Example: TCIn 23:50 on day D and progress 00:10 first give D 00:10, which is
                    // earlier than TCIn, so the result becomes D+1 00:10.
                    if (tempTC < _AssetItem.AssetItemTodTCIn.Value)
                    {
                        tempTC.AddDay(1);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(s_LogType, e);
                }
            }

            return tempTC;
        }

        #region IMonitorable Membres

        /// <summary>
        /// Monitoring commands are accepted and have no effect.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
        }

        /// <summary>
        /// Fills the monitoring grid with the current state, read without taking either lock; KO
        /// marks a missing view or list.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                _Grid.AddValue("Is Init", m_IsInit ? "True" : "False", m_IsInit ? System.Drawing.Color.Green : System.Drawing.Color.Red);
                _Grid.AddValue("View", m_IngestView != null ? "OK" : "KO", m_IngestView != null ? System.Drawing.Color.Green : System.Drawing.Color.Red);
                _Grid.AddValue("Beginning", m_Beginning.ToString());
                _Grid.AddValue("Duration", m_Duration.ToString());
                _Grid.AddValue("Nb SourcesItems", m_SourceItems != null ? m_SourceItems.Count.ToString() : "KO");
                _Grid.AddValue("Nb Category", m_Categories != null ? m_Categories.Count.ToString() : "KO");
                _Grid.AddValue("Size of index", m_PrincipalIndex != null ? m_PrincipalIndex.Count.ToString() : "KO");
                _Grid.AddValue("Nb Data", m_Datas != null ? m_Datas.Count.ToString() : "KO");

                _Grid.AddValue("Nb Data Send", m_NbDatasLastSend.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Name returned to the monitoring interface.
        /// </summary>
        public string GetName()
        {
            return "PluginIngest";
        }
        #endregion

        /// <summary>
        /// Checks one asset item against the same filters as the index query (schedule flag,
        /// NextContent exclusion, ingest origin, source-item clause), without categories; a
        /// non-null scalar means it qualifies. Other element types go to the base class, and errors
        /// yield false. The finally block also runs for the base branch, so the connection opened
        /// first is destroyed there too.
        /// </summary>
        protected override bool WCanBeDisplayed(CIPRemoteConstants.GridElementType _Type, int _Id)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader r = null;
            bool ret = false;
            string query = "";
            object buff = null;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("WCanBeDisplayed",s_LogType);
                if (_Type == CIPRemoteConstants.GridElementType.AssetItem)
                {

                    if (m_MySchedule)
                    {
                        query = "SELECT AssetItem.ID FROM AssetItem, Asset, MediaItem, SourceItem, AssetItemAccess " +
                                                "WHERE Asset.ID = AssetItem.AssetID " +
                                                "AND AssetItemAccess.AssetItemID = AssetItem.ID " +
                                                "AND MediaItem.ID = AssetItem.MediaItemID " +
                                                "AND SourceItem.ID = MediaItem.SourceItemID " +
                                                "AND AssetItem.Type <> " + ((byte)CIPRemoteConstants.AssetItemType.NextContent).ToString() +
                                                " AND AssetItem.OperationAskedFrom = " + ((byte)CIPRemoteConstants.AssetItemOperationAskedFrom.IngestOperation).ToString() +
                                                " AND " + UserManager.CUserManager.UserManager.IngestSourceItemClauseForBlocks +
                                                " AND AssetItemAccess.UserID = " + UserManager.CUserManager.UserManager.UserID +
                                                " AND AssetItem.ID=" + _Id + " ";
                    }
                    else
                    {
                        query = "SELECT AssetItem.ID FROM AssetItem, Asset, MediaItem, SourceItem " +
                                                "WHERE Asset.ID = AssetItem.AssetID " +
                                                "AND MediaItem.ID = AssetItem.MediaItemID " +
                                                "AND SourceItem.ID = MediaItem.SourceItemID " +
                                                "AND AssetItem.Type <> " + ((byte)CIPRemoteConstants.AssetItemType.NextContent).ToString() +
                                                " AND AssetItem.OperationAskedFrom = " + ((byte)CIPRemoteConstants.AssetItemOperationAskedFrom.IngestOperation).ToString() +
                                                " AND " + UserManager.CUserManager.UserManager.IngestSourceItemClauseForBlocks +
                                                " AND AssetItem.ID=" + _Id + " ";

                    }

                    if (db.Scalar(ref buff, query) == TorvoLinReturnCode.General.Default.OK
                        && buff != null && buff != DBNull.Value)
                    {
                        ret = true;
                    }
                }
                else
                {
                    return base.WCanBeDisplayed(_Type, _Id);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
            finally
            {
                try
                {
                    if (r != null)
                    {
                        r.Close();
                        r = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(s_LogType, e);
                }
            }
            return ret;
        }
    }
}
