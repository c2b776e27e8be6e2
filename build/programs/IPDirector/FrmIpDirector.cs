using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentManager;
using IpdDataObject;
using IpdInterfaces;
using LicenceMgr;
using MacroCommandes;
using RenlaNix;
using Shortcut;
using CLog = Log.CLog;
using Rsx = JallaDex.IpDirector;

namespace IpDirector
{
    /// <summary>
    /// The legacy main window: the MDI host of the panels, which reach it as the IMatrix of
    /// StaticMatrixFunction. Each DoOpen* puts its panel in a child window (FormExtended), wakes
    /// it and registers it with CComponentManager; the modules the licence gates open only when
    /// CLicenceMgr says the option is valid.
    /// </summary>
    public class FrmIpDirector : Form, IMatrix
    {
        #region Variables
        private int m_LogType = (int)CLog.APPLICATIONS.CIpDirector;
        private IpdConnection.IpdConnection m_IpdConnection;
        private CLicenceMgr m_LicenceMgr = new CLicenceMgr();
        private List<IRemoteConfig> m_RemoteList = new List<IRemoteConfig>();
        private List<CShortcutDesc> m_AShortcutDesc = new List<CShortcutDesc>();
        private UserMacroCommandes m_UserMacroCommand;
        private bool m_ShortcutActivated = true;
        private bool m_IsInitialized;
        private Form m_LastFormExtended;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblOSD;
        private ToolStripStatusLabel lblUserMessage;
        #endregion

