using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using CLog = Log.CLog;
using IngestEngine;
using JallaDex;
using Shortcut;
using CONST = Shortcut.CShortcutList.CONST;
using RenlaNix;
using PlayerControler;
using static RenlaNix.CUtilities;

namespace IngestController
{
    /// <summary>
    /// User control
    /// </summary>
    public partial class FrmIngestScheduler : UserControl, IpdInterfaces.IChildForm, IMessageFilter
    {
        #region class CDisplayOption
        /// <summary>
        /// Display option set
        /// </summary>
        public class CDisplayOption
        {
            /// <summary>
            /// Each display flag owns one bit, from 1 for recorder hi-res up to 128 for CDM II, so
            /// ToInt packs all eight flags into a value between 0 and 255 that Parse can unpack;
            /// GetLayout stores that number as a string.
            /// </summary>
            private static readonly int DISPLAY_OPTION_REC_HIRES = (int)1<<0;
            private static readonly int DISPLAY_OPTION_REC_LORES = (int)1<<1;
            private static readonly int DISPLAY_OPTION_STREAM_HIRES = (int)1<<2;
            private static readonly int DISPLAY_OPTION_STREAM_LORES = (int)1<<3;
            private static readonly int DISPLAY_OPTION_OFFLINE_CHANNELS = (int)1<<4;
            private static readonly int DISPLAY_OPTION_SELECTED_ONLY = (int)1<<5;
            private static readonly int DISPLAY_OPTION_MY_SCHEDULES_ONLY = (int)1<<6;
            private static readonly int DISPLAY_OPTION_CDMII = (int)1<<7;

            /// <summary>
            /// The capacity settings travel with the flags but are not part of ToInt or Parse, so
            /// they are not kept in the saved layout number.
            /// </summary>
            public int CapacityWarningValue = 0;
            public Settings.CSettingList.CapacityUnit CapacityUnit;

            /// <summary>
            /// The eight booleans map one-to-one onto the bit constants above; ToString reads only
            /// the offline, selected-only, recorder lo-res, the two stream flags and my-schedules,
            /// so DisplayRecHiRes and DisplayCdmII never change the label text.
            /// </summary>
            public bool DisplayRecHiRes;
            public bool DisplayRecLoRes;
            public bool DisplayStreamHiRes;
            public bool DisplayStreamLoRes;
            public bool DisplayOfflineChannels;
            public bool DisplaySelectedOnly;
            public bool DisplayMySchedulesOnly;
            public bool DisplayCdmII;

            /// <summary>
            /// Category IDs to filter on; null and empty both count as no category filter in
            /// ToString, and GetLayout saves this list separately as a semicolon-joined string.
            /// </summary>
            public List<int> CategoryFilter = null;

            /// <summary>
            /// Constructor
            /// </summary>
            public CDisplayOption() 
            {
                // Only recorder hi-res starts switched on; every other flag keeps the bool default
                // of false.
                DisplayRecHiRes = true;
            }

            /// <summary>
            /// ORs in the bit of each flag that is set. Example: DisplayRecHiRes,
            /// DisplayStreamHiRes and DisplayOfflineChannels set gives 1 | 4 | 16 = 21, and
            /// Parse(21) turns those same three flags back on.
            /// </summary>
            public int ToInt()
            {
                int _value = 0;

                if (DisplayRecHiRes) _value |= DISPLAY_OPTION_REC_HIRES;
                if (DisplayRecLoRes) _value |= DISPLAY_OPTION_REC_LORES;
                if (DisplayStreamHiRes) _value |= DISPLAY_OPTION_STREAM_HIRES;
                if (DisplayStreamLoRes) _value |= DISPLAY_OPTION_STREAM_LORES;
                if (DisplayOfflineChannels) _value |= DISPLAY_OPTION_OFFLINE_CHANNELS;
                if (DisplaySelectedOnly) _value |= DISPLAY_OPTION_SELECTED_ONLY;
                if (DisplayMySchedulesOnly) _value |= DISPLAY_OPTION_MY_SCHEDULES_ONLY;
                if (DisplayCdmII) _value |= DISPLAY_OPTION_CDMII;

                return _value;
            }

            /// <summary>
            /// ToString
            /// </summary>
            public string ToString()
            {
                // Builds the "Current display" label from three phrases: which recorders are
                // shown, which channel kinds are hidden, and the schedule filter; empty phrases
                // are left out of the joined text.
                string _rs = string.Empty;
                string _recorders = string.Empty;
                string _displayOffline = string.Empty;
                string _displayChannel = string.Empty;
                string _filterBySix = string.Empty;

                try
                {
                    _recorders = "Current display";
                    // One of these four branches always runs, so the recorder phrase is never
                    // empty and the result always begins with "Current display : " followed by it.
                    if (DisplayOfflineChannels && DisplaySelectedOnly)
                    {
                        _displayOffline = "Selected Online and Offline recorders";
                    }
                    else if (DisplayOfflineChannels)
                    {
                        _displayOffline = "All Online and Offline recorders";
                    }
                    else if (DisplaySelectedOnly)
                    {
                        _displayOffline = "Selected Online recorders";
                    }
                    else
                    {
                        _displayOffline = "All online recorders";
                    }

                    // Only the three channel kinds that can be hidden are compared; when all three
                    // are shown the phrase stays empty and is omitted. Example: RecLoRes and
                    // StreamHiRes on with StreamLoRes off gives "No Lores streams".
                    if(DisplayRecLoRes && DisplayStreamHiRes && DisplayStreamLoRes)
                    {
                        // All displayed => no message
                    }
                    else if (DisplayRecLoRes && DisplayStreamHiRes)
                    {
                        _displayChannel = "No Lores streams";
                    }
                    else if (DisplayStreamHiRes && DisplayStreamLoRes)
                    {
                        _displayChannel = "No Lores recorders";
                    }
                    else if (DisplayRecLoRes && DisplayStreamLoRes)
                    {
                        _displayChannel = "No Hires streams";
                    }
                    else if (DisplayRecLoRes)
                    {
                        _displayChannel = "No Hires streams + No Lores streams";
                    }
                    else if (DisplayStreamHiRes)
                    {
                        _displayChannel = "No Lores recorders + No Lores streams";
                    }
                    else if (DisplayStreamLoRes)
                    {
                        _displayChannel = "No Hires streams + No Lores recoders";
                    }
                    else
                    {
                        _displayChannel = "No Hires streams + No Lores recorders + No Lores streams";
                    }

                    // Example: MySchedulesOnly on with CategoryFilter holding {3} gives "My
                    // schedules + Selected category"; with MySchedulesOnly off and a null or empty
                    // filter the phrase stays empty.
                    if (DisplayMySchedulesOnly && (CategoryFilter != null) && (CategoryFilter.Count > 0))
                    {
                        _filterBySix = "My schedules + Selected category";
                    }
                    else if (DisplayMySchedulesOnly)
                    {
                        _filterBySix = "My schedules";
                    }
                    else if (CategoryFilter != null && CategoryFilter.Count > 0)
                    {
                        _filterBySix = "Selected category";
                    }
                    else
                    {
                         // Show all schedules
                    }

                    // Joins the non-empty phrases with " - ". Example: offline channels shown, not
                    // selected-only, all channel kinds shown and my schedules only gives "Current
                    // display : All Online and Offline recorders - My schedules" through the
                    // offline-plus-filter branch.
                    if (_displayOffline.Length > 0 && _displayChannel.Length > 0 && _filterBySix.Length > 0)
                    {
                        _rs = string.Format("{0} : {1} - {2} - {3}", _recorders, _displayOffline, _displayChannel, _filterBySix);
                         
                    }
                    else if (_displayOffline.Length > 0 && _displayChannel.Length > 0)
                    {
                        _rs = string.Format("{0} : {1} - {2}", _recorders, _displayOffline, _displayChannel);
                    }
                    else if (_displayOffline.Length > 0 && _filterBySix.Length > 0)
                    {
                        _rs = string.Format("{0} : {1} - {2}", _recorders, _displayOffline, _filterBySix);
                    }
                    else if (_displayChannel.Length > 0 && _filterBySix.Length > 0)
                    {
                       _rs = string.Format("{0} : {1} - {2}", _recorders, _displayChannel, _filterBySix);
                    }
                    else if (_displayOffline.Length > 0)
                    {
                        _rs = string.Format("{0} : {1}", _recorders, _displayOffline);
                    }
                    else if (_displayChannel.Length > 0)
                    {
                        _rs = string.Format("{0} : {1}", _recorders, _displayChannel);
                    }
                    else if (_filterBySix.Length > 0)
                    {
                        _rs = string.Format("{0} : {1}", _recorders, _filterBySix);
                    }
                }
                catch (Exception _e)
                {
                    // Any exception makes the label read the literal "ERROR"; nothing is logged
                    // here.
                    _rs = "ERROR";
                }

                return _rs;
            }

