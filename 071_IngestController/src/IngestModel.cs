/*
 * Holds the state behind the ingest scheduler form and connects the form, the ingest plugin and
 * one source controller per ingest source. AskForData raises ValueNeeded with the time window, the
 * source items, the my-schedule flag and the category filter. The answer comes back through
 * PushDatas, which groups the blocks by source-item ID in BlockDictionary and tells the view to
 * redraw. Several controller events copy status values into the view's ingest items and start one
 * of two one-second WinForms timers, whose ticks rebuild the per-item status flags or re-request
 * data. WakeUp must run before use, because it creates the collections and timers and registers
 * with MonitorManager; Sleep undoes this so that a later WakeUp can redo it, and Dispose undoes it
 * for good.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IpdDataGridControl;
using IpdDataObject;
using MonitoringManager;
using SourceControler;
using RecorderControler;
using RenlaNix;
using CLog = Log.CLog;
using Settings;
using UserManager;
using IngestObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using SourceItemWarning = RenlaNix.CIPRemoteConstants.SourceItemWarning;
using SourceItemType = RenlaNix.CIPRemoteConstants.SourceItemType;
using OnlineStatus = RenlaNix.CIPRemoteConstants.OnlineStatus;
namespace IngestController
{
    /// <summary>
    /// WakeUp registers this instance with MonitorManager as an IMonitorable, and Sleep and Dispose
    /// unregister it; while it is registered, ExecuteCommand, GetData and GetName below answer the
    /// manager.
    /// </summary>
    internal class IngestModel : IIngestView, IMonitorable
    {
        #region Members

        #region Public Members

        /// <summary>
        /// Raised by AskForData only when at least one handler is attached. It carries the request
        /// window, the full SourceItemList, the my-schedule flag and the category list; with no
        /// handler attached, a data request only fills the display list and the category list.
        /// </summary>
        public event IpdDataIngestViewEventHandler ValueNeeded;

        /// <summary>
        /// Start and length of the window sent with each ValueNeeded request. InitGrid sets them to
        /// twice the engine's zoom span, centred on it, and the Beginning and Duration properties
        /// let callers move the window without reloading sources.
        /// </summary>
        DateTime m_beginning;
        TimeSpan m_duration;
        private List<Source> m_SourceList = new List<Source>();

        //propriété qui sert en fait à afficher seulement des sources que l'on veut afficher mais pour la reqûete réseau
        //on demande les données sur toutes les sources

        /// <summary>
        /// liste des sourceitems actuellement affichées dans grille
        /// </summary>
        private List<SourceItem> m_SourceItemList = new List<SourceItem>();
        /// <summary>
        /// liste des sourceitems que l'on souhaite affiché dans la grille de l'horaire (on souhaite tout le temps afficher CDM ou runthrough entre autre)
        /// </summary>
        private List<SourceItem> m_SourceItemDisplayList = new List<SourceItem>();
        
        /// <summary>
        /// Maps each source-item ID to the blocks last pushed for it. SetSourceControler and the
        /// linked-source handler add keys with empty lists, and PushDatas adds keys for IDs it has
        /// not seen. The instance is also the lock those three share, so they only exclude one
        /// another while they see the same instance; Sleep, WakeUp and the BlockDictionary setter
        /// replace it.
        /// </summary>
        private Dictionary<int, List<Block>> m_blockDictionary = new Dictionary<int, List<Block>>();
        /// <summary>
        /// Passed unchanged as the my-schedule argument of every ValueNeeded request and echoed in
        /// the monitoring message.
        /// </summary>
        private bool m_MyScheduleOnly = false;
        /// <summary>
        /// Null means the filter has not been taken from the category menu yet, so AskForData then
        /// reads GetCategoryFilter. Because that returns null for no selection, for the 'none' item
        /// and on failure, the menu is read again on each request for as long as it yields null.
        /// SetCategoryFilter with applyFilter stores the caller's list as given, null included.
        /// </summary>
        private List<int> m_CategoriesList = null;
        /// <summary>
        /// Status rebuild timer, created only by WakeUp. Its tick handler stops it before doing any
        /// work, so it fires once per start. RefreshStatus starts it only when it is not running,
        /// so any number of requests within its 1000 ms interval collapse into a single rebuild.
        /// </summary>
        Timer m_TimerRefreshStatus;
        /// <summary>
        /// Linked-source timer, also created by WakeUp. The linked-source handler stops and
        /// restarts it on every change, so a burst of changes produces one tick 1000 ms after the
        /// last of them, and that tick stops it again.
        /// </summary>
        Timer m_TimerRefreshLinkedSource;

        /// <summary>
        /// Log category passed with every CLog call in this class.
        /// </summary>
        private int m_LogType = 17;

        #endregion

        #region Private Members

        /// <summary>
        /// Created in the constructor with this model, and disposed and cleared by Dispose;
        /// InitGrid, ForceRefresh and ForceRefreshClip ask it to rebuild its index.
        /// </summary>
        private PluginIngest m_pluginIngest = null;
        /// <summary>
        /// The form this model reads its menus, ingest list and engine controller from, and which
        /// it tells to redraw; Dispose sets it to null.
        /// </summary>
        private FrmIngestScheduler m_view;

        #endregion

        #endregion

        #region Accessors

        public DateTime Beginning
        {
            get { return m_beginning; }
            set { m_beginning = value; }
        }

        public TimeSpan Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }

        /// <summary>
        /// InitGrid fills this with every ingest source; Sleep sets it to null and WakeUp replaces
        /// it with an empty list.
        /// </summary>
        public List<Source> Sources
        {
            get { return m_SourceList; }
            set { m_SourceList = value; }
        }

        /// <summary>
        /// Source items of all linked controllers. SetSourceControler and the linked-source handler
        /// fill it and CloseListOfSourceControler empties it; this list, not the display list, is
        /// what each ValueNeeded request carries.
        /// </summary>
        public List<SourceItem> SourceItemList
        {
            get { return m_SourceItemList; }
            set { m_SourceItemList = value; }
        }
        /// <summary>
        /// Sert à ce que l'on affiche dans la grille d'Horaire
        /// </summary>
        public List<SourceItem> SourceItemDisplayList
        {
            // AskForData copies SourceItemList into this list only while it is empty, so once
            // filled it no longer follows SourceItemList unless a caller empties or replaces it.
            get { return m_SourceItemDisplayList; }
            set { m_SourceItemDisplayList = value; }
        }

        public bool MyScheduleOnly
        {
            get { return m_MyScheduleOnly; }
            set { m_MyScheduleOnly = value; }
        }

        public List<int> CategoriesList
        {
            get { return m_CategoriesList; }
            set { m_CategoriesList = value; }
        }

        public Dictionary<int, List<Block>> BlockDictionary
        {
            get { return m_blockDictionary; }
            set { m_blockDictionary = value; }
        }

        private bool m_newBlockArrived = false;
        /// <summary>
        /// PushDatas sets this to true after storing each batch; within this class only the
        /// constructor sets it to false.
        /// </summary>
        public bool NewBlockArrived
        {
            get { return m_newBlockArrived; }
            set { m_newBlockArrived = value; }
        }

        public PluginIngest DataGridPluginIngest
        {
            get { return m_pluginIngest; }
        }

        /// <summary>
        /// Last recorder state reported for each source item, keyed by item name, so items that
        /// share a name share one entry; GetData lists these entries for monitoring.
        /// </summary>
        Dictionary<string, StateRecorder> m_LatestStates = new Dictionary<string, StateRecorder>();

        /// <summary>
        /// Holds one controller per ingest source while they are linked. The list object is also
        /// the lock that Dispose, Sleep and SetSourceControler take around closing and rebuilding
        /// the controllers.
        /// </summary>
        List<SourceControler.CSourceControler> m_SourceControlerList = new List<CSourceControler>();
        public List<SourceControler.CSourceControler> SourceControlerList
        {
            get { return m_SourceControlerList; }
        }
        #endregion

        #region Methods

        #region Constructor & Dispose

        /// <summary>
        /// The constructor creates neither the timers nor the collections that Sleep clears, and it
        /// does not register for monitoring; WakeUp does all of that. RefreshStatus called before
        /// WakeUp therefore meets a null timer and only logs the exception.
        /// </summary>
        public IngestModel(FrmIngestScheduler _view)
        {
            //on garde le lien avec la vue
            m_view = _view;
            m_newBlockArrived = false;

            m_pluginIngest = new PluginIngest(this);
        }

        /// <summary>
        /// Tears down in a fixed order: timers, ingest plugin, source controllers, lists, then the
        /// monitoring registration. Each step has its own try block, so a failure in one step is
        /// logged and the following steps still run; the outer try only guards what falls outside
        /// them.
        /// </summary>
        public void Dispose()
        {
            try
            {
                #region Stop Refresh timer
                try
                {
                    if (m_TimerRefreshStatus != null)
                    {
                        // Stopped before disposal so that no tick runs against the members nulled
                        // below.
                        if (m_TimerRefreshStatus.Enabled) m_TimerRefreshStatus.Stop();

                        m_TimerRefreshStatus.Dispose();
                        m_TimerRefreshStatus = null;
                    }
                    if (m_TimerRefreshLinkedSource != null)
                    {
                        if (m_TimerRefreshLinkedSource.Enabled) m_TimerRefreshLinkedSource.Stop();

                        m_TimerRefreshLinkedSource.Dispose();
                        m_TimerRefreshLinkedSource = null;
                    }
                    m_view = null;
                }
                catch (Exception _EX)
                {
                    CLog.Log.AddException(m_LogType, _EX);
                }

                #endregion
                #region Dispose Plugin Ingest
                try
                {
                    if (m_pluginIngest != null)
                    {
                        m_pluginIngest.Dispose();
                        m_pluginIngest = null;
                    }
                }
                catch (Exception _EX)
                {
                    CLog.Log.AddException(m_LogType, _EX);
                }
                #endregion
                #region Remove Event From Config Control

                try
                {
                    if (m_SourceControlerList != null)
                    {
                        // The controller-list lock keeps SetSourceControler from rebuilding
                        // controllers while they are being closed; the list is nulled inside the
                        // lock so nothing later reuses the closed controllers.
                        lock (m_SourceControlerList)
                        {
                            CloseListOfSourceControler();

                            m_SourceControlerList = null;
                        }
                    }
                }
                catch (Exception _EX)
                {
                    CLog.Log.AddException(m_LogType, _EX);
                }
                #endregion
                #region Dispose List & Dictionary

                m_SourceList = null;
                m_blockDictionary = null;

                #endregion       
                try
                {
                    //on arrête d'envoier nos message de monitoring vers le donneur
                    MonitorManager.Instance.UnRegisterMe(this);
                }
                catch (Exception _Ex)
                {
                    CLog.Log.AddException(m_LogType, _Ex);
                }

                m_view = null;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            
        }

        /// <summary>
        /// Sleep stops the timers and closes controllers but keeps the timer objects. WakeUp
        /// disposes the old timers and creates fresh ones.
        /// </summary>
        public void Sleep()
        {
            // Unlike Dispose, Sleep keeps the timer objects, the ingest plugin, the view and an
            // empty controller list, so that WakeUp can dispose and replace the timers and refill
            // the lists. m_SourceList and m_blockDictionary stay null until WakeUp, so PushDatas,
            // SetSourceControler and the linked-source handler must not run in between; if they
            // do, their work on the dictionary throws and the exception is only logged.
            try
            {
                #region Stop Refresh timer
                if (m_TimerRefreshStatus != null && m_TimerRefreshStatus.Enabled) m_TimerRefreshStatus.Stop();
                if (m_TimerRefreshLinkedSource != null && m_TimerRefreshLinkedSource.Enabled) m_TimerRefreshLinkedSource.Stop();
                #endregion
                #region Remove Event From Config Control

                try
                {
                    if (m_SourceControlerList != null)
                    {
                        lock (m_SourceControlerList)
                        {
                            CloseListOfSourceControler();
                        }                        
                    }
                }
                catch (Exception _EX)
                {
                    CLog.Log.AddException(m_LogType, _EX);
                }
                #endregion
                #region Dispose List & Dictionary

                m_SourceList = null;
                m_blockDictionary = null;

                #endregion

                try
                {
                    //on arrête d'envoier nos message de monitoring vers le donneur
                    MonitorManager.Instance.UnRegisterMe(this);
                }
                catch (Exception _Ex)
                {
                    CLog.Log.AddException(m_LogType, _Ex);
                }
            }
            catch (Exception _EX)
            {
                CLog.Log.AddException(m_LogType, _EX);
            }
        }

        public void WakeUp()
        {
            try
            {
                #region Dispose & Init members
                // Fresh collections replace the ones Sleep nulled, and the controller list starts
                // empty because Sleep already closed the previous controllers. SourceItemList and
                // the display list are not replaced here.
                m_blockDictionary = new Dictionary<int, List<Block>>();
                m_SourceControlerList = new List<CSourceControler>();

                m_SourceList = new List<Source>();
                #endregion  

                // Old timers are disposed before new ones are built, so a second WakeUp without a
                // Sleep also discards timers that are still running.
                if (m_TimerRefreshStatus != null) m_TimerRefreshStatus.Dispose();
                if (m_TimerRefreshLinkedSource != null) m_TimerRefreshLinkedSource.Dispose();

                //create timerRefreshStatus
                m_TimerRefreshStatus = new Timer();
                // Both timers use a 1000 ms interval, which sets how long a status or
                // linked-source refresh may be deferred.
                m_TimerRefreshStatus.Interval = 1000;
                m_TimerRefreshStatus.Tick += new EventHandler(m_TimerRefreshStatus_Tick);

                m_TimerRefreshLinkedSource = new Timer();
                m_TimerRefreshLinkedSource.Interval = 1000;
                m_TimerRefreshLinkedSource.Tick += new EventHandler(m_TimerRefreshLinkedSource_Tick);

                
                try
                {
                    // A registration failure is logged on its own and does not undo the
                    // collections and timers created above.
                    MonitorManager.Instance.RegisterMe(this);
                }
                catch (Exception _Ex)
                {
                    CLog.Log.AddException(m_LogType, _Ex);
                }

            }
            catch (Exception _EX)
            {
                CLog.Log.AddException(m_LogType, _EX);
            }
        }
        #endregion  

        /// <summary>
        /// Sets the request window from the engine's zoom range, reloads the source list and
        /// rebuilds the plugin's index; it sends no data request itself.
        /// </summary>
        public void InitGrid()
        {
            //On intialise le calendrier.
            ulong beginning = 0, end = 0;
            // Takes the engine's zoom range as two timecode unit counts and turns each into a
            // DateTime through a TimeCode built with the same format value.
            m_view.EngineController.GetZoomPoints(out beginning, out end);
            byte videoformat = 1;
            TimeCode beginTimeCode = new TimeCode(videoformat);
            beginTimeCode.SetUnits(beginning);
            DateTime begin = beginTimeCode.ToDateTime();
            TimeCode endTimeCode = new TimeCode(videoformat);
            endTimeCode.SetUnits(end);
            DateTime endDate = endTimeCode.ToDateTime();

            TimeSpan duration = endDate - begin;

            // The request window extends half a zoom span on each side, which gives twice the
            // span. Example: a zoom from 10:00 to 11:00 is a 60 min span, so m_beginning is 09:30
            // and m_duration is 11:30 minus 09:30, which is two hours.
            m_beginning = begin.AddSeconds(-duration.TotalSeconds / 2);
            m_duration = endDate.AddSeconds(duration.TotalSeconds / 2) - begin.AddSeconds(-duration.TotalSeconds / 2); ;

            //on fait rechercher les infos dans la base de données avec les sourcecontroler
            m_SourceList = GetAllSource();

            m_pluginIngest.ForceRefreshIndex();//parce que les spécification d'ingestplugin n'interdisse pas la duplication de SourceItem.ID ce qui 
            //fait buger l'index en cours
        }

        /// <summary>
        /// Queries every ingest source through a controller used only for this call, disposed on
        /// both the success and the failure path. If the query throws, the exception is logged and
        /// the empty list created first is returned.
        /// </summary>
        public List<Source> GetAllSource()
        {
            List<Source> output = new List<Source>();
            SourceControler.CSourceControler linker = null;
            try
            {
                linker = new CSourceControler(StaticMatrixFunction.FormMatrix, false);
                output = linker.getAllIngestSources();
                linker.Dispose();
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
                if (linker != null) linker.Dispose();
            }
            return output;
        }
        
        public void PushDatas(List<Block> _Datas)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "New Block info are coming");

                // This runs on the ingest plugin's thread; SetSourceControler (InitGrid thread) and the
                // linked-source handler (UI thread) fill the same dictionary: one thread at a time.
                lock (m_blockDictionary)
                {
                    // Existing lists are emptied rather than removed. Every known source-item ID
                    // therefore keeps its key, and an ID that received no block in this batch ends
                    // with an empty list instead of stale blocks.
                    foreach (int sourceItemID in m_blockDictionary.Keys)
                    {
                        m_blockDictionary[sourceItemID].Clear();
                    }

                    // Blocks are grouped by SourceItemID, and a list is created for an ID not seen
                    // before. Example: a batch with blocks for IDs 7, 7 and 9 leaves two blocks
                    // under 7, one under 9, and every other key empty.
                    foreach (Block _BlockItem in _Datas)
                    {
                        if (_BlockItem != null && _BlockItem.SourceItemID != null)
                        {
                            if (!m_blockDictionary.ContainsKey(_BlockItem.SourceItemID))
                            {
                                m_blockDictionary.Add(_BlockItem.SourceItemID, new List<Block>());
                            }

                            m_blockDictionary[_BlockItem.SourceItemID].Add(_BlockItem);
                        }
                        else
                        {
                            // A null block, or one without a source-item ID, is logged and
                            // skipped; the rest of the batch is still stored.
                            if (_BlockItem != null)
                                Log.CLog.Log.AddError(m_LogType, "SourceItem from block - AssetItem :" + _BlockItem.AssetItem.Value.ID.ToString() + " - is null");
                            else
                                Log.CLog.Log.AddError(m_LogType, "Block is null");
                        }
                    }
                }
                // The view is notified only after the lock is released: ModifyBlockList first,
                // then RefreshBlockList.
                m_newBlockArrived = true;
                m_view.ModifyBlockList();
                m_view.RefreshBlockList();

                // The count in the monitoring message is the size of the received batch, skipped
                // blocks included.
                MonitorManager.Instance.SendMessage(this, "PushDatas Fire with " + _Datas.Count.ToString() + " Blocs");
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Mirrors the given display options onto the checkable items of the main menu. Every item
        /// other than a separator must be a ToolStripMenuItem whose Tag unboxes to
        /// Controller.EnumFilter. Otherwise the cast throws, the loop ends and the exception is
        /// logged, so later items are left untouched.
        /// </summary>
        public void SetDisplayOptions(FrmIngestScheduler.CDisplayOption _displayOptions)
        {
            try
            {
                ToolStripMenuItem item;
                foreach (ToolStripItem mItem in m_view.MainMenu.DropDownItems)
                {
                    // Separators are recognised by their type name and skipped before the cast.
                    if (mItem.GetType().Name != "ToolStripSeparator")
                    {
                        item = (ToolStripMenuItem)mItem;

                        switch ((Controller.EnumFilter)item.Tag)
                        {
                            case Controller.EnumFilter.RecordersLoRes:
                                // The XOR is true only when the check and the option differ, so an
                                // item is written only when its state changes; the other five
                                // cases follow the same pattern.
                                if (item.Checked ^ _displayOptions.DisplayRecLoRes)
                                {
                                    item.Checked = _displayOptions.DisplayRecLoRes;
                                }
                                break;
                            case Controller.EnumFilter.StreamsHiRes:
                                if (item.Checked ^ _displayOptions.DisplayStreamHiRes)
                                {
                                    item.Checked = _displayOptions.DisplayStreamHiRes;
                                }
                                break;
                            case Controller.EnumFilter.StreamsLoRes:
                                if (item.Checked ^ _displayOptions.DisplayStreamLoRes)
                                {
                                    item.Checked = _displayOptions.DisplayStreamLoRes;
                                }
                                break;
                            case Controller.EnumFilter.OfflineChannels:
                                if (item.Checked ^ _displayOptions.DisplayOfflineChannels)
                                {
                                    item.Checked = _displayOptions.DisplayOfflineChannels;
                                }
                                break;
                            case Controller.EnumFilter.SelectedOnly:
                                if (item.Checked ^ _displayOptions.DisplaySelectedOnly)
                                {
                                    item.Checked = _displayOptions.DisplaySelectedOnly;
                                }
                                break;
                            case Controller.EnumFilter.MySchedulesOnly:
                                if (item.Checked ^ _displayOptions.DisplayMySchedulesOnly)
                                {
                                    item.Checked = _displayOptions.DisplayMySchedulesOnly;
                                }
                                break;
                        }

                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Reads the same tagged menu items back into a new CDisplayOption and adds the category
        /// filter. Fields whose menu item is missing keep the defaults of a new CDisplayOption, and
        /// if reading throws, the options filled so far are returned.
        /// </summary>
        public FrmIngestScheduler.CDisplayOption GetDisplayOption()
        {
            FrmIngestScheduler.CDisplayOption output = new FrmIngestScheduler.CDisplayOption();
            try
            {
                ToolStripMenuItem item;
                foreach (ToolStripItem mItem in m_view.MainMenu.DropDownItems)
                {
                    if (mItem.GetType().Name != "ToolStripSeparator")
                    {
                        item = (ToolStripMenuItem)mItem;

                        switch ((Controller.EnumFilter)item.Tag)
                        {
                            case Controller.EnumFilter.RecordersLoRes:
                                output.DisplayRecLoRes = item.Checked;
                                break;
                            case Controller.EnumFilter.StreamsHiRes:
                                output.DisplayStreamHiRes = item.Checked;
                                break;
                            case Controller.EnumFilter.StreamsLoRes:
                                output.DisplayStreamLoRes = item.Checked;
                                break;
                            case Controller.EnumFilter.OfflineChannels:
                                output.DisplayOfflineChannels = item.Checked;
                                break;
                            case Controller.EnumFilter.SelectedOnly:
                                output.DisplaySelectedOnly = item.Checked;
                                break;
                            case Controller.EnumFilter.MySchedulesOnly:
                                output.DisplayMySchedulesOnly = item.Checked;
                                break;
                        }

                    }
                }
                // The category filter is read last, so a failure while reading the menu items
                // leaves it unset; GetCategoryFilter gives null for no selection or for 'none'.
                output.CategoryFilter = GetCategoryFilter();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return output;
        }

        
        /// <summary>
        /// Checks the category menu items to match a list of category IDs, where tag -1 is the
        /// 'all' item and tag 0 the 'none' item. A null or empty list checks 'none', and a list
        /// holding only -1 checks 'all' and unchecks every other item. Example: the list 3, 5
        /// checks items 3 and 5 and unchecks 'all', 'none' and the rest.
        /// </summary>
        public void SetCategoryFilter(List<int> _categoryList, bool applyFilter)
        {
            bool filterIsAll = false;
            bool filterIsNone = false;
            try
            {
                if (_categoryList == null || _categoryList.Count == 0)
                {
                    filterIsNone = true;
                }
                else if (_categoryList.Count == 1 && _categoryList[0] == -1)
                {//"all" filter
                    filterIsAll = true;
                }

                int id;
                ToolStripMenuItem item;
                foreach (ToolStripItem mItem in m_view.MenuCategory.DropDownItems)
                {
                    if (mItem is ToolStripMenuItem)
                    {
                        item = (ToolStripMenuItem)mItem;
                        id = (int)item.Tag;
                        if (id == -1)
                        {
                            if (item.Checked ^ filterIsAll)
                            {
                                item.Checked = filterIsAll;
                            }
                        }
                        else if (id == 0 && filterIsNone)
                        {
                            if (item.Checked ^ filterIsNone)
                            {
                                item.Checked = filterIsNone;
                            }
                        }
                        else
                        {
                            // With a null list only 'all' and 'none' are updated and the other
                            // items keep their checks; an empty list unchecks them.
                            if (_categoryList != null)
                            {
                                item.Checked = _categoryList.Contains(id);
                            }
                        }
                    }
                }
                // With applyFilter the list is stored as given, null included, and a new data
                // request goes out at once; without it only the menu changes.
                if (applyFilter)
                {
                    m_CategoriesList = _categoryList;
                    AskForData();
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// liste des metadatacategoryID. null si both pour la notation syncSource de la classe CMetadataConstants
        /// </summary>
        /// <returns>Renvoi la liste</returns>
        public List<int> GetCategoryFilter()
        {
            // Reads the category menu in item order and stops at the first checked 'all' (-1) or
            // 'none' (0) item, discarding any IDs gathered before it. Examples: checked 3 and 5
            // give 3, 5; checked 3 then 'all' give -1 alone; checked 3 then 'none' give null.
            List<int> output;
            try
            {
                output = new List<int>();

                int selectedID;
                ToolStripMenuItem item;
                foreach (ToolStripItem mItem in m_view.MenuCategory.DropDownItems)
                {
                    if (mItem is ToolStripMenuItem)
                    {
                        item = (ToolStripMenuItem)mItem;
                        if (item.Checked)
                        {
                            selectedID = (int)item.Tag;
                            if (-1 == selectedID) // Select all
                            {
                                output.Clear();
                                output.Add(selectedID);
                                break;
                            }
                            else if (0 == selectedID) // Select none
                            {
                                output.Clear();
                                break;
                            }
                            else // Make list
                            {
                                output.Add(selectedID);
                            }
                        }
                    }
                }
                // An empty result becomes null, so no selection, 'none' and a read failure all
                // produce null.
                if (output.Count == 0)
                {
                    output = null;
                }
            }
            catch (Exception _Ex)
            {
                output = null;
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return output;
        }

        /// <summary>
        /// Builds and raises the data request for the current window. The display list and the
        /// category list are completed first because the monitoring message and the request read
        /// them.
        /// </summary>
        public void AskForData()
        {
            try
            {
                //pas d'affichage sélectif, on affiche tout par défaut.
                if (m_SourceItemDisplayList.Count == 0)
                {
                    m_SourceItemDisplayList.AddRange(m_SourceItemList.ToArray());
                }

                if (m_CategoriesList == null)
                {
                    CategoriesList = GetCategoryFilter();
                }

                if (ValueNeeded != null)
                {
                    ValueNeeded(Beginning, Duration, m_SourceItemList, m_MyScheduleOnly, m_CategoriesList, true);

                    // In this message a null category list is reported as All, and the item count
                    // is that of the display list, not of the list sent.
                    MonitorManager.Instance.SendMessage(this, "Ask Data from " + Beginning.ToString() + " with " + Duration.ToString() + " Duration  for " + m_SourceItemDisplayList.Count + " SourceItem for " + m_MyScheduleOnly.ToString() + " MyScheduleOnly  for " + (m_CategoriesList == null ? "All" : m_CategoriesList.Count.ToString()) + " Categories");
                }
            }
            catch (Exception _EX)
            {
                CLog.Log.AddException(m_LogType, _EX);
            }
        }
        /// <summary>
        /// Check if the entered time for warning the capacity is less than the C.D.M TC stored in database or no, 
        /// and return the flags to display  it or not
        /// </summary>
        /// <param name="_capacityValue"></param>
        /// <returns></returns>
        private bool CheckCapacityWarningDelay(UInt64 _capacityValue)
        {
            // The status client's timecode supplies only the video format used to convert the
            // units; when it is null, the result is false. Hours, minutes and seconds are summed
            // with frames ignored, and the sum is compared with the user's CapacityWarning
            // setting. Example: units reading 00:04:30 plus some frames give 270 s, which is below
            // a setting of 300, so the flag is true.
            bool flag = false;
            try
            {
                TimeCode _dmcIn = StatusPollingII.StatusPollingClient.GetSDTITcIn();
                if (_dmcIn != null)
                {
                    TimeCode TCCapacity = new TimeCode(_dmcIn.VideoFormat);
                    TCCapacity.SetUnits(_capacityValue);
                    int TotalSeconds = TCCapacity.Hour * 3600 + TCCapacity.Minute * 60 + TCCapacity.Second;
                    if (TotalSeconds < UserManager.CUserManager.UserSetting.CapacityWarning)
                        flag = true;
                }

            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return flag;
        }
        /// <summary>
        /// Builds one ChannelCapacity per current source item of the given controller, in the
        /// controller's order. Any exception discards the whole list and returns null, so callers
        /// must handle null.
        /// </summary>
        public List<ChannelCapacity> SetCapacityList(CSourceControler _sourceControler)
        {
            try
            {
                List<ChannelCapacity> CapacityList = new List<ChannelCapacity>();

                for (int SourceItemIndex = 0; SourceItemIndex < _sourceControler.CurrentSourceItems.Count; SourceItemIndex++)
                {
                    SourceCtrlSourceItem _sourceItem = (SourceCtrlSourceItem)_sourceControler.CurrentSourceItems[SourceItemIndex].Clone();
                    ChannelCapacity newChannelCapacity = new ChannelCapacity();
                    //In TimeCode
                    if (CUserManager.UserSetting.CapacityType == Settings.CSettingList.CapacityType.TimeCode)
                    {
                        // The user setting picks the timecode capacity: GetCapacity under
                        // CapacityType.TimeCode, otherwise GetCapacityWithScheduled.
                        newChannelCapacity.CapacityTC.Value = _sourceControler.GetCapacity((SourceCtrlSourceItem)_sourceItem).Units;
                    }
                    else// In TimeCode With InSert and CDM In
                    {
                        newChannelCapacity.CapacityTC.Value = _sourceControler.GetCapacityWithScheduled((SourceCtrlSourceItem)_sourceItem).Units;
                    }

                    //In Megabit
                    newChannelCapacity.SourceID.Value = (int)_sourceItem.SourceID;
                    // The megabyte capacity comes from the controller's disk free space unless the
                    // MXF branch below replaces it.
                    newChannelCapacity.CapacityMB.Value = _sourceControler.GetDiskFreeSpace(_sourceItem);

                    //get Capacity in TC from Bit Rate
                    if (_sourceItem.Type.Value == SourceItemType.MxfFileReader)
                    {
                        // MXF file readers replace the timecode capacity with one derived from the
                        // bit rate, again taking the scheduled variant when the setting is not
                        // TimeCode. Only in that variant is the megabyte value also recomputed
                        // from the new timecode. The warning flag is then taken from the final
                        // timecode value.
                        if (CUserManager.UserSetting.CapacityType == Settings.CSettingList.CapacityType.TimeCode)
                        {
                            newChannelCapacity.CapacityTC.Value = _sourceControler.GetCapacityInTCFromBitRate(_sourceItem).Units;
                        }
                        else
                        {
                            newChannelCapacity.CapacityTC.Value = _sourceControler.GetCapacityInTCFromBitRateWithScheduled(_sourceItem).Units; ;
                            //In Megabyte
                            newChannelCapacity.CapacityMB.Value = _sourceControler.GetCapacityFromTcToMB(_sourceItem, newChannelCapacity.CapacityTC.Value);
                        }
                    }

                    // Check Capacity Warning
                    newChannelCapacity.CapacityWarning.Value = CheckCapacityWarningDelay(newChannelCapacity.CapacityTC.Value);


                    CapacityList.Add(newChannelCapacity);
                }
                return CapacityList;
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                return null;
            }
        }

        /// <summary>
        /// Replaces all source controllers with fresh ones, one per ingest source, while holding
        /// the controller-list lock.
        /// </summary>
        public void SetSourceControler()
        {
            bool isEmpty = false;
            try
            {
                List<Source> _allSources;
                CSourceControler newControler;


                lock (m_SourceControlerList)
                {
                    CloseListOfSourceControler();

                    _allSources = GetAllSource();

                    // Closing the old controllers empties SourceItemList when there were any.
                    // Items are therefore collected below whenever the list is empty at this
                    // point; otherwise only the linked-source handler adds items.
                    if (m_SourceItemList.Count == 0)
                    {
                        isEmpty = true;
                    }

                    foreach (Source _sources in _allSources)
                    {

                        newControler = new CSourceControler(RenlaNix.StaticMatrixFunction.FormMatrix, false);
                        // The linked-source handler is attached before LinkToSource so that a
                        // change raised while linking reaches it; the other ten handlers are
                        // attached after linking.
                        newControler.LinkedSourceChanged += new CSourceControler.LinkedSourceChangedHandler(newControler_LinkedSourceChanged);
                        newControler.LinkToSource(_sources.ID.Value, true);

                        // Every handler attached here has a matching removal in
                        // CloseListOfSourceControler, so a new event must be added in both places
                        // or closed controllers keep calling into this model.
                        newControler.RecorderInfoChanged += new CSourceControler.RecorderInfoChangedHandler(newControler_RecorderInfoChanged);
                        newControler.CDM2EncodageStatusChanged += new CSourceControler.CDM2EncodageStatusChangedHandler(newControler_CDM2EncodageStatusChanged);
                        newControler.CDM2ServerStatusChanged += new CSourceControler.CDM2ServerStatusChangedHandler(newControler_CDM2ServerStatusChanged);
                        newControler.RecorderStateChanged += new CSourceControler.RecorderStateChangedHandler(newControler_RecorderStateChanged);
                        newControler.SourceItemConnectionChanged += new CSourceControler.SourceItemConnectionChangedHandler(newControler_SourceItemConnectionChanged);
                        newControler.SourceItemUpdated += new CSourceControler.SourceItemUpdatedHandler(newControler_SourceItemUpdated);
                        newControler.SourceItemWarningChanged += new CSourceControler.SourceItemWarningChangedHandler(newControler_SourceItemWarningChanged);
                        newControler.ClipGrowingWithoutOut += new CSourceControler.ClipGrowingWithoutOutHandler(newControler_ClipGrowingWithoutOut);
                        newControler.ClipIngestingFinished += new CSourceControler.ClipIngestingFinishedHandler(newControler_ClipIngestingFinished);
                        newControler.ClipNotOnDiskCreated += new CSourceControler.ClipNotOnDiskCreatedHandler(newControler_ClipNotOnDiskCreated);

                        m_SourceControlerList.Add(newControler);

                        if (isEmpty)
                        {
                            // the linked-source handler may add the same items from the UI thread meanwhile
                            lock (m_blockDictionary)
                            {
                                // Each item is appended, and a block list is created only for an
                                // ID without one, so blocks already stored for that ID survive.
                                foreach (SourceCtrlSourceItem _srcItem in newControler.CurrentSourceItems)
                                {
                                    m_SourceItemList.Add(_srcItem);

                                    if (!m_blockDictionary.ContainsKey(_srcItem.ID))
                                        m_blockDictionary.Add(_srcItem.ID, new List<Block>());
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
        /// Adds each current item of the controller that SourceItemList does not already contain,
        /// giving it an empty block list if its ID has none.
        /// </summary>
        void newControler_LinkedSourceChanged(CSourceControler _SourceItem)
        {
            try
            {
                // Raised on the UI thread while SetSourceControler (InitGrid thread) may still fill the
                // same lists.
                lock (m_blockDictionary)
                {
                    if (_SourceItem.CurrentSourceItems != null)
                    {
                        for (int i = 0; i < _SourceItem.CurrentSourceItems.Count; i++)
                        {
                            if (!m_SourceItemList.Contains(_SourceItem.CurrentSourceItems[i]))
                            {
                                m_SourceItemList.Add(_SourceItem.CurrentSourceItems[i]);
                                if (!m_blockDictionary.ContainsKey(_SourceItem.CurrentSourceItems[i].ID))
                                    m_blockDictionary.Add(_SourceItem.CurrentSourceItems[i].ID, new List<Block>());
                            }
                        }
                    }
                }

                // Stopping and restarting resets the 1000 ms countdown, so the grid refresh and
                // data request in the tick wait until changes stop arriving for a second. Before
                // WakeUp the timer is null and no refresh is scheduled.
                if (m_TimerRefreshLinkedSource != null)
                {
                    if (m_TimerRefreshLinkedSource.Enabled)
                    {
                        m_TimerRefreshLinkedSource.Stop();
                    }

                    m_TimerRefreshLinkedSource.Start();
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Detaches this model from every controller, unlinks and disposes each one, then empties
        /// the controller list and SourceItemList; BlockDictionary is left as it is. Callers take
        /// the controller-list lock first. If any step throws, the loop ends, the exception is
        /// logged and the list keeps all its controllers.
        /// </summary>
        public void CloseListOfSourceControler()
        {
            try
            {
                if (m_SourceControlerList.Count > 0)
                {
                    for (int i = 0; i < m_SourceControlerList.Count; i++)
                    {
                        #region Unregister event

                        // Removal works with a new delegate because delegates to the same method
                        // on the same instance compare equal.
                        m_SourceControlerList[i].LinkedSourceChanged -= new CSourceControler.LinkedSourceChangedHandler(newControler_LinkedSourceChanged);

                        m_SourceControlerList[i].RecorderInfoChanged -= new CSourceControler.RecorderInfoChangedHandler(newControler_RecorderInfoChanged);
                        m_SourceControlerList[i].CDM2EncodageStatusChanged -= new CSourceControler.CDM2EncodageStatusChangedHandler(newControler_CDM2EncodageStatusChanged);
                        m_SourceControlerList[i].CDM2ServerStatusChanged -= new CSourceControler.CDM2ServerStatusChangedHandler(newControler_CDM2ServerStatusChanged);
                        m_SourceControlerList[i].RecorderStateChanged -= new CSourceControler.RecorderStateChangedHandler(newControler_RecorderStateChanged);
                        m_SourceControlerList[i].SourceItemConnectionChanged -= new CSourceControler.SourceItemConnectionChangedHandler(newControler_SourceItemConnectionChanged);
                        m_SourceControlerList[i].SourceItemUpdated -= new CSourceControler.SourceItemUpdatedHandler(newControler_SourceItemUpdated);
                        m_SourceControlerList[i].SourceItemWarningChanged -= new CSourceControler.SourceItemWarningChangedHandler(newControler_SourceItemWarningChanged);
                        m_SourceControlerList[i].ClipGrowingWithoutOut -= new CSourceControler.ClipGrowingWithoutOutHandler(newControler_ClipGrowingWithoutOut);
                        m_SourceControlerList[i].ClipIngestingFinished -= new CSourceControler.ClipIngestingFinishedHandler(newControler_ClipIngestingFinished);
                        m_SourceControlerList[i].ClipNotOnDiskCreated -= new CSourceControler.ClipNotOnDiskCreatedHandler(newControler_ClipNotOnDiskCreated);
                        #endregion

                        m_SourceControlerList[i].UnLink();
                        m_SourceControlerList[i].Dispose();
                    }

                    m_SourceControlerList.Clear();
                    m_SourceItemList.Clear();
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Copies the warning, stream status and online state from the reported item onto the item
        /// with the same ID in each ingest of the view. It then asks for a deferred status rebuild,
        /// which reads the warning and online values.
        /// </summary>
        void newControler_SourceItemWarningChanged(SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    int j;
                    SourceCtrlSourceItem newSourceItem;
                    foreach (CIngest _ingestItem in m_view.IngestList)
                    {
                        for (j = 0; j < _ingestItem.SourceController.CurrentSourceItems.Count; j++)
                        {
                            newSourceItem = _ingestItem.SourceController.CurrentSourceItems[j];
                            if (newSourceItem.ID == _SourceItem.ID)
                            {
                                _ingestItem.SourceController.CurrentSourceItems[j].Warning.Value = _SourceItem.Warning.Value;
                                _ingestItem.SourceController.CurrentSourceItems[j].StreamStatus.Value = _SourceItem.StreamStatus.Value;
                                _ingestItem.SourceController.CurrentSourceItems[j].Online.Value = _SourceItem.Online.Value;
                                // Only the first matching item in each ingest is updated.
                                break;
                            }
                        }
                    }
                }

                RefreshStatus();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Leaves all work to the deferred status rebuild, which reads the online state from the
        /// items of the view's ingest controllers.
        /// </summary>
        void newControler_SourceItemConnectionChanged(SourceCtrlSourceItem _SourceItem, bool _Available)
        {
            try
            {
                RefreshStatus();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Unlike the status handlers, this one does not defer: it has the view's controller
        /// refresh everything at once for each updated item.
        /// </summary>
        void newControler_SourceItemUpdated(SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                //on regarde si le changement devra être aussi répercuté à l'horraire
                //:encodeur CD ou recodeuse ou D20.
                m_view.m_controller.RefreshAll(true);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Runs the status tick directly and synchronously instead of through RefreshStatus;
        /// because the tick stops the status timer, a pending deferred rebuild is cancelled.
        /// </summary>
        void newControler_RecorderInfoChanged(SourceCtrlSourceItem _SourceItem, Source _Source)
        {
            try
            {
                m_TimerRefreshStatus_Tick(null, null);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Keeps the last state per item name for GetData, then defers a status rebuild; the
        /// rebuild itself asks the controllers for VTR states rather than using this dictionary.
        /// </summary>
        void newControler_RecorderStateChanged(StateRecorder _State, SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                if (m_LatestStates.ContainsKey(_SourceItem.Name))
                {
                    m_LatestStates[_SourceItem.Name] = _State;
                }
                else
                {
                    m_LatestStates.Add(_SourceItem.Name, _State);
                }

                RefreshStatus();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Follows the warning handler's pattern: the server status goes to the first item with the
        /// given ID in each ingest, and a deferred rebuild turns it into messages.
        /// </summary>
        void newControler_CDM2ServerStatusChanged(int _SourceItemID, Cdm2SrvStatus _Status)
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    int j;
                    SourceCtrlSourceItem newSourceItem;
                    foreach (CIngest _ingestItem in m_view.IngestList)
                    {
                        for (j = 0; j < _ingestItem.SourceController.CurrentSourceItems.Count; j++)
                        {
                            newSourceItem = _ingestItem.SourceController.CurrentSourceItems[j];
                            if (newSourceItem.ID == _SourceItemID)
                            {
                                _ingestItem.SourceController.CurrentSourceItems[j].Cdm2SrvStatus.Value = _Status;
                                break;
                            }
                        }
                    }
                }
                RefreshStatus();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Encoder status is copied the same way; the rebuild reads it to set the active or
        /// inactive bits and the abort and dummy messages.
        /// </summary>
        void newControler_CDM2EncodageStatusChanged(int _SourceItemID, Cdm2EncStatus _Status)
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    int j;
                    SourceCtrlSourceItem newSourceItem;
                    foreach (CIngest _ingestItem in m_view.IngestList)
                    {
                        for (j = 0; j < _ingestItem.SourceController.CurrentSourceItems.Count; j++)
                        {
                            newSourceItem = _ingestItem.SourceController.CurrentSourceItems[j];
                            if (newSourceItem.ID == _SourceItemID)
                            {
                                _ingestItem.SourceController.CurrentSourceItems[j].Cdm2EncStatus.Value = _Status;
                                break;

                            }
                        }
                    }
                }
                RefreshStatus();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// This handler and the two clip handlers below do the same three things: assign tracks in
        /// the engine and refresh its status from a snapshot array of the ingest list, then refresh
        /// the recorder filter.
        /// </summary>
        void newControler_ClipNotOnDiskCreated(SourceCtrlSourceItem _SourceItem, AssetItem _AssetItem)
        {
            try
            {
                m_view.EngineController.SetTrack(m_view.IngestList.ToArray(), false);
                m_view.EngineController.RefreshStatus(m_view.IngestList.ToArray(), false);
                m_view.m_controller.RefreshRecorderFilter();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        void newControler_ClipIngestingFinished(SourceCtrlSourceItem _SourceItem, Asset _AssetItem)
        {
            try
            {
                m_view.EngineController.SetTrack(m_view.IngestList.ToArray(), false);
                m_view.EngineController.RefreshStatus(m_view.IngestList.ToArray(), false);
                m_view.m_controller.RefreshRecorderFilter();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        void newControler_ClipGrowingWithoutOut(SourceCtrlSourceItem _SourceItem, Asset _AssetItem)
        {
            try
            {
                m_view.EngineController.SetTrack(m_view.IngestList.ToArray(), false);
                m_view.EngineController.RefreshStatus(m_view.IngestList.ToArray(), false);
                m_view.m_controller.RefreshRecorderFilter();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Requests a status rebuild on the next tick of the status timer instead of running it
        /// now.
        /// </summary>
        public void RefreshStatus()
        {
            try
            {
                DateTime debut = DateTime.Now;

                //On lance le timer qui va s'occuper du refreshStatus.
                if (m_TimerRefreshStatus.Enabled == false)
                {
                    // Start is handed to StaticMatrixFunction.DoBeginInvoke as a delegate rather
                    // than called directly; while the timer runs, further requests are absorbed by
                    // the pending tick.
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_TimerRefreshStatus.Start));
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Stops itself first so that it fires once per restart. It then defers a status rebuild,
        /// redraws the grid and issues a data request that covers the items just linked.
        /// </summary>
        void m_TimerRefreshLinkedSource_Tick(object sender, System.EventArgs e)
        {
            try
            {
                m_TimerRefreshLinkedSource.Stop();
                RefreshStatus();
                m_view.RefreshGrid();
                AskForData();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Rebuilds the SourceItemStatus of every source item of every ingest in the view from the
        /// controllers' current values, then passes the view a flag telling whether any item has a
        /// warning. Status is a byte of flags kept between ticks: each section sets or clears only
        /// its own bits, so any bit a section does not touch keeps its previous value.
        /// </summary>
        void m_TimerRefreshStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                #region Intit, rid of timer and refresh RecorderFilter
                // Stopping first makes each start yield one tick, whether the tick comes from the
                // timer or from a direct call.
                m_TimerRefreshStatus.Stop();
                m_view.m_controller.RefreshRecorderFilter();

                #endregion
                #region init local variables
                bool oneTrackHasWarning = false;
                IngestObject.CIngest ingestItem;
                List<IngestObject.CIngest> ingestList = m_view.IngestList;
                #endregion
                if (ingestList != null)//on a un ingest donc il y a des sources controleurs associés
                {
                    for (int i = 0; i < ingestList.Count; i++)
                    {
                        ingestItem = ingestList[i];
                        for (int j = 0; j < ingestItem.SourceController.CurrentSourceItems.Count; j++)//on va mettre à jour nos sourceitemstatus
                        {
                            #region Definition de group, de Status
                            // Since j grows by one and at most one entry is added per step,
                            // StatusList always has an entry for index j after this check.
                            if (ingestItem.StatusList.Count <= j)//il n'y pas encore de sourceitemstatus pour cette source on lui en créé 1 qui pointe sur la même sourceitem
                            {
                                ingestItem.StatusList.Add(new IngestObject.SourceItemStatus());
                            }
                            #region Sync Source detection
                            //If first source, check database for MSListID
                            // or the GetList() returns null
                            if (j == 0) 
                            {
                                // Only the first item of an ingest gets sync information: a null
                                // MSListID clears IsSync, and any value sets it and becomes the
                                // Group. The sync fields of the other items are not touched here.
                                if (ingestItem.SourceController.CurrentSource.MSListID.IsNull)
                                {
                                    ingestItem.StatusList[j].IsSync = false;
                                }
                                else
                                {
                                    ingestItem.StatusList[j].IsSync = true;
                                    ingestItem.StatusList[j].Group = ingestItem.SourceController.CurrentSource.MSListID.Value;
                                }
                            }
                            #endregion

                            // Messages are rebuilt from scratch on each tick, so a condition that
                            // has cleared drops its message.
                            if (ingestItem.StatusList[j].Message == null)
                            {
                                ingestItem.StatusList[j].Message = new List<string>();
                            }
                            else
                            {
                                ingestItem.StatusList[j].Message.Clear();//frais pour reconstruire la liste
                            }

                            // Any warning flag sets the Warning bit and adds one message per
                            // recognised flag; with no flag, the 0xfb mask clears the bit worth 4.
                            // Example: LOWCAPACITY together with OFFLINE adds 'Not Enough
                            // Capacity' and 'Recorder is Offline'.
                            if (ingestItem.SourceController.CurrentSourceItems[j].Warning.Value != SourceItemWarning.NONE)
                            {
                                oneTrackHasWarning = true;
                                ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Warning);//arrive dans un deuxième temps
                                
                                if ((ingestItem.SourceController.CurrentSourceItems[j].Warning.Value & SourceItemWarning.LOWCAPACITY) == SourceItemWarning.LOWCAPACITY)
                                    ingestItem.StatusList[j].Message.Add("Not Enough Capacity");

                                if ((ingestItem.SourceController.CurrentSourceItems[j].Warning.Value & SourceItemWarning.NORECORDER) == SourceItemWarning.NORECORDER)
                                    ingestItem.StatusList[j].Message.Add("Recorder is Not Started");

                                if ((ingestItem.SourceController.CurrentSourceItems[j].Warning.Value & SourceItemWarning.OFFLINE) == SourceItemWarning.OFFLINE)
                                    ingestItem.StatusList[j].Message.Add("Recorder is Offline");

                                if ((ingestItem.SourceController.CurrentSourceItems[j].Warning.Value & SourceItemWarning.NO_TARGET) == SourceItemWarning.NO_TARGET)
                                    ingestItem.StatusList[j].Message.Add("Default Stream Target XMLUnit is Offline");
                            }
                            else //si pas de warnings
                            {
                                ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfb);//retire LeWarning   
                            }
                            #endregion
                            #region Statut des Recorders
                            //s'il s'agit d'un encodeur CD2

                            if (ingestItem.SourceController.CurrentSourceItems[j].Type.Value == SourceItemType.Cdm2Enc)
                            {
                                // For CDM2 encoders only REC counts as active: it sets Active and
                                // the 0xfd mask clears the bit worth 2. Any other status sets
                                // Inactive and the 0xfe mask clears the bit worth 1, while abort,
                                // dummy, missing-server and busy states add messages.
                                switch (ingestItem.SourceController.CurrentSourceItems[j].Cdm2EncStatus.Value)
                                {//on peut pour pouvoir enregistrer dans l'inspecteur devoir arrêter l'encodeur c'est donc en rouge
                                    case Cdm2EncStatus.REC:
                                        ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Active);
                                        ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfd);
                                        break;
                                    default:
                                        ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Inactive);
                                        ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfe);
                                        //no cdm server 
                                        switch (ingestItem.SourceController.CurrentSourceItems[j].Cdm2EncStatus.Value)
                                        {
                                            case Cdm2EncStatus.ABORT:
                                                ingestItem.StatusList[j].Message.Add("Cdm encode Abort");
                                                break;
                                            case Cdm2EncStatus.DUMMY:
                                                ingestItem.StatusList[j].Message.Add("Dummy");//on ne sait pas ce que ça veut dire
                                                break;
                                        }
                                        switch (ingestItem.SourceController.CurrentSourceItems[j].Cdm2SrvStatus.Value)
                                        {
                                            case Cdm2SrvStatus.NONE:
                                                ingestItem.StatusList[j].Message.Add("No Cdm2Srv");
                                                break;
                                            case Cdm2SrvStatus.BUSY:
                                                ingestItem.StatusList[j].Message.Add("Busy");
                                                break;//plus d'info on ne géré pas comme les recorders
                                        }
                                        break;
                                }
                            }
                            //si on geree un magnéto... 
                            else if (ingestItem.SourceController.CurrentSourceItems[j].Type.Value == SourceItemType.VTR)
                            {
                                // The VTR state is asked from the ingest's controller on each
                                // tick. RECORDING sets Active and clears the bit worth 2; other
                                // states set Inactive and clear the bit worth 1, and ERROR or IDLE
                                // add a message.
                                StateRecorder state = ingestItem.SourceController.GetRecorderStatus(ingestItem.SourceController.CurrentSourceItems[j]);
                                if (state == StateRecorder.RECORDING)
                                {
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Active);
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfd);
                                }
                                else
                                {
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Inactive);
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfe);

                                    switch (state)
                                    {
                                        case StateRecorder.ERROR:
                                            ingestItem.StatusList[j].Message.Add("Error on Recorder status");
                                            break;
                                        case StateRecorder.IDLE:
                                            ingestItem.StatusList[j].Message.Add("Recorder is Idle");
                                            break;
                                    }
                                }
                            }
                            //si c'est le client on va indiquer si le ToP refléter dans Online (s'il est sa tâche est le lecteur MXF)
                            else if (ingestItem.SourceController.CurrentSourceItems[j].Type.Value == SourceItemType.MxfFileReader)//c'est le client en pratique
                            {
                                // MXF file readers are judged by Online alone: ONLINE sets
                                // Available and clears the bit worth 2, and anything else sets
                                // Unavailable and clears the bit worth 1. Items of other types
                                // keep their previous recorder bits.
                                if (ingestItem.SourceController.CurrentSourceItems[j].Online.Value == OnlineStatus.ONLINE)
                                {
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Available);
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfd);
                                }
                                else
                                {
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Unavailable);
                                    ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xfe);
                                }
                            }

                            #endregion
                            #region Disconnectable ? - Connection ? Surchargent cet état
                            //si on est déconnectable
                            if (ingestItem.SourceController.CurrentSourceItems[j].Online.Value == OnlineStatus.DISCONNECTABLE)
                            {
                                // A DISCONNECTABLE item gets exactly 0x8, so every bit set above,
                                // the warning bit included, is discarded for it; its warning
                                // messages and the view's warning flag remain. Any other item sets
                                // Connected, and the 0xf7 mask clears the bit worth 8.
                                ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)0x8;
                            }
                            else// pas cas particulier déconnectable.
                            {
                                ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status | (byte)IngestObject.SourceItemState.Connected);
                                ingestItem.StatusList[j].Status = (IngestObject.SourceItemState)((byte)ingestItem.StatusList[j].Status & 0xf7);//le reste on met le drapeau deconnecté
                            }
                            #endregion

                        }
                    }
                }
                // The view gets the warning flag and its redraw request even when the ingest list
                // is null, in which case the flag is false.
                this.m_view.OneTrackHasWarning = oneTrackHasWarning;
                this.m_view.RefreshStatus();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }


        /// <summary>
        /// The plugin index is rebuilt before the data request goes out; the status rebuild is
        /// deferred while the grid is redrawn at once.
        /// </summary>
        public void ForceRefresh()
        {
            try
            {
                m_pluginIngest.ForceRefreshIndex();
                AskForData();
                RefreshStatus();
                m_view.RefreshGrid();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }


        /// <summary>
        /// Works like ForceRefresh up to the data request, then has the engine reload clips for a
        /// snapshot of the ingest list; the ingest count is logged before and after.
        /// </summary>
        public void ForceRefreshClip()
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "Ingest list count avant refreshClip: "+m_view.IngestList.Count);
                m_pluginIngest.ForceRefreshIndex();
                AskForData();
                m_view.EngineController.RefreshClips(m_view.IngestList.ToArray());
                CLog.Log.AddLog(m_LogType, "Ingest list count après refreshClip: "+m_view.IngestList.Count);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Command 1 is the 'Refresh Status' command that GetData registers; any other command
        /// number is ignored.
        /// </summary>
        public void ExecuteCommand(Int32 _IDSession, ICommand _Command)
        {
            try
            {
                if (_Command.NumCommand == 1)
                { //On met juste à jour
                    RefreshStatus();
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Adds one list to the list argument, with a channel-name column and a status column, the
        /// refresh command 1, and one row per entry of m_LatestStates.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                List myList = new List(0, "Last Recorder Status");
                myList.AddColumn("Channel Name");
                myList.AddColumn("Status");
                myList.AddCommand(1, "Refresh Status");
                foreach (KeyValuePair<string, StateRecorder> items in m_LatestStates)
                {
                    myList.AddRow(new string[]{items.Key, items.Value.ToString()});
                }
                _List.AddList(myList);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Fixed name reported through IMonitorable.
        /// </summary>
        public string GetName()
        {
            return "IngestModel";
        }
        #endregion
    }
}