        /// <summary>
        /// _IpdConnection is the connection Program.Main opened (null when there is none).
        /// </summary>
        public FrmIpDirector(IpdConnection.IpdConnection _IpdConnection)
        {
            try
            {
                m_IpdConnection = _IpdConnection;
                // the panels' colours and the tool strips' renderer, which 009 makes only once a colours file is loaded
                // (written with the default colours when absent), as the User Manager loads its own
                TorvoLinSystemColors.TorvoLinSystemColor.LoadFromFile(Application.StartupPath + "\\IPDirector.color");
                InitializeComponent();
                StaticMatrixFunction.matrix = this;
                StaticMatrixFunction.FormMatrix = this;
                // 036's error manager shows nothing until its host lets it: popups and the status bar here,
                // and the errors it broadcasts to the other machines over this connection's AVSP
                ErrorManager.CErrorManager.AcceptPopup = true;
                ErrorManager.CErrorManager.AcceptTaskBar = true;
                if (m_IpdConnection != null)
                {
                    ErrorManager.CErrorManager.AVSP = m_IpdConnection.pAVSP;
                    ErrorManager.CErrorManager.BroadCastError = true;
                }
                m_LicenceMgr.StartAutoVerif();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.FILE));
            file.DropDownItems.Add(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.CHANGE_PASSWORD), null, delegate { UserManager.CUserManager.UserManager.ChangePassword(); });
            file.DropDownItems.Add(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.FILE_EXIT), null, delegate { Close(); });
            ToolStripMenuItem windows = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.WINDOWS));
            menuStrip.Items.AddRange(new ToolStripItem[] {
                file,
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.CONTROLPANEL), null, delegate { DoOpenVDR(new List<DragDropChannel>()); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.CLIPEDITOR), null, delegate { OpenChild(new ControlPanel.ClipEditor(), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.CLIPEDITOR)); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.PLEDITOR), null, delegate { OpenPlaylistPanel(); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.VIDEODISPLAY), null, delegate { OpenVideoDisplay(); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.DBEXPLORER), null, delegate { DoOpenClientDB(new LayOutForm()); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.SCHEDULERPANEL), null, delegate { DoOpenIngest(new List<DragDropChannel>()); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.IPTIMELINE), null, delegate { DoOpenTimeLine(); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.TRANSFER_MONITORING), null, delegate { OpenTransferMonitoring(); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ChannelExp.Menu.OPENRECORDERPANEL), null, delegate { OpenRecorderPanel(); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.ERROR_LIST), null, delegate { new ErrorManager.FormErrorView().Show(this); }),
                new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.IHMEVNETRO), null, delegate { OpenChild(new Evnetro.Evnetro(), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.IHMEVNETRO)); }),
                windows });
            menuStrip.MdiWindowListItem = windows;
            lblOSD = new ToolStripStatusLabel();
            lblUserMessage = new ToolStripStatusLabel() { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { lblOSD, lblUserMessage });
            Controls.Add(menuStrip);
            Controls.Add(statusStrip);
            MainMenuStrip = menuStrip;
            IsMdiContainer = true;
            Name = "FrmIpDirector";
            Text = JallaDex.JallaDex.RsxMgr.GetString(Rsx.FRMCAPTION);
            Size = new Size(1280, 900);
            MdiChildActivate += new EventHandler(FrmIpDirector_MdiChildActivate);
        }

        /// <summary>
        /// The user logs in (143's login dialog, on the database the connection opened) before the
        /// window is used: the panels check their rights on that user. Cancelling closes the window.
        /// The window counts as initialized first, so that the dialog's messages show (ZensaRo). Once logged in, the
        /// window can be closed by other programs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_IsInitialized = true;
            UserManager.CUserManager.UserManager.Init(true);
            if (!UserManager.CUserManager.UserManager.AuthentifyUser(this))
                Close();
            else
            {
                // 041: other programs close this one through the "CloseApp" object on 127.0.0.1, at the port the
                // database gives (read once the connection is up: the login has used it)
                CloseApp.CInterrop.Interrop.Init();
                // 132's SDTI network and nearline directories of the user, which the panels and 150 read
                if (m_IpdConnection != null)
                    JalreDor.SdtiNetworkClient.Instance.Init(m_IpdConnection.pAVSP);
                StartRemotes();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Disconnect(true);
            base.OnFormClosed(e);
        }

        #region Child windows
        /// <summary>
        /// Shows the panel in a new child window of the main window, wakes it and registers it with
        /// the component manager (the panels that register themselves in WakeUp are not added twice).
        /// </summary>
        private FormExtended OpenChild(Control _Panel, string _Title)
        {
            FormExtended form = new FormExtended(_Panel);
            form.Text = _Title;
            form.MdiParent = this;
            form.FormClosed += new FormClosedEventHandler(FormExtended_FormClosed);
            form.Show();
            IChildForm child = _Panel as IChildForm;
            if (child != null)
            {
                child.WakeUp();
                if (Array.IndexOf(CComponentManager.componentManager.GetAllIChildForms(), child) < 0)
                    CComponentManager.componentManager.AddReference(child);
            }
            m_LastFormExtended = form;
            return form;
        }

        /// <summary>A closed child window puts its panel to sleep and unregisters it.</summary>
        private void FormExtended_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                IChildForm child = ((FormExtended)sender).Panel as IChildForm;
                if (child != null)
                {
                    child.Sleep();
                    CComponentManager.componentManager.RemoveReference(child);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The panel of the active child window is the activated one.</summary>
        private void FrmIpDirector_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                IChildForm active = GetActivateUserControl() as IChildForm;
                foreach (Control control in GetChildrenUserControls())
                {
                    IChildForm child = control as IChildForm;
                    if (child != null && child != active && child.IsActivated)
                        child.DeActivate();
                }
                if (active != null && !active.IsActivated)
                    active.Activate();
                if (ActiveMdiChild != null)
                    m_LastFormExtended = ActiveMdiChild;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Places a child window as a saved layout describes it.</summary>
        private void ApplyLayout(Form _Form, LayOutForm _Layout)
        {
            if (_Layout.SizeW.Value > 0 && _Layout.SizeH.Value > 0)
                _Form.Size = new Size(_Layout.SizeW.Value, _Layout.SizeH.Value);
            if (_Layout.LocX.Value != 0 || _Layout.LocY.Value != 0)
                _Form.Location = new Point(_Layout.LocX.Value, _Layout.LocY.Value);
            _Form.WindowState = (FormWindowState)_Layout.WindowState.Value;
        }

        public Control[] GetChildrenUserControls()
        {
            List<Control> controls = new List<Control>();
            foreach (Form form in MdiChildren)
            {
                if (form is FormExtended)
                    controls.Add(((FormExtended)form).Panel);
            }
            return controls.ToArray();
        }

        public UserControl GetActivateUserControl()
        {
            FormExtended form = ActiveMdiChild as FormExtended;
            return (form == null) ? null : form.Panel as UserControl;
        }

        public void ActiveLastFormExtended()
        {
            if (m_LastFormExtended != null && !m_LastFormExtended.IsDisposed)
                m_LastFormExtended.Activate();
        }
        #endregion

        #region DoOpen
        /// <summary>One control panel per channel, linked to it; a single unlinked one for none.</summary>
        public void DoOpenVDR(List<DragDropChannel> _lChannel)
        {
            try
            {
                if (_lChannel == null || _lChannel.Count == 0)
                {
                    OpenChild(new ControlPanel.ControlPanel(null), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.CONTROLPANEL));
                    return;
                }
                foreach (DragDropChannel channel in _lChannel)
                {
                    ControlPanel.ControlPanel panel = new ControlPanel.ControlPanel(null);
                    OpenChild(panel, channel.ChannelName);
                    panel.PlayerControler.LinkToPGM(channel.SerialNumber, channel.ChannelNum);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The playlist panel as the M-Playlist of roll group _GroupRollID.</summary>
        public void DoOpenMPlaylist(byte _GroupRollID)
        {
            try
            {
                PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
                OpenChild(view, JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.PLEDITOR));
                view.OpenMPlaylist(_GroupRollID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The playlist panel (117), unlinked: the user creates or loads a playlist in it.</summary>
        private void OpenPlaylistPanel()
        {
            try
            {
                OpenChild(new PlaylistPanel.PlaylistView(), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.PLEDITOR));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The video display panel (144), unconnected: the user connects it to a channel.</summary>
        private void OpenVideoDisplay()
        {
            try
            {
                OpenChild(new VideoPanel.VideoPanel(), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.VIDEODISPLAY));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The ingest scheduler, with the given channels selected; needs the ingest scheduler licence.</summary>
        public void DoOpenIngest(List<DragDropChannel> _lChannel)
        {
            try
            {
                if (!IsOptionValid(CLicenceMgr.INGEST_SCHEDULER))
                {
                    CLog.Log.AddError(m_LogType, "Ingest scheduler: no valid licence");
                    return;
                }
                IngestController.FrmIngestScheduler scheduler = new IngestController.FrmIngestScheduler();
                OpenChild(scheduler, JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.SCHEDULERPANEL));
                if (_lChannel != null)
                {
                    foreach (DragDropChannel channel in _lChannel)
                        scheduler.SelectChannel(channel);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The database explorer; ClientDB has no way to go to a node or hide its tree, so neither is applied.</summary>
        public void DoOpenClientDB(ClientDBNode _node, bool _showExplorer)
        {
            DoOpenClientDB(new LayOutForm());
        }

        /// <summary>The database explorer, placed and filtered as the layout says.</summary>
        public void DoOpenClientDB(LayOutForm _Layout)
        {
            try
            {
                IpdClientDB.ClientDB clientDB = new IpdClientDB.ClientDB(LanlaVo.ClientDBType.ClientDB);
                FormExtended form = OpenChild(clientDB, JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.DBEXPLORER));
                clientDB.InitLayout(_Layout);
                ApplyLayout(form, _Layout);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The logging screen on the logsheet; needs the logger licence.</summary>
        public void DoOpenLogging(int _logSheetID)
        {
            if (!IsOptionValid(CLicenceMgr.IP_LOGGER))
            {
                CLog.Log.AddError(m_LogType, "IP Logger: no valid licence");
                return;
            }
            OpenLogging(_logSheetID);
        }

        /// <summary>What DoOpenLogging opens once the licence is valid: 091's logging screen, showing the logsheet's logs.</summary>
        internal void OpenLogging(int _logSheetID)
        {
            try
            {
                LoggingManager.LoggingView view = new LoggingManager.LoggingView();
                OpenChild(view, JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.CAPTIONMSGBOX));
                view.OpenLogsheet(_logSheetID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The timeline editor (137's TimeLineView, IP Edit); needs the IP Edit licence.</summary>
        public void DoOpenTimeLine()
        {
            if (!IsOptionValid(CLicenceMgr.IP_EDIT))
            {
                CLog.Log.AddError(m_LogType, "IP Edit: no valid licence");
                return;
            }
            OpenTimeLine();
        }

        /// <summary>What DoOpenTimeLine opens once the licence is valid.</summary>
        internal void OpenTimeLine()
        {
            try
            {
                OpenChild(new TimeLine.TimeLineView(), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.IPTIMELINE));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DoOpenCETimelines()
        {
            try
            {
                OpenChild(new Evnetro.CETimelines(), "CE Timelines");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void OpenTransferMonitoring()
        {
            try
            {
                OpenChild(new XFileManager.frmTransferMonitoring(), JallaDex.JallaDex.RsxMgr.GetString(Rsx.Menu.TRANSFER_MONITORING));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The recorder panel (123), which makes its CRecorderControler.</summary>
        public void OpenRecorderPanel()
        {
            try
            {
                OpenChild(new RecorderPanel.RecorderPanel(), JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ChannelExp.Menu.OPENRECORDERPANEL));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void IMatrix.OpenTransfertInfo() { OpenTransferMonitoring(); }
        void IMatrix.OpenClipStatusAndHistory() { OpenTransferMonitoring(); }

        /// <summary>The settings editor is not in the build; the call is only logged.</summary>
        public void openSettings(byte _video, int _userId, int _activeTab, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            CLog.Log.AddError(m_LogType, "Settings: the settings editor is not in the build (tab " + _activeTab + ")");
        }
        #endregion

        #region Remotes
        /// <summary>
        /// The remotes: the ShuttlePro jog (133, which waits for its device itself) heads the remote list, as the
        /// remote that the players and panels link to (GetRemote); then the remote panels of this machine's
        /// configuration (its RemoteConnections, which the Remote Installer writes): 127 opens the Remote P panels'
        /// serial ports, each panel's channels linked to the players its rows of RemotePChannelConfig name; a Remote B
        /// (125, which reads its own element) joins the remote list, where 115 finds it.
        /// </summary>
        private void StartRemotes()
        {
            try
            {
                m_RemoteList.Add(new ShuttlePro.CShuttlePro());
                RemoteManager.CRemoteManager.Instance().LoadRemoteControlers();
                System.Xml.XmlDocument config = new System.Xml.XmlDocument();
                config.Load(System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).FilePath);
                if (config.SelectSingleNode("//RemoteConnections/RemoteB") != null)
                    m_RemoteList.Add(new RemoteBInterface.CRemoteB());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Channels
        public bool IsRecorderOpen(uint _MachineID, byte _NumRecorder)
        {
            foreach (RecorderPanel.RecorderPanel panel in CComponentManager.componentManager.GetAllIChildFormFromType<RecorderPanel.RecorderPanel>())
            {
                if (panel.MachineID == _MachineID && panel.Recorder == _NumRecorder)
                    return true;
            }
            return false;
        }

        bool IMatrix.IsChannelOpen(DragDropChannel _channel)
        {
            return IsChannelOpen(_channel.RoutageMachineNum, (CIPRemoteConstants.LsmChannelType)_channel.ChannelType, _channel.ChannelNum);
        }

        /// <summary>A recorder is open in a recorder panel, a player channel in a panel whose player is linked to it.</summary>
        public bool IsChannelOpen(uint _RoutageMachineNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num)
        {
            if (_Type == CIPRemoteConstants.LsmChannelType.Recorder)
                return IsRecorderOpen(_RoutageMachineNum, _Num);
            foreach (IChildForm child in CComponentManager.componentManager.GetAllIChildForms())
            {
                PlayerControler.CPlayerControler player = child.PlayerControler;
                if (player != null && player.MachineID == _RoutageMachineNum && player.PlayerNumber == _Num)
                    return true;
            }
            return false;
        }

        public uint GetMachineID(Int32 _SerialNumber)
        {
            return (m_IpdConnection == null || m_IpdConnection.pAVSP == null) ? 0 : m_IpdConnection.pAVSP.GetMachineIDFromSerialNumber(_SerialNumber);
        }

        public byte GetMachineNumUser(Int32 _SerialNumber)
        {
            return (m_IpdConnection == null || m_IpdConnection.pAVSP == null) ? (byte)0 : (byte)m_IpdConnection.pAVSP.GetNumUserFromSerialNumber(_SerialNumber);
        }

        public IRemoteConfig GetRemote()
        {
            return (m_RemoteList.Count == 0) ? null : m_RemoteList[0];
        }

        public List<IRemoteConfig> GetRemoteList()
        {
            return m_RemoteList;
        }
        #endregion

        #region Shortcuts
        public void ActivateShortcut() { m_ShortcutActivated = true; }
        public void DeactivateShortcut() { m_ShortcutActivated = false; }
        public bool IsShortcutActivated() { return m_ShortcutActivated; }

        public List<CShortcutDesc> AShortcutDesc
        {
            get { return m_AShortcutDesc; }
            set { m_AShortcutDesc = value; }
        }
        #endregion

        #region Messages
        public void DisplayOSD(string _Text, Color _Color)
        {
            DisplayOSDSizeText(_Text, _Color, (int)Font.Size);
        }

        public void DisplayOSDSizeText(string _Text, Color _Color, int _Size)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, Color, int>(DisplayOSDSizeText), _Text, _Color, _Size);
                return;
            }
            lblOSD.Font = new Font(Font.FontFamily, _Size);
            lblOSD.ForeColor = _Color;
            lblOSD.Text = _Text;
        }

        public void AddUserMessage(DateTime _now, string _text, UserMessageType _type, int _errorCode)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<DateTime, string, UserMessageType, int>(AddUserMessage), _now, _text, _type, _errorCode);
                return;
            }
            lblUserMessage.ForeColor = (_type == UserMessageType.Error) ? Color.Red : (_type == UserMessageType.Warning) ? Color.DarkOrange : SystemColors.ControlText;
            lblUserMessage.Text = _now.ToString("HH:mm:ss") + "  " + _text;
        }

        public void AddErrorMessage(int _ErrorCode, params object[] _Params)
        {
            ErrorManager.ErrorCode code = ErrorManager.ErrorCode.GetErrorCodeFromErrorID(_ErrorCode);
            if (code == null)
                CLog.Log.AddError(m_LogType, "Unknown error code " + _ErrorCode);
            else
                ErrorManager.CErrorManager.ErrorManager.AddError(this, code, _Params);
        }

        public void Beep(UInt32 dwFreq, UInt32 dwDuration)
        {
            try
            {
                Console.Beep((int)dwFreq, (int)dwDuration);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region State
        /// <summary>Checks the module code against the licence (CLicenceMgr).</summary>
        public bool IsOptionValid(int _Code)
        {
            return m_LicenceMgr.IsOptionValid(_Code);
        }

        public bool IsInitialized { get { return m_IsInitialized; } }

        public DateTime DateOfTheDay { get { return DateTime.Now; } }

        /// <summary>The macro commands of the user, read from the database on first use.</summary>
        public UserMacroCommandes UserMacroCommand
        {
            get
            {
                if (m_UserMacroCommand == null)
                    m_UserMacroCommand = new UserMacroCommandes(UserManager.CUserManager.UserManager.UserID);
                return m_UserMacroCommand;
            }
        }

        /// <summary>Closes the child windows and the connection; when quitting the panels no longer find the main window.</summary>
        public void Disconnect(bool _Quitting)
        {
            try
            {
                foreach (Form child in MdiChildren)
                    child.Close();
                if (m_IpdConnection != null)
                {
                    m_IpdConnection.Dispose();
                    m_IpdConnection = null;
                }
                if (_Quitting && StaticMatrixFunction.matrix == this)
                {
                    StaticMatrixFunction.matrix = null;
                    StaticMatrixFunction.FormMatrix = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }

    /// <summary>
    /// A child window of the main window holding one panel; the panel reaches it as its
    /// IParentForm (caption, icon, size, closing, the active playlist's title bar).
    /// </summary>
    public class FormExtended : LorviDor.IpdForm, IParentForm
    {
        private Control m_Panel;
        private Color m_TitleBarMark = Color.Empty;

        public FormExtended(Control _Panel)
        {
            m_Panel = _Panel;
            CanBeMinimized = true;
            CanBeMaximized = true;
            CanBeResize = true;
            SetParentSize(_Panel, _Panel.Size);
            _Panel.Dock = DockStyle.Fill;
            IpdControls.Add(_Panel);
        }

        public Control Panel { get { return m_Panel; } }

        public void SetParentLabel(Control m_this, string m_Label) { Text = m_Label; }
        public void SetParentIcon(Control m_this, Icon m_Icon) { Icon = m_Icon; }
        /// <summary>The panel's size plus the frame and title bar IpdForm draws around pnlControls.</summary>
        public void SetParentSize(Control m_this, Size m_Size) { ClientSize = new Size(m_Size.Width + 4, m_Size.Height + 22); }
        public void Close(Control m_this) { Close(); }
        public void VerifyLayout() { PerformLayout(); }
        public void SetFocusToParent() { Activate(); }

        /// <summary>The active playlist marks its window's title bar with the active playlist colour.</summary>
        public void SetAsActivePlaylistTitleBar() { SetTitleBarMark(LorviDor.TORBETORColors.TitleBarFocusedBackColorActivePlaylistFrom); }
        public void SetAsInActivePlaylistTitleBar() { SetTitleBarMark(Color.Empty); }
        // The other title bar styles have no colour in the product: the title bar stays as it is.
        public void SetAsGangedPanelTitleBar(int _Position) { }
        public void SetAsUngangedPanelTitleBar() { }
        public void SetAsIPEditPanelTitleBar(bool _IsSet) { }
        public void SetAsFillAndKeyPanelTitleBar(CIPRemoteConstants.SyncType _Type) { }
        public void SetAsPGMPrvPanelTitleBar(CIPRemoteConstants.PgmPrvType _Type) { }

        public bool IsTitleBarVisible { get { return !(CanHideTitleBar && WindowState == FormWindowState.Maximized); } }

        public Region region { get { return Region; } set { Region = value; } }

        private void SetTitleBarMark(Color _Color)
        {
            m_TitleBarMark = _Color;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_TitleBarMark.IsEmpty && IsTitleBarVisible)
            {
                using (SolidBrush brush = new SolidBrush(m_TitleBarMark))
                    e.Graphics.FillRectangle(brush, 2, 0, 8, 20);
            }
        }
    }
}