            /// <summary>
            /// Rebuilds the flags from a number written by ToInt. Because the constructor already
            /// turns DisplayRecHiRes on, the result has it set even when bit 0 is clear; the other
            /// seven flags come only from their bits, and CategoryFilter and the capacity fields
            /// stay at their defaults.
            /// </summary>
            public static CDisplayOption Parse(int _Value)
            {
                CDisplayOption displayOption = new CDisplayOption();

                // Each test masks out a single bit; for 21, binary 10101, the masks 1, 4 and 16
                // match while 2, 8, 32, 64 and 128 do not.
                if((_Value & DISPLAY_OPTION_REC_HIRES) == DISPLAY_OPTION_REC_HIRES)
                {
                    displayOption.DisplayRecHiRes = true;
                }

                if((_Value & DISPLAY_OPTION_REC_LORES) == DISPLAY_OPTION_REC_LORES)
                {
                    displayOption.DisplayRecLoRes = true;
                }

                if((_Value & DISPLAY_OPTION_STREAM_HIRES) == DISPLAY_OPTION_STREAM_HIRES)
                {
                    displayOption.DisplayStreamHiRes = true;
                }

                if((_Value & DISPLAY_OPTION_STREAM_LORES) == DISPLAY_OPTION_STREAM_LORES)
                {
                    displayOption.DisplayStreamLoRes = true;
                }

                if((_Value & DISPLAY_OPTION_OFFLINE_CHANNELS) == DISPLAY_OPTION_OFFLINE_CHANNELS)
                {
                    displayOption.DisplayOfflineChannels = true;
                }

                if((_Value & DISPLAY_OPTION_SELECTED_ONLY) == DISPLAY_OPTION_SELECTED_ONLY)
                {
                    displayOption.DisplaySelectedOnly = true;
                }

                if((_Value & DISPLAY_OPTION_MY_SCHEDULES_ONLY) == DISPLAY_OPTION_MY_SCHEDULES_ONLY)
                {
                    displayOption.DisplayMySchedulesOnly = true;
                }

                if((_Value & DISPLAY_OPTION_CDMII) == DISPLAY_OPTION_CDMII)
                {
                    displayOption.DisplayCdmII = true;
                }
                return displayOption;
            }
        }
        #endregion class CDisplayOption

        public enum Position : int
        {
            Unknown = -1,
            TopLeft = 0,
            TopRight = 1,
            Center = 2,
            BottomLeft = 3,
            BottomRight = 4,
        }

        /// <summary>
        /// Log category passed to every CLog call in this class and to the database helper opened
        /// in InitCategoryMenu.
        /// </summary>
        private int m_LogType = 17;
        
        /// <summary>
        /// Created in the constructor from this control and m_model; it receives the button, menu
        /// and engine events wired there and is disposed last in Dispose, because the handler
        /// removals before that still name its methods.
        /// </summary>
        internal Controller m_controller;

        /// <summary>
        /// The scheduler control's own engine controller, taken from scheduler.controller in the
        /// constructor; Dispose unhooks its events, disposes it and sets it to null.
        /// </summary>
        private IngestEngine.Controller m_engineController = null;
        public IngestEngine.Controller EngineController
        {
            get { return m_engineController; }
        }


        /// <summary>
        /// Built in the constructor with this control; SettingsUpdated, WakeUp, Sleep, GetLayout
        /// and InitLayout all go through it, and Dispose sets it to null, which btnRefresh_Click
        /// checks for.
        /// </summary>
        private IngestModel m_model;
        /// <summary>
        /// Created fresh on every WakeUp and disposed on Sleep without clearing the reference;
        /// Dispose only drops the reference.
        /// </summary>
        private ChannelManager.CChannelManager m_channelMgr;

        /// <summary>
        /// Created and set to auto-connect in the constructor; WorkingThread pumps the static
        /// CAVSP.DoWorkManageCommunication, and Dispose disposes this instance.
        /// </summary>
        private CAVSP.CAVSP m_AVSP = null;
        /// <summary>
        /// Background loop started by WakeUp, aborted by Sleep and stopped through CUtil.StopThread
        /// in Dispose.
        /// </summary>
        private Thread m_WorkingThread = null;

        /// <summary>
        /// Filled by DoInitGrid on a worker thread and emptied by ClearIngestList; while it is
        /// null, RefreshStatus does nothing.
        /// </summary>
        private List<IngestObject.CIngest> m_ingestList;
        public List<IngestObject.CIngest> IngestList
        {
            get { return m_ingestList; }
            set { m_ingestList = value; }
        }

        /// <summary>
        /// Set by Activate, cleared by DeActivate and only read back through IsActivated.
        /// </summary>
        private bool m_IsActivated = false;

        /// <summary>
        /// Passed to the engine with the ingest list on every RefreshStatus call.
        /// </summary>
        private bool m_OneTrackHasWarning = false;
        public bool OneTrackHasWarning 
        { 
            get { return m_OneTrackHasWarning; } 
            set { m_OneTrackHasWarning = value; } 
        }
        private bool m_lockNL = false;

        public ChannelManager.CChannelManager ChannelMgr
        {
            get { return m_channelMgr; }
        }

        /// <summary>
        /// Context menu helper built in the constructor over ContextMenuOnBlock, with the Send to
        /// and Backup to Near Line items handed to it separately.
        /// </summary>
        private IpdContextMenu.IngestSchedulerOnBlock m_IngestSchedulerOnBlock = null;
        public IngestEngine.IngestScheduler IngestScheduler
        {
            get { return scheduler; }
        }
        /// <summary>
        /// Reads the live check state of the Off-line Channels display menu item.
        /// </summary>
        public bool ShowOfflineTrack
        {
            get { return menuOffLine.Checked; }
        }

        /// <summary>
        /// Category filter read from a saved layout by InitLayout and held until the next WakeUp,
        /// which passes it to the model after rebuilding the category menu and then clears it, so
        /// it is applied once.
        /// </summary>
        private List<int> m_CategoryFilter = null;

