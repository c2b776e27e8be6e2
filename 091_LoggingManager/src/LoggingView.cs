/*
 * A Windows Forms user control serves as the logging screen and as the view a logsheet controller
 * drives. It builds a menu, a time-code header and a log grid, and sends most commands to the
 * event catcher created in the constructor. The controller calls back through the interface
 * methods to enable items, swap the metadata tab and push recorder or player time codes, which are
 * marshalled onto the UI thread when needed. The latest recorder and player codes are cached, and
 * a clone of the cached code goes with each new-log request. While linked to the PC, a timer feeds
 * the PC clock into the same recorder time-code path.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataGridControl;
using IpdDataObject;
using LogsheetControler;
using MetadataII;
using RenlaNix;
using CLog = Log.CLog;
using Rsx = JallaDex.Logging;

namespace LoggingManager
{
    /// <summary>
    /// The logging screen: the ILoggingView of a CLogsheetControler, whose commands it reaches
    /// through LoggerEventCatcher. The logs of the open logsheet are listed in an IP Logger grid
    /// (054's logs plugin); new logs take the recorder time code (live), the player time code, or,
    /// linked to the PC, the PC clock, and are written by 091's log editor (frmEditLog).
    /// </summary>
    public class LoggingView : UserControl, ILoggingView
    {
        /// <summary>
        /// Category passed to the logger when the constructor catches an exception.
        /// </summary>
        private int m_LogType = (int)CLog.LogType.LOGGING_CLOGSHEETCONTROLER;
        private IContainer components = new Container();
        private CLogsheetControler m_LogsheetControler;
        private LoggerEventCatcher m_Catcher;
        private MetadataController m_MetadataCtrl = new MetadataController();
        /// <summary>
        /// Created once and only mutated through SetTcLiveMode, so the controller reading
        /// LoggingTCLiveMode always sees the current mode on the same instance.
        /// </summary>
        private CLogsheetControler.TCLiveMode m_TCLiveMode = new CLogsheetControler.TCLiveMode();
        /// <summary>
        /// Holds the last code given to TimeCodeChanged, whether from the recorder or the PC timer;
        /// the New Live button hands the catcher a clone of it rather than the field.
        /// </summary>
        private TimeCodeGlobalInfo m_LiveTC = TimeCodeGlobalInfo.Empty;
        private TimeCodeGlobalInfo m_PlayerTC = TimeCodeGlobalInfo.Empty;
        /// <summary>
        /// These three flags are combined only in EnableBtnNewLive to decide whether the New Live
        /// button is enabled.
        /// </summary>
        private bool m_LinkedToPC;
        private bool m_LogsheetActive;
        private bool m_LiveFromControler;
        /// <summary>
        /// True between a row mouse-down and the matching mouse-up in the log grid, as wired in
        /// InitializeComponent.
        /// </summary>
        private bool m_MouseDownFromGrid;

        private MenuStrip menuStrip = new MenuStrip();
        private ToolStripMenuItem tsmiNewLogSheet, tsmiOpenLogSheet, tsmiCloseLogSheet, tsmiProperties, tsmiImport, tsmiExportLogSheet,
            tsmiExportLogProfile, tsmiPrint, tsmiPublish, tsmiDeactivate, tsmiReactivate, tsmiLinkToPC, tsmiDisplayPMCoverage,
            tsmiProtectAll, tsRecreateAllThumbnails, tsmiEnterTCOffset;
        private Label lblLogSheet = new Label();
        private Label lblChannel = new Label();
        private Label lblRecorderTC = new Label();
        private Label lblPlayerTC = new Label();
        private Button btnNewLive = new Button();
        private Button btnNewPlayer = new Button();
        private TabControl tabControl = new TabControl();
        private TabPage tabLogs = new TabPage();
        private TabPage tabMetadata;
        private IpdGridView ipdGridLogs = new IpdGridView();
        /// <summary>
        /// Registered in components, so it is disposed with them in Dispose; its ticks run on the
        /// UI thread.
        /// </summary>
        private Timer tmrPC;

        public LoggingView()
        {
            try
            {
                // The menu and button handlers wired here read m_Catcher only when clicked, so the
                // catcher may still be null while the controls are built.
                InitializeComponent();
                m_LogsheetControler = new CLogsheetControler(this);
                m_Catcher = new LoggerEventCatcher(m_LogsheetControler);
                // Right after wiring, the catcher sets the initial enabled state of the File menu
                // items and the log buttons.
                m_Catcher.RefreshFileMenuStatus();
                m_Catcher.ActivateDeactivateButtonLog();
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the control is still created.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the item so its field can later be enabled, shown or checked by the interface
        /// methods.
        /// </summary>
        private ToolStripMenuItem AddItem(ToolStripMenuItem _Menu, JallaDex.JallaDexDefinition _Text, EventHandler _Click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(_Text), null, _Click);
            _Menu.DropDownItems.Add(item);
            return item;
        }

        private void InitializeComponent()
        {
            ToolStripMenuItem file = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.FILE));
            tsmiNewLogSheet = AddItem(file, Rsx.Menu.NEWLOGSHEET, delegate { m_Catcher.CreateNewLogsheet(this, m_MetadataCtrl); });
            tsmiOpenLogSheet = AddItem(file, Rsx.Menu.OPENLOGSHEET, delegate { m_Catcher.OpenLogsheet(this, m_MetadataCtrl); });
            tsmiCloseLogSheet = AddItem(file, Rsx.Menu.CLOSELOGSHEET, delegate { m_Catcher.Unlink(true, m_MetadataCtrl); });
            tsmiProperties = AddItem(file, Rsx.Menu.PROPERTIES, delegate { m_Catcher.EditLogsheet(); });
            tsmiImport = AddItem(file, Rsx.Menu.IMPORT, delegate { m_Catcher.Import(this); });
            tsmiExportLogSheet = AddItem(file, Rsx.Menu.EXPORTLOGSHEET, delegate { m_Catcher.tsmiExportLogSheet_Click(this); });
            tsmiExportLogProfile = AddItem(file, Rsx.Menu.EXPORT_LOGPROF, delegate { m_Catcher.tsmiExportLogProfile_Click(this); });
            tsmiPrint = AddItem(file, Rsx.Menu.PRINT, delegate { ipdGridLogs.PrintGrid(); });
            tsmiPublish = AddItem(file, JallaDex.IpDirector.Menu.PUBLISH, delegate { m_Catcher.Publish(this); });
            tsmiDeactivate = AddItem(file, Rsx.Menu.DEACTIVATE_LOGSHEET, delegate { m_Catcher.tsmiDeactivate_Click(this, false); });
            tsmiReactivate = AddItem(file, Rsx.Menu.REACTIVATE_LOGSHEET, delegate { m_Catcher.tsmiReactivate_Click(); });
            ToolStripMenuItem tools = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.TOOLS));
            tsmiLinkToPC = AddItem(tools, Rsx.Menu.LINKTOPCTIMECODE, delegate { LinkToPC(!tsmiLinkToPC.Checked); });
            tsmiDisplayPMCoverage = AddItem(tools, Rsx.Menu.DISPLAY_PM_COVERAGE, delegate { m_Catcher.tsmiDisplayPMCoverage_Click(this); });
            tsmiProtectAll = AddItem(tools, Rsx.Menu.PROTECT_ALL, delegate { m_Catcher.DoProtectAllLogs(); });
            tsRecreateAllThumbnails = AddItem(tools, Rsx.Menu.RECREATE_ALL_THUMBNAILS, delegate { m_Catcher.tsRecreateAllThumbnails_Click(); });
            tsmiEnterTCOffset = AddItem(tools, Rsx.Menu.ENTER_TC_OFFSET, delegate { m_Catcher.tsmiEnterTCOffset_Click(this); });
            menuStrip.Items.AddRange(new ToolStripItem[] { file, tools });

            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 64 };
            lblLogSheet.SetBounds(4, 4, 400, 20);
            lblLogSheet.Font = new Font(Font, FontStyle.Bold);
            lblChannel.SetBounds(410, 4, 200, 20);
            lblChannel.TextAlign = ContentAlignment.MiddleCenter;
            lblRecorderTC.SetBounds(4, 32, 120, 24);
            lblPlayerTC.SetBounds(270, 32, 120, 24);
            btnNewLive.SetBounds(128, 30, 130, 28);
            btnNewLive.Text = JallaDex.JallaDex.RsxMgr.GetString(Rsx.NEW) + " " + JallaDex.JallaDex.RsxMgr.GetString(Rsx.LIVE);
            btnNewLive.Click += delegate { m_Catcher.DoNewLogLive((TimeCodeGlobalInfo)m_LiveTC.Clone(), this, m_MetadataCtrl); };
            btnNewPlayer.SetBounds(394, 30, 130, 28);
            btnNewPlayer.Text = JallaDex.JallaDex.RsxMgr.GetString(Rsx.NEW) + " " + JallaDex.JallaDex.RsxMgr.GetString(Rsx.PLAYER);
            btnNewPlayer.Click += delegate { m_Catcher.DoNewLogPlayer((TimeCodeGlobalInfo)m_PlayerTC.Clone(), this, m_MetadataCtrl); };
            pnlTop.Controls.AddRange(new Control[] { lblLogSheet, lblChannel, lblRecorderTC, btnNewLive, lblPlayerTC, btnNewPlayer });

            ipdGridLogs.Dock = DockStyle.Fill;
            ipdGridLogs.InstanceType = InstanceGridType.IPLogger;
            ipdGridLogs.IpdGrid.RowMouseDown += delegate { m_MouseDownFromGrid = true; };
            ipdGridLogs.IpdGrid.RowMouseUp += delegate { m_MouseDownFromGrid = false; };
            tabLogs.Text = JallaDex.JallaDex.RsxMgr.GetString(Rsx.LOGINFO);
            tabLogs.Controls.Add(ipdGridLogs);
            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.Add(tabLogs);

            tmrPC = new Timer(components) { Interval = 40 };
            tmrPC.Tick += delegate { TimeCodeChanged(PCTimeCode()); };

            Controls.Add(tabControl);
            Controls.Add(pnlTop);
            Controls.Add(menuStrip);
            Size = new Size(800, 500);
            UpdateApplicationLabel(string.Empty);
            RefreshChannelName(JallaDex.JallaDex.RsxMgr.GetString(Rsx.NONE), Color.White, Color.Orange);
        }

        /// <summary>Opens the logsheet in the screen, as the open-logsheet dialog does.</summary>
        public void OpenLogsheet(int _logSheetID)
        {
            // Uses whichever metadata controller is current, which UpdateMetadataCtrl may have
            // replaced.
            m_LogsheetControler.OpenLogsheet(_logSheetID, m_MetadataCtrl);
        }

        /// <summary>The PC clock as a time-of-day time code in the user's video format.</summary>
        private TimeCodeGlobalInfo PCTimeCode()
        {
            // Builds a SMPTE code from the current local time in the user's dominant video format.
            TimeCode tc = new TimeCode(DateTime.Now, 0, false, UserManager.CUserManager.UserManager.GetDominantVideoFormat(), CIPRemoteConstants.TC_TYPE.SMPTE);
            // The same code fills both time-code slots, with the time of day marked as primary.
            return new TimeCodeGlobalInfo(tc, tc, CIPRemoteConstants.TC_PRIMARY.TOD);
        }

        /// <summary>
        /// Linked to the PC, the live time code follows the PC clock, so live logs can be taken on
        /// an active logsheet without a recorder.
        /// </summary>
        private void LinkToPC(bool _Link)
        {
            // The flag is set before EnableBtnNewLive below, so the button is recomputed with the
            // new link state.
            m_LinkedToPC = _Link;
            CheckLinkToPC(_Link);
            if (_Link)
                StartTimer();
            else
            {
                StopTimer();
                // Only the label is cleared; m_LiveTC keeps the last PC code until the next
                // TimeCodeChanged.
                SetRecorderTC(TimeCode.Empty);
            }
            // Reapplies the controller's last value so only the PC part of the rule changes: with
            // the controller at false and an active logsheet, linking enables the button and
            // unlinking disables it.
            EnableBtnNewLive(m_LiveFromControler);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The channel is unlinked before the catcher is destroyed.
                m_Catcher.UnlinkChannel();
                m_Catcher.Destroy();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ILoggingView
        public void InitAKProfile(int p)
        {
            // The automatic keywords of the profile are edited in the log editor (frmEditLog).
        }

        public void TimeCodeChanged(TimeCodeGlobalInfo _TimeCode)
        {
            // Calls from another thread are queued with BeginInvoke, which returns at once, so the
            // field and label are updated later on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<TimeCodeGlobalInfo>(TimeCodeChanged), _TimeCode);
                return;
            }
            // This cached value is what the New Live button clones.
            m_LiveTC = _TimeCode;
            lblRecorderTC.Text = _TimeCode.PrimaryTc.ToString();
        }

        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) { }

        public void HasControlChanged(bool _HasControl) { lblRecorderTC.Enabled = _HasControl; }

        public void RecorderReadyStateChanged(bool _RecReady) { lblRecorderTC.ForeColor = _RecReady ? Color.Green : Color.Red; }

        public void UpdateApplicationLabel(string _name)
        {
            // _name must not be null; an empty string shows the no-logsheet text instead.
            lblLogSheet.Text = JallaDex.JallaDex.RsxMgr.GetString(Rsx.CAPTIONMSGBOX) + " - " + (_name.Length > 0 ? _name : JallaDex.JallaDex.RsxMgr.GetString(Rsx.NOLOGSHEET));
        }

        public void ChangeBtnNewPlayerStatus(bool _enable) { btnNewPlayer.Enabled = _enable; }

        public void CheckBtnNewPlayer() { m_Catcher.ActivateDeactivateButtonLog(); }

        public void EnableExportMenu(bool _enable) { tsmiExportLogSheet.Enabled = _enable; }

        public void EnableExportProfile(bool _enable) { tsmiExportLogProfile.Enabled = _enable; }

        public void EnableImportMenu(bool _enable) { tsmiImport.Enabled = _enable; }

        public void EnableNewLSMenu(bool _enable)
        {
            tsmiNewLogSheet.Enabled = _enable;
            tsmiOpenLogSheet.Enabled = _enable;
        }

        public void EnableProperties(bool _enable) { tsmiProperties.Enabled = _enable; }

        public void EnablePrint(bool _enable)
        {
            tsmiPrint.Enabled = _enable;
            tsmiCloseLogSheet.Enabled = _enable;
        }

        /// <summary>Deactivate is offered on an active logsheet only, which the live log button reads too.</summary>
        public void EnableDesactivate(bool _enable, bool _visible)
        {
            // The button is not recomputed here; the stored value takes effect at the next
            // EnableBtnNewLive or LinkToPC.
            m_LogsheetActive = _enable;
            tsmiDeactivate.Enabled = _enable;
            tsmiDeactivate.Visible = _visible;
        }

        public void EnableReactivate(bool _enable, bool _visible)
        {
            tsmiReactivate.Enabled = _enable;
            tsmiReactivate.Visible = _visible;
        }

        public void EnableBackUpTrains(bool _enable)
        {
            // 091 has no command that backs up trains, so the screen has no item for it.
        }

        public void EnableEnterTCOffset(bool _enable) { tsmiEnterTCOffset.Enabled = _enable; }

        public void EnableProtectAll(bool _enable) { tsmiProtectAll.Enabled = _enable; }

        public void EnableRecreateAllThumbnails(bool _enable) { tsRecreateAllThumbnails.Enabled = _enable; }

        public void EnableDisplayCoverage(bool _enable) { tsmiDisplayPMCoverage.Enabled = _enable; }

        /// <summary>The controller enables live logs on a recorder; linked to the PC they need an active logsheet only.</summary>
        public void EnableBtnNewLive(bool _enable)
        {
            m_LiveFromControler = _enable;
            // Example: controller false, linked to the PC and logsheet active gives enabled;
            // controller false and not linked gives disabled, whatever the logsheet state.
            btnNewLive.Enabled = _enable || (m_LinkedToPC && m_LogsheetActive);
        }

        public void EnableBtnNewPlayer(bool _enable) { btnNewPlayer.Enabled = _enable; }

        public void EnableLinkToPC(bool _enable) { tsmiLinkToPC.Enabled = _enable; }

        public void CheckLinkToPC(bool _check) { tsmiLinkToPC.Checked = _check; }

        public void EnablePublishMenu(bool _enable) { tsmiPublish.Enabled = _enable; }

        public void RemoveMetadataTab()
        {
            if (tabMetadata != null)
            {
                tabControl.TabPages.Remove(tabMetadata);
                tabMetadata = null;
            }
        }

        public void AddMetadataTab(string _name)
        {
            // Removing first keeps at most one metadata tab in the tab control.
            RemoveMetadataTab();
            tabMetadata = new TabPage(_name);
            MetadataUI.ucMetadataValues values = new MetadataUI.ucMetadataValues { Dock = DockStyle.Fill, CurrentType = CIPRemoteConstants.ProfileType.Log };
            // The editor is bound to the metadata controller current at this call; a later
            // UpdateMetadataCtrl does not rebind an existing tab.
            values.Controller.Init(m_MetadataCtrl);
            tabMetadata.Controls.Add(values);
            tabControl.TabPages.Add(tabMetadata);
        }

        public Control LoggingForm { get { return this; } }

        public IpdGridView LoggingDataGrid { get { return ipdGridLogs; } }

        public IContainer LoggingComponents { get { return components; } }

        public CLogsheetControler.TCLiveMode LoggingTCLiveMode { get { return m_TCLiveMode; } }

        public bool MouseDownFromGrid { get { return m_MouseDownFromGrid; } }

        public void DisableMetadataTab(bool p)
        {
            // Passing true disables the tab; nothing happens when no metadata tab exists.
            if (tabMetadata != null)
                tabMetadata.Enabled = !p;
        }

        /// <summary>
        /// The controller may start or stop the timer directly, apart from LinkToPC.
        /// </summary>
        public void StartTimer() { tmrPC.Start(); }

        public void StopTimer() { tmrPC.Stop(); }

        public void UpdateMetadataCtrl(MetadataController metadataCtrl)
        {
            // The new controller is used by later commands and by metadata tabs added after this
            // call.
            m_MetadataCtrl = metadataCtrl;
        }

        public void UpdateScrollbar() { ipdGridLogs.SetVScrollToMax(); }

        public void SetRecorderTC(TimeCode _tc)
        {
            // Changes the label only; m_LiveTC, which New Live uses, is left as it was.
            lblRecorderTC.Text = _tc.ToString();
        }

        public void SetTcLiveMode(CLogsheetControler.TCLiveMode.EnumMode liveMode)
        {
            m_TCLiveMode.Mode = liveMode;
        }

        public void SetPlayerTC(TimeCode _tc)
        {
            lblPlayerTC.Text = _tc.ToString();
        }

        public void RefreshChannelName(string _channelName, Color _foreColor, Color _backColor)
        {
            lblChannel.Text = _channelName;
            lblChannel.ForeColor = _foreColor;
            lblChannel.BackColor = _backColor;
        }

        public void PlayerTimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
            if (InvokeRequired)
            {
                // Same marshalling as TimeCodeChanged: off the UI thread, the update is queued and
                // the method returns at once.
                BeginInvoke(new Action<TimeCodeGlobalInfo>(PlayerTimeCodeChanged), _Tc);
                return;
            }
            // This cached value is what the New Player button clones.
            m_PlayerTC = _Tc;
            lblPlayerTC.Text = _Tc.PrimaryTc.ToString();
        }

        public void PlayerDisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) { }
        #endregion
    }
}
