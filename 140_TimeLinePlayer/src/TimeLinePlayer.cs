/*
 * Hosts one channel's player panel inside a timeline: transport buttons, mark in/out and duration
 * timecode boxes, a jog bar and a clip combo, all driving the PlayerControler2 that
 * Timelinecontroller exposes. Timelinecontroller must be assigned before Init, which builds a
 * CVdrEventCatcher, sets button images, attaches the context menu, wires handlers through
 * LinkEvents and starts m_ReportedThread. Most handlers check m_withBorder first: when it is false
 * they raise the control click through control_Click and store the requested action in
 * ReportedEvent instead of running it, and when it is true they act at once. Dragging the
 * transport panel hands m_currentElement to drag-and-drop, and Dispose undoes the wiring step by
 * step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimeLine;
using Log;
using RenlaNix;
using ControlPanelUtils;
using IpdContextMenu;
using System.Drawing.Drawing2D;
using VideoDisplay;
using IpdDataObject;
using TleDataClasses;
using LorviDor;
using PlayerControler;
using LorviDor.TimeCodeEdit;
using UserManager;
using Shortcut;
using System.Threading;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLinePlayer
{
  public partial class TimeLinePlayer : UserControl, ITimeLineChild, IChannelView
  {
    /// <summary>
    /// Category number passed to every Log.CLog.Log.AddException call in this class.
    /// </summary>
    private int m_LogType = 89;
    private TleDataClasses.ITimeLineController m_timelinecontroller;
    private ToolTip m_tooltip = new ToolTip();

    /// <summary>
    /// Must be set before Init, because Init reads PlayerControler2 from it without a null check; a
    /// missing controller ends Init in its logged catch with m_Started still false.
    /// </summary>
    public TleDataClasses.ITimeLineController Timelinecontroller
    {
      get { return m_timelinecontroller; }
      set { m_timelinecontroller = value; }
    }
    /// <summary>
    /// Linker pour le VdrEvent
    /// </summary>
    private PlayerControler.CVdrEventCatcher m_VdrEventCatcher;

    /// <summary>
    /// Gates both arming the drag box in DoMouseDown and starting a drag in DoMouseMove.
    /// </summary>
    private bool m_IsAClipLoaded = false;
    public event EventHandler ePlayerControlClick;
    /// <summary>
    /// When false, handlers treat input as an activation request: they raise the control click and
    /// defer the real action through ReportedEvent. When true, they perform the action directly.
    /// </summary>
    private bool m_withBorder;
    /// <summary>
    /// Time m_withBorder was last set; DoMouseMove treats left-button moves within 500 ms of it as
    /// still activating. Starting at DateTime.MinValue means no such window is open until it is
    /// assigned.
    /// </summary>
    private DateTime m_withBorderSet = DateTime.MinValue;

    /// <summary>
    /// Set whenever an action is deferred; the next bordered pass of that handler copies
    /// m_LastTCInOnPlayer and m_LastTCOutOnPlayer into m_currentElement instead of acting, then
    /// clears the flag.
    /// </summary>
    private bool m_GetBack = false;
    /// <summary>
    /// Rectangle.Empty means no drag is armed; DoMouseDown replaces it with a DragSize box centred
    /// on the press point.
    /// </summary>
    private Rectangle dragBoxFromMouseDown = Rectangle.Empty;

    private bool m_VideoDisplayIsLinkedToPlayer = false;

    private TimeCode m_lastClipPosition = TimeCode.Empty;
    private int m_shortcutOccurence = 1;

    private bool m_ShowXTStruture = false;
    private bool m_ConfiguringFFSpeed = false;

    private ClipList m_ClipList = null;
    private int m_lastClipID;
    private bool m_Started = false;

    /// <summary>
    /// Set to true each time an insert, overwrite, replace or drag activation is deferred.
    /// </summary>
    private bool LongWaiting = false;

    private System.Windows.Forms.UserControl trackSelection;

    Shortcut.CShortcutList.CONST m_lastShortCut;

    private int m_NumUser;

    public bool SetPlayerActiveRequired
    {
      get { return m_setPlayerActiveRequired; }
      set { m_setPlayerActiveRequired = value; }
    }
    private bool m_setPlayerActiveRequired = false;

    private byte m_AudioConfiguration;
    /// <summary>
    /// Every assignment, even of the same value, rebuilds the track selection through
    /// InitTrackSelection.
    /// </summary>
    public byte AudioConfiguration
    {
      get { return m_AudioConfiguration; }
      set 
      { 
        m_AudioConfiguration = value;
        InitTrackSelection();
      }
    }


    VideoDisplay.AvhConfig m_Config = null;
    public VideoDisplay.AvhConfig Config { get { return m_Config; } }


    IpdContextMenu.AssetGridView m_GlobalContextualMenu = null;
    LorviDor.LockForm m_LockForm = null;
    PlayerControler.LockType m_LockType;

    bool m_ClearInClicked = false;
    bool m_ClearOutClicked = false;
    /// <summary>
    /// While true, DoMouseMove refuses to start a drag even when a clip is loaded.
    /// </summary>
    bool m_DisplayTCTypeChanging = false;
    TimelineElem m_currentElement = null;

    private TimeCode m_TrainElemTCIn;
    private TimeCode m_TrainElemTCOut;
    private byte m_TrainElemTCInType = new byte();
    private byte m_TrainElemTCOutType = new byte();
    PlayerControler.LockType m_OldLockType;
    private PlayerControler.enumStatePlayer m_LastStatePlayer;

    /// <summary>
    /// Set by btnInsert_Click, btnOverwrite_Click and btnReplace_Click respectively at the moment
    /// they defer, recording which edit was requested.
    /// </summary>
    private bool m_InsertRequired = false;
    private bool m_OverwriteRequired = false;

    private bool m_MatchFramReplaceRequired = false;


    public TimelineElem CurrentElement
    {
      get { return m_currentElement; }
      set { m_currentElement = value; }
    }

    public bool RestoreTC = false;

    /// <summary>
    /// Read from the mark-in edit box's TOD timecode, not from the player.
    /// </summary>
    public TimeCode TcIn
    {
      get { return tcMarkIn.Value.TOD.Value; }
    }

    public TimeCode TcOut
    {
      get { return tcMarkOut.Value.TOD.Value; }
    }
    /// <summary>
    /// Restored into m_currentElement when m_GetBack is set; both must be assigned by then, since
    /// the drag and edit paths clone them.
    /// </summary>
    public TimeCode m_LastTCInOnPlayer;
    public TimeCode m_LastTCOutOnPlayer;

    /// <summary>
    /// Action stored by an unbordered handler in place of running it; each deferring handler
    /// overwrites it, so only the latest request is kept.
    /// </summary>
    EventHandler ReportedEvent = null;
    public CIPRemoteConstants.TC_PRIMARY m_LastTCType = (CIPRemoteConstants.TC_PRIMARY)0xff;

    private bool btnInClicked;
    private bool btnOutClicked;

    /// <summary>
    /// Activer ou Désactiver le clavier pour le Player.
    /// </summary>
    public bool ShortcutActivated
    {
      // Always false in design mode, where the matrix is not consulted.
      get
      {
        if (this.DesignMode) return false;
        return RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated();
      }
      // In design mode the assignment is ignored; otherwise it turns keyboard shortcuts on or off
      // in the shared matrix, and any failure is logged rather than thrown.
      set
      {
        try
        {
          if (!this.DesignMode)
          {
            if (value)
              RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
            else
              RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
          }
        }
        catch( Exception e )
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }
    }


    private int[] m_PlaySteps = new int[] { 100, 150, 200, 250, 300 };

    /// <summary>
    /// Each resource is released in its own try so that one failure, such as the config throwing on
    /// Dispose, is logged and the rest of the teardown still runs; components and base.Dispose run
    /// after the outer try whatever happens inside it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        try
        {
          if (m_Config != null)
          {
            m_Config.Dispose();
            m_Config = null;
          }
        }
        catch( Exception e )
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
        // Stops the background thread started by Init; the field is null when Init never reached
        // that step.
        if (m_ReportedThread != null)
        {
          m_ReportedThread.Abort();
          m_ReportedThread = null;
        }
        try
        {
          if ( m_ClipList != null)
          {
            // Removing with freshly created delegates works because delegate equality compares
            // target and method, not instance.
            m_ClipList.ClipSelected -= new ClipList.ClipSelectedHandler(m_ClipList_ClipSelected);
            m_ClipList.ClipDD -= new ClipList.ClipDDHandler(m_ClipList_ClipDD);
            m_ClipList = null;
          }
        }
        catch( Exception e )
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
        try
        {
          if (m_GlobalContextualMenu != null)
          {
            m_GlobalContextualMenu.Dispose();
            m_GlobalContextualMenu = null;
          }
        }
        catch( Exception e )
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
        // m_VdrEventCatcher may be null here when Init was never called or failed early.
        if (m_VdrEventCatcher != null)
          m_VdrEventCatcher.Destroy();
        m_currentElement = null;
        // The panel is disconnected from its channel before its events are unlinked and it is
        // disposed; VideoPanelAssigned is then cleared so the controller no longer points at a
        // disposed panel.
        if (m_timelinecontroller != null && m_timelinecontroller.PlayerControler2 != null && m_timelinecontroller.PlayerControler2.VideoPanel != null)
        {
          m_timelinecontroller.PlayerControler2.VideoPanel.DisconnectFromChannel();
          UnlinkVideoPanelEvent();
          m_timelinecontroller.PlayerControler2.VideoPanel.Dispose();
          m_timelinecontroller.PlayerControler2.VideoPanelAssigned = null;
        }
        // UnlinkEvent uses m_timelinecontroller to remove the AssetItemModifyTcIn handler, so it
        // has to run before the controller is set to null.
        UnlinkEvent();
        m_timelinecontroller = null;
        try
        {
          m_tooltip.Dispose();
          m_tooltip = null;
        }
        catch ( Exception e )
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Background thread started at the end of Init together with its AutoResetEvent and lock
    /// object; Dispose aborts it.
    /// </summary>
    Thread m_ReportedThread;
    AutoResetEvent m_ReportedThreadARE;
    object m_ReportedThreadLockObject = new object();

    /// <summary>
    /// A failure in InitializeComponent is logged, not rethrown, so construction still returns a
    /// control.
    /// </summary>
    public TimeLinePlayer()
    {
      try
      {
        InitializeComponent();
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Order matters: the event catcher must exist before btnLock and the handlers reference it,
    /// and m_Started is set last, so it is true only if every step succeeded, since any exception
    /// jumps to the logged catch.
    /// </summary>
    public void Init()
    {
      try
      {
        m_currentElement = new TimelineElem();
        m_VdrEventCatcher = new CVdrEventCatcher(m_timelinecontroller.PlayerControler2);
        btnLock.Click += m_VdrEventCatcher.btnLockPanel_Click;
        InitCbClipList();
        // Images come from the shared IpdImages store and are skipped in the designer; btnLock
        // uses fixed indexes 3 and 2 instead of named lookups.
        if ( !this.DesignMode)
        {
          btnPause.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x32;
          btnPause.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("PauseEnable");
          btnPause.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("PauseDisable");
          btnPause.IndexImageMouseHover = -1;
          btnPause.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("PauseCheck");

          btnPlay.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x32;
          btnPlay.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("PlayEnable");
          btnPlay.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("PlayDisable");
          btnPlay.IndexImageMouseHover = -1;
          btnPlay.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("PlayCheck");

          btnEE.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x32;
          btnEE.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("EEEnable");
          btnEE.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("EEDisable");
          btnEE.IndexImageMouseHover = -1;
          btnEE.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("EECheck");

          btnFF.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x32;
          btnFF.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("FFEnable");
          btnFF.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("FFDisable");
          btnFF.IndexImageMouseHover = -1;
          btnFF.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("FFCheck");

          btnFR.MyImageList = LorviDor.IpdImages.ipdImage.ImageList32x32;
          btnFR.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("FREnable");
          btnFR.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("FRDisable");
          btnFR.IndexImageMouseHover = -1;
          btnFR.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("FRCheck");


          btnGotoIn.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
          btnGotoIn.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("InEnable");
          btnGotoIn.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("InDisable");
          btnGotoIn.IndexImageMouseHover = -1;
          btnGotoIn.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("InCheck");

          btnGotoOut.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
          btnGotoOut.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("OutEnable");
          btnGotoOut.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("OutDisable");
          btnGotoOut.IndexImageMouseHover = -1;
          btnGotoOut.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("OutCheck");

          btnClearIn.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
          btnClearIn.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("ClearEnable");
          btnClearIn.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("ClearDisable");
          btnClearIn.IndexImageMouseHover = LorviDor.IpdImages.ipdImage.GetIndex("ClearMouseHover");
          btnClearIn.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("ClearCheck");

          btnClearOut.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
          btnClearOut.IndexImageEnable = LorviDor.IpdImages.ipdImage.GetIndex("ClearEnable");
          btnClearOut.IndexImageDisable = LorviDor.IpdImages.ipdImage.GetIndex("ClearDisable");
          btnClearOut.IndexImageMouseHover = LorviDor.IpdImages.ipdImage.GetIndex("ClearMouseHover");
          btnClearOut.IndexImageChecked = LorviDor.IpdImages.ipdImage.GetIndex("ClearCheck");

          btnLock.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
          btnLock.IndexImageEnable = 3;
          btnLock.IndexImageChecked = 2;
        } //fin not desingmode

        ChangeColors();
        ChangeLanguage();

        UpdateLabelAudios();
        InitTrackSelection();

        // The menu is switched to control panel mode before it becomes this control's
        // ContextMenuStrip.
        m_GlobalContextualMenu = new IpdContextMenu.AssetGridView(this.components, this, m_timelinecontroller.PlayerControler2, CIPRemoteConstants.GridElementType.Clip);
        m_GlobalContextualMenu.ControlPanelMode = true;
        this.ContextMenuStrip = m_GlobalContextualMenu;

        LinkEvents();


        m_ReportedThreadARE = new AutoResetEvent(false);
        // Started after all handlers are wired, with a 10240-byte maximum stack size.
        m_ReportedThread = new Thread(ReportedFunctionThread, 10240);
        m_ReportedThread.Start();

        m_Started = true;
      }
      catch( Exception e )
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Copies the current asset's video format into the mark-in, mark-out and duration boxes;
    /// duration takes the TCIn format. If CurrentAsset or its timecodes are null, the exception is
    /// logged and the boxes keep their earlier formats.
    /// </summary>
    public void setPlayerMarkInOut()
    {
      try
      {
        this.tcMarkIn.Value.PrimaryTc.Value.SetVideoFormat(m_timelinecontroller.PlayerControler2.CurrentAsset.TCIn.Value.VideoFormat);
        this.tcMarkOut.Value.PrimaryTc.Value.SetVideoFormat(m_timelinecontroller.PlayerControler2.CurrentAsset.TCOut.Value.VideoFormat);
        this.tcDur.Value.PrimaryTc.Value.SetVideoFormat(m_timelinecontroller.PlayerControler2.CurrentAsset.TCIn.Value.VideoFormat);
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Replaces the catcher created in Init with one bound to the current PlayerControler2;
    /// handlers already subscribed keep the instance they were given.
    /// </summary>
    public void linkVdrEventCatcher()
    {
      try
      {
        m_VdrEventCatcher = new CVdrEventCatcher(m_timelinecontroller.PlayerControler2);
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    public void addPlayerEvents()
    {
    }

    /// <summary>
    /// Mirrors LinkEvents and also removes the timecode box and lock handlers; removal goes through
    /// m_VdrEventCatcher, so it detaches only handlers added from that same instance.
    /// </summary>
    private void UnlinkEvent()
    {
      try
      {
        this.DragOver -= new DragEventHandler(pnl_DragOver);
        pnlTransport.DragOver -= new DragEventHandler(pnl_DragOver);
        this.DragDrop -= new DragEventHandler(pnl_DragDrop);
        pnlTransport.DragDrop -= new DragEventHandler(pnl_DragDrop);
        btnLock.Click -= m_VdrEventCatcher.btnLockPanel_Click;
        this.tcMarkIn.GotoTC -= m_VdrEventCatcher.TCInBox_GotoTC;
        this.tcMarkIn.LeaveTC -= m_VdrEventCatcher.TCInBox_LeaveTC;
        this.tcMarkOut.GotoTC -= m_VdrEventCatcher.TCOutBox_GotoTC;
        this.tcMarkOut.LeaveTC -= m_VdrEventCatcher.TCOutBox_LeaveTC;
        this.tcTimeCode.GotoTC -= m_VdrEventCatcher.TimeCodeBox_GotoTC;
        this.tcRemainingTime.GotoTC -= m_VdrEventCatcher.RemainingTimeBox_GotoTC;
        pnlTransport.Click -= control_Click;
        pnlTransport.MouseDown -= this.DoMouseDown;
        pnlTransport.MouseMove -= this.DoMouseMove;
        tlProgressBar1.FieldChanged -= jogBar_FieldChanged;
        tlProgressBar1.FieldChangedOnMouseDown -= jogBar_FieldChanged;
        tcTimeCode.DisplayTCTypeChanged -= tcTimeCode_DisplayTCTypeChanged;
        if (m_timelinecontroller != null && m_timelinecontroller.PlayerControler2 != null)
        {
          m_timelinecontroller.PlayerControler2.AssetItemModifyTcIn -= PlayerControler2_AssetItemModifyTcIn;
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Drag events are wired on both the control and pnlTransport, so a drop on either surface
    /// reaches the same handlers.
    /// </summary>
    private void LinkEvents()
    {
      try
      {
        this.DragOver += new System.Windows.Forms.DragEventHandler(this.pnl_DragOver);
        pnlTransport.DragOver += new System.Windows.Forms.DragEventHandler(this.pnl_DragOver);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnl_DragDrop);
        pnlTransport.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnl_DragDrop);
        pnlTransport.Click += new EventHandler(control_Click);
        pnlTransport.MouseDown += new MouseEventHandler(this.DoMouseDown);
        pnlTransport.MouseMove += new MouseEventHandler(this.DoMouseMove);
        this.tlProgressBar1.Click += new System.EventHandler(this.tlProgressBar1_Click);
        // Both jog bar events go to one handler, so the player seeks on mouse-down changes as well
        // as on ordinary field changes.
        this.tlProgressBar1.FieldChangedOnMouseDown += new LorviDor.IpdJogBar.DelegateFieldChanged(this.jogBar_FieldChanged);
        this.tlProgressBar1.FieldChanged += new LorviDor.IpdJogBar.DelegateFieldChanged(this.jogBar_FieldChanged);

        if (m_timelinecontroller != null && m_timelinecontroller.PlayerControler2 != null)
        {
          m_timelinecontroller.PlayerControler2.AssetItemModifyTcIn += new EventHandler<CPlayerControler.AssetItemModifyTcInEventArgs>(PlayerControler2_AssetItemModifyTcIn);
        }
      }
      catch( Exception e )
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    private void tlProgressBar1_Click(object sender, EventArgs e)
    {
      if (!m_withBorder)
      {
        RaiseControlClick();
      }
    }
    /// <summary>
    /// Unlike the transport buttons, the seek is never deferred: GotoField runs whether or not the
    /// click was raised for activation.
    /// </summary>
    private void jogBar_FieldChanged(uint _NewField)
    {
      try
      {
        if (!m_withBorder)
        {
          RaiseControlClick();
        }
        m_timelinecontroller.PlayerControler2.GotoField(_NewField, true);
      }
      catch ( Exception e )
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Stored in ReportedEvent by DoMouseMove; replays the move with no mouse arguments.
    /// </summary>
    internal void ReportedDoMouseMove(object sender, EventArgs e)
    {
      try
      {
        DoMouseMove(sender, null);
      }
      catch (Exception e1)
      {
        Log.CLog.Log.AddException(m_LogType, e1);
      }
    }

    /// <summary>
    /// Example: m_withBorder set at time T and a left-button move at T+300 ms is before T+500, so
    /// it takes the activation path; the same move at T+600 ms, outside the drag box with a clip
    /// loaded, starts a drag.
    /// </summary>
    internal void DoMouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
        {
          // Activation path: it mirrors the edit buttons by arming m_GetBack and deferring itself
          // through ReportedEvent.
          if (!m_withBorder || (DateTime.Now < m_withBorderSet.AddMilliseconds(500)))
          {
            LongWaiting = true;
            m_GetBack = true;
            control_Click(null, null);
            
            ReportedEvent = ReportedDoMouseMove;
          }
          else if ((dragBoxFromMouseDown != Rectangle.Empty) && !dragBoxFromMouseDown.Contains(e.X, e.Y))
          {
            if (m_IsAClipLoaded && !m_DisplayTCTypeChanging)
            {
              Control parent = null;
              if (this != null)
                parent = this;
              else
                parent = StaticMatrixFunction.FormMatrix;
              // The element travels as a single Timeline_Element entry in a CExchangeObjects list
              // so drop targets can read its type.
              CExchangeObjects objList = new CExchangeObjects(parent);
              CExchangeObject dragElement = new CExchangeObject();
              dragElement.Type = ExchangeObjectType.Timeline_Element;
              // A pending restore is applied before dragging, so the dropped element carries the
              // player's last in and out rather than any values changed since.
              if (m_GetBack)
              {
                m_GetBack = false;
                m_currentElement.TCIn.Value = (TimeCode)m_LastTCInOnPlayer.Clone();
                m_currentElement.TCOut.Value = (TimeCode)m_LastTCOutOnPlayer.Clone();
              }
              dragElement.Timeline_item = m_currentElement;

              // on actualise le diff status au cas ou il aurait été changé pendant le hold à gauche
              m_currentElement.DiffStatus.Value = m_timelinecontroller.PlayerControler2.CurrentAssetItem.DiffStatus.Value;

              objList.Add(dragElement);

              ((Control)sender).DoDragDrop(objList, DragDropEffects.All);
            }
          }
        }
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// Example: if DragSize is 4x4 and the press is at (100,50), the box spans X 98 to 101 and Y 48
    /// to 51; a move to (103,50) falls outside it and DoMouseMove can start the drag.
    /// </summary>
    public void DoMouseDown(object sender, MouseEventArgs e)
    {
      try
      {
        if ( m_currentElement != null && m_IsAClipLoaded )
        { 
          // Remember the point where the mouse down occurred. The DragSize indicates
          // the size that the mouse can move before a drag event should be started.                
          Size dragSize = SystemInformation.DragSize;

          // Create a rectangle using the DragSize, with the mouse position being
          // at the center of the rectangle.
          dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                                       e.Y - (dragSize.Height / 2)), dragSize);

        }
        else
          // Reset the rectangle if the mouse is not over a draggable element.
          dragBoxFromMouseDown = Rectangle.Empty;
        // Activation is raised independently of whether a drag was armed.
        if (!m_withBorder)
        {
          RaiseControlClick();
        }
      }
      catch ( Exception err )
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }





    /// <summary>
    /// Lets another control forward its drag events; OnDragOver raises this control's DragOver,
    /// which LinkEvents routes to pnl_DragOver.
    /// </summary>
    public void RaiseDragOver(System.Windows.Forms.DragEventArgs e)
    {
      OnDragOver(e);
    }

    public void RaiseDragDrop(System.Windows.Forms.DragEventArgs e)
    {
      OnDragDrop(e);
    }

    /// <summary>
    /// Central activation check that most handlers funnel through: only an unbordered player raises
    /// the click, a bordered one ignores it.
    /// </summary>
    private void control_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          RaiseControlClick();
        }
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    private void control_MouseClick(object sender, MouseEventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          RaiseControlClick();
        }
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// Three stages: unbordered, it flags the insert, activates and defers itself; bordered with
    /// m_GetBack set, it only restores the element's in, out and ClipID from the player without
    /// inserting; otherwise it inserts unless the timeline cursor is locked.
    /// </summary>
    public void btnInsert_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          m_InsertRequired = true;
          // A null sender skips the activation click, so a call without a sender only re-arms the
          // deferral.
          if ( sender != null )
            control_Click(sender, e);
          LongWaiting = true;
          ReportedEvent = btnInsert_Click;
          m_GetBack = true;
        }
        else if (m_GetBack)
        {
          m_GetBack = false;
          m_currentElement.TCIn.Value = (TimeCode)m_LastTCInOnPlayer.Clone();
          m_currentElement.TCOut.Value = m_LastTCOutOnPlayer;

          m_currentElement.ClipID.Value = m_timelinecontroller.PlayerControler2.CurrentAssetItem.ID.Value;
        }
        else if (!m_timelinecontroller.IsCursorLocked())
          m_timelinecontroller.Insert();
      }
      catch(Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// Same stages as btnInsert_Click, except that the restore step leaves ClipID unchanged.
    /// </summary>
    public void btnOverwrite_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          m_OverwriteRequired = true;
          if (sender != null)
            control_Click(sender, e);
          LongWaiting = true;
          ReportedEvent = btnOverwrite_Click;
          m_GetBack = true;
        }
        else if (m_GetBack)
        {
          m_GetBack = false;
          m_currentElement.TCIn.Value = (TimeCode)m_LastTCInOnPlayer.Clone();
          m_currentElement.TCOut.Value = (TimeCode)m_LastTCOutOnPlayer.Clone();
        }
        else if (!m_timelinecontroller.IsCursorLocked())
          m_timelinecontroller.Overwrite();
      }
      catch(Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// Same staging again; the final step passes the original sender and arguments to the
    /// controller's own replace handler.
    /// </summary>
    public void btnReplace_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          m_MatchFramReplaceRequired = true;
          if (sender != null)
            control_Click(sender, e);
          LongWaiting = true;
          ReportedEvent = btnReplace_Click;
          m_GetBack = true;
        }
        else if (m_GetBack)
        {
          m_GetBack = false;
          m_currentElement.TCIn.Value = (TimeCode)m_LastTCInOnPlayer.Clone();
          m_currentElement.TCOut.Value = (TimeCode)m_LastTCOutOnPlayer.Clone();
        }
        else if (!m_timelinecontroller.IsCursorLocked())
          m_timelinecontroller.btnReplace_Click(sender, e);
      }
      catch(Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// The deferred target is the catcher's handler itself, not this method, so the replay goes
    /// straight to the catcher.
    /// </summary>
    private void btnEE_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          control_Click(sender, e);
          ReportedEvent = m_VdrEventCatcher.EE_Click;
        }
        else
          m_VdrEventCatcher.EE_Click(sender, e);
      }
      catch ( Exception err )
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// This handler and the two below only activate the player; they never defer an action.
    /// </summary>
    private void cbClipName_Click(object sender, EventArgs e)
    {
      try
      {
        control_Click(sender, e);
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }
    private void txtLsmID_Click(object sender, EventArgs e)
    {
      try
      {
        control_Click(sender, e);
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    private void pnlTracks_Click(object sender, EventArgs e)
    {
      try
      {
        control_Click(sender, e);
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }
    /// <summary>
    /// Same pattern as btnEE_Click, with the catcher's fast-rewind handler as the deferred target.
    /// </summary>
    private void btnFR_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          control_Click(sender, e);
          ReportedEvent = m_VdrEventCatcher.FastRewind_Click;
        }
        else
          m_VdrEventCatcher.FastRewind_Click(sender, e);
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// Defers itself when unbordered; when bordered it seeks the player to the controller's TcIN.
    /// </summary>
    private void btnGotoIn_Click(object sender, EventArgs e)
    {
      try
      {
        if (!m_withBorder)
        {
          control_Click(sender, e);
          ReportedEvent = btnGotoIn_Click;
        }
        else
          m_timelinecontroller.PlayerControler2.GotoTc(m_timelinecontroller.PlayerControler2.TcIN);
      }
      catch (Exception err)
      {
        Log.CLog.Log.AddException(m_LogType, err);
      }
    }

    /// <summary>
    /// Designer container released in Dispose only when disposing is true; Init also passes it to
    /// the context menu.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcTimeCode;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcRemainingTime;
    private LorviDor.IpdPanel pnlSearchBar;
    private LorviDor.IpdPanel pnlTransport;
    private LorviDor.IpdButton btnAvh;
    private LorviDor.IpdButton btnEE;
    private LorviDor.IpdButton btnRet;
    private LorviDor.IpdButton btnSnap;
    private LorviDor.IpdButton btnFF;
    private LorviDor.IpdButton btnPlay;
    private LorviDor.IpdButton btnPause;
    private LorviDor.IpdButton btnFR;
    private System.Windows.Forms.Label lblChannel;
    private LorviDor.IpdButton btnSaveClip;
    /// <summary>
    /// Public, as are their click handlers, so other code can trigger these edits directly.
    /// </summary>
    public LorviDor.IpdButton btnReplace;
    public LorviDor.IpdButton btnInsert;
    public LorviDor.IpdButton btnOverwrite;
    private System.Windows.Forms.ImageList imlButtons;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcDur;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcMarkOut;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcMarkIn;
    private LorviDor.IpdButton btnMarkOut;
    private LorviDor.IpdButton btnMarkIn;
    private LorviDor.IpdButton btnClearOut;
    private LorviDor.IpdButton btnClearIn;
    private LorviDor.IpdButton btnGotoOut;
    private LorviDor.IpdButton btnGotoIn;
    private System.Windows.Forms.ContextMenuStrip mnuAVH;
    private LorviDor.IpdParametrizedComboBox cbClipName;
    private LorviDor.IpdPanel videoPanel;
    public LorviDor.IpdPanel panel1;
    private LorviDor.IpdButton btnLock;
    private System.Windows.Forms.TextBox txtLsmID;
    /// <summary>
    /// Internal so other classes in the assembly can reach the jog bar; its field changes seek the
    /// player through jogBar_FieldChanged.
    /// </summary>
    internal LorviDor.IpdJogBar tlProgressBar1;
    private System.Windows.Forms.ContextMenuStrip cmsEE;
    private System.Windows.Forms.ToolStripMenuItem totoToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip cmsSpeed;
    private System.Windows.Forms.ToolStripMenuItem tsmiCustomSpeed;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmi25pc;
    private System.Windows.Forms.ToolStripMenuItem tsmi33pc;
    private System.Windows.Forms.ToolStripMenuItem tsmi50pc;
    private System.Windows.Forms.ToolStripMenuItem tsmi75pc;
    private System.Windows.Forms.ToolStripMenuItem tsmi100pc;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem tsmi200pc;
    private System.Windows.Forms.ToolStripMenuItem tsmi3x;
    private System.Windows.Forms.ToolStripMenuItem tsmi5x;
    private System.Windows.Forms.ToolStripMenuItem tsmi10x;
    private System.Windows.Forms.ToolStripMenuItem tsmi35x;
    private System.Windows.Forms.ContextMenuStrip cmsPause;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Label labelAudios;
    private System.Windows.Forms.PictureBox panelElemType;
  }
}
