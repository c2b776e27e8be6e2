/*
 * Hosts a timeline editing view as a WinForms user control and wires it to an IpEditTLEModel and
 * an IpEditTLEController. The constructor builds the graphics and zoom helpers, links model and
 * controller both ways, and fills the controller's TleConfig with drawing and editing defaults. It
 * then prepares the locator and GPI button images, starts four worker threads, each with its own
 * wait handle, plus a background worker, and subscribes the view's own events. Dispose undoes
 * this: it cancels the worker, stops the threads, unsubscribes, and releases config, graphics and
 * controller. AddBorder and RemoveBorder toggle a white frame drawn by PaintBorder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TleDataClasses;
using IpdDataObject;

using CLog = Log.CLog;
using UserManager;
using ErrorManager;
using static RenlaNix.CUtilities;
using ScreenManager;
using TimeLine;

using System.Threading;
using System.Drawing;
using LorviDor;
using TORVOLINMessageBox;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, ITLEView {

        /// <summary>
        /// Passed as the first argument of every CLog.Log.AddException call in this file, so all
        /// exceptions caught here are logged under the same value.
        /// </summary>
        private int m_LogType = 22;
        private TimeLine.E2APanel m_E2APanel;

        /// <summary>
        /// Plain pass-through to m_E2APanel with no null check; callers may store and read null.
        /// </summary>
        public TimeLine.E2APanel EditToAirPanel
        {
            get { return m_E2APanel; }
            set { m_E2APanel = value; }
        }

        #region Delegate OnModifierKeyChanged
        /// <summary>
        /// Private event, so only this class can raise it; the constructor adds
        /// TleView_eModifierKeyChanged and Dispose removes it.
        /// </summary>
        private event EventHandler<TleView.TleModifierChangedArgs> eModifierKeyChanged;
        #endregion

        #region Controller
        /// <summary>
        /// Created in the constructor with this view and the model; Dispose sets it to null, so
        /// Controller returns null after disposal.
        /// </summary>
        private IpEditTLEController m_controller;
        public IpEditTLEController Controller { get { return m_controller; } }
        #endregion

        /// <summary>
        /// Created before the controller and handed to it; SetController then closes the loop so
        /// model and controller reference each other.
        /// </summary>
        private IpEditTLEModel m_model;

        #region Mouse Over Event

        /// <summary>
        /// Hover tracking starts from construction time and an empty point until mouse handling
        /// updates them.
        /// </summary>
        DateTime m_StartHover = DateTime.Now;
        Point m_OldMousePosition = Point.Empty;

        /// <summary>
        /// The constructor subscribes the view's own handlers to both events, so the view is always
        /// one listener besides any outside subscriber.
        /// </summary>
        public event MouseEventHandler eMouseHover;
        public event MouseEventHandler eMouseHoverStop;

        /// <summary>
        /// Runs MouseHoverThread; started in the constructor and stopped through CUtil.StopThread
        /// in Dispose.
        /// </summary>
        private Thread m_HoverThread;

        private ToolTip m_ToolTip;
        #endregion
        #region FullTrack
        /// <summary>
        /// Full Track Selection indice. Stores the track index. If = -1 => false
        /// </summary>
        private int m_FullTrack = -1;
        /// <summary>
        /// Indicates the way, FullTrack is working, with or without link Tracks (Locators)
        /// </summary>
        private TleFullTrackMode m_FullTrackMode = TleFullTrackMode.CLIPS;
        /// <summary>
        /// Indicates the Actual Audio Range per Track (TOP, BOTTOM, WHOLE)
        /// </summary>
        private Point[] m_AudioRangesPerTrack;

        // Public methods
        public int FullTrack {
            get { return m_FullTrack; }
        }
 
        public TleFullTrackMode FullTrackMode {
            get { return m_FullTrackMode; }

        }
 
        /// <summary>
        /// The constructor sets the backing field to null near its end, and the setter takes any
        /// array unchecked, so readers must handle null.
        /// </summary>
        public Point[] AudioRangesPerTrack {
            get { return m_AudioRangesPerTrack; }
            set { m_AudioRangesPerTrack = value; }
        }
 
        #endregion
        #region for MouseMove
        /// <summary>
        /// Both start null; the nullable bool gives a third state, no direction stored yet, besides
        /// true and false.
        /// </summary>
        private TimeCode m_PrevTC = null;
        private bool? m_PrevMoveRight = null;
        #endregion
        #region key, mouse state
        /// <summary>
        /// The key flags are static, so one view calling KeyCTRLDown or KeyCTRLUp changes what
        /// CTRLDown reports for every TleView instance. SHIFT and ALT below follow the same
        /// pattern.
        /// </summary>
        private static bool s_StateCTRL = false;
        public void KeyCTRLDown() { s_StateCTRL = true; }
        public void KeyCTRLUp() { s_StateCTRL = false; }
        public static bool CTRLDown { get { return s_StateCTRL; } }

        private static bool s_StateSHIFT = false;
        public void KeySHIFTDown() { s_StateSHIFT = true; }
        public void KeySHIFTUp() { s_StateSHIFT = false; }
        public static bool SHIFTDown { get { return s_StateSHIFT; } }

        private static bool s_StateALT = false;
        public void KeyALTDown() { s_StateALT = true; }
        public void KeyALTUp() { s_StateALT = false; }
        public static bool ALTDown { get { return s_StateALT; } }

        private TimeCode m_DownTC = null;
        /// <summary>
        /// Starts at -1 and the public setter stores any value without range checking.
        /// </summary>
        private int m_DownTrackForFilter = -1;
        public int DownTrackForFilter {
            get { return m_DownTrackForFilter; }
            set { m_DownTrackForFilter = value; }
        }
        #endregion

        private bool m_FirstRun = true;
        public bool FirstRun {
            get { return m_FirstRun; }
            set { m_FirstRun = value; }
        }

        private bool m_LocatorsGpiSwitcherValue = false;

        #region other property
        /// <summary>
        /// Built around m_TleGraphics in the constructor; InitZoom(1) runs there, followed by
        /// UpdateZoomTrack on the last zoom index.
        /// </summary>
        private TleZoom m_TleZoom;
        public TleZoom TleZoom { get { return m_TleZoom; } }

        private TleGraphics m_TleGraphics;

        private TleReplaceSettings m_ReplaceSettings = null;                                                                        /* if m_ReplaceSettings = null then no Replace operation else Replace operation */
        public TleReplaceSettings ReplaceSettings { get { return m_ReplaceSettings; } set { m_ReplaceSettings = value; } }

        private TimeCode m_StopReplaceTC = null;

        /// <summary>
        /// Set near the end of the constructor from config.PlaySteps; if an earlier step throws,
        /// the exception is only logged and this stays null.
        /// </summary>
        private TlePlaySteps m_PlaySteps;
        public TlePlaySteps PlaySteps { get { return m_PlaySteps; } }

        /// <summary>
        /// Lock object and re-enable flag that go together; the flag starts true.
        /// </summary>
        private object m_EnableTLNotifLockObject = new Object();
        private bool m_ShouldReenableTLNotif = true;
        private bool m_EnableNowLineNotif;
        public bool EnableNowLineNotif {get {return m_EnableNowLineNotif;} set {m_EnableNowLineNotif = value;}}
       //Variable for offloading NowLine TC ACTION_CHANGE_NOW_LINE notification only when changed
        internal TimeCode m_PrevNL = null;
        private bool m_EffectsFlag = false;
        /// <summary>
        /// The manual reset event is assigned in the constructor before this thread starts, so it
        /// is already set when the thread begins.
        /// </summary>
        private Thread m_TimerEffectsThread;
        private Thread m_KeyboardUpThread;
        private DateTime m_KeyboardUpTempo;
        private ManualResetEvent m_TimerEffectsMRE = null;
        #endregion
        #region ePlayerControlClick event controller to player for KeyDown events and Key Up tempo.
        public event EventHandler ePlayerControlClick;
        #endregion
        #region Paint Function and controls
        /// <summary>
        /// Only for Draw border to control when in border windows.
        /// Use Function AddBorder and RemoveBorder in player
        /// </summary>
        bool m_withBorder = false;
        /// <summary>
        /// The main Draw control.
        /// It is : panelRender for this UserControl.
        /// </summary>
        private Control m_DrawControl;                       //Add this to not hard the code for subClass
        /// <summary>
        /// Created once from panelRender with CreateGraphics and disposed, then nulled, in Dispose.
        /// </summary>
        private System.Drawing.Graphics m_Graphics;
        #endregion
        #region Action Variable
        private TleActionObject m_ActionObject = null;
        private TleAction m_Action;
        #endregion

        private bool m_ScrollLeft = true;
        private bool m_DDPlaylistAllowed = false;

        #region Avh vars

        /// <summary>
        /// Separate from config.RollMode; the setter changes only this field, not the controller's
        /// TleConfig.
        /// </summary>
        private bool m_RollMode = false;

        public bool RollMode {
            get { return m_RollMode; }
            set { m_RollMode = value; }
        }

        /// <summary>
        /// Starts null and has no setter here; Dispose disposes it only when non-null and then
        /// clears it, so Config returns null afterwards.
        /// </summary>
        private VideoDisplay.AvhConfig m_Config = null;
        public VideoDisplay.AvhConfig Config
        {
            get { return m_Config; }
        }
        #endregion

        private bool m_LockMouse = false;
        public bool LockMouse {
            get { return m_LockMouse; }
            set { m_LockMouse = value; }
        }

        /// <summary>
        /// When non-null at disposal, Dispose removes m_LockForm_DragEnter from its DragEnter
        /// event.
        /// </summary>
        private LockForm m_LockForm = null;

        /// <summary>
        /// Set to true inside the constructor's try block after zoom, threads, language, colours
        /// and play steps are set up; it stays false if any of those steps throws.
        /// </summary>
        private bool m_Started = false;

        /// <summary>
        /// Current, old and second sets of goto values; the constructor clears m_GotoTCValue2
        /// before starting the goto thread.
        /// </summary>
        TimeCode m_GotoTCValue = null, m_OldGotoTCValue = null, m_GotoTCValue2 = null, m_OldGotoTCValue2 = null;
        TimelineElem m_GotoTCElem = null, m_OldGotoTCElem = null, m_GotoTCElem2 = null, m_OldGotoTCElem2 = null;
        Thread m_GotoTCThread;
        /// <summary>
        /// AutoResetEvent releases one waiting thread per Set and then resets itself, so several
        /// Set calls before the thread waits cause a single wake-up.
        /// </summary>
        AutoResetEvent m_GotoTCARE;
        /// <summary>
        /// Player selector byte for goto requests; it starts at 0.
        /// </summary>
        byte m_GotoTCPlayer;

        private bool m_MouseDown = false;

        /// <summary>
        /// Same pattern as the goto fields: a pending value, a worker thread and an auto-reset
        /// event to wake it.
        /// </summary>
        TimeCode m_SetNowLineTC = null;
        Thread m_SetNowLineThread;
        AutoResetEvent m_SetNowLineARE;

        /// <summary>
        /// Two distinct byte codes held as readonly instance fields; 0 matches neither.
        /// </summary>
        readonly byte ONAIR_YES = 1;
        readonly byte ONAIR_NO = 2;

        private Form m_pfrm = null;
        private TimeLineObjects.frmMakeClipFromTL m_frmSaveClip = null;

        private EventHandler ReportedEvent;

        #region Controls
        /// <summary>
        /// Designer container, disposed at the end of Dispose only when disposing is true and it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TlePanel panelRender;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private TleTrackBar trackBar1;
        private System.Windows.Forms.Panel panelScrollZoom;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Timer timerScroll;
        private System.Windows.Forms.Panel panelButtons;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcMarkDur;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcMarkOut;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcMarkIn;
        private IpdPanel pnlEditButtons;
        private IpdButton btnUndo;
        private System.Windows.Forms.ImageList imlButtons;
        private IpdButton btnBlankFill;
        private IpdButton btnInsertOverwrite;
        private IpdButton btnRedo;
        private IpdButton btnExtend;
        private IpdButton btnExtendSlow;
        private IpdButton btnBlankClear;
        private IpdButton btnSplit;
        private IpdButton btnSelClipsFromNL;
        private IpdButton btnDelBetweenMarks;
        private IpdButton btnClearMark;
        private IpdButton btnMarkOut;
        private IpdButton btnMarkIn;
        private IpdLabel lblOnAir;
        private IpdPanel pnlTransport;
        private IpdButton btnRec;
        private IpdButton btnRecue;
        private IpdButton btnPause;
        private IpdButton btnPlay;
        private IpdButton btnAVH;
        private IpdButton btnSaveLayout;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcNowLine;
        private TlePanel panelMute;
        private System.Windows.Forms.Label lblTLEffDuration;
        private System.Windows.Forms.Label lblExtRemChange;
        private System.Windows.Forms.Label lblExtNowLine;
        private System.Windows.Forms.ToolTip toolTip1;
        private IpdButton btnMarkClips;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timerLoop;
        public IpdLabel lblTimeLineName;
        private System.Windows.Forms.ContextMenuStrip mnuAVH;
        private System.Windows.Forms.ToolStripMenuItem mitDeleteElement;
        private System.Windows.Forms.ToolStripMenuItem mitRenameElement;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mitAddSwapElement;
        private System.Windows.Forms.ToolStripMenuItem mitModifySwapElement;
        private System.Windows.Forms.ToolStripMenuItem mitDeleteSwapElement;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mitSettingsElement;
        private System.Windows.Forms.ContextMenuStrip mnuElement;
        private System.Windows.Forms.ContextMenuStrip mnuZoom;
        private System.Windows.Forms.ToolStripMenuItem mitAddSwapZoom;
        private System.Windows.Forms.ToolStripMenuItem mitModifySwapZoom;
        private System.Windows.Forms.ToolStripMenuItem mitDeleteSwapZoom;
        private System.Windows.Forms.ToolStripMenuItem mitFitToContentElement;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mitFitToContentZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mitSettingsZoom;
        private System.Windows.Forms.ContextMenuStrip mnuTrack;
        private System.Windows.Forms.ToolStripMenuItem mitAddLoc;
        private System.Windows.Forms.ToolStripMenuItem mitModLoc;
        private System.Windows.Forms.ToolStripMenuItem mitDelLoc;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mitAddGpi;
        private System.Windows.Forms.ToolStripMenuItem mitModGpi;
        private System.Windows.Forms.ToolStripMenuItem mitDelGpi;
        private System.Windows.Forms.CheckBox chkAFX;
        private System.Windows.Forms.CheckBox chkVFX;
        private IpdButton btnDelFX;
        private IpdButton btnAddFX;
        private System.Windows.Forms.ToolStripMenuItem mitReplaceSettingsElement;
        private System.Windows.Forms.ImageList imageList1;
        private IpdPanel pnlFX;
        private IpdButton btnMatchFrame;
        private LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl tbLsmId;
        private System.Windows.Forms.Panel pnlVolume;
        private System.Windows.Forms.NumericUpDown numMax;
        private System.Windows.Forms.NumericUpDown numMin;
        private IpdButton btnPlus;
        private IpdButton btnMinus;
        private System.Windows.Forms.Label lblTrackLabelVolume;
        private System.Windows.Forms.ContextMenuStrip mnuAudioLevels;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mitFitAudio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mitSettingsAudio;
        private System.Windows.Forms.ToolStripMenuItem mitResetTrack;
        private System.Windows.Forms.ToolStripMenuItem mitResetClip;
        private System.Windows.Forms.ToolStripMenuItem mitResetAll;
        private System.Windows.Forms.Panel pnlSwap;
        private System.Windows.Forms.Label lblTrackLabelSwap;
        private System.Windows.Forms.Timer timerModifierKeys;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mitResyncAVElement;
        private IpdMenuStrip ipdMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGShowTooltipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem dEBUGShowStandardConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGShowTrackDetailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGShowLastNotificationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGShowAudioLevelOverlayA1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mitSetSpeed;
        private System.Windows.Forms.ToolStripMenuItem mitResyncVAElement;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.TextBox textBoxNumPad;
        private System.Windows.Forms.ToolStripMenuItem mitReplaceBToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem reloadFromXTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DEBUGcommitTLforE2AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DEBUGprocessCommitedTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGblinkE2AToolStripMenuItem;
        public IpdLabel lblTimeLineVarID;
        private IpdButton btnSelectLocators;
        private IpdButton btnSelectGPI;
        private IpdButton btnMakeClip;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mitSetTimecodeslipToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mitSelectCameraToolStripMenuItem;
        private IpdPanel ipdPanel1;
        private IpdButton btnNextLoc;
        private IpdButton btnPrevLoc;
        private System.Windows.Forms.ToolStripMenuItem dEBUGshowSpecialInfoOnBlocksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGshowChecksumsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEBUGshowStatusToolStripMenuItem;
        private System.Windows.Forms.TextBox dEBUGtextBoxChecksumDiffDBGUI;
        private System.Windows.Forms.TextBox dEBUGtextBoxChecksumDiffXTDB;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem dEBUGshowLatestChecksumDiffsToolStripMenuItem;
        #endregion

        /// <summary>
        /// Sets up the view in dependency order. InitializeComponent comes first because later
        /// steps use designer controls such as panelRender, the buttons and timerModifierKeys.
        /// Graphics is created before zoom because TleZoom takes it, and the model is created
        /// before the controller because the controller takes it.
        /// </summary>
        public TleView()
        {
            // Every step is inside one try; an exception is logged and swallowed, leaving later
            // steps undone, for example threads not started and m_Started false.
            try
            {
                InitializeComponent();
                m_TleGraphics = new TleGraphics();
                m_TleZoom = new TleZoom(m_TleGraphics);
                m_model = new IpEditTLEModel(this);
                m_controller = new IpEditTLEController(this, m_model);

                m_model.SetController(m_controller);
                // The controller's config object is changed in place, so these values become the
                // controller's settings. MinClipLengthFrames 3 also feeds
                // TleReturnFlagHelper.s_MinClipLength and, doubled, TleController.MinClipLength
                // further down.
                TleConfig config = m_controller.TleConfig;
                config.MinClipLengthFrames = 3;
                config.DragDropScrollZone = 50;
                config.ResizeGrip = 12;
                config.MagnetGrip = 4;
                config.InsertLineColor = RenlaNix.IpdColors.Red;
                config.InsertLineWidth = 2;
                config.SelectionColor = Color.DarkBlue;
                config.LightSelectionColor = Color.LightBlue;
                config.SelectionWidth = 3;
                config.RollMode = false;

                config.ActionBlockAlpha = 175;
                config.ActionBlockColor = Color.LightBlue;
                config.ActionBlockAltColor = Color.DarkBlue;
                config.ActionBlockErrorColor = RenlaNix.IpdColors.Red;


                config.BackColor = Color.DimGray;

                config.LongJumpFrames = 10;
                config.SetNowLineOffset = 20;
                config.HoverDelay = 600;
                // Each TleUserColor takes two colours; the fast variants are darker and the slow
                // variants lighter than the normal video and audio ones.
                config.ColorVideo = new TleUserColor(Color.FromArgb(188, 188, 188), Color.FromArgb(106, 200, 113));
                config.ColorAudio = new TleUserColor(Color.FromArgb(188, 188, 188), Color.FromArgb(175, 205, 255));

                config.ColorFastVideo = new TleUserColor(Color.FromArgb(148, 148, 148), Color.FromArgb(66, 160, 73));
                config.ColorFastAudio = new TleUserColor(Color.FromArgb(148, 148, 148), Color.FromArgb(135, 165, 215));

                config.ColorSlowVideo = new TleUserColor(Color.FromArgb(228, 228, 228), Color.FromArgb(146, 240, 153));
                config.ColorSlowAudio = new TleUserColor(Color.FromArgb(228, 228, 228), Color.FromArgb(215, 245, 255));
                // Reads ColorVideo.ForeColor and ColorAudio.ForeColor, so these lines must stay
                // after those colours are assigned.
                config.ColorVideoUncommited = new TleUserColor(TimeLine.E2APanel.E2AFORECOLOR, config.ColorVideo.ForeColor);
                config.ColorAudioUncommited = new TleUserColor(TimeLine.E2APanel.E2AFORECOLOR, config.ColorAudio.ForeColor);

                config.TransGPIColor = Color.FromArgb(255, 128, 64);
                config.ClipGPIColor = Color.FromArgb(90, 0, 90);

                config.ColorAudioFX = Color.FromArgb(255, 128, 64);
                config.ColorVideoFX = Color.FromArgb(255, 128, 64);

                config.ColorRed = new TleUserColor(Color.Red, Color.OrangeRed);
                config.InsertMode = TimeLineObjects.TimeLineConstants.Modes.OVERWRITE;
                // Init Default TrimMode
                config.DefaultTrimMode = TleTransitionMode.DIVERGENT;

                // Eleven steps, symmetric around 0 at index 5; the array is wrapped into
                // TlePlaySteps near the end of the constructor.
                config.PlaySteps = new int[] { -300, -250, -200, -150, -100, 0, 100, 150, 200, 250, 300 }; 

                config.AudioMaxRange = new Point(1, 18);
                config.AudioMinRange = new Point(-122, -1);

                // Copies the minimum clip length into a static, so the assignment above must come
                // first; with 3 here, the static becomes 3.
                TleReturnFlagHelper.s_MinClipLength = config.MinClipLengthFrames;

                // AudioDefaultRange is only set when user settings exist; otherwise it keeps
                // whatever TleConfig holds by default.
                if (UserManager.CUserManager.UserSetting != null)
                    config.AudioDefaultRange = new Point(UserManager.CUserManager.UserSetting.TimelineVARMinDisplay, UserManager.CUserManager.UserSetting.TimelineVARMaxDisplay);

                config.DotHalfSize = 4;

                // Runs after InsertMode is set to OVERWRITE, so the toggle starts from that mode.
                ToggleInsertMode();

                FirstTimeInitDebugMenu();

                // panelRender becomes the draw surface, and m_Graphics is bound to it before
                // ReinitGraphics runs and before TLHeight is read for the image sizes.
                m_DrawControl = this.panelRender;
                m_Graphics = m_DrawControl.CreateGraphics();

                ReinitGraphics();
                // Bitmaps are drawn at 17 by TLHeight, but the list stores images at 11 by two
                // thirds of TLHeight with integer division, so they are scaled when added. With
                // TLHeight 30, a 17x30 bitmap is stored at 11x20.
                ImageList iml = new ImageList();
                Size s = new Size(17, m_TleGraphics.TLHeight);
                iml.ImageSize = new Size(11, m_TleGraphics.TLHeight * 2 / 3);

                Image iOff = new Bitmap(s.Width, s.Height);
                using (Graphics g = Graphics.FromImage((Image)iOff))
                {
                    // The two markers differ only in the last argument, true for index 0 and false
                    // for index 1; the graphics objects are disposed by using, the bitmaps are
                    // not.
                    m_TleGraphics.DrawMarker(g, TimeCode.Empty, 8, "", Color.Blue, true);
                }
                Image iOn = new Bitmap(s.Width, s.Height);
                using (Graphics g = Graphics.FromImage((Image)iOn))
                {
                    m_TleGraphics.DrawMarker(g, TimeCode.Empty, 8, "", Color.Blue, false);
                }
                iml.Images.Add(iOff);
                iml.Images.Add(iOn);
                // Each button uses one index for all four states, so its image does not change
                // when checked, disabled or hovered: index 0 for locators, index 1 for GPI.
                btnSelectLocators.MyImageList = iml;
                btnSelectLocators.IndexImageChecked = 0;
                btnSelectLocators.IndexImageDisable = 0;
                btnSelectLocators.IndexImageEnable = 0;
                btnSelectLocators.IndexImageMouseHover = 0;

                btnSelectGPI.MyImageList = iml;
                btnSelectGPI.IndexImageChecked = 1;
                btnSelectGPI.IndexImageDisable = 1;
                btnSelectGPI.IndexImageEnable = 1;
                btnSelectGPI.IndexImageMouseHover = 1;

                // Called after both buttons have their image lists.
                LocatorsGpiSwitcher(true);
                // Static minimum clip length shared by every controller, built from twice
                // MinClipLengthFrames, 6 with the value above, through SetIRQ.
                TleController.MinClipLength = new TimeCode();
                TleController.MinClipLength.SetIRQ((uint)(m_controller.TleConfig.MinClipLengthFrames*2));
                
                //New thread for asynchronous playback positioning
                m_GotoTCValue2 = null;
                // The wait handle is created before the thread starts, so GotoTCThread never sees
                // it unset. The 10 * 1024 argument is the thread's maximum stack size in bytes.
                m_GotoTCARE = new AutoResetEvent(false);
                m_GotoTCThread = new System.Threading.Thread(new ThreadStart(GotoTCThread), 10 * 1024);
                m_GotoTCThread.Start();

                //New thread for SetNowLine
                m_SetNowLineTC = null;
                // Same order as the goto thread: value cleared, event created, then the thread
                // started.
                m_SetNowLineARE = new AutoResetEvent(false);
                m_SetNowLineThread = new System.Threading.Thread(new ThreadStart(SetNowLineThread), 10 * 1024);
                m_SetNowLineThread.Start();


                // Hover thread with the same stack size argument; it has no wait handle assigned
                // here.
                m_HoverThread = new Thread(new ThreadStart(this.MouseHoverThread), 10*1024);
                m_HoverThread.Start();

                // Manual reset event created unsignalled before the effects thread starts.
                m_TimerEffectsMRE = new ManualResetEvent(false);
                m_TimerEffectsThread = new Thread(new ThreadStart(this.TimerEffectsThread), 10 * 1024);
                m_TimerEffectsThread.Start();

                // A WinForms Timer, so its Tick handler runs on the UI thread.
                timerModifierKeys.Start();
                // Zoom is initialised, then the zoom track is set to the last zoom index,
                // ZoomCount - 1.
                m_TleZoom.InitZoom(1);
                UpdateZoomTrack(m_TleZoom.ZoomCount - 1, true);
                
                // Events
                m_controller.TleModeManager.eModeChanged +=new EventHandler<BoolEventArgs>(m_controller.TleModeManager_eModeChanged);
                // Dispose removes these with new delegate instances, which works because delegates
                // compare equal by target and method.
                this.eMouseHover += new MouseEventHandler(TleView_eMouseHover);
                this.eMouseHoverStop +=new MouseEventHandler(TleView_eMouseHoverStop);
                this.eModifierKeyChanged +=new EventHandler<TleView.TleModifierChangedArgs>(TleView_eModifierKeyChanged);

                this.DragEnter += new DragEventHandler(LockFormDragEnter);

                panelButtons.Width = 73;

                pnlSwap.Visible = false;
                pnlVolume.Visible = false;
                // The debug menu strip is shown only when the static TleConfig.DEBUG_INFOS is
                // true.
                ipdMenuStrip1.Visible = TleConfig.DEBUG_INFOS;

                // Places the scroll bar for an empty timecode before any content is loaded.
                MoveScrollBar(TimeCode.Empty);

                // DoWork runs on a thread pool thread; Dispose calls CancelAsync, which only sets
                // CancellationPending for the worker to check.
                backgroundWorker1.RunWorkerAsync();

                ChangeLanguage();
                ChangeColors();
                
                // The int array becomes the single element of the object array passed to
                // TlePlaySteps.
                m_PlaySteps = new TlePlaySteps(new object[] { m_controller.TleConfig.PlaySteps });
                m_AudioRangesPerTrack = null;
                m_Started = true;

                //
                //-----------DEBUG INFOS MENU---------------
                //

                dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItems.Clear();
                // Existing dropdown items are cleared first, and each new item's Tag carries its
                // DebugSpecialInfo value.
                ToolStripMenuItem itm = new ToolStripMenuItem("SpeedN / SpeedD");
                itm.Tag = DebugSpecialInfo.SPEED;
                dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItems.Add(itm);

                itm = new ToolStripMenuItem("Synchronize GUID");
                itm.Tag = DebugSpecialInfo.GUID;
                dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItems.Add(itm);

                itm = new ToolStripMenuItem("Growing Clip Info");
                itm.Tag = DebugSpecialInfo.GROWINGCLIP;
                dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItems.Add(itm);

                itm = new ToolStripMenuItem("ClipLouthID");
                itm.Tag = DebugSpecialInfo.LOUTHID;
                dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItems.Add(itm);
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the control is still created, possibly only partly set
                // up.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Stops background work first, then detaches events, then releases resources. This cleanup
        /// runs whatever the disposing argument is, and its try covers only it, so components and
        /// base.Dispose still run if it throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // CancelAsync only requests cancellation; the worker may still be running when the
                // following steps execute.
                this.backgroundWorker1.CancelAsync();
                CUtil.StopThread(m_HoverThread);
                CUtil.StopThread(m_GotoTCThread);
                CUtil.StopThread(m_SetNowLineThread);
                CUtil.StopThread(m_TimerEffectsThread);

                timerModifierKeys.Stop();

                m_controller.TleModeManager.eModeChanged -= new EventHandler<BoolEventArgs>(m_controller.TleModeManager_eModeChanged);
                this.eMouseHover -= new MouseEventHandler(TleView_eMouseHover);
                this.eMouseHoverStop -= new MouseEventHandler(TleView_eMouseHoverStop);
                this.eModifierKeyChanged -= new EventHandler<TleView.TleModifierChangedArgs>(TleView_eModifierKeyChanged);

                // The lock form may never have been created, hence the null check.
                if (m_LockForm != null)
                    m_LockForm.DragEnter -= new DragEventHandler(m_LockForm_DragEnter);

                // Disposed and nulled, so a second Dispose call skips it.
                if (m_Config != null)
                {
                    m_Config.Dispose();
                    m_Config = null;
                }

                if (m_Graphics != null)
                {
                    m_Graphics.Dispose();
                    m_Graphics = null;
                }

                // Disposed and nulled like the config, so Controller returns null afterwards; the
                // model is only dropped, not disposed.
                if (m_controller != null)
                {
                    m_controller.Dispose();
                    m_controller = null;
                }
                m_model = null;
            }

            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }


            // Designer components are released only on explicit disposal, not on the finaliser
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws only the border and only when m_withBorder is set; all other drawing is left to
        /// the rest of the control.
        /// </summary>
        private void TL_Paint(object sender, PaintEventArgs e) {
            try {
                if (m_withBorder)
                    PaintBorder(e.Graphics);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The rectangle is one pixel smaller than the control, so right and bottom edges fall on
        /// the last visible pixel. For a 200x100 control it is 0,0,199,99. The 5 pixel pen is
        /// centred on that line, so part of the stroke falls outside and is clipped.
        /// </summary>
        internal void PaintBorder(System.Drawing.Graphics _graph)
        {
            try
            {
                Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                using (Pen pen = new Pen(Color.White, 5))
                {
                    _graph.DrawRectangle(pen, rect);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Does nothing when the requested state already holds, so repeated AddBorder or
        /// RemoveBorder calls are no-ops. Adding draws the border at once through a temporary
        /// Graphics and then refreshes. Removing sets BorderStyle to None and refreshes, so with
        /// the flag cleared TL_Paint no longer draws the frame.
        /// </summary>
        private void AddRemoveBorder(Boolean _border)
        {
            try
            {
                if (_border != m_withBorder)
                {
                    m_withBorder = _border;
                    if (_border)
                    {
                        Graphics g = this.CreateGraphics();
                        this.PaintBorder(g);
                        g.Dispose();
                        this.Refresh();
                    }
                    else
                    {
                        this.BorderStyle = BorderStyle.None;
                        this.Refresh();
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Public entry for the border toggle; used together with RemoveBorder below.
        /// </summary>
        public void AddBorder()
        {
            this.AddRemoveBorder(true);
        }

        public void RemoveBorder()
        {
            this.AddRemoveBorder(false);
        }
    }
}
