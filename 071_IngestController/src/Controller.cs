/*
 * Connects the ingest scheduler view to its model. It opens, wires, places and closes the
 * new-ingest form, and on save it stores the ingest and then deletes any queued clip rows. It
 * handles the go-to-now and lock-now-line buttons. It turns the display-option and category menus
 * into track and sub-track filters on the view's engine controller. It builds the text shown at
 * the five positions of each block from user settings. The form instance (m_frmNewIngest) and the
 * queued deletions (m_blocksToDelete) are shared across these paths. The expected call order is
 * constructor, WakeUp before the view opens, Sleep before it closes, and Dispose last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORVOLINMessageBox;
using IngestObject;
using IngestEngine;
using UserManager;
using RenlaNix;
using IpdDataObject;
using SourceControler;
using IpdUtilities;
using CIpRemoteDb;
using ChannelManager;
using KeywordOperations;
using XFileManager;
using Settings;
using System.Drawing;
using System.Data.SqlClient;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Clip = IpdDataObject.Clip;
namespace IngestController
{
    partial class Controller
    {
        #region Member

        /// <summary>
        /// Selected blocks list: created in the constructor and in WakeUp, and set to null by Sleep
        /// and Dispose, so code that reads it must cope with null between Sleep and the next
        /// WakeUp.
        /// </summary>
        private List<CBlock> m_lastSelectedBlocks;
        /// <summary>
        /// Starts at -1 before any track has been stored; the sub-track field below uses the same
        /// start value.
        /// </summary>
        private int m_lastSelectedTrack = -1;
        private int m_lastSelectedSubTrack = -1;
        private TleTrackInstance m_lastTrackInstance = new TleTrackInstance();
        /// <summary>
        /// Field initializer: the time code type is read once from the status polling client's SDTI
        /// TC-in when the controller is built, before the constructor body runs.
        /// </summary>
        private CIPRemoteConstants.TC_TYPE m_type = StatusPollingII.StatusPollingClient.GetSDTITcIn().Type;
        FrmIngestProperties m_frmIngestProperties;
        private FrmNewIngest m_frmNewIngest;
        /// <summary>
        /// Clip row numbers to delete after the next save of the new-ingest form; null means
        /// nothing is pending. WakeUp sets it to an empty list, and both a successful save and a
        /// cancelled form reset it to null.
        /// </summary>
        private List<int> m_blocksToDelete = null;
        private IngestObject.CBlock m_blockToPaste = null;
        private IngestObject.CBlock m_blockToCut = null;
        /// <summary>
        /// Clip manager owned by this controller: created in the constructor with the view as its
        /// parent and disposed in Dispose.
        /// </summary>
        private IPClipManager.CIPClipManager m_ClipManager;
        private FrmIngestScheduler m_view;
        private IngestModel m_model;
        #endregion

        /// <summary>
        /// Gets or sets the new ingest form
        /// </summary>
        public FrmNewIngest NewIngestForm
        {
            get { return m_frmNewIngest; }
            set { m_frmNewIngest = value; }
        }
        #region Constructor / Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_view"></param>
        /// <param name="_model"></param>
        public Controller(FrmIngestScheduler _view, IngestModel _model)
        {
            this.m_view = _view;
            this.m_model = _model;
            // The clip manager gets the view as its first argument, so a view must be supplied
            // before the controller is built.
            this.m_ClipManager = new IPClipManager.CIPClipManager(this.m_view, "IngestScheduler", "");
            // Only the selection list is created here; m_blocksToDelete stays null until WakeUp
            // runs.
            this.m_lastSelectedBlocks = new List<CBlock>();
        }
        /// <summary>
        /// Dispose member when is a not use anymore
        /// </summary>
        public void Dispose()
        {
            // Each cleanup stage for the two forms has its own try, so a failure while unhooking
            // one form is logged and does not stop the model and clip manager from being disposed.
            try
            {
                this.m_lastSelectedBlocks = null;
                this.m_blocksToDelete = null;
                try
                {
                    if (this.m_frmNewIngest != null)
                    {
                        // Removing a freshly built delegate works because delegate removal matches
                        // on target and method, so the four handlers added in OpenNewIngest are
                        // the ones detached.
                        this.m_frmNewIngest.FormClosed -= new FormClosedEventHandler(m_frmNewIngest_FormClosed);
                        this.m_frmNewIngest.eCategoryListChanged -= new EventHandler(m_frmNewIngest_eCategoryListChanged);
                        this.m_frmNewIngest.eSave -= new FrmNewIngest.NewIngestHandler(m_frmNewIngest_eSave);
                        this.m_frmNewIngest.Resize -= new EventHandler(m_frmNewIngest_Resize);

                        // The form is released here but not closed.
                        this.m_frmNewIngest = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                try
                {
                    // The properties form gets the same treatment: its FormClosed handler is
                    // detached before the reference is dropped.
                    if (this.m_frmIngestProperties != null)
                    {
                        this.m_frmIngestProperties.FormClosed -= new FormClosedEventHandler(m_frmIngestProperties_FormClosed);

                        this.m_frmIngestProperties = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                this.m_view = null;
                // The model and clip manager are disposed before their fields are set to null, so
                // the controller does not keep references to disposed objects.
                this.m_model.Dispose();
                this.m_model = null;
                this.m_ClipManager.Dispose();
                this.m_ClipManager = null;

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Call before closing the view
        /// </summary>
        public void Sleep()
        {
            try
            {
                // Drops the working lists so they are not held while the view is closed; WakeUp
                // builds new ones.
                this.m_lastSelectedBlocks = null;
                this.m_blocksToDelete = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Call before opening the view
        /// </summary>
        public void WakeUp()
        {
            try
            {
                // Fresh empty lists, so neither the old selection nor deletions queued before the
                // view was closed carry over into the reopened view.
                this.m_lastSelectedBlocks = new List<CBlock>();
                this.m_blocksToDelete = new List<int>();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region FrmNewIngest

        /// <summary>
        /// BtNewSchedule clickEvent : Open FrmNewIngest
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btNewSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one new-ingest form is kept. The old one is closed while its FormClosed
                // handler is still attached, so that handler can detach its events before the
                // field is replaced.
                if (this.m_frmNewIngest != null)
                {
                    this.m_frmNewIngest.Close();
                }

                // The tracks selected in the engine controller are passed to the form and also
                // feed the autoname source below.
                List<TleTrackInstance> m_change = this.m_view.EngineController.GetSelectedTracks();
                this.m_frmNewIngest = new FrmNewIngest(this.m_view.IngestList, m_change, false, false);
                Clip _Clip = new Clip();
                SourceCtrlSourceItem _Si = new SourceCtrlSourceItem();                
                // With no track selected, _Si stays a blank source item and the autoname is built
                // from an empty clip and that blank item.
                if (m_change.Count > 0)
                {
                    // Copies the serial number and number from the main source item (index 0) of
                    // the first selected track, forces the type to RECORDER and then loads the
                    // remaining fields from the database.
                    _Si.LsmSerialNum.Value = (int)this.m_view.IngestList[m_change[0].track].SourceController.CurrentSourceItems[0].LsmSerialNum;
                    _Si.Num.Value = (byte)this.m_view.IngestList[m_change[0].track].SourceController.CurrentSourceItems[0].Num;
                    _Si.Type.Value = CIPRemoteConstants.SourceItemType.RECORDER;
                    _Si.LoadFromDB(false);
                }

                // The autoname result is written into the form's clip name box before the form is
                // shown.
                this.m_frmNewIngest.SetTxtClipName(CAutoname.Instance().Autoname(_Clip, _Si, CAutoname.Autoname_Type.Clip));
                // The parameterless overload attaches the handlers to the new form and shows it.
                this.OpenNewIngest();

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles the closing of the new ingest form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void m_frmNewIngest_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                // A cancelled form triggers a forced clip refresh on the model and abandons the
                // queued deletions, so the blocks queued for deletion are kept.
                if (this.m_frmNewIngest.DialogResult == DialogResult.Cancel)
                {
                    this.m_model.ForceRefreshClip();
                    if (m_blocksToDelete != null)
                    {
                        this.m_blocksToDelete = null;
                    }
                }
                // Detaching all four handlers stops the closed form from calling into the
                // controller and lets the controller let go of it.
                if (this.m_frmNewIngest != null)
                {
                    this.m_frmNewIngest.FormClosed -= new FormClosedEventHandler(m_frmNewIngest_FormClosed);
                    this.m_frmNewIngest.eCategoryListChanged -= new EventHandler(m_frmNewIngest_eCategoryListChanged);
                    this.m_frmNewIngest.eSave -= new FrmNewIngest.NewIngestHandler(m_frmNewIngest_eSave);
                    this.m_frmNewIngest.Resize -= new EventHandler(m_frmNewIngest_Resize);
                    this.m_frmNewIngest = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Open the form m_frmNewIngest with new form
        /// </summary>
        /// <param name="_FrmNewIngest"></param>
        public void OpenNewIngest(FrmNewIngest _FrmNewIngest)
        {
            try
            {
                // An open form is closed first so that its handlers are detached. The form passed
                // in then takes its place and goes through the same opening path.
                if (this.m_frmNewIngest != null)
                {
                    this.m_frmNewIngest.Close();
                }
                this.m_frmNewIngest = _FrmNewIngest;
                this.OpenNewIngest();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Open the form m_frmNewIngest without creating a new object
        /// </summary>
        public void OpenNewIngest()
        {
            try
            {
                // Call this once for each form instance, after m_frmNewIngest is set. The matching
                // removals are in m_frmNewIngest_FormClosed and Dispose.
                this.m_frmNewIngest.FormClosed += new FormClosedEventHandler(m_frmNewIngest_FormClosed);
                this.m_frmNewIngest.eCategoryListChanged += new EventHandler(m_frmNewIngest_eCategoryListChanged);
                this.m_frmNewIngest.eSave += new FrmNewIngest.NewIngestHandler(m_frmNewIngest_eSave);
                this.m_frmNewIngest.Resize += new EventHandler(m_frmNewIngest_Resize);
                // The form is placed relative to the scheduler view before it is shown.
                ScreenManager.ScreenManager.SetFormLocation((Form)m_frmNewIngest, (Control)m_view);
                // The form is not shown directly: DoInvoke is given DoOpenNewIngest as the
                // delegate that does the showing.
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(DoOpenNewIngest));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Show the NewIngest form
        /// </summary>
        private void DoOpenNewIngest()
        {
            try
            {
                // Show(owner) displays the form modelessly with the view as its owner, so it stays
                // above the view and is minimized and closed along with it.
                this.m_frmNewIngest.Show(this.m_view);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// resize handler. Resize the form to be the same size as the main
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_frmNewIngest_Resize(object sender, EventArgs e)
        {
            try
            {
                // The form is placed again relative to the view after every resize.
                ScreenManager.ScreenManager.SetFormLocation((Form)m_frmNewIngest, (Control)m_view);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Inform that the user want to save the new ingest
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_frmNewIngest_eSave(object sender, FrmNewIngest.IngestArg e)
        {
            try
            {
                // The save runs first and the queued deletions run only after it; if SaveIngest
                // throws, the catch skips the deletions and the queue stays set.
                this.SaveIngest(e.IngestObject);
                this.DoDeletePendingBlocks();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Deletes each queued row through the source controller of the first entry in the ingest
        /// list, one call per row with a single-element list. For example, [3, 5] makes two calls,
        /// with [3] and then [5], both with false as the second argument. The queue is then set to
        /// null, so the same rows are not deleted twice.
        /// </summary>
        private void DoDeletePendingBlocks()
        {
            try
            {
                if (this.m_blocksToDelete != null)
                {
                    foreach (int _curRow in this.m_blocksToDelete)
                    {
                        List<int> _tmpList = new List<int>();
                        _tmpList.Add(_curRow);
                        this.m_view.IngestList[0].SourceController.DeleteClip(_tmpList, false);
                    }
                    this.m_blocksToDelete = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Inform that the user have modified the category list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_frmNewIngest_eCategoryListChanged(object sender, EventArgs e)
        {
            try
            {
                // The user changed the categories in the form, so the view rebuilds its category
                // menu to match.
                this.m_view.InitCategoryMenu();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Events Controls

        /// <summary>
        /// Go to current now position
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnGoToNow_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the engine controller's timeline to the current time.
                this.m_view.EngineController.GotoNow();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change lock now line check status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnLockLine_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // The sender is cast to the button type; any other sender makes the cast throw,
                // and the exception is logged.
                LorviDor.IpdButton _clicked = (LorviDor.IpdButton)sender;

                if (_clicked.Checked)
                {
                    // When checked, the engine locks the now line and the button shows a
                    // lime-to-green gradient. Unchecking unlocks it and restores the standard
                    // button colors.
                    this.m_view.EngineController.SetLockNowLine(true);

                    _clicked.ButtonColorFrom = System.Drawing.Color.LimeGreen;
                    _clicked.ButtonColorTo = Color.Green;
                    _clicked.Checked = true;

                }
                else
                {
                    this.m_view.EngineController.SetLockNowLine(false);

                    _clicked.ButtonColorFrom = IpdColors.IpdButtonBackColorFrom;
                    _clicked.ButtonColorTo = IpdColors.IpdButtonBackColorTo;
                    _clicked.Checked = false;

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion
        #region Display Filter

        /// <summary>
        /// Appyl selected filter to show or hide rec/str titles.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void menuDisplayOptions_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem _tsi = (ToolStripMenuItem)e.ClickedItem;
                // CheckOnClick is turned off so the check state changes only through the toggle
                // below, not automatically as well.
                _tsi.CheckOnClick = false;

                // The item's Tag must hold an EnumFilter value. The Categories entry is not
                // toggled here, because category choice is handled by
                // menuCategories_DropDownItemClicked.
                if (Controller.EnumFilter.Categories != (Controller.EnumFilter)_tsi.Tag)
                {
                    _tsi.Checked = !_tsi.Checked;
                    // After the toggle, the whole recorder filter is re-applied from the model's
                    // display options.
                    this.RefreshRecorderFilter();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Apply category filter
        /// </summary>	
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void menuCategories_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem _tsi = (ToolStripMenuItem)e.ClickedItem;
                _tsi.CheckOnClick = false;
                // Works like a radio group: the clicked item is checked and every other menu item
                // in the category drop-down is unchecked. Items that are not menu items, such as
                // separators, are skipped.
                _tsi.Checked = true;

                foreach (ToolStripItem _item in m_view.MenuCategory.DropDownItems)
                {
                    if (_item is ToolStripMenuItem)
                    {
                        ToolStripMenuItem ms = (ToolStripMenuItem)_item;
                        if (_item != _tsi)
                        {
                            ms.Checked = false;
                        }
                    }
                }

                // The display options are read again, their category filter is handed to the
                // model, new data is requested and the filter label on the view is updated.
                FrmIngestScheduler.CDisplayOption _display = this.m_model.GetDisplayOption();
                this.m_model.CategoriesList = _display.CategoryFilter;
                this.m_model.AskForData();
                this.m_view.SetCurrentSelectedFilerLabel(_display.ToString()); 
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns false when the storage matching the item's serial number is in the
        /// STORAGE_PARTITION_NONE state or when the item is offline, and true otherwise. If no row
        /// matches, _state keeps its NONE start value and the result is false. If several rows
        /// match, the last one read decides. A database exception is logged and leaves the result
        /// at true.
        /// </summary>
        private bool CheckSourceItemState(SourceCtrlSourceItem curSourceItem)
        {
            bool ret = true;
            CIPRemoteConstants.StorageState _state = CIPRemoteConstants.StorageState.STORAGE_PARTITION_NONE;
            try
            {

                CIpRemoteDb.CIpRemoteDb _cdb = null;
                SqlDataReader _sqlReader = null;
                try
                {
                    _cdb = new CIpRemoteDb.CIpRemoteDb("CheckSourceItem", m_LogType);

                    // The serial number is sent as the @1 parameter instead of being put into the
                    // SQL text.
                    string s = "Select State from Storage where SerialNumber = @1";
                    _cdb.Select(ref _sqlReader, s, curSourceItem.LsmSerialNum.Value);
                    if (_sqlReader != null)
                    {
                        while (_sqlReader.Read())
                        {
                            // The State column is read as a byte and cast to the storage state
                            // enum.
                            _state = (CIPRemoteConstants.StorageState)_sqlReader.GetByte(0);
                        }
                    }
                    if (_state == CIPRemoteConstants.StorageState.STORAGE_PARTITION_NONE || curSourceItem.Online.Value == CIPRemoteConstants.OnlineStatus.OFFLINE)
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(Controller.m_LogType, ex);
                }
                finally
                {
                    // The reader is closed before the database object is destroyed. This runs in
                    // finally, so it happens on both success and failure, and any error here is
                    // logged separately.
                    try
                    {
                        if (_sqlReader != null)
                        {
                            _sqlReader.Close();
                            _sqlReader = null;
                        }
                        if (_cdb != null)
                        {
                            _cdb.Destroy();

                            _cdb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(Controller.m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// <summary>
        /// Refresh Recorder display with the  DisplayApplication filter
        /// </summary>
        public void RefreshRecorderFilter()
        {
            // Sorts every source item into four lists: hidden tracks, hidden sub-tracks, and the
            // ForLT lists for items that pass every filter. The hidden lists go to FilterTrack and
            // FilterSubtrack with true, the others with false.
            List<int> _invisibleTrackList = new List<int>();
            List<int> _invisibleTrackListForLT = new List<int>();
            List<TleTrackInstance> _invisibleSubTrackList = new List<TleTrackInstance>();
            List<TleTrackInstance> _invisibleSubTrackListForLT = new List<TleTrackInstance>();
            List<int> _checkedTrack = null;

            bool _recHi = false;
            bool _strHi = false;
            bool _strLo = false;
            bool _recLo = false;
            bool _offChans = false;
            bool _selected = false;
            bool _mySchedule = false;
            bool _cdmii = false;
            try
            {
                // Takes one snapshot of the display options and uses it for every test below.
                FrmIngestScheduler.CDisplayOption _display = this.m_model.GetDisplayOption();
                _recLo = _display.DisplayRecLoRes;  
                _strHi = _display.DisplayStreamHiRes;
                _strLo = _display.DisplayStreamLoRes;
                _offChans = _display.DisplayOfflineChannels;
                _selected = _display.DisplaySelectedOnly;
                _mySchedule = _display.DisplayMySchedulesOnly;
                _cdmii = _display.DisplayCdmII;
                // The category filter is applied and data is requested on every refresh, before
                // the my-schedules flag is checked.
                this.m_model.CategoriesList = _display.CategoryFilter;
                this.m_model.AskForData();
                this.m_view.SetCurrentSelectedFilerLabel(_display.ToString()); 
                // A second data request is made only when the my-schedules-only flag differs from
                // the model's current value.
                if (this.m_model.MyScheduleOnly != _mySchedule)
                {
                    this.m_model.MyScheduleOnly = _mySchedule;
                    this.m_model.AskForData();
                }
                // The checked tracks are fetched only in selected-only mode. Otherwise
                // _checkedTrack stays null, and the _selected test in the second branch
                // short-circuits before Contains is called.
                if (_selected)
                {
                    _checkedTrack = this.m_view.EngineController.GetCheckedTracks();
                }

                if (this.m_view.IngestList != null)
                {
                    // i is the track index in the ingest list and j the source item index within
                    // that track. j == 0 is the main item and stands for the whole track; j > 0
                    // items are sub-tracks addressed as (i, j).
                    for (int i = 0; i < this.m_view.IngestList.Count; i++)
                    {
                        for (int j = 0; j < this.m_view.IngestList[i].SourceController.CurrentSourceItems.Count; j++)
                        {
                            // The branches below are tested in order and the first match wins. For
                            // example, sub-item (2,1) of type CHANNEL in DIRECT_SDI mode, under an
                            // online main item, with stream hi-res display off and no earlier
                            // match, lands in _invisibleSubTrackList. With stream hi-res on it
                            // falls through to _invisibleSubTrackListForLT.
                            SourceCtrlSourceItem _si = this.m_view.IngestList[i].SourceController.CurrentSourceItems[j];
                            //sub track of a main source that is not online must be invisible
                            if (!_offChans && j != 0 && ((IpdDataObject.SourceItem)this.m_view.IngestList[i].SourceController.CurrentSourceItems[0]).Online.Value != CIPRemoteConstants.OnlineStatus.ONLINE)
                            {
                                _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                            }
                            else if (_selected && !_checkedTrack.Contains((int)_si.CorrespondingSourceID))
                            {
                                //check whether channel must not be displayed as it is not selected.
                                if (j == 0)
                                {
                                    _invisibleTrackList.Add(i);
                                }
                                else
                                {
                                    _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                                }

                            }
                            else if (!_offChans && _si.Online.Value == CIPRemoteConstants.OnlineStatus.OFFLINE)
                            {
                                //check whether channel must not be displayed whether it is offline or online
                                if (j == 0)
                                {
                                    _invisibleTrackList.Add(i);
                                }
                                else
                                {
                                    _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                                }
                            }
                            else if (_si.Type.Value == CIPRemoteConstants.SourceItemType.CDMII && !_cdmii)
                            {
                                //CDM II info is displayed only if the CDM II filter is applied
                                if (j == 0)
                                {
                                    _invisibleTrackList.Add(i);
                                }
                                else
                                {
                                    _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                                }

                            }
                            else if (_si.Type.Value == CIPRemoteConstants.SourceItemType.RECORDER && _si.Mode.Value == CIPRemoteConstants.Mode.RECORD && !_recLo)
                            {
                                if (j == 0)
                                {
                                    _invisibleTrackList.Add(i);
                                }
                                else
                                {
                                    _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                                }
                            }
                            else if (_si.Type.Value == CIPRemoteConstants.SourceItemType.CHANNEL && _si.Mode.Value == CIPRemoteConstants.Mode.DIRECT_SDI && !_strHi)
                            {
                                if (j == 0)
                                {
                                    _invisibleTrackList.Add(i);
                                }
                                else
                                {
                                    _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                                }
                            }
                            else if (_si.Type.Value == CIPRemoteConstants.SourceItemType.CHANNEL && _si.Mode.Value != CIPRemoteConstants.Mode.DIRECT_SDI && !_strLo)
                            {
                                if (j == 0)
                                {
                                    _invisibleTrackList.Add(i);
                                }
                                else
                                {
                                    _invisibleSubTrackList.Add(new TleTrackInstance(i, j));
                                }
                            }
                            else if (j == 0)
                            {
                                _invisibleTrackListForLT.Add(i);
                            }
                            else
                            {
                                _invisibleSubTrackListForLT.Add(new TleTrackInstance(i, j));
                            }
                        }

                    }

                    bool _first = false;
                    bool _sec = false;
                    bool _third = false;
                    bool _fourth = false;

                    // All four filter calls run as separate statements, so each list is always
                    // applied; a redraw then follows only if at least one call returned true.
                    _first = this.m_view.EngineController.FilterTrack(_invisibleTrackList, true);
                    _sec = this.m_view.EngineController.FilterTrack(_invisibleTrackListForLT, false);
                    _third = this.m_view.EngineController.FilterSubtrack(_invisibleSubTrackList, true);
                    _fourth = this.m_view.EngineController.FilterSubtrack(_invisibleSubTrackListForLT, false);

                    if (_first || _sec || _third || _fourth)
                    {
                        this.m_view.EngineController.RedrawAfterFilter();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Used to recalculate display element in block. Called when changing the display setting
        /// </summary>
        public void RefreshDisplayEltInBlock()
        {
            try
            {
                // Walks every block in every block list of every ingest and recomputes its display
                // element from the current settings. BlockList holds lists of blocks, hence the
                // three nested loops.
                foreach (IngestObject.CIngest _ctrlIngest in this.m_view.IngestList)
                {
                    foreach (List<CBlock> _lstBlocks in _ctrlIngest.BlockList)
                    {
                        foreach (CBlock _curBlock in _lstBlocks)
                        {
                            _curBlock.DisplayElement = this.GetDisplayElement(_curBlock.IngestBlock, _curBlock.Status);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Get the CDisplayElement object to be memorized in the new clip
        /// </summary>
        /// <param name="_block">Clip for which we need the display information</param>
        /// <returns>Return the information to memorize</returns>
        private CBlock.SDisplayElement GetDisplayElement(Block _block, CBlock.BlockStatus _status)
        {
            // Starts from the default struct. If an exception occurs partway through, the
            // positions already filled are kept and the rest stay at their defaults.
            CBlock.SDisplayElement _display = default(CBlock.SDisplayElement);
            try
            {
                // Each of the five block positions reads its user setting through
                // GetUserSettingNoDB, casts the value to an InfoField, and resolves it for this
                // block and status.
                _display.TopLeft = this.GetInfoDisplayPosition((CSettingList.InfoField)UserManager.CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_TOP_LEFT).Value, _block, _status);
                _display.TopRight = this.GetInfoDisplayPosition((CSettingList.InfoField)UserManager.CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_TOP_RIGHT).Value, _block, _status);
                _display.Center = this.GetInfoDisplayPosition((CSettingList.InfoField)UserManager.CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CENTER).Value, _block, _status);
                _display.BottomLeft = this.GetInfoDisplayPosition((CSettingList.InfoField)UserManager.CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_BOTTOM_LEFT).Value, _block, _status);
                _display.BottomRight = this.GetInfoDisplayPosition((CSettingList.InfoField)UserManager.CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_BOTTOM_RIGHT).Value, _block, _status);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _display;
        }
        private CBlock.DisplayData GetInfoDisplayPosition(CSettingList.InfoField _posField, Block _curBlock, CBlock.BlockStatus _status)
        {
            // The default is an empty string. A field value outside the cases below, or an error
            // case that matches no branch, returns this default unchanged.
            CBlock.DisplayData _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
            try
            {
                switch (_posField)
                {
                    case CSettingList.InfoField.TITLE:
                        if (_curBlock.Asset.Value.Name.IsNull)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        }
                        else
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _curBlock.Asset.Value.Name.Value);
                        }
                        break;
                    case CSettingList.InfoField.DURATION:
                        // If the asset duration or the TC out is missing, the TC in is returned as
                        // an IN-typed value, or an empty string if the TC in is missing too.
                        // Otherwise the duration is converted to a TimeCode and formatted as a
                        // long duration string.
                        if (_curBlock.Asset.Value.TCDuration.IsNull || _curBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                        {
                            if (_curBlock.AssetItem.Value.AssetItemTodTCIn.IsNull)
                            {
                                _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                            }
                            else
                            {
                                _dispElt = new CBlock.DisplayData(CBlock.DisplayType.IN, _curBlock.AssetItem.Value.AssetItemTodTCIn.Value);
                            }
                        }
                        else
                        {
                            TimeCode _dur = new TimeCode();
                            _dur.SetIRQ((uint)_curBlock.Asset.Value.TCDuration.Value);
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _dur.ToLongDurationString());
                            _dur = null;
                        }
                        break;
                    case CSettingList.InfoField.ERROR_MESSAGE:
                        // No error gives an empty string. The ERROR_NBS error shows the asset
                        // item's last error text. Any other error shows "General Error" only when
                        // the block status is ERROR, and an empty string otherwise.
                        if (_curBlock.AssetItem.Value.HasError.Value == CIPRemoteConstants.AssetItemError.ERROR_NONE)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        }
                        else if (_curBlock.AssetItem.Value.HasError == CIPRemoteConstants.AssetItemError.ERROR_NBS)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _curBlock.AssetItem.Value.GetLastAssetItemError());
                        }
                        else if (_status == CBlock.BlockStatus.ERROR)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "General Error");
                        }
                        break;
                    case CSettingList.InfoField.IN:
                        if (_curBlock.AssetItem.Value.AssetItemTodTCIn.IsNull)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        }
                        else
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _curBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToString());
                        }
                        break;
                    case CSettingList.InfoField.OUT:
                        if (_curBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                        {
                            // A missing TC out gives an OUT-typed value with no text, while the
                            // other missing fields get an empty string.
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.OUT);
                        }
                        else
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _curBlock.AssetItem.Value.AssetItemTodTCOut.Value.ToString());
                        }
                        break;
                    case CSettingList.InfoField.CATEGORY:
                        if (_curBlock.Asset.Value.Category.IsNull)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        }
                        else
                        {
                            // The category name is loaded from the database by ID each time this
                            // field is resolved, which means once per block and per position
                            // showing the category.
                            Category _cat = new Category();
                            _cat.ID.Value = _curBlock.Asset.Value.Category.Value; 
                            _cat.LoadFromDB(false);
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _cat.Name.Value);
                        }
                        break;
                    case CSettingList.InfoField.OWNER:
                        if (_curBlock.AssetItem.Value.Owner.IsNull)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        }
                        else
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _curBlock.AssetItem.Value.Owner.Value);
                        }
                        break;
                    case CSettingList.InfoField.COMPOSITE_NAME:
                        // The composite name field always shows an empty string.
                        _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        break;
                    case CSettingList.InfoField.STORAGE:
                        // Presence is tested on LsmID, but the text shown is DisplayLsmKey.
                        if (_curBlock.AssetItem.Value.LsmID.IsNull)
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, "");
                        }
                        else
                        {
                            _dispElt = new CBlock.DisplayData(CBlock.DisplayType.STRING, _curBlock.AssetItem.Value.DisplayLsmKey.Value);

                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _dispElt;
        }
        #endregion
    }
}