        public IpdContextMenu.IngestSchedulerOnBlock IngestSchedulerOnBlockMenu
        {
            get { return m_IngestSchedulerOnBlock; }
            set { m_IngestSchedulerOnBlock = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmIngestScheduler()
        {
            try
            {
                // Must run first: every Tag assignment and handler hookup below uses controls that
                // it creates.
                InitializeComponent();

                // zoom_Click casts the clicked item's Tag back to ZoomLevel, so each zoom item
                // needs its ZoomLevel set here.
                this.zoom15Min.Tag = ZoomLevel.Zoom15Min;
                this.zoom30Min.Tag = ZoomLevel.Zoom30Min;
                this.zoom1hr.Tag = ZoomLevel.Zoom1H;
                this.zoom2hr.Tag = ZoomLevel.Zoom2H;
                this.zoom6hr.Tag = ZoomLevel.Zoom6H;
                this.zoom12hr.Tag = ZoomLevel.Zoom12H;
                this.zoom24hr.Tag = ZoomLevel.Zoom24H;
                this.zoom2Days.Tag = ZoomLevel.Zoom2Days;
                this.zoom1week.Tag = ZoomLevel.Zoom1Week;
                this.zoom1month.Tag = ZoomLevel.Zoom1Month;

                // Tags pair each timeline and block menu item with a
                // Controller.EnumContextMenuBlock value, and the ItemClicked handlers of both
                // menus are wired to the controller below; items for the same action in both menus
                // carry the same value.
                MINewSchedule.Tag = Controller.EnumContextMenuBlock.NewSchedule;
                MIGang.Tag = Controller.EnumContextMenuBlock.Gang;
                MIUngang.Tag = Controller.EnumContextMenuBlock.Ungang;
                MIImport.Tag = Controller.EnumContextMenuBlock.ImportIngestList;
                MIExport.Tag = Controller.EnumContextMenuBlock.ExportIngestList;
                MIStartIngest.Tag = Controller.EnumContextMenuBlock.StartIngest;
                MINewSchedule.Tag = Controller.EnumContextMenuBlock.NewSchedule;
                MISetTarget.Tag = Controller.EnumContextMenuBlock.SetTarget;

                menuItemNewSchedule.Tag = Controller.EnumContextMenuBlock.NewSchedule;
                menuItemEditSchedule.Tag = Controller.EnumContextMenuBlock.Edit;
                menuItemDeleteSchedule.Tag = Controller.EnumContextMenuBlock.Delete;
                menuItemStartNow.Tag = Controller.EnumContextMenuBlock.StartIngestNow;
                menuItemStopIngest.Tag = Controller.EnumContextMenuBlock.StopIngest;
                menuItemConvertToOneShot.Tag = Controller.EnumContextMenuBlock.ConverttoOneShot;
                menuItemRestartStream.Tag = Controller.EnumContextMenuBlock.RestartStream;
                menuItemKillStream.Tag = Controller.EnumContextMenuBlock.KillStream;
                menuItemPurge.Tag = Controller.EnumContextMenuBlock.PurgeConfiguration;
                menuItemGang.Tag = Controller.EnumContextMenuBlock.Gang;
                menuItemUngang.Tag = Controller.EnumContextMenuBlock.Ungang;
                menuItemPublish.Tag = Controller.EnumContextMenuBlock.Publish;
                menuItemSendTo.Tag = Controller.EnumContextMenuBlock.SendTo;
                menuItemBackupToNL.Tag = Controller.EnumContextMenuBlock.BackupToNL;
                menuItemImport.Tag = Controller.EnumContextMenuBlock.ImportIngestList;
                menuItemExport.Tag = Controller.EnumContextMenuBlock.ExportIngestList;
                menuItemCreateLog.Tag = Controller.EnumContextMenuBlock.CreateLogsheetFromAsset;
                menuItemLinkLog.Tag = Controller.EnumContextMenuBlock.LinkLogsheetToAsset;
                menuItemProp.Tag = Controller.EnumContextMenuBlock.ShowPropertiesWindow;

                // Display option items carry Controller.EnumFilter values for the controller's
                // DropDownItemClicked handlers wired below.
                this.menuLoRes.Tag = Controller.EnumFilter.CdmIILoRes;
                this.menuRecorder.Tag = Controller.EnumFilter.RecordersLoRes;
                this.menuStreamsHi.Tag = Controller.EnumFilter.StreamsHiRes;
                this.menuStreamsLo.Tag = Controller.EnumFilter.StreamsLoRes;
                this.menuOffLine.Tag = Controller.EnumFilter.OfflineChannels;
                this.menuSelected.Tag = Controller.EnumFilter.SelectedOnly;
                this.menuMySchedule.Tag = Controller.EnumFilter.MySchedulesOnly;
                this.menuCategories.Tag = Controller.EnumFilter.Categories;

                m_IngestSchedulerOnBlock = new IpdContextMenu.IngestSchedulerOnBlock(ContextMenuOnBlock.Container, this, RenlaNix.CIPRemoteConstants.GridElementType.IngestSchedulerOnbock, ContextMenuOnBlock, menuItemSendTo, menuItemBackupToNL);

                // The engine controller belongs to the designer-created scheduler, so it exists
                // only after InitializeComponent; the model needs this control and the controller
                // needs both this control and the model, hence this order.
                m_engineController = scheduler.controller;
                m_model = new IngestModel(this);

                m_controller = new Controller(this, m_model);

                // Create AVSP module.
                m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)3, new int[] { 1, 4 });
                // The AVSP module starts connecting here, before WakeUp; WorkingThread later
                // drives its communication.
                m_AVSP.StartAutoConnect();

                // Button, menu and engine events go straight to controller methods; Dispose
                // removes each with a new delegate of the same target and method, which matches
                // because delegate equality compares target and method.
                this.btnGoToNow.Click += new System.EventHandler(m_controller.btnGoToNow_Click);
                this.btnLockLine.CheckedChanged += new System.EventHandler(m_controller.btnLockLine_CheckedChanged);
                // The picker's two handlers stay on this control and are removed in Close rather
                // than in Dispose.
                this.dateTimeGoTo.ValueChanged += new System.EventHandler(this.dateTimeGoTo_ValueChanged);

                this.dateTimeGoTo.Validated += new EventHandler(dateTimeGoTo_Validated);

                this.menuDisplayOptions.DropDownItemClicked += new ToolStripItemClickedEventHandler(m_controller.menuDisplayOptions_DropDownItemClicked);
                this.menuCategories.DropDownItemClicked += new ToolStripItemClickedEventHandler(m_controller.menuCategories_DropDownItemClicked);
                this.contextMenuOnTimeLine.ItemClicked += new ToolStripItemClickedEventHandler(m_controller.contextMenuOnTimeLine_ItemClicked);
                this.ContextMenuOnBlock.ItemClicked += new ToolStripItemClickedEventHandler(m_controller.ContextMenuOnBlock_ItemClicked);

                // Every scheduler interaction, from clicks and double-clicks to moved, copied,
                // resized and new blocks, plus zoom, limit and check changes, reaches the
                // controller through these subscriptions.
                m_engineController.eLimitsChanged += new EventHandler<LimitsChangedEventArgs>(m_controller.m_engineController_eLimitsChanged);
                m_engineController.eDisableLockNowline += new EventHandler(m_controller.m_engineController_eDisableLockNowline);
                m_engineController.eCheckedChanged += new EventHandler(m_controller.m_engineController_eCheckedChanged);
                m_engineController.eZoomLevelChanged += new EventHandler<ZoomLevelChangedEventArgs>(m_controller.m_engineController_eZoomLevelChanged);
                m_engineController.eControlButtonClicked += new EventHandler<ControlButtonEventArgs>(m_controller.m_engineController_eControlButtonClicked);
                m_engineController.eClick += new EventHandler<ClickEventArgs>(m_controller.m_engineController_eClick);
                m_engineController.eMoveBlock += new EventHandler<MoveBlockEventArgs>(m_controller.m_engineController_eMoveBlock);
                m_engineController.eNewBlock += new EventHandler<NewBlockEventArgs>(m_controller.m_engineController_eNewBlock);
                m_engineController.eCopyBlock += new EventHandler<MoveBlockEventArgs>(m_controller.m_engineController_eCopyBlock);
                m_engineController.eResizeBlock += new EventHandler<ResizeBlockEventArgs>(m_controller.m_engineController_eResizeBlock);
                m_engineController.eDoubleClick += new EventHandler<DoubleClickEventArgs>(m_controller.m_engineController_eDoubleClick);

                ChangeColors();

                // Registers PreFilterMessage on the application message loop so key and wheel
                // messages are seen before any control handles them; Dispose removes the filter.
                // An exception earlier in this block skips this line and the later assignments and
                // is only logged.
                Application.AddMessageFilter(this);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Runs the same unlock and jump as a value change, so leaving the picker moves the view to
        /// its date even when the value itself did not change.
        /// </summary>
        private void dateTimeGoTo_Validated(object sender, EventArgs e)
        {
            try
            {
                EnableBtnLockNowLine();

                EngineController.GotoDate(dateTimeGoTo.Value);

            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
       }

        /// <summary>
        /// Raised only when the value actually changes, including when WakeUp sets it; the lock
        /// button is reset to unlocked before GotoDate so the button matches the engine's unlocked
        /// state after the jump.
        /// </summary>
        private void dateTimeGoTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTimePicker _DTP = (DateTimePicker)sender;
                DateTime _value = _DTP.Value;

                EnableBtnLockNowLine();

                EngineController.GotoDate(_value);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// These accessors hand out the live designer items, so check states changed through them
        /// show directly in the menus.
        /// </summary>
        public ToolStripMenuItem MenuCategory
        {
            get { return this.menuCategories; }
        }
        public ToolStripDropDownButton MainMenu
        {
            get { return this.menuDisplayOptions; }
        }
        public ToolStripMenuItem MenuMyOnly
        {
            get { return this.menuMySchedule; }
        }
        public ToolStripMenuItem MenuSelectedOnly
        {
            get { return this.menuSelected; }
        }


        /// <summary>
        /// The toolbar button and the two new-schedule shortcuts in DoShortcut all end in the
        /// controller's btNewSchedule_Click.
        /// </summary>
        private void tsbtnNewSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                m_controller.btNewSchedule_Click(sender, e);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Turns the now-line lock off in the engine and returns the lock button to the standard
        /// button colours and unchecked; WakeUp does the reverse with green colours, while
        /// SetLockNowLine below only changes Checked.
        /// </summary>
        public void EnableBtnLockNowLine()
        {
            try
            {
                EngineController.SetLockNowLine(false);
                this.btnLockLine.ButtonColorFrom = RenlaNix.IpdColors.IpdButtonBackColorFrom;
                this.btnLockLine.ButtonColorTo = RenlaNix.IpdColors.IpdButtonBackColorTo;
                this.btnLockLine.Checked = false;
                this.btnLockLine.Refresh();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Rebuilds the category submenu on each WakeUp: a checked "All categories" item with Tag
        /// 0, a separator, an unchecked "No Category" item with Tag -1, then one unchecked item per
        /// named row of the Category table with the row ID as its Tag.
        /// </summary>
        internal void InitCategoryMenu()
        {
            try
            {
                // Clearing first keeps repeated WakeUp calls from stacking duplicate entries.
                menuCategories.DropDownItems.Clear();
                
                ToolStripMenuItem _item = new ToolStripMenuItem();
                _item.Text = "All categories";
                _item.Tag = 0;
                _item.CheckOnClick = true;
                // Setting Checked after CheckState decides the final state, so "All categories"
                // ends checked while the items below that set Checked to false end unchecked.
                _item.CheckState = CheckState.Checked;
                _item.Checked = true;
                menuCategories.DropDownItems.Add(_item);
                menuCategories.DropDownItems.Add(new ToolStripSeparator());

                _item = new ToolStripMenuItem();
                _item.Text = "No Category";
                _item.Tag = -1;
                _item.CheckOnClick = true;
                _item.CheckState = CheckState.Checked;
                _item.Checked = false;
                menuCategories.DropDownItems.Add(_item);

                int _val = -1;
                string _cat = "";

                // Take categories from database
                CIpRemoteDb.CIpRemoteDb _cIpRemoteDb = null;
                SqlDataReader _reader = null;
                try
                {
                    // A failure opening the database or reading rows is logged and leaves the menu
                    // with only the fixed items added above, plus any rows read before the
                    // failure.
                    _cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("InitCategoryList", m_LogType);
                
                    string _sql = "Select ID, Name from Category";
                    _cIpRemoteDb.Select(ref _reader, _sql);
                    if(_reader!=null)
                    {
                        while(_reader.Read())
                        {
                            // Reset per row so a NULL column does not carry over the previous
                            // row's value; a row with a NULL ID but a name gets Tag -1, the same
                            // as "No Category".
                            _val = -1;
                            _cat = "";

			                if(!_reader.IsDBNull(0))
								_val = _reader.GetInt32(0);
			                if(!_reader.IsDBNull(1))
								_cat = _reader.GetString(1);

                            // Rows with a NULL or empty name add no item.
                            if(!(_cat==null) && !(_cat == ""))
                            {
                                _item = new ToolStripMenuItem();
                                _item.Text = _cat;
                                _item.Tag = _val;
                                _item.CheckOnClick = true;
                                _item.CheckState = CheckState.Checked;
                                _item.Checked = false;

                                menuCategories.DropDownItems.Add(_item);
                            }
                        }
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
                finally
                {
                    // Cleanup has its own try so a failure closing the reader or destroying the
                    // helper is logged and does not leave this method.
                    try
                    {
                        if (_reader != null)
                        {
                            _reader.Close();
                            _reader = null;
                        }
                        if(_cIpRemoteDb != null)
                        {
                            _cIpRemoteDb.Destroy();
                            _cIpRemoteDb = null;
                        }
                    
                    }
                    catch (Exception _exception)
                    {
                        CLog.Log.AddException(m_LogType, _exception);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Closes the timeline context menu.
        /// </summary>
        public void HideTLContextMenu()
        {
            try
            {
                contextMenuOnTimeLine.Close();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void HideBlockContextMenu()
        {
            try
            {
                ContextMenuOnBlock.Close();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public IngestEngine.IngestScheduler GetSchedulerControl()
        {
            return this.scheduler;
        }

        /// <summary>
        /// Enables the timeline menu items in one pass; EnableTLContextMenuItem sets single items
        /// by name.
        /// </summary>
        public void ActivateAllTLContextMenuItems()
        {
            try
            {
                foreach (ToolStripItem item in contextMenuOnTimeLine.Items)
                {
                    if (item.Text != null || item.Text != "")
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void ActivateAllBlockContextMenuItems()
        {
            try
            {
                foreach (ToolStripItem item in ContextMenuOnBlock.Items)
                {
                    if (item.Text != null || item.Text != "")
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Keys are the exact, case-sensitive strings below; an unknown name changes nothing and
        /// raises no error. The ungang key is spelled "UnGang".
        /// </summary>
        public void EnableTLContextMenuItem(string _menuItem, bool enable)
        {
            try
            {
                switch (_menuItem)
                {
                    case "NewSchedule":
                        this.MINewSchedule.Enabled = enable;
                        break;
                    case "Gang":
                        this.MIGang.Enabled = enable;
                        break;
                    case "UnGang":
                        this.MIUngang.Enabled = enable;
                        break;
                    case "Import":
                        this.MIImport.Enabled = enable;
                        break;
                    case "Export":
                        this.MIExport.Enabled = enable;
                        break;
                    case "StartIngest":
                        this.MIStartIngest.Enabled = enable;
                        break;
                    case "SetTarget":
                        this.MISetTarget.Enabled = enable;
                        break;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Same rules as the timeline version; note the Near Line item's key is "BackupToLN" and
        /// the ungang key is "UnGang".
        /// </summary>
        public void EnableBlockContextMenuItem(string _menuItem, bool enable)
        {
            try
            {
                switch (_menuItem)
                {
                    case "NewSchedule" :
                        this.menuItemNewSchedule.Enabled = enable;
                        break;
                    case "Edit":
                        this.menuItemEditSchedule.Enabled = enable;
                        break;
                    case "Delete":
                        this.menuItemDeleteSchedule.Enabled = enable;
                        break;
                    case "StartIngestNow":
                        this.menuItemStartNow.Enabled = enable;
                        break;
                    case "StopIngest":
                        this.menuItemStopIngest.Enabled = enable;
                        break;
                    case "ConvertToOneShot":
                        this.menuItemConvertToOneShot.Enabled = enable;
                        break;
                    case "Publish":
                        this.menuItemPublish.Enabled = enable;
                        break;
                    case "RecreateLoRes":
                        this.menuItemRecreateLoRes.Enabled = enable;
                        break;
                    case "Purge":
                        this.menuItemPurge.Enabled = enable;
                        break;
                    case "Restart":
                        this.menuItemRestartStream.Enabled = enable;
                        break;
                    case "KillStream":
                        this.menuItemKillStream.Enabled = enable;
                        break;
                    case "Gang":
                        this.menuItemGang.Enabled = enable;
                        break;
                    case "UnGang":
                        this.menuItemUngang.Enabled = enable;
                        break;
                    case "Import":
                        this.menuItemImport.Enabled = enable;
                        break;
                    case "Export":
                        this.menuItemExport.Enabled = enable;
                        break;
                    case "CreateLog":
                        this.menuItemCreateLog.Enabled = enable;
                        break;
                    case "LinkLog":
                        this.menuItemLinkLog.Enabled = enable;
                        break;
                    case "ShowProp":
                        this.menuItemProp.Enabled = enable;
                        break;
                    case "SendTo":
                        this.menuItemSendTo.Enabled = enable;
                        break;
                    case "BackupToLN":
                        this.menuItemBackupToNL.Enabled = enable;
                        break;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Forwards a dropped channel to the controller.
        /// </summary>
        public void SelectChannel(RenlaNix.DragDropChannel _channel)
        {
            try
            {
                m_controller.SelectChannel(_channel);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// The label is always made visible; a null or empty filter text falls back to the
        /// all-online-recorders wording.
        /// </summary>
        public void SetCurrentSelectedFilerLabel(string _Filter)
        {
            try
            {
                if (!string.IsNullOrEmpty(_Filter))
                {
                    this.lblCurrentDisplay.Text = _Filter;
                    this.lblCurrentDisplay.Visible = true;
                }
                else
                {
                    this.lblCurrentDisplay.Text = "Current display : All online recorders";
                    this.lblCurrentDisplay.Visible = true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        public ToolStripDropDownButton GetZoomMenu()
        {
            return MenuZoom;
        }

        /// <summary>
        /// Finds the zoom item by its display text, so the text must match exactly, for example "1
        /// hours"; only that item changes and the others keep their state. The loop casts every
        /// drop-down item to ToolStripMenuItem, so a separator in the zoom menu would throw and be
        /// logged.
        /// </summary>
        public void SetSelectedZoom(string _itemText, bool _value)
        {
            try
            {
                foreach (ToolStripMenuItem _item in MenuZoom.DropDownItems)
                {
                    if(_item.Text == _itemText)
                    {
                        if (_value)
                            _item.CheckState = CheckState.Checked;
                        else
                            _item.CheckState = CheckState.Unchecked;
                        break;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// The zoom items have CheckOnClick, so by the time Click fires the clicked item has
        /// already toggled. Example: with "6 hours" checked, clicking "1 week" leaves it checked,
        /// the "1 week" case unchecks the other nine, and SetZoom(Zoom1Week) runs.
        /// </summary>
        public void zoom_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem _item = (ToolStripMenuItem)sender;
                if ( _item.CheckState == CheckState.Checked)
                {
                    // The cases match the designer's English texts, which ChangeLanguage does not
                    // translate; a text with no case here still sets the zoom but leaves the other
                    // items checked.
                    switch (_item.Text)
                    {
                        case "12 hours":
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "15 minutes":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "1 hours":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "1 month":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "1 week":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "24 hours":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "2 days":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "2 hours":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "30 minutes":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom6hr.CheckState = CheckState.Unchecked;
                            break;
                        case "6 hours":
                            this.zoom12hr.CheckState = CheckState.Unchecked;
                            this.zoom15Min.CheckState = CheckState.Unchecked;
                            this.zoom1hr.CheckState = CheckState.Unchecked;
                            this.zoom1month.CheckState = CheckState.Unchecked;
                            this.zoom1week.CheckState = CheckState.Unchecked;
                            this.zoom24hr.CheckState = CheckState.Unchecked;
                            this.zoom2Days.CheckState = CheckState.Unchecked;
                            this.zoom2hr.CheckState = CheckState.Unchecked;
                            this.zoom30Min.CheckState = CheckState.Unchecked;
                            break;
                    }
                    // The ZoomLevel comes from the Tag set in the constructor, not from the item
                    // text.
                    EngineController.SetZoom((ZoomLevel)_item.Tag);
                }
                else
                {
                    // Clicking the checked item unchecks it through CheckOnClick; checking it
                    // again keeps exactly one zoom item selected and leaves the zoom unchanged.
                    _item.CheckState = CheckState.Checked;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                Exception _e;
                try
                {
                }
                catch (Exception _exception)
                {
                    _e = _exception;
                    CLog.Log.AddException(m_LogType, _e);
                }
                

                // Designer components go first, then the message filter is removed so
                // PreFilterMessage stops receiving messages for this control.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                Application.RemoveMessageFilter(this);

                base.Dispose(disposing);

                // Data, model, background thread and AVSP module are released before the handler
                // removal below; m_controller must still be set there, because each removal names
                // a controller method.
                this.ClearIngestList();

                if (m_model != null)
                {
                    m_model.Dispose();
                    m_model = null;
                }

                if (m_WorkingThread != null)
                {
                    CUtil.StopThread(m_WorkingThread);
                    m_WorkingThread = null;
                }

                if (m_AVSP != null)
                {
                    m_AVSP.Dispose();
                    m_AVSP = null;
                }

                // Has its own try so a failure while unhooking is logged and the controller is
                // still disposed below.
                try
                {
                    // remove handler
                    this.btnGoToNow.Click -= new System.EventHandler(m_controller.btnGoToNow_Click);
                    this.btnLockLine.CheckedChanged -= new System.EventHandler(m_controller.btnLockLine_CheckedChanged);

                    this.menuDisplayOptions.DropDownItemClicked -= new ToolStripItemClickedEventHandler(m_controller.menuDisplayOptions_DropDownItemClicked);
                    this.menuCategories.DropDownItemClicked -= new ToolStripItemClickedEventHandler(m_controller.menuCategories_DropDownItemClicked);
                    this.contextMenuOnTimeLine.ItemClicked -= new ToolStripItemClickedEventHandler(m_controller.contextMenuOnTimeLine_ItemClicked);
                    this.ContextMenuOnBlock.ItemClicked -= new ToolStripItemClickedEventHandler(m_controller.ContextMenuOnBlock_ItemClicked);

                    if (m_engineController != null)
                    {
                        m_engineController.eLimitsChanged -= new EventHandler<LimitsChangedEventArgs>(m_controller.m_engineController_eLimitsChanged);
                        m_engineController.eDisableLockNowline -= new EventHandler(m_controller.m_engineController_eDisableLockNowline);
                        m_engineController.eCheckedChanged -= new EventHandler(m_controller.m_engineController_eCheckedChanged);
                        m_engineController.eZoomLevelChanged -= new EventHandler<ZoomLevelChangedEventArgs>(m_controller.m_engineController_eZoomLevelChanged);
                        m_engineController.eControlButtonClicked -= new EventHandler<ControlButtonEventArgs>(m_controller.m_engineController_eControlButtonClicked);
                        m_engineController.eClick -= new EventHandler<ClickEventArgs>(m_controller.m_engineController_eClick);
                        m_engineController.eMoveBlock -= new EventHandler<MoveBlockEventArgs>(m_controller.m_engineController_eMoveBlock);
                        m_engineController.eNewBlock -= new EventHandler<NewBlockEventArgs>(m_controller.m_engineController_eNewBlock);
                        m_engineController.eCopyBlock -= new EventHandler<MoveBlockEventArgs>(m_controller.m_engineController_eCopyBlock);
                        m_engineController.eResizeBlock -= new EventHandler<ResizeBlockEventArgs>(m_controller.m_engineController_eResizeBlock);
                        m_engineController.eDoubleClick -= new EventHandler<DoubleClickEventArgs>(m_controller.m_engineController_eDoubleClick);

                        // The engine controller is disposed only after all its handlers are
                        // detached.
                        m_engineController.Dispose();
                        m_engineController = null;
                    }
                }
                catch (Exception _exception)
                {
                    _e = _exception;
                    CLog.Log.AddException(m_LogType, _e);
                }

                // Only the reference is dropped here; the channel manager's own Dispose is called
                // by Sleep.
                if ((m_channelMgr != null))
                {
                    this.m_channelMgr = null;
                }

                try
                {
                    // Disposed last because the handler removals above need m_controller.
                    if (m_controller != null)
                    {
                        m_controller.Dispose();
                        m_controller = null;
                    }
                }
                catch (Exception _exception)
                {
                    _e = _exception;
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            catch (Exception _exception)
            {
                // Any other failure is logged; nothing in Dispose rethrows.
                Exception _e = _exception;
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Nulls each ingest's CapacityList and BlockList before emptying the list, then drops the
        /// list itself so RefreshStatus skips until DoInitGrid builds a new one.
        /// </summary>
        private void ClearIngestList()
        {
            try
            {
                if (m_ingestList != null)
                {
                    foreach (IngestObject.CIngest _ingest in m_ingestList)
                    {
                        _ingest.CapacityList = null;
                        _ingest.BlockList = null;
                    }

                    m_ingestList.Clear();
                    m_ingestList = null;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Forwards to the controller's ModifyIngestBlock.
        /// </summary>
        public void ModifyBlockList()
        {
            try
            {
                m_controller.ModifyIngestBlock();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Loads the grid on a separate thread so the caller is not blocked; the requested maximum
        /// stack size is 10 * 1024 = 10240 bytes. WakeUp calls this right after m_model.InitGrid.
        /// </summary>
        public void InitGrid()
        {
            try
            {
                Thread th = new Thread(DoInitGrid, 10 * 1024);
                th.Name = "InitGrid";
                th.Start();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void DoInitGrid()
        {
            try
            {
                // Runs on the "InitGrid" thread: the old list is cleared, a new one is built by
                // the controller with true as argument, and the model's status is refreshed before
                // the redraw is posted.
                this.ClearIngestList();
                m_ingestList = this.m_controller.CreateIngestList(true);

                m_model.RefreshStatus();   // to update status
                
                // Redessin pour faire apparaitre le message
                // "No streams available". Si cet appel est sorti 
                // du isBeginInvoqued, le message iC'est perd.
                //
                StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithBool(m_controller.RefreshAll), false);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Calls RefreshAll directly on the caller's thread, unlike DoInitGrid, which posts it
        /// through DoBeginInvoke.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                m_controller.RefreshAll();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void RefreshBlockList()
        {
            try
            {
                m_controller.RefreshClip();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Display elements in blocks are refreshed before the clips.
        /// </summary>
        public void RefreshDisplayProperties()
        {
            try
            {
                m_controller.RefreshDisplayEltInBlock();
                m_controller.RefreshClip();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Passes the list as a new array together with the warning flag; does nothing until
        /// DoInitGrid has filled the list.
        /// </summary>
        public void RefreshStatus()
        {
            try
            {
                if (m_ingestList != null)
                {
                    EngineController.RefreshStatus(m_ingestList.ToArray(), m_OneTrackHasWarning);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Runs until Sleep aborts it or Dispose stops it: every 250 ms it flushes the log and
        /// pumps AVSP communication, and on every 40th pass it checks source capacity.
        /// </summary>
        public void WorkingThread()
        {
            int _i = 0;
            while (true)
            {
                try
                {
                    CLog.Log.DoWriteLog();
                }
                catch
                { }

                CAVSP.CAVSP.DoWorkManageCommunication();

                // _i is tested before the sleep and incremented after it, so the first check comes
                // after 40 sleeps, about 40 × 250 ms = 10 s, and each later one 40 passes after
                // the reset to 0, plus the time the work itself takes.
                if (_i >= 40)
                {
                    m_controller.CheckSourceCapacity();
                    _i = 0;
                }

                Thread.Sleep(250);
                _i++;
            }
        }

        /// <summary>
        /// Returns the checked display option items, skipping separators by type name; on an
        /// exception the items collected so far are returned.
        /// </summary>
        public List<ToolStripMenuItem> GetSelectedDisplayOption()
        {
            List<ToolStripMenuItem> _options = new List<ToolStripMenuItem>();

            try
            {
                ToolStripMenuItem _option;
                foreach (ToolStripItem _item in this.menuDisplayOptions.DropDownItems)
                {
                    if (_item.GetType().Name != "ToolStripSeparator")
                    {
                        _option=(ToolStripMenuItem)_item;

                        if (_option.Checked)
                        {
                            _options.Add(_option);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return _options;
        }

        /// <summary>
        /// _pos is in scheduler client coordinates, since the menu is shown relative to the
        /// scheduler control.
        /// </summary>
        public void ShowBlockContextMenu(Point _pos)
        {
            try
            {
                ContextMenuOnBlock.Show(scheduler, _pos);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void ShowTimelineContextMenu(Point _pos)
        {
            try
            {
                contextMenuOnTimeLine.Show(scheduler, _pos);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
	
  		#region IChildForm Membres

        /// <summary>
        /// Activation only sets the flag read by IsActivated.
        /// </summary>
        public void Activate()
        {
            m_IsActivated = true;
        }

		public void AutoConnect()
		{
		}

		/// <summary>
		/// Applies the system colours to the whole control tree, then overrides the toolbar
		/// background; the constructor also calls this once.
		/// </summary>
		public void ChangeColors()
		{
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                this.IpdMainMenu.BackColor = RenlaNix.TorvoLinSystemColors.ControlDark;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
   		}

		/// <summary>
		/// Closes the scheduler and any open new-ingest form, unhooks the date picker, then removes
		/// and disposes the scheduler; afterwards scheduler is null, so IngestScheduler and
		/// GetSchedulerControl return null.
		/// </summary>
		public void Close()
		{
            try
            {
                scheduler.Close();
                if (m_controller.NewIngestForm != null)
                    m_controller.NewIngestForm.Close();

                dateTimeGoTo.ValueChanged -= new System.EventHandler(this.dateTimeGoTo_ValueChanged);
                dateTimeGoTo.Validated -= new EventHandler(dateTimeGoTo_Validated);
                this.Controls.Remove(scheduler);
                scheduler.Dispose();
                scheduler = null;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
		}

		public void DeActivate()
        {
            m_IsActivated = false;
		}

		public void DoShortcut(int _CommandNumber)
		{
		}

        public bool IsActivated
        {
            get { return m_IsActivated; }
        }

        public void Leave(Control _newFocus)
        {
        }

		/// <summary>
		/// This child form has no player controller and always returns null.
		/// </summary>
		public PlayerControler.CPlayerControler PlayerControler
		{
			get{return null;}
		}


		/// <summary>
		/// Settings changes are passed to the model, which asks for its data again.
		/// </summary>
		public void SettingsUpdated()
		{
            m_model.AskForData();
        }

		/// <summary>
		/// Stops background work in this order: the working thread, the channel manager, then the
		/// controller and the model. m_WorkingThread and m_channelMgr keep their references here;
		/// WakeUp replaces both.
		/// </summary>
		public void Sleep()
		{
            try
            {
                if (m_WorkingThread != null && m_WorkingThread.IsAlive)
                {
                    // WorkingThread loops forever, so aborting it is how it ends here.
                    m_WorkingThread.Abort();
                }

                if (m_channelMgr != null)
                {
                    m_channelMgr.Dispose(true);
                }

                m_controller.Sleep();
                m_model.Sleep();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
		}

		/// <summary>
		/// Restarts what Sleep stopped and reloads the view; later steps depend on earlier ones, so
		/// the order matters.
		/// </summary>
		public void WakeUp()
		{
            try
            {
                //Creation of a new ChannelManager so that a CChannelManager::CChannelManager(CStreamChannelInfo _recInfo) will be called for each instance which will instanciate a ClockDraw::CControl
                m_channelMgr = new ChannelManager.CChannelManager();

                // A new thread each time, since the previous one was aborted by Sleep.
                m_WorkingThread = new Thread(WorkingThread);
                m_WorkingThread.Start();

                // Setting the picker's value raises dateTimeGoTo_ValueChanged when the value
                // differs, which unlocks the now line; the lock is turned back on further down, so
                // that step must stay after this one.
                dateTimeGoTo.Value = StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime();

                m_controller.WakeUp();
                m_model.WakeUp();

                // The category menu is rebuilt from the database first; the filter saved by
                // InitLayout is then applied and cleared, so a later WakeUp without a new layout
                // keeps the model's current filter.
                InitCategoryMenu();
                
                if (m_CategoryFilter != null)
                {
                    m_model.SetCategoryFilter(m_CategoryFilter, false);
                    m_CategoryFilter = null;
                }

                // The model's grid is set up first, then this.InitGrid loads the ingest list on a
                // worker thread; the rest of WakeUp carries on without waiting for it.
                m_model.InitGrid();
                this.InitGrid();

                CDisplayOption _displayOptions = new CDisplayOption();

                // Locks the now line and paints the lock button green and checked, the reverse of
                // EnableBtnLockNowLine.
                m_engineController.SetLockNowLine(true);
                this.btnLockLine.ButtonColorFrom = Color.LimeGreen;
                this.btnLockLine.ButtonColorTo = Color.Green;
                this.btnLockLine.Checked = true;
                // The scheduler is woken and the track heights reset last, after the lock state is
                // set.
                scheduler.WakeUp();
                m_engineController.ReinitTrackHeight();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
		}

   		#endregion IChildForm Membres

		#region ChangeLanguage 
		/// <summary>
		/// Replace all characters of controls with other language
		/// </summary>
		public void ChangeLanguage()
		{
            try
            {
                // Texts come from the JallaDex resource manager; the Near Line item keeps a fixed
                // English text and the zoom items are not touched, so zoom_Click's text cases and
                // SetSelectedZoom keep matching.
                this.tsbtnNewSchedule.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.NEW_SCHEDULE);
                this.btnGoToNow.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.BTNGOTONOW);
                this.btnLockLine.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.LOCKLINE);
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.BTN_GOTODATE);
                this.menuDisplayOptions.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.MENU_DISPLAY);
                this.MenuZoom.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.MENU_ZOOM);
                this.menuOffLine.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.OFFLINE_CHANEL);
                this.menuMySchedule.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.MY_ONLY);
                this.menuSelected.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.SELECTED_ONLY);
                this.menuCategories.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.SHOW_CATEGORY);
                this.menuItemConvertToOneShot.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.CONVERTTOONESHOT);
                this.menuItemPublish.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Publish.PUBLISH);
                this.menuItemCreateLog.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.CREATELOG);
                this.menuItemDeleteSchedule.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.DELETE);
                this.menuItemEditSchedule.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.EDIT);
                this.menuItemExport.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.EXPORT);
                this.menuItemGang.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.GANG);
                this.menuItemImport.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.IMPORT);
                this.menuItemLinkLog.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.LINKLOG);
                this.menuItemNewSchedule.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.NEW_SCHEDULE);
                this.menuItemProp.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.SHOWPROP);
                this.menuItemPurge.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.PURGECONF);
                this.menuItemRecreateLoRes.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.RECREATELORES);
                this.menuItemStartNow.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.STARTNOW);
                this.menuItemStopIngest.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.STOPINGESTMESG);
                this.menuItemUngang.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.UNGANG);
                this.MIExport.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.EXPORT);
                this.MIGang.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.GANG);
                this.MIImport.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.IMPORT);
                this.MINewSchedule.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.NEW_SCHEDULE);
                this.MIUngang.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.UNGANG);

                this.menuItemSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.SENDTO);
                this.menuItemBackupToNL.Text = "Backup to Near Line";
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
		}
		#endregion ChangeLanguage

        /// <summary>
        /// Dispatches keyboard shortcuts; the int overload above does nothing, so commands take
        /// effect only through this one.
        /// </summary>
        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {
                switch (_ShortcutListCommand)
                {
                    case Shortcut.CShortcutList.CONST.VIEW_INGEST_GANG_UNGANG:
                        m_controller.GangUngangAll();
                        break;
                    case Shortcut.CShortcutList.CONST.VIEW_INGEST_GANG_CHANNEL:
                        // Ganging by shortcut needs at least two selected tracks; with one or none
                        // nothing happens.
                        List<IngestEngine.TleTrackInstance> selectedTracks = EngineController.GetSelectedTracks();
                        if ((selectedTracks != null) && (selectedTracks.Count > 1))
                        {
                            m_controller.GangChannel(selectedTracks);
                        }
                        break;
                    // Both new-ingest and new-schedule commands go through the toolbar handler, as
                    // if the New Schedule button had been pressed.
                    case CONST.VIEW_INGEST_NEW_INGEST:
                        CCShowDelegate.DelegateEvent _delegate = new CCShowDelegate.DelegateEvent(this.tsbtnNewSchedule_Click);
                        StaticMatrixFunction.DoInvoke(_delegate, this, new EventArgs());
                        break;
                    case CONST.VIEW_INGEST_START_INGEST:
                        // Only the first selected track is started, with true passed as the
                        // delegate's _onAllGanged argument.
                        List<TleTrackInstance> _tracksList = EngineController.GetSelectedTracks();
                        if ((_tracksList != null) && (_tracksList.Count > 0))
                        {
                            delegateStartIngest _start = new delegateStartIngest(m_controller.StartIngest);
                            StaticMatrixFunction.DoInvoke(_start, _tracksList[0], true);
                        }
                        break;
                    case CONST.VIEW_INGEST_STOP_INGEST:
                        // Every selected track is stopped, each with true as the second argument.
                        foreach (TleTrackInstance _track in EngineController.GetSelectedTracks())
                        {
                            m_controller.StopIngest(_track, true);
                        }
                        break;
                    case CONST.VIEW_INGEST_PROPERTIES:
                        m_controller.ShowProperties();
                        break;
                    case CONST.VIEW_INGEST_GOTONOW:
                        m_controller.btnGoToNow_Click(null, null);
                        break;
                    case CONST.VIEW_INGEST_LOCKLINE:
                        btnLockLine.PerformClick();
                        break;
                    case CONST.VIEW_INGEST_DELETE:
                        m_controller.DeleteBlock();
                        break;
                    case CONST.VIEW_INGEST_NEWSCHEDULE:
                        CCShowDelegate.DelegateEvent _dlg = new CCShowDelegate.DelegateEvent(this.tsbtnNewSchedule_Click);
                        StaticMatrixFunction.DoInvoke(_dlg, this, new EventArgs());
                        break;
                    case CONST.VIEW_INGEST_COPY:
                        StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(m_controller.Copy));
                        break;
                    case CONST.VIEW_INGEST_CUT:
                        StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(m_controller.Cut));
                        break;
                    case CONST.VIEW_INGEST_PAST:
                        StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(m_controller.Paste));
                        break;
                    case CONST.VIEW_INGEST_NEXTBLOCK:
                        EngineController.SelectNextBlock();
                        break;
                    // These commands belong to the new-ingest form and are forwarded to its
                    // DoShortcut only while that form is open; otherwise they are ignored.
                    case CONST.VIEW_INGEST_NEWCHANNEL:
                    case CONST.VIEW_INGEST_INGESTACTIVATION:
                    case CONST.VIEW_INGEST_DEALWITHCHANGES:
                    case CONST.VIEW_INGEST_INGESTPARAMETERS:
                    case CONST.VIEW_INGEST_MODIFY:
                    case CONST.VIEW_INGEST_PRIORITY:
                    case CONST.VIEW_INGEST_REMOVE:
                    case CONST.VIEW_INGEST_TARGETS:
                    case CONST.VIEW_INGEST_RESCHEDULING:
                    case CONST.VIEW_INGEST_WARNINGS:
                    case CONST.VIEW_INGEST_SENDTO:
                    case CONST.VIEW_INGEST_BACKUPTONL:
                    case CONST.VIEW_INGEST_FORMATCHANGE:
                    case CONST.VIEW_INGEST_METADATA:
                    case CONST.VIEW_INGEST_KEYWORDS:
                        if(m_controller.NewIngestForm != null)
                        {
                            delegateShortCut _drlg = new delegateShortCut(m_controller.NewIngestForm.DoShortcut);
                            StaticMatrixFunction.DoInvoke(_drlg, _ShortcutListCommand);
                        }
                        break;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        /// <summary>
        /// Typed delegates so StaticMatrixFunction.DoInvoke can call NewIngestForm.DoShortcut and
        /// Controller.StartIngest with their arguments.
        /// </summary>
        private delegate void delegateShortCut(CONST _ShortcutListCommand);
        private delegate void delegateStartIngest(object _rec, bool _onAllGanged);

        /// <summary>
        /// Saves position, size and five tags: the display flags as the ToInt number, the
        /// categories, the zoom as its integer value, and the expanded and checked track IDs, each
        /// list joined with a trailing ';'. Returns null after logging if any step fails.
        /// </summary>
        public IpdDataObject.LayOutForm GetLayout()
        {
            try
            {
                IpdDataObject.LayOutForm layout = new IpdDataObject.LayOutForm();
                layout.Type.Value = (int)IpdDataObject.FormType.IngestScheduler;
                layout.LocX.Value = this.Location.X;
                layout.LocY.Value = this.Location.Y;
                layout.SizeH.Value = this.Size.Height;
                layout.SizeW.Value = this.Size.Width;

                //Add Display Option
                CDisplayOption _option = m_model.GetDisplayOption();

                layout.Tag.Add(new IpdDataObject.LayOutTag
                    ((int)layout.ID, (int)IpdDataObject.EnumLayOutTag.ScheduleCheckedItem, _option.ToInt().ToString()));

                // Example: categories {3, 7} become "3;7;"; a null filter saves an empty string.
                string _category = string.Empty;
                if (_option.CategoryFilter != null)
                {
                    foreach (int _cat in _option.CategoryFilter)
                    {
                        _category += _cat + ";";
                    }
                }

                layout.Tag.Add(new IpdDataObject.LayOutTag(
                    (int)layout.ID, (int)IpdDataObject.EnumLayOutTag.ScheduleCategoryFilter, _category));

                // Saved as the enum's integer value; InitLayout's Enum.Parse accepts that numeric
                // string.
                string _currZoom=((int)EngineController.GetZoom()).ToString();

                layout.Tag.Add(new IpdDataObject.LayOutTag
                    ((int)layout.ID, (int)IpdDataObject.EnumLayOutTag.IngestZoom, _currZoom));

                List<int> _trackIds = EngineController.GetExpandedTracks();
                string _extType1 = string.Empty;

                foreach (int id in _trackIds)
                {
                    _extType1 += id.ToString() + ";";
                }
                layout.Tag.Add(new IpdDataObject.LayOutTag(
                    (int)layout.ID, (int)IpdDataObject.EnumLayOutTag.IngestExpandedTrack, _extType1));

                List<int> _checkedTracks = EngineController.GetCheckedTracks();
                string _extType2 = string.Empty;

                foreach (int id in _checkedTracks)
                {
                    _extType2 += id.ToString() + ";";
                }
                layout.Tag.Add(new IpdDataObject.LayOutTag(
                    (int)layout.ID, (int)IpdDataObject.EnumLayOutTag.IngestCheckedTrack, _extType2));

                return layout;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        /// <summary>
        /// Applies a saved layout tag by tag: display flags go to the model at once, the category
        /// filter waits in m_CategoryFilter for WakeUp, and zoom, expanded and checked tracks go
        /// straight to the engine. Unknown tag types are ignored.
        /// </summary>
        public void InitLayout(IpdDataObject.LayOutForm _layOutForm)
        {
            bool _refreshRecordearFilter = false;

            try
            {
                for (int i = 0; i < _layOutForm.Tag.Count; ++i)
                {
                    switch ((int)_layOutForm.Tag[i].Type)
                    {
                        case (int)IpdDataObject.EnumLayOutTag.ScheduleCheckedItem:
                            object _object = _layOutForm.Tag[i].Object;
                            // The stored string goes through CDisplayOption.Parse, so recorder
                            // hi-res comes back switched on whatever the saved bits say.
                            CDisplayOption displayOption = CDisplayOption.Parse(Convert.ToInt32((string)(_layOutForm.Tag[i].Object)));
                            m_model.SetDisplayOptions(displayOption);

                            _refreshRecordearFilter = true;
                            break;

                        case (int)IpdDataObject.EnumLayOutTag.ScheduleCategoryFilter:
                            // Splitting "3;7;" gives "3", "7" and a trailing empty string that is
                            // skipped; an empty saved string yields an empty, non-null list, which
                            // WakeUp still passes to the model.
                            string[] _categories = _layOutForm.Tag[i].Object.ToString().Split(';');
                            List<int> _cats = new List<int>();
                            foreach (string _strCategory in _categories)
                            {
                                if (_strCategory != "")
                                    _cats.Add(Convert.ToInt32(_strCategory));
                            }
                            m_CategoryFilter = _cats;

                            _refreshRecordearFilter = true;
                            break;

                        case (int)IpdDataObject.EnumLayOutTag.IngestZoom:
                            // A numeric string parses to the ZoomLevel with that value; a member
                            // name would parse as well.
                            EngineController.SetZoom((ZoomLevel)Enum.Parse(typeof(ZoomLevel), (string)_layOutForm.Tag[i].Object));

                            break;

                        case (int)IpdDataObject.EnumLayOutTag.IngestExpandedTrack:
                            // Same trailing-';' handling as the category list, for the IDs
                            // GetLayout joined from GetExpandedTracks.
                            string[] _expandIds=_layOutForm.Tag[i].Object.ToString().Split(';');
                            List<int> _idList=new List<int>();

                            foreach(string _strId in _expandIds)
                            {
                                if(_strId!=String.Empty)
                                {
                                    _idList.Add(Convert.ToInt32(_strId));
                                }
                            }
                            EngineController.SetExpandedTracks(_idList);
                            break;

                        case (int)IpdDataObject.EnumLayOutTag.IngestCheckedTrack:
                            string[] _checkedIds=_layOutForm.Tag[i].Object.ToString().Split(';');
                            List<int> _checkedList=new List<int>();

                            foreach(string _strId in _checkedIds)
                            {
                                if(_strId!=String.Empty)
                                {
                                    _checkedList.Add(Convert.ToInt32(_strId));
                                }
                            }
                            EngineController.SetCheckedTracks(_checkedList);
                            break;
                    }
                }

                // The recorder filter is refreshed once after the loop even when both display
                // flags and categories were present; an exception in any tag stops the loop and
                // skips this refresh.
                if (_refreshRecordearFilter)
                {
                    m_controller.RefreshRecorderFilter();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Forces the model to refresh; does nothing once Dispose has cleared m_model.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if(m_model!=null)
                    m_model.ForceRefresh();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }

        /// <summary>
        /// Hides the Go-to label and picker when the scheduler width, less its right panel, the
        /// track gap and 4 pixels, ends left of the picker's right edge, which is 775 + 200 = 975
        /// by design; at the designed width of 1156 they stay visible while RightPanelWidth plus
        /// GapBetweenTracks is at most 1156 - 4 - 975 = 177.
        /// </summary>
        private void scheduler_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (scheduler.Width - TleGraphics.instance.RightPanelWidth - TleGraphics.instance.GapBetweenTracks - 4 < dateTimeGoTo.Right)
                {
                    dateTimeGoTo.Visible = false;
                    label1.Visible = false;
                }
                else
                {
                    dateTimeGoTo.Visible = true;
                    label1.Visible = true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }

        /// <summary>
        /// Win32 message IDs for a key press and a mouse wheel turn.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100, WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// Sees every message of the thread's loop, since the constructor registered it with
        /// Application.AddMessageFilter; returning true swallows the message and false lets it
        /// through.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                #region Z
                if(m.Msg == WM_KEYDOWN)
                {
                    Keys keyData = Keys.None;
                    // For WM_KEYDOWN the WParam holds the virtual-key code, so Escape is
                    // recognised on its own; the method still returns false afterwards, so the key
                    // also reaches the focused control.
                    keyData = keyData | (Keys)m.WParam.ToInt32();
                    if (keyData == Keys.Escape)
                    {
                        scheduler.CancelCurrentOperation(true);
                    }
                }
                #endregion Z
                #region MOUSEWHEEL
                // Capture the mouse wheel redirected message and handle it.
                if (m.Msg == WM_MOUSEWHEEL)
                {
                    bool _handled = false;

                    // Wheel messages count when aimed at this control, its parent form or any
                    // control it contains; wheel messages for other windows pass through
                    // untouched.
                    if (m.HWnd == this.Handle || m.HWnd == this.ParentForm.Handle)
                    {
                        _handled = true;
                    }
                    else
                    {
                        Control _child = Control.FromChildHandle(m.HWnd);
                        if (_child != null && Contains(_child))
                        {
                            _handled = true;
                        }
                    }

                    if (_handled)
                    {
                        // The wheel delta is the signed high word of WParam; for example
                        // 0x00780000 gives +120 for one notch away from the user and 0xFF880000
                        // gives -120 for one notch toward the user.
                        int _value = ((short)((uint)m.WParam >> 16));

                        // With Ctrl held, each message moves VerticalBarPosition by one step, a
                        // positive delta decreasing it; otherwise the delta goes to
                        // scheduler.Scroll as it is.
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            if (_value > 0)
                            {
                                scheduler.VerticalBarPosition -= 1;
                            }
                            else
                            {
                                scheduler.VerticalBarPosition += 1;
                            }
                        }
                        else
                        {
                            scheduler.Scroll(_value);
                        }

                        // Returning true stops the message, so the child control under the cursor
                        // does not scroll as well.
                        return true;

                    }
                }
                #endregion MOUSEWHEEL
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return false;
        }


        /// <summary>
        /// Renames the hosting form; when the control is not on a form, ParentForm is null and the
        /// resulting exception is logged.
        /// </summary>
        private void FrmIngestScheduler_Load(object sender, EventArgs e)
        {
            try
            {
                ParentForm.Text = "Ingest Scheduler";
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Changes only the button's checked state; the engine's lock and the button colours are
        /// not touched here, unlike EnableBtnLockNowLine and WakeUp.
        /// </summary>
        public void SetLockNowLine(bool _Enable)
        {
            try
            {
                this.btnLockLine.Checked = _Enable;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

    }
}
