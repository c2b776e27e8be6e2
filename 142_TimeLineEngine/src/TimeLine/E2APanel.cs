/*
 * A strip control that shows a miniature of the edit timeline along with transport, commit and
 * lock buttons. It turns button clicks, menu choices and time code jumps into eButtonPressed
 * events carrying an E2AButtonPressed value. Outside code feeds it state through the Set methods
 * and through references to a timeline and a zoom. RedrawPanel paints those into an offscreen
 * bitmap, and Render, also called from the bar's Paint handler, copies the bitmap to the screen.
 * Methods that may run off the UI thread marshal themselves with Invoke before touching controls.
 * The lock flag, the stored sync enable requests and the commit state are shared by several
 * setters, so an unlock or a change of commit possibility replays what was last requested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ZensaRo = TORVOLINMessageBox.ZensaRo;

using CLog = Log.CLog;
using LorviDor;
using IpdDataObject;
using TleDataClasses;
using RenlaNix;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
  public class E2APanel : UserControl
  {
    #region attributes
    /// <summary>
    /// Category passed to CLog with each exception this control catches.
    /// </summary>
    private int m_LogType = 22;
    #endregion

    #region enumerations EVENT
    /// <summary>
    /// Identifies which control raised eButtonPressed. The aliases below share values with the
    /// first eleven names, so either spelling compares equal.
    /// </summary>
    public enum E2AButtonPressed
    {
      SYNC,
      SYNCPLAY,
      RECUE,
      PAUSE,
      PLAY,
      NUDGEDEC,
      NUDGEINC,
      COMMIT,
      GOTOTC,
      OVERWRITETLE,
      COMMITALLTLE,
      // The names the timeline view handles them under.
      CommitButtonPressed = COMMIT, SlowButtonPressed = NUDGEDEC, FastButtonPressed = NUDGEINC,
      PauseButtonPressed = PAUSE, PlayButtonPressed = PLAY, StopButtonPressed = RECUE, SyncButtonPressed = SYNC,
      PlaySync = SYNCPLAY, PreloadPressed = GOTOTC, CommitAllButtonPressed = COMMITALLTLE,
      OverWriteScheduleWithSequenceBtnPressed = OVERWRITETLE
    }
    #endregion   
 
    #region enumerations COMMITBUTTONOPTION
    /// <summary>
    /// Three visual states of the commit button, with aliases folded onto them: COMMIT and
    /// BUT_STATE_COMMITED mean NORMAL, while COMMITED means BLINKING. SetCommitButtonState maps
    /// NORMAL to white-gray, HIGHLIGHTED to the E2A colors and BLINKING to the blink timer.
    /// </summary>
    public enum E2ACommitButtonState
    {
      NORMAL,
      HIGHLIGHTED,
      BLINKING,
      E2ACommitButtonStateNormal = NORMAL, COMMIT = NORMAL, BUT_STATE_COMMITED = NORMAL,
      E2ACommitButtonStateHighlighted = HIGHLIGHTED,
      E2ACommitButtonStateWarnHighlighted = BLINKING, COMMITED = BLINKING
    }
    #endregion

    #region enumerations PlaySyncButtonOption
    /// <summary>
    /// Two looks of the sync-play button, with STOPED and PLAYING_SYNC as aliases. NORMAL is the
    /// default value, so m_PlaySyncButtonState holds it before any call.
    /// </summary>
    public enum E2APlaySyncButtonState
    {
      NORMAL,
      BLUE,
      STOPED = NORMAL, PLAYING_SYNC = BLUE
    }

    /// <summary>
    /// Both ends of the commit button gradient use this color, so a highlighted commit button is a
    /// flat fill. It also tints the remaining-commit label and field and the pending range in the
    /// preview bar.
    /// </summary>
    public static readonly Color E2AFORECOLOR = Color.IndianRed;
    public static readonly Color E2ABACKCOLOR = Color.IndianRed;

    #endregion

    #region Event arguments
    /// <summary>
    /// Payload of eButtonPressed. TimeCode is set only for GOTOTC and stays null for every other
    /// value raised here.
    /// </summary>
    public class E2AEventArgs : EventArgs
    {
      private E2AButtonPressed m_ButtonPressed;
      private TimeCode m_TimeCode;

      public E2AButtonPressed ButtonPressed
      {
        get { return m_ButtonPressed; }
        set { m_ButtonPressed = value; }
      }

      public TimeCode TimeCode
      {
        get { return m_TimeCode; }
        set { m_TimeCode = value; }
      }

      public E2AEventArgs(E2AButtonPressed _b)
      {
        m_ButtonPressed = _b;
        m_TimeCode = null;
      }

      public E2AEventArgs(E2AButtonPressed _b, TimeCode _tc)
      {
        m_ButtonPressed = _b;
        m_TimeCode = _tc;
      }
    }
    #endregion

    #region Public properties

    /// <summary>
    /// Timeline that the preview bar and the on-air time code field read from. While it is null,
    /// WorldToScreen maps every time code to 0, and SetTimeCodeOnAir and the GotoTC handler fail
    /// inside their try blocks and only log.
    /// </summary>
    public TleTimeLine TimeLineReference
    {
      get { return m_TimeLineReference; }
      set { m_TimeLineReference = value; }
    }
    private TleTimeLine m_TimeLineReference = null;

    /// <summary>
    /// Supplies the zoom window drawn as a light box in the preview bar; when it is null, no box is
    /// drawn.
    /// </summary>
    public TleZoom ZoomReference
    {
      get { return m_ZoomReference; }
      set { m_ZoomReference = value; }
    }
    private TleZoom m_ZoomReference = null;

    public E2ACommitButtonState CommitState
    {
      get { return this.m_CommitState; }
    }
    /// <summary>
    /// Starts as HIGHLIGHTED, matching the colors the constructor gives the commit button.
    /// SetCommitPossible and SetTimeCodeCommit read this stored value.
    /// </summary>
    private E2ACommitButtonState m_CommitState = E2ACommitButtonState.HIGHLIGHTED;

    /// <summary>
    /// Return the current lock mode
    /// </summary>
    public bool Locked
    {
      // Within this control only SetLocked changes Checked, because btnLock has AutoCheck turned
      // off.
      get { return this.btnLock.Checked; }
    }
    #endregion

    #region Private Members

    /// <summary>
    /// where the preview is draw
    /// </summary>
    private Bitmap m_PreviewBarBitmap;

    /// <summary>
    /// Control is it possible to commit.
    /// </summary>
    private bool m_CommitPossible = true;

    /// <summary>
    /// Last mode given to SetLsmChannelImgMode. Only CheckButtonColors reads it, to pick the color
    /// of a checked pause button.
    /// </summary>
    private CIPRemoteConstants.LsmChannelImgMode m_LsmChannelImgMode;

    /// <summary>
    /// Last look applied by SetPlaySyncMode. It is compared there so that repeated calls with the
    /// same state do nothing.
    /// </summary>
    private E2APlaySyncButtonState m_PlaySyncButtonState;
    #endregion

    #region Controls
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlTLOPreviewBar;
    private LorviDor.IpdButton btnLock;
    private LorviDor.IpdPanel pnlTransport;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcOnAirNowLine;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;
    private LorviDor.TimeCodeEdit.IpdTimeCode tcRemCommitDur;
    private LorviDor.IpdButton btnCommit;
    private System.Windows.Forms.Label lblOnAirNowLine;
    private System.Windows.Forms.Label lblDuration;
    private System.Windows.Forms.Label lblRemCommitDur;
    private LorviDor.IpdButton btnPlay;
    private LorviDor.IpdButton btnPause;
    private LorviDor.IpdButton btnRecue;
    private LorviDor.IpdButton btnSyncPlay;
    private LorviDor.IpdButton btnSync;
    private LorviDor.IpdButton btnNudgeIncrease;
    private LorviDor.IpdButton btnNudgeDecrease;
    private System.Windows.Forms.Timer tmrBlink;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem commitCompleteTimeline;
    private System.Windows.Forms.ToolStripMenuItem overwriteEditedTimelineWithOnairTimelineToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    #endregion

    #region events
    /// <summary>
    /// Raised for each transport, commit, menu and jump action. The sender is this panel for
    /// buttons, btnCommit for the context menu items and tcOnAirNowLine for time code jumps.
    /// </summary>
    public event EventHandler<E2AEventArgs> eButtonPressed;

    //used for drawing
    private delegate void m_RenderDelegate(Graphics _g);
    private delegate void m_RedrawDelegate();
    private delegate void m_SetSyncButtonStateDelegate(bool _enabled);

    #endregion

    #region Constructor
    /// <summary>
    /// Builds the designer layout first, then sets button image lists and indices, label colors and
    /// the commit colors. The bitmap takes the bar's designer size here; I_RedrawPanel replaces it
    /// when the bar is resized.
    /// </summary>
    public E2APanel()
    {
      InitializeComponent();

      #region Buttons in Transport Command Window
      this.btnLock.MyImageList = IpdImages.ipdImage.ImageList16x16;
      this.btnLock.IndexImageEnable = 3;
      this.btnLock.IndexImageChecked = 2;

      this.btnSyncPlay.MyImageList = IpdImages.ipdImage.ImageList32x32;
      this.btnSyncPlay.IndexImageEnable = 22;
      this.btnSyncPlay.IndexImageDisable = 21;
      this.btnSyncPlay.IndexImageMouseHover = -1;
      this.btnSyncPlay.IndexImageChecked = 20;

      this.btnRecue.MyImageList = IpdImages.ipdImage.ImageList32x32;
      this.btnRecue.IndexImageEnable = 97;
      this.btnRecue.IndexImageDisable = 98;
      this.btnRecue.IndexImageMouseHover = -1;
      this.btnRecue.IndexImageChecked = 100;

      this.btnPause.MyImageList = IpdImages.ipdImage.ImageList32x32;
      this.btnPause.IndexImageEnable = 18;
      this.btnPause.IndexImageDisable = 17;
      this.btnPause.IndexImageMouseHover = -1;
      this.btnPause.IndexImageChecked = 16;

      this.btnPlay.MyImageList = IpdImages.ipdImage.ImageList32x32;
      this.btnPlay.IndexImageEnable = 22;
      this.btnPlay.IndexImageDisable = 21;
      this.btnPlay.IndexImageMouseHover = -1;
      this.btnPlay.IndexImageChecked = 20;

      this.btnNudgeIncrease.MyImageList = IpdImages.ipdImage.ImageList16x16;
      this.btnNudgeIncrease.IndexImageEnable = 22;
      this.btnNudgeIncrease.IndexImageDisable = 22;
      this.btnNudgeIncrease.IndexImageMouseHover = -1;
      this.btnNudgeIncrease.IndexImageChecked = 22;

      this.btnNudgeDecrease.MyImageList = IpdImages.ipdImage.ImageList16x16;
      this.btnNudgeDecrease.IndexImageEnable = 18;
      this.btnNudgeDecrease.IndexImageDisable = 18;
      this.btnNudgeDecrease.IndexImageMouseHover = -1;
      this.btnNudgeDecrease.IndexImageChecked = 18;

      #endregion

      #region Colors for On Air Now Line, Duration and Rem. Commit Dur.
      this.lblOnAirNowLine.ForeColor = System.Drawing.Color.Red;
      this.tcOnAirNowLine.ForeColor = System.Drawing.Color.Red;

      this.lblDuration.ForeColor = System.Drawing.Color.White;
      this.tcDuration.ForeColor = System.Drawing.Color.White;

      // Replaces the Orange that the designer gives this label.
      this.lblRemCommitDur.ForeColor = E2AFORECOLOR;
      this.tcRemCommitDur.ForeColor = E2AFORECOLOR;

      #region Colors for the Commit Button
      this.btnCommit.ButtonColorFrom = E2AFORECOLOR;
      this.btnCommit.ButtonColorTo = E2ABACKCOLOR;
      #endregion Colors for the Commit Button
      #endregion Colors for On Air Now Line, Duration and Rem. Commit Dur.

      this.m_CommitState = E2ACommitButtonState.HIGHLIGHTED;

      this.m_PreviewBarBitmap = new Bitmap(this.pnlTLOPreviewBar.Width,
                                          this.pnlTLOPreviewBar.Height);

    }
    #endregion

    #region Methods
    /// <summary>
    /// Copies the offscreen bitmap to gDest, or to the bar itself when gDest is null. Calls from
    /// other threads go to the UI thread through Invoke, which waits until the drawing is done.
    /// </summary>
    public void Render(Graphics gDest)
    {
      try
      {
        if (this.InvokeRequired == true)
        {
          this.Invoke(new m_RenderDelegate(this.I_Render), new object[] { gDest });
          return;
        }

        I_Render(gDest);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }
    private void I_Render(Graphics gDest)
    {
      try
      {
        if (gDest == null)
        {
          // With no target given, draws straight onto the bar through a temporary Graphics that is
          // disposed right away.
          using (Graphics g = pnlTLOPreviewBar.CreateGraphics())
          {
            g.DrawImage(m_PreviewBarBitmap, 0, 0);
          }
        }
        else
        {
          gDest.DrawImage(m_PreviewBarBitmap, 0, 0);
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Rebuilds the bitmap on the UI thread but does not show it. Call Render afterwards, or
    /// invalidate the bar so its Paint handler runs, to make the change visible.
    /// </summary>
    public void RedrawPanel()
    {
      try
      {
        if (this.InvokeRequired == true)
        {
          this.Invoke(new m_RedrawDelegate(this.I_RedrawPanel));
          return;
        }

        I_RedrawPanel();
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }

    public void I_RedrawPanel()
    {
      try
      {
        // All drawing goes into the offscreen bitmap. Nothing appears on screen until Render
        // copies it, either from the Paint handler or from an explicit Render call. Layers are
        // drawn back to front: background, zoom window, pending range, then the now-line on top.
        // The bitmap follows the bar's size; a zero-size bar (a Bitmap cannot be empty) keeps the old one.
        if ((this.m_PreviewBarBitmap.Width != pnlTLOPreviewBar.Width || this.m_PreviewBarBitmap.Height != pnlTLOPreviewBar.Height)
            && pnlTLOPreviewBar.Width > 0 && pnlTLOPreviewBar.Height > 0)
        {
          Bitmap oldBitmap = this.m_PreviewBarBitmap;
          this.m_PreviewBarBitmap = new Bitmap(pnlTLOPreviewBar.Width, pnlTLOPreviewBar.Height);
          oldBitmap.Dispose();
        }
        using (Graphics g = Graphics.FromImage(this.m_PreviewBarBitmap))
        {
          Rectangle recBackground = new Rectangle(0, 0, pnlTLOPreviewBar.Width, pnlTLOPreviewBar.Height);
          Color color = Color.FromArgb(169, 169, 200);
          using (LinearGradientBrush lBrush = new LinearGradientBrush(recBackground, color, Color.LightSteelBlue, LinearGradientMode.Vertical))
          {
            g.FillRectangle(lBrush, recBackground);
          }

          #region Zoom
          if (m_ZoomReference != null)
          {
            TimeCode tcStart, tcEnd;
            m_ZoomReference.GetZoomPoints(out tcStart, out tcEnd);

            int startPos = WorldToScreen(tcStart);
            int endPos = WorldToScreen(tcEnd);

            // A time code whose mapping threw comes back as int.MinValue, and the box is then
            // skipped.
            if (startPos != int.MinValue && endPos != int.MinValue)
            {
              // Both ends are clamped so the box stays inside the bar. With a width of 753, a
              // start of 760 and an end of 800 become 751 and 752, which leaves a one-pixel box at
              // the right edge.
              if (startPos > pnlTLOPreviewBar.Width - 2)
                startPos = pnlTLOPreviewBar.Width - 2;

              if (endPos > pnlTLOPreviewBar.Width - 1)
                endPos = pnlTLOPreviewBar.Width - 1;

              Rectangle rec = new Rectangle(startPos, 0, endPos - startPos, pnlTLOPreviewBar.Height - 1);

              using (SolidBrush sBrush = new SolidBrush(Color.FromArgb(255, Color.Gainsboro)))
              {
                g.FillRectangle(sBrush, rec);
                g.DrawRectangle(Pens.Gray, rec);
              }
            }
          }
          #endregion

          #region NowLineAndOther
          if (m_TimeLineReference != (TleTimeLine)null)
          {
            // OtherTCs must hold at least a start and an end, both non-null. The range is then
            // marked with a line at its start and a translucent fill up to its end.
            if (m_TimeLineReference.OtherTCs != null && m_TimeLineReference.OtherTCs.Length > 1 &&
                  m_TimeLineReference.OtherTCs[0] != (TimeCode)null && m_TimeLineReference.OtherTCs[1] != (TimeCode)null)
            {
              int startPos = WorldToScreen(m_TimeLineReference.OtherTCs[0]);
              int endPos = WorldToScreen(m_TimeLineReference.OtherTCs[1]);
              if (startPos != int.MinValue)
              {
                using (Pen pen = new Pen(E2AFORECOLOR, 2f))
                {
                  g.DrawLine(pen, startPos, 0, startPos, pnlTLOPreviewBar.Height);
                }

                // Alpha 96 out of 255 keeps the background and the zoom box visible under the
                // fill.
                using (SolidBrush sBrush = new SolidBrush(Color.FromArgb(96, E2AFORECOLOR)))
                {
                  endPos = WorldToScreen(m_TimeLineReference.OtherTCs[1]);
                  Rectangle rec = new Rectangle(startPos, 0, endPos - startPos, pnlTLOPreviewBar.Height);

                  g.FillRectangle(sBrush, rec);
                }
              }

            }

            if (m_TimeLineReference.NowLineTC != (TimeCode)null)
            {
              int nowPosition = WorldToScreen(m_TimeLineReference.NowLineTC);
              if (nowPosition != int.MinValue)
              {
                using (Pen nowPen = new Pen(Color.Blue, 2f))
                {
                  g.DrawLine(nowPen, nowPosition, 0, nowPosition, pnlTLOPreviewBar.Height);
                }
              }
            }

          }
          #endregion
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Last enable states requested through the two sync setters. SetLocked reads them on unlock,
    /// so these buttons come back only if they were meant to be enabled.
    /// </summary>
    private bool m_btnSyncEnabled;
    private bool m_btnSyncPlayEnabled;

    /// <summary>
    /// Set the botton sync button active of disabled to indicate the current status
    /// </summary>
    /// <param name="_enabled"></param>
    public void SetSyncButtonState(bool _enabled)
    {
      try
      {
        if (this.InvokeRequired == true)
        {
          this.Invoke(new m_SetSyncButtonStateDelegate(this.I_SetSyncButtonStateDelegate), new object[] { _enabled });
          return;
        }

        I_SetSyncButtonStateDelegate(_enabled);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }
    /// <summary>
    /// Records the request even while locked, then touches the button only when unlocked and
    /// different. A locked panel keeps the button disabled until SetLocked(false) applies the
    /// stored value.
    /// </summary>
    public void I_SetSyncButtonStateDelegate(bool _enabled)
    {
      try
      {
        this.m_btnSyncEnabled = _enabled;

        if (this.btnSync.Enabled != _enabled && this.Locked == false)
          this.btnSync.Enabled = _enabled;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Set the botton sync button active of disabled to indicate the current status
    /// </summary>
    /// <param name="_enabled"></param>
    public void SetSyncPlayButtonState(bool _enabled)
    {
      try
      {
        if (this.InvokeRequired == true)
        {
          this.Invoke(new m_SetSyncButtonStateDelegate(this.I_SetSyncPlayButtonStateDelegate), new object[] { _enabled });
          return;
        }

        I_SetSyncPlayButtonStateDelegate(_enabled);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }
    /// <summary>
    /// Follows the same rule as the sync button: store the request, and apply it only when
    /// unlocked.
    /// </summary>
    public void I_SetSyncPlayButtonStateDelegate(bool _enabled)
    {
      try
      {
        this.m_btnSyncPlayEnabled = _enabled;

        if (this.btnSyncPlay.Enabled != _enabled && this.Locked == false)
          this.btnSyncPlay.Enabled = _enabled;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Map a TC to the screen
    /// </summary>
    /// <param name="tc">the TC to Map</param>
    /// <returns>the position.</returns>
    private int WorldToScreen(TimeCode tc)
    {
      try
      {
        // An empty time code or a missing timeline maps to the left edge, 0.
        if (tc == TimeCode.Empty || m_TimeLineReference == (TleTimeLine)null)
          return 0;

        TimeCode minZoomTC, maxZoomTC;
        m_TimeLineReference.GetExtremePoints(out minZoomTC, out maxZoomTC);

        // Length of the timeline between its extreme points, which is the denominator of the
        // mapping.
        TimeCode totalTimeLineTC = TimeCode.SubTimeCode(maxZoomTC, minZoomTC);

        // calculate offset by ward
        double t = (double)tc.Units / (double)totalTimeLineTC.Units;
        // The fraction of that length is multiplied by the bar width and truncated toward zero.
        // With a span of 1000 units, tc at 250 units and a 753-pixel bar, t is 0.25 and the result
        // is 188.
        int _Position = (int)(t * pnlTLOPreviewBar.Width);

        return _Position;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
      // Reached only after an exception. Callers test for int.MinValue to skip drawing.
      return int.MinValue;
    }

    /// <summary>
    /// set lock mode and enable or disable buttons
    /// </summary>
    /// <param name="_locked">true if lock is on</param>
    public void SetLocked(bool _locked)
    {
      try
      {
        // Locking disables every transport button, the commit button and the now-line editor, and
        // turns the lock button orange. btnLock.Checked is the flag that Locked reports.
        if (_locked == true)
        {
          this.btnSyncPlay.Enabled = false;
          this.btnSync.Enabled = false;
          this.btnRecue.Enabled = false;
          this.btnPlay.Enabled = false;
          this.btnPause.Enabled = false;
          this.btnNudgeIncrease.Enabled = false;
          this.btnNudgeDecrease.Enabled = false;
          this.btnCommit.Enabled = false;
          this.tcOnAirNowLine.Enabled = false;

          this.btnLock.Checked = true;
          this.btnLock.CheckedState = IpdButton.enumCheckState.Checked;

          this.btnLock.ButtonColorFrom = Color.Orange;
          this.btnLock.ButtonColorTo = Color.DarkOrange;

        }
        else
        {
          // On unlock, sync and sync-play come back only if the last SetSyncButtonState or
          // SetSyncPlayButtonState call asked for it. The other controls are enabled without
          // condition.
          if (this.m_btnSyncEnabled == true)
            this.btnSync.Enabled = true;

          if (this.m_btnSyncPlayEnabled == true)
            this.btnSyncPlay.Enabled = true;

          this.btnRecue.Enabled = true;
          this.btnPlay.Enabled = true;
          this.btnPause.Enabled = true;
          this.btnNudgeIncrease.Enabled = true;
          this.btnNudgeDecrease.Enabled = true;
          this.btnCommit.Enabled = true;
          this.tcOnAirNowLine.Enabled = true;

          this.btnLock.Checked = false;
          this.btnLock.CheckedState = IpdButton.enumCheckState.Unchecked;

          this.btnLock.ButtonColorFrom = Color.White;
          this.btnLock.ButtonColorTo = Color.Gray;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }

    /// <summary>
    /// Activation of the button SyncPlay.
    /// </summary>
    /// <param name="_enabled">true if it is possible to enable the button</param>
    public void SetBtnPlaySyncEnabled(bool _enabled)
    {
      try
      {
        // This does not update m_btnSyncPlayEnabled. An unlock still
        // restores the value last passed to SetSyncPlayButtonState.
        if (this.InvokeRequired == true)
        {
          this.Invoke(new System.Windows.Forms.MethodInvoker(delegate { this.SetBtnPlaySyncEnabled(_enabled); }));
          return;
        }

        // A locked panel ignores the request, so the button stays disabled.
        if (this.Locked == false)
          this.btnSyncPlay.Enabled = _enabled;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }
    /// <summary>
    /// show the commit button as normal, as usual blinking or with highlight mode
    /// </summary>
    /// <param name="_state">new state</param>
    public void SetCommitButtonState(E2ACommitButtonState _state)
    {
      // Marshals through FormMatrix rather than through this control. The state is stored before
      // any styling, so a later SetCommitPossible can replay it.
      try
      {
        // Lance le travail dans l'IHM
        if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired == true)
        {
          RenlaNix.StaticMatrixFunction.FormMatrix.Invoke(new System.Windows.Forms.MethodInvoker(
             delegate
             {
               this.SetCommitButtonState(_state);
             }
             ));
          return;
        }

        m_CommitState = _state;

        // When commit is not possible, the state is only remembered: blinking stops and the button
        // is solid red whatever was requested.
        if (this.m_CommitPossible == false)
        {
          if (this.tmrBlink.Enabled == true)
            this.tmrBlink.Stop();

          this.btnCommit.ButtonColorFrom = Color.Red;
          this.btnCommit.ButtonColorTo = Color.Red;
        }
        else
        {
          if (_state == E2ACommitButtonState.BLINKING)
          {
            // tmrBlink_Tick does the coloring from here on, so the button keeps its current colors
            // until the first tick.
            if (this.tmrBlink.Enabled == false)
              this.tmrBlink.Start();
          }
          else
          {
            // Stopping the timer first keeps a later tick from overwriting the colors set below.
            if (this.tmrBlink.Enabled == true)
              this.tmrBlink.Stop();

            // ACOMMIT_HIGHLIGHT
            if (_state == E2ACommitButtonState.HIGHLIGHTED)
            {
              this.btnCommit.ButtonColorFrom = E2AFORECOLOR;
              this.btnCommit.ButtonColorTo = E2ABACKCOLOR;
            }
            else
              // ACOMMIT_NORMAL
              if (_state == E2ACommitButtonState.NORMAL)
            {
              this.btnCommit.ButtonColorFrom = Color.White;
              this.btnCommit.ButtonColorTo = Color.Gray;
            }

          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Updates the flag and reapplies the stored commit state. Turning commit back on therefore
    /// restores blinking or the earlier colors.
    /// </summary>
    public void SetCommitPossible(bool _possible)
    {
      try
      {
        this.m_CommitPossible = _possible;
        this.SetCommitButtonState(m_CommitState);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    public void SetPlaySyncMode(E2APlaySyncButtonState _state)
    {
      try
      {
        // Lance le travail dans l'IHM
        if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired == true)
        {
          RenlaNix.StaticMatrixFunction.FormMatrix.Invoke(new System.Windows.Forms.MethodInvoker(
             delegate
             {
               this.SetPlaySyncMode(_state);
             }
             ));
          return;
        }


        // Only a change of state recolors the button. The new state is stored before styling.
        if (_state != m_PlaySyncButtonState)
        {
          m_PlaySyncButtonState = _state;

          if (_state == E2APlaySyncButtonState.BLUE)
          {
            this.btnSyncPlay.ButtonColorFrom = Color.CornflowerBlue;
            this.btnSyncPlay.ButtonColorTo = Color.White;
          }
          else
            if (_state == E2APlaySyncButtonState.NORMAL)
          {
            this.btnSyncPlay.ButtonColorFrom = Color.White;
            this.btnSyncPlay.ButtonColorTo = Color.Gray;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// _tc is relative to the timeline start, so adding StartTC gives the time shown. For example,
    /// a start of 10:00:00:00 and an offset of 00:05:00:00 shows 10:05:00:00.
    /// </summary>
    public void SetTimeCodeOnAir(TimeCode _tc)
    {
      try
      {
        TimeCode ontcFrame = TimeCode.AddTimeCode(_tc, this.TimeLineReference.StartTC);

        this.tcOnAirNowLine.SetValue(ontcFrame);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    public void SetTimeCodeEffDur(TimeCode _tc)
    {
      try
      {
        this.tcDuration.SetValue(_tc);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }
    public void SetTimeCodeCommit(TimeCode _tc)
    {
      try
      {
        // The remaining commit duration is shown only while the stored state is HIGHLIGHTED or
        // BLINKING. In NORMAL the field is set to TimeCode.Empty.
        if (this.m_CommitState != E2ACommitButtonState.NORMAL)
        {
          this.tcRemCommitDur.SetValue(_tc);
        }
        else
        {
          this.tcRemCommitDur.SetValue(TimeCode.Empty);
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    #endregion

    #region GUI EVENT Function

    /// <summary>
    /// A repaint of the bar copies the last rendered bitmap and does not redraw its content.
    /// </summary>
    private void pnlTLOPreviewBar_Paint(object sender, PaintEventArgs e)
    {
      try
      {
        Render(e.Graphics);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Global button management
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSync_Click(object sender, EventArgs e)
    {
      try
      {
        // One handler serves the commit button and the seven transport buttons. It picks the event
        // value by comparing sender with each field, and does nothing when eButtonPressed has no
        // subscriber.
        if (this.eButtonPressed != null)
        {
          if (sender == (object)this.btnCommit)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.COMMIT));
            return;
          }


          if (sender == this.btnNudgeDecrease)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.NUDGEDEC));
            return;
          }

          if (sender == this.btnNudgeIncrease)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.NUDGEINC));
            return;
          }

          if (sender == this.btnPause)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.PAUSE));
            return;
          }

          if (sender == this.btnPlay)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.PLAY));
            return;
          }
          if (sender == this.btnRecue)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.RECUE));
            return;
          }
          if (sender == this.btnSync)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.SYNC));
            return;
          }
          if (sender == this.btnSyncPlay)
          {
            this.eButtonPressed(this, new E2AEventArgs(E2AButtonPressed.SYNCPLAY));
            return;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }
    private void btnLock_Click(object sender, EventArgs e)
    {
      try
      {
        // Flips the lock through SetLocked, which also updates Checked; the click alone does not
        // toggle it.
        SetLocked(!btnLock.Checked);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }


    /// <summary>
    /// Timer function to let the button blink
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tmrBlink_Tick(object sender, EventArgs e)
    {
      try
      {
        // Toggles between the E2A colors and white-gray on each tick. With the designer's 500 ms
        // interval, one full blink takes a second. Any start color other than white, such as the
        // highlight colors, turns white-gray next.
        if (btnCommit.ButtonColorFrom == Color.White)
        {
          this.btnCommit.ButtonColorFrom = E2AFORECOLOR;
          this.btnCommit.ButtonColorTo = E2ABACKCOLOR;
        }
        else
        {
          this.btnCommit.ButtonColorFrom = Color.White;
          this.btnCommit.ButtonColorTo = Color.Gray;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }

    /// <summary>
    /// . GotoTC
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tcOnAirNowLine_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
    {
      try
      {
        if (eButtonPressed != null)
        {
          // Inverse of SetTimeCodeOnAir: the entered time of day minus StartTC gives the offset
          // sent with GOTOTC. Entering 10:07:00:00 with a start of 10:00:00:00 sends 00:07:00:00.
          TimeCode tc = TimeCode.SubTimeCode(e.TimeCodeGlobalInfo.TOD.Value, this.TimeLineReference.StartTC);
          eButtonPressed(this.tcOnAirNowLine, new E2AEventArgs(E2AButtonPressed.GOTOTC, tc));
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }

    private void commitCompleteTimeline_Click(object sender, EventArgs e)
    {
      try
      {
        // The event is raised only after the user confirms. No is the default button, so pressing
        // Enter alone cancels.
        if (ZensaRo.MessageBox.Show(this, "This will overwrite the complete on-air timeline with the edit timeline and stop playing on-air timeline. Are you sure to proceed?",
            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          if (this.eButtonPressed != null)
          {
            // soft commit
            this.eButtonPressed(this.btnCommit, new E2AEventArgs(E2AButtonPressed.COMMITALLTLE));
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    /// <summary>
    /// Only stores the mode. Nothing is recolored until CheckButtonColors runs.
    /// </summary>
    public void SetLsmChannelImgMode(CIPRemoteConstants.LsmChannelImgMode _LsmChannelImgMode)
    {
      try
      {
        this.m_LsmChannelImgMode = _LsmChannelImgMode;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }

    }
    /// <summary>
    /// _playOrPause selects play (true) or pause (false), and _enabledOrChecked selects Enabled
    /// (true) or Checked (false). Enabling is refused while locked. Changing Checked does not
    /// recolor the button, so call CheckButtonColors afterwards.
    /// </summary>
    public void SetButton(bool _playOrPause, bool _enabledOrChecked, bool _value)
    {
      try
      {
        if (_playOrPause == true)
        {
          if (_enabledOrChecked == true)
          {
            if (this.Locked == false)
              this.btnPlay.Enabled = _value;
            else
              this.btnPlay.Enabled = false;
          }
          else
          {
            this.btnPlay.Checked = _value;
          }
        }
        else
        {
          if (_enabledOrChecked == true)
          {
            if (this.Locked == false)
              this.btnPause.Enabled = _value;
            else
              this.btnPause.Enabled = false;
          }
          else
          {
            this.btnPause.Checked = _value;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    public void CheckButtonColors()
    {
      try
      {
        // Pause yellow when checked in freeze mode, orange otherwise
        if (this.btnPause.Checked == true)
        {
          // For a checked pause button only the start color changes; the end color keeps its
          // previous value.
          if (this.m_LsmChannelImgMode == CIPRemoteConstants.LsmChannelImgMode.FREEZE)
            this.btnPause.ButtonColorFrom = Color.Yellow;
          else
            this.btnPause.ButtonColorFrom = Color.DarkOrange;
        }
        else
        {
          this.btnPause.ButtonColorFrom = Color.White;
          this.btnPause.ButtonColorTo = Color.Gray;
        }


        // Play green when checked
        if (this.btnPlay.Checked == true)
        {
          this.btnPlay.ButtonColorFrom = Color.LimeGreen;
          this.btnPlay.ButtonColorTo = Color.White;
        }
        else
        {
          this.btnPlay.ButtonColorFrom = Color.White;
          this.btnPlay.ButtonColorTo = Color.Gray;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }

    private void overwriteEditedTimelineWithOnairTimelineToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Uses the same confirmation pattern, with No as the default. The request goes out as
        // OVERWRITETLE with btnCommit as sender.
        if (ZensaRo.MessageBox.Show(this, "This will overwrite the actual edited timeline with the on air timeline.\nThis process is not recoverable. Are you sure to proceed?",
            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          if (this.eButtonPressed != null)
          {
            // overwrite
            this.eButtonPressed(this.btnCommit, new E2AEventArgs(E2AButtonPressed.OVERWRITETLE));
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(this.m_LogType, ex);
      }
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Also releases the preview bitmap, which the components container does not hold.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      if (disposing && (this.m_PreviewBarBitmap != null))
      {
        this.m_PreviewBarBitmap.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, attaches the context menu to btnCommit and routes the seven transport
    /// buttons and btnCommit to btnSync_Click. It also wires the bar's Paint, the lock click and
    /// the GotoTC handler, and sets tmrBlink to 500 ms.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.pnlTLOPreviewBar = new System.Windows.Forms.Panel();
      this.btnLock = new LorviDor.IpdButton();
      this.pnlTransport = new LorviDor.IpdPanel();
      this.btnPlay = new LorviDor.IpdButton();
      this.btnPause = new LorviDor.IpdButton();
      this.btnNudgeIncrease = new LorviDor.IpdButton();
      this.btnNudgeDecrease = new LorviDor.IpdButton();
      this.btnRecue = new LorviDor.IpdButton();
      this.btnSyncPlay = new LorviDor.IpdButton();
      this.btnSync = new LorviDor.IpdButton();
      this.tcOnAirNowLine = new LorviDor.TimeCodeEdit.IpdTimeCode();
      this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
      this.tcRemCommitDur = new LorviDor.TimeCodeEdit.IpdTimeCode();
      this.btnCommit = new LorviDor.IpdButton();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.commitCompleteTimeline = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lblOnAirNowLine = new System.Windows.Forms.Label();
      this.lblDuration = new System.Windows.Forms.Label();
      this.lblRemCommitDur = new System.Windows.Forms.Label();
      this.tmrBlink = new System.Windows.Forms.Timer(this.components);
      this.pnlTransport.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlTLOPreviewBar
      // 
      this.pnlTLOPreviewBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTLOPreviewBar.Location = new System.Drawing.Point(3, 5);
      this.pnlTLOPreviewBar.Name = "pnlTLOPreviewBar";
      this.pnlTLOPreviewBar.Size = new System.Drawing.Size(753, 17);
      this.pnlTLOPreviewBar.TabIndex = 0;
      this.pnlTLOPreviewBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTLOPreviewBar_Paint);
      // 
      // btnLock
      // 
      this.btnLock.AutoCheck = false;
      this.btnLock.AutoPaintButton = true;
      this.btnLock.BackColor = System.Drawing.Color.Transparent;
      this.btnLock.ButtonColorFrom = System.Drawing.Color.White;
      this.btnLock.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnLock.Checked = false;
      this.btnLock.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnLock.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnLock.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnLock.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnLock.EnabledColorTo = System.Drawing.Color.White;
      this.btnLock.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnLock.ForeColorButton = System.Drawing.Color.Black;
      this.btnLock.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnLock.IndexImageChecked = -1;
      this.btnLock.IndexImageDisable = -1;
      this.btnLock.IndexImageEnable = 0;
      this.btnLock.IndexImageMouseHover = -1;
      this.btnLock.LinkSurroundToAutoCheck = false;
      this.btnLock.Location = new System.Drawing.Point(3, 28);
      this.btnLock.MyImageList = null;
      this.btnLock.Name = "btnLock";
      this.btnLock.NextControlToFocus = null;
      this.btnLock.PreviousControlToFocus = null;
      this.btnLock.RadiusButton = 10F;
      this.btnLock.ResizeSurroundedButton = 4;
      this.btnLock.ShowFocus = true;
      this.btnLock.Size = new System.Drawing.Size(21, 28);
      this.btnLock.SpaceSeparator = false;
      this.btnLock.Surround = false;
      this.btnLock.SurroundAllow = false;
      this.btnLock.SurroundColor = System.Drawing.Color.Empty;
      this.btnLock.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnLock.TabIndex = 138;
      this.btnLock.TabStop = false;
      this.btnLock.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnLock.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnLock.TextButton = "";
      this.btnLock.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
      // 
      // pnlTransport
      // 
      this.pnlTransport.AutoPaintButton = true;
      this.pnlTransport.BackColor = System.Drawing.Color.Transparent;
      this.pnlTransport.BackGroundColorFrom = System.Drawing.Color.DimGray;
      this.pnlTransport.BackGroundColorTo = System.Drawing.Color.Silver;
      this.pnlTransport.Controls.Add(this.btnPlay);
      this.pnlTransport.Controls.Add(this.btnPause);
      this.pnlTransport.Controls.Add(this.btnNudgeIncrease);
      this.pnlTransport.Controls.Add(this.btnNudgeDecrease);
      this.pnlTransport.Controls.Add(this.btnRecue);
      this.pnlTransport.Controls.Add(this.btnSyncPlay);
      this.pnlTransport.Controls.Add(this.btnSync);
      this.pnlTransport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pnlTransport.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
      this.pnlTransport.IndexImage = -1;
      this.pnlTransport.Location = new System.Drawing.Point(30, 28);
      this.pnlTransport.MyImageList = null;
      this.pnlTransport.Name = "pnlTransport";
      this.pnlTransport.PanelForeColor = System.Drawing.Color.Black;
      this.pnlTransport.Radius = 16F;
      this.pnlTransport.Size = new System.Drawing.Size(315, 42);
      this.pnlTransport.TabIndex = 139;
      this.pnlTransport.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
      this.pnlTransport.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
      // 
      // btnPlay
      // 
      this.btnPlay.AutoCheck = false;
      this.btnPlay.AutoPaintButton = true;
      this.btnPlay.BackColor = System.Drawing.Color.Transparent;
      this.btnPlay.ButtonColorFrom = System.Drawing.Color.White;
      this.btnPlay.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnPlay.Checked = false;
      this.btnPlay.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnPlay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnPlay.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnPlay.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnPlay.EnabledColorTo = System.Drawing.Color.White;
      this.btnPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPlay.ForeColorButton = System.Drawing.Color.Black;
      this.btnPlay.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnPlay.IndexImageChecked = -1;
      this.btnPlay.IndexImageDisable = -1;
      this.btnPlay.IndexImageEnable = 57;
      this.btnPlay.IndexImageMouseHover = -1;
      this.btnPlay.LinkSurroundToAutoCheck = false;
      this.btnPlay.Location = new System.Drawing.Point(176, 6);
      this.btnPlay.Margin = new System.Windows.Forms.Padding(1);
      this.btnPlay.MyImageList = null;
      this.btnPlay.Name = "btnPlay";
      this.btnPlay.NextControlToFocus = null;
      this.btnPlay.PreviousControlToFocus = null;
      this.btnPlay.RadiusButton = 10F;
      this.btnPlay.ResizeSurroundedButton = 4;
      this.btnPlay.ShowFocus = true;
      this.btnPlay.Size = new System.Drawing.Size(41, 30);
      this.btnPlay.SpaceSeparator = false;
      this.btnPlay.Surround = false;
      this.btnPlay.SurroundAllow = false;
      this.btnPlay.SurroundColor = System.Drawing.Color.Empty;
      this.btnPlay.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnPlay.TabIndex = 142;
      this.btnPlay.TabStop = false;
      this.btnPlay.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnPlay.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnPlay.TextButton = "";
      this.btnPlay.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnPlay.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // btnPause
      // 
      this.btnPause.AutoCheck = false;
      this.btnPause.AutoPaintButton = true;
      this.btnPause.BackColor = System.Drawing.Color.Transparent;
      this.btnPause.ButtonColorFrom = System.Drawing.Color.White;
      this.btnPause.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnPause.Checked = false;
      this.btnPause.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnPause.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnPause.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnPause.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnPause.EnabledColorTo = System.Drawing.Color.White;
      this.btnPause.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPause.ForeColorButton = System.Drawing.Color.Black;
      this.btnPause.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnPause.IndexImageChecked = -1;
      this.btnPause.IndexImageDisable = -1;
      this.btnPause.IndexImageEnable = 57;
      this.btnPause.IndexImageMouseHover = -1;
      this.btnPause.LinkSurroundToAutoCheck = false;
      this.btnPause.Location = new System.Drawing.Point(136, 6);
      this.btnPause.Margin = new System.Windows.Forms.Padding(1);
      this.btnPause.MyImageList = null;
      this.btnPause.Name = "btnPause";
      this.btnPause.NextControlToFocus = null;
      this.btnPause.PreviousControlToFocus = null;
      this.btnPause.RadiusButton = 10F;
      this.btnPause.ResizeSurroundedButton = 4;
      this.btnPause.ShowFocus = true;
      this.btnPause.Size = new System.Drawing.Size(41, 30);
      this.btnPause.SpaceSeparator = false;
      this.btnPause.Surround = false;
      this.btnPause.SurroundAllow = false;
      this.btnPause.SurroundColor = System.Drawing.Color.Empty;
      this.btnPause.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnPause.TabIndex = 142;
      this.btnPause.TabStop = false;
      this.btnPause.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnPause.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnPause.TextButton = "";
      this.btnPause.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnPause.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // btnNudgeIncrease
      // 
      this.btnNudgeIncrease.AutoCheck = false;
      this.btnNudgeIncrease.AutoPaintButton = true;
      this.btnNudgeIncrease.BackColor = System.Drawing.Color.Transparent;
      this.btnNudgeIncrease.ButtonColorFrom = System.Drawing.Color.White;
      this.btnNudgeIncrease.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnNudgeIncrease.Checked = false;
      this.btnNudgeIncrease.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnNudgeIncrease.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnNudgeIncrease.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnNudgeIncrease.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnNudgeIncrease.EnabledColorTo = System.Drawing.Color.White;
      this.btnNudgeIncrease.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnNudgeIncrease.ForeColorButton = System.Drawing.Color.Black;
      this.btnNudgeIncrease.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnNudgeIncrease.IndexImageChecked = -1;
      this.btnNudgeIncrease.IndexImageDisable = -1;
      this.btnNudgeIncrease.IndexImageEnable = 57;
      this.btnNudgeIncrease.IndexImageMouseHover = -1;
      this.btnNudgeIncrease.LinkSurroundToAutoCheck = false;
      this.btnNudgeIncrease.Location = new System.Drawing.Point(264, 6);
      this.btnNudgeIncrease.Margin = new System.Windows.Forms.Padding(1);
      this.btnNudgeIncrease.MyImageList = null;
      this.btnNudgeIncrease.Name = "btnNudgeIncrease";
      this.btnNudgeIncrease.NextControlToFocus = null;
      this.btnNudgeIncrease.PreviousControlToFocus = null;
      this.btnNudgeIncrease.RadiusButton = 10F;
      this.btnNudgeIncrease.ResizeSurroundedButton = 4;
      this.btnNudgeIncrease.ShowFocus = true;
      this.btnNudgeIncrease.Size = new System.Drawing.Size(41, 30);
      this.btnNudgeIncrease.SpaceSeparator = false;
      this.btnNudgeIncrease.Surround = false;
      this.btnNudgeIncrease.SurroundAllow = false;
      this.btnNudgeIncrease.SurroundColor = System.Drawing.Color.Empty;
      this.btnNudgeIncrease.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnNudgeIncrease.TabIndex = 142;
      this.btnNudgeIncrease.TabStop = false;
      this.btnNudgeIncrease.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnNudgeIncrease.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnNudgeIncrease.TextButton = "";
      this.btnNudgeIncrease.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnNudgeIncrease.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // btnNudgeDecrease
      // 
      this.btnNudgeDecrease.AutoCheck = false;
      this.btnNudgeDecrease.AutoPaintButton = true;
      this.btnNudgeDecrease.BackColor = System.Drawing.Color.Transparent;
      this.btnNudgeDecrease.ButtonColorFrom = System.Drawing.Color.White;
      this.btnNudgeDecrease.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnNudgeDecrease.Checked = false;
      this.btnNudgeDecrease.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnNudgeDecrease.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnNudgeDecrease.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnNudgeDecrease.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnNudgeDecrease.EnabledColorTo = System.Drawing.Color.White;
      this.btnNudgeDecrease.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnNudgeDecrease.ForeColorButton = System.Drawing.Color.Black;
      this.btnNudgeDecrease.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnNudgeDecrease.IndexImageChecked = -1;
      this.btnNudgeDecrease.IndexImageDisable = -1;
      this.btnNudgeDecrease.IndexImageEnable = 57;
      this.btnNudgeDecrease.IndexImageMouseHover = -1;
      this.btnNudgeDecrease.LinkSurroundToAutoCheck = false;
      this.btnNudgeDecrease.Location = new System.Drawing.Point(224, 6);
      this.btnNudgeDecrease.Margin = new System.Windows.Forms.Padding(1);
      this.btnNudgeDecrease.MyImageList = null;
      this.btnNudgeDecrease.Name = "btnNudgeDecrease";
      this.btnNudgeDecrease.NextControlToFocus = null;
      this.btnNudgeDecrease.PreviousControlToFocus = null;
      this.btnNudgeDecrease.RadiusButton = 10F;
      this.btnNudgeDecrease.ResizeSurroundedButton = 4;
      this.btnNudgeDecrease.ShowFocus = true;
      this.btnNudgeDecrease.Size = new System.Drawing.Size(41, 30);
      this.btnNudgeDecrease.SpaceSeparator = false;
      this.btnNudgeDecrease.Surround = false;
      this.btnNudgeDecrease.SurroundAllow = false;
      this.btnNudgeDecrease.SurroundColor = System.Drawing.Color.Empty;
      this.btnNudgeDecrease.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnNudgeDecrease.TabIndex = 142;
      this.btnNudgeDecrease.TabStop = false;
      this.btnNudgeDecrease.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnNudgeDecrease.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnNudgeDecrease.TextButton = "";
      this.btnNudgeDecrease.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnNudgeDecrease.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // btnRecue
      // 
      this.btnRecue.AutoCheck = false;
      this.btnRecue.AutoPaintButton = true;
      this.btnRecue.BackColor = System.Drawing.Color.Transparent;
      this.btnRecue.ButtonColorFrom = System.Drawing.Color.White;
      this.btnRecue.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnRecue.Checked = false;
      this.btnRecue.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnRecue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnRecue.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnRecue.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnRecue.EnabledColorTo = System.Drawing.Color.White;
      this.btnRecue.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnRecue.ForeColorButton = System.Drawing.Color.Black;
      this.btnRecue.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnRecue.IndexImageChecked = -1;
      this.btnRecue.IndexImageDisable = -1;
      this.btnRecue.IndexImageEnable = 57;
      this.btnRecue.IndexImageMouseHover = -1;
      this.btnRecue.LinkSurroundToAutoCheck = false;
      this.btnRecue.Location = new System.Drawing.Point(96, 6);
      this.btnRecue.Margin = new System.Windows.Forms.Padding(1);
      this.btnRecue.MyImageList = null;
      this.btnRecue.Name = "btnRecue";
      this.btnRecue.NextControlToFocus = null;
      this.btnRecue.PreviousControlToFocus = null;
      this.btnRecue.RadiusButton = 10F;
      this.btnRecue.ResizeSurroundedButton = 4;
      this.btnRecue.ShowFocus = true;
      this.btnRecue.Size = new System.Drawing.Size(41, 30);
      this.btnRecue.SpaceSeparator = false;
      this.btnRecue.Surround = false;
      this.btnRecue.SurroundAllow = false;
      this.btnRecue.SurroundColor = System.Drawing.Color.Empty;
      this.btnRecue.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnRecue.TabIndex = 142;
      this.btnRecue.TabStop = false;
      this.btnRecue.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnRecue.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnRecue.TextButton = "";
      this.btnRecue.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnRecue.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // btnSyncPlay
      // 
      this.btnSyncPlay.AutoCheck = false;
      this.btnSyncPlay.AutoPaintButton = true;
      this.btnSyncPlay.BackColor = System.Drawing.Color.Transparent;
      this.btnSyncPlay.ButtonColorFrom = System.Drawing.Color.White;
      this.btnSyncPlay.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnSyncPlay.Checked = false;
      this.btnSyncPlay.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnSyncPlay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnSyncPlay.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnSyncPlay.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnSyncPlay.EnabledColorTo = System.Drawing.Color.White;
      this.btnSyncPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSyncPlay.ForeColorButton = System.Drawing.Color.Black;
      this.btnSyncPlay.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnSyncPlay.IndexImageChecked = -1;
      this.btnSyncPlay.IndexImageDisable = -1;
      this.btnSyncPlay.IndexImageEnable = 57;
      this.btnSyncPlay.IndexImageMouseHover = -1;
      this.btnSyncPlay.LinkSurroundToAutoCheck = false;
      this.btnSyncPlay.Location = new System.Drawing.Point(48, 6);
      this.btnSyncPlay.Margin = new System.Windows.Forms.Padding(1);
      this.btnSyncPlay.MyImageList = null;
      this.btnSyncPlay.Name = "btnSyncPlay";
      this.btnSyncPlay.NextControlToFocus = null;
      this.btnSyncPlay.PreviousControlToFocus = null;
      this.btnSyncPlay.RadiusButton = 10F;
      this.btnSyncPlay.ResizeSurroundedButton = 4;
      this.btnSyncPlay.ShowFocus = true;
      this.btnSyncPlay.Size = new System.Drawing.Size(41, 30);
      this.btnSyncPlay.SpaceSeparator = false;
      this.btnSyncPlay.Surround = false;
      this.btnSyncPlay.SurroundAllow = false;
      this.btnSyncPlay.SurroundColor = System.Drawing.Color.Empty;
      this.btnSyncPlay.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnSyncPlay.TabIndex = 142;
      this.btnSyncPlay.TabStop = false;
      this.btnSyncPlay.Text = "S";
      this.btnSyncPlay.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnSyncPlay.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
      this.btnSyncPlay.TextButton = "S";
      this.btnSyncPlay.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnSyncPlay.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // btnSync
      // 
      this.btnSync.AutoCheck = false;
      this.btnSync.AutoPaintButton = true;
      this.btnSync.BackColor = System.Drawing.Color.Transparent;
      this.btnSync.ButtonColorFrom = System.Drawing.Color.White;
      this.btnSync.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnSync.Checked = false;
      this.btnSync.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnSync.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnSync.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnSync.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnSync.EnabledColorTo = System.Drawing.Color.White;
      this.btnSync.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSync.ForeColorButton = System.Drawing.Color.Black;
      this.btnSync.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnSync.IndexImageChecked = -1;
      this.btnSync.IndexImageDisable = -1;
      this.btnSync.IndexImageEnable = 57;
      this.btnSync.IndexImageMouseHover = -1;
      this.btnSync.LinkSurroundToAutoCheck = false;
      this.btnSync.Location = new System.Drawing.Point(8, 6);
      this.btnSync.Margin = new System.Windows.Forms.Padding(1);
      this.btnSync.MyImageList = null;
      this.btnSync.Name = "btnSync";
      this.btnSync.NextControlToFocus = null;
      this.btnSync.PreviousControlToFocus = null;
      this.btnSync.RadiusButton = 10F;
      this.btnSync.ResizeSurroundedButton = 4;
      this.btnSync.ShowFocus = true;
      this.btnSync.Size = new System.Drawing.Size(41, 30);
      this.btnSync.SpaceSeparator = false;
      this.btnSync.Surround = false;
      this.btnSync.SurroundAllow = false;
      this.btnSync.SurroundColor = System.Drawing.Color.Empty;
      this.btnSync.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnSync.TabIndex = 142;
      this.btnSync.TabStop = false;
      this.btnSync.Text = "Sync";
      this.btnSync.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnSync.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnSync.TextButton = "Sync";
      this.btnSync.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // tcOnAirNowLine
      // 
      this.tcOnAirNowLine.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
      this.tcOnAirNowLine.AcceptNullDateTime = false;
      this.tcOnAirNowLine.ActiveShortCut = true;
      this.tcOnAirNowLine.AllowEditDate = false;
      this.tcOnAirNowLine.AllowEditTC = true;
      this.tcOnAirNowLine.AllowEditType = false;
      this.tcOnAirNowLine.AutoChangeDateNearMidnight = false;
      this.tcOnAirNowLine.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TOD;
      this.tcOnAirNowLine.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
      this.tcOnAirNowLine.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
      this.tcOnAirNowLine.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
      this.tcOnAirNowLine.ForceSetValueEvenEditMode = false;
      this.tcOnAirNowLine.GoToTCWhenLoosingFocus = false;
      this.tcOnAirNowLine.IsADuration = false;
      this.tcOnAirNowLine.IsDisplayNull = false;
      this.tcOnAirNowLine.Location = new System.Drawing.Point(351, 40);
      this.tcOnAirNowLine.Name = "tcOnAirNowLine";
      this.tcOnAirNowLine.NextControlToFocus = null;
      this.tcOnAirNowLine.PreviousControlToFocus = null;
      this.tcOnAirNowLine.SetSmallSize = false;
      this.tcOnAirNowLine.ShouldTabAfterEnter = false;
      this.tcOnAirNowLine.ShouldTabAfterTab = true;
      this.tcOnAirNowLine.ShouldValidateValueOnExit = false;
      this.tcOnAirNowLine.ShouldValidateValueOnExitOnlyIfValueEntered = false;
      this.tcOnAirNowLine.Size = new System.Drawing.Size(100, 24);
      this.tcOnAirNowLine.TabIndex = 140;
      this.tcOnAirNowLine.TabStop = false;
      this.tcOnAirNowLine.UseStandartColorDependingTCType = false;
      this.tcOnAirNowLine.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOnAirNowLine_GotoTC);
      // 
      // tcDuration
      // 
      this.tcDuration.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
      this.tcDuration.AcceptNullDateTime = false;
      this.tcDuration.ActiveShortCut = true;
      this.tcDuration.AllowEditDate = false;
      this.tcDuration.AllowEditTC = false;
      this.tcDuration.AllowEditType = false;
      this.tcDuration.AutoChangeDateNearMidnight = false;
      this.tcDuration.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TOD;
      this.tcDuration.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
      this.tcDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
      this.tcDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
      this.tcDuration.ForceSetValueEvenEditMode = false;
      this.tcDuration.GoToTCWhenLoosingFocus = false;
      this.tcDuration.IsADuration = true;
      this.tcDuration.IsDisplayNull = false;
      this.tcDuration.Location = new System.Drawing.Point(457, 40);
      this.tcDuration.Name = "tcDuration";
      this.tcDuration.NextControlToFocus = null;
      this.tcDuration.PreviousControlToFocus = null;
      this.tcDuration.SetSmallSize = false;
      this.tcDuration.ShouldTabAfterEnter = false;
      this.tcDuration.ShouldTabAfterTab = true;
      this.tcDuration.ShouldValidateValueOnExit = false;
      this.tcDuration.ShouldValidateValueOnExitOnlyIfValueEntered = false;
      this.tcDuration.Size = new System.Drawing.Size(100, 24);
      this.tcDuration.TabIndex = 140;
      this.tcDuration.TabStop = false;
      this.tcDuration.UseStandartColorDependingTCType = false;
      // 
      // tcRemCommitDur
      // 
      this.tcRemCommitDur.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
      this.tcRemCommitDur.AcceptNullDateTime = false;
      this.tcRemCommitDur.ActiveShortCut = true;
      this.tcRemCommitDur.AllowEditDate = false;
      this.tcRemCommitDur.AllowEditTC = false;
      this.tcRemCommitDur.AllowEditType = false;
      this.tcRemCommitDur.AutoChangeDateNearMidnight = false;
      this.tcRemCommitDur.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TOD;
      this.tcRemCommitDur.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
      this.tcRemCommitDur.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
      this.tcRemCommitDur.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
      this.tcRemCommitDur.ForceSetValueEvenEditMode = false;
      this.tcRemCommitDur.GoToTCWhenLoosingFocus = false;
      this.tcRemCommitDur.IsADuration = true;
      this.tcRemCommitDur.IsDisplayNull = false;
      this.tcRemCommitDur.Location = new System.Drawing.Point(563, 40);
      this.tcRemCommitDur.Name = "tcRemCommitDur";
      this.tcRemCommitDur.NextControlToFocus = null;
      this.tcRemCommitDur.PreviousControlToFocus = null;
      this.tcRemCommitDur.SetSmallSize = false;
      this.tcRemCommitDur.ShouldTabAfterEnter = false;
      this.tcRemCommitDur.ShouldTabAfterTab = true;
      this.tcRemCommitDur.ShouldValidateValueOnExit = false;
      this.tcRemCommitDur.ShouldValidateValueOnExitOnlyIfValueEntered = false;
      this.tcRemCommitDur.Size = new System.Drawing.Size(100, 24);
      this.tcRemCommitDur.TabIndex = 140;
      this.tcRemCommitDur.TabStop = false;
      this.tcRemCommitDur.UseStandartColorDependingTCType = false;
      // 
      // btnCommit
      // 
      this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCommit.AutoCheck = false;
      this.btnCommit.AutoPaintButton = true;
      this.btnCommit.BackColor = System.Drawing.Color.Transparent;
      this.btnCommit.ButtonColorFrom = System.Drawing.Color.Orange;
      this.btnCommit.ButtonColorTo = System.Drawing.Color.DarkOrange;
      this.btnCommit.Checked = false;
      this.btnCommit.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnCommit.ContextMenuStrip = this.contextMenuStrip1;
      this.btnCommit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCommit.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnCommit.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnCommit.EnabledColorTo = System.Drawing.Color.White;
      this.btnCommit.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCommit.ForeColorButton = System.Drawing.Color.Black;
      this.btnCommit.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnCommit.IndexImageChecked = -1;
      this.btnCommit.IndexImageDisable = -1;
      this.btnCommit.IndexImageEnable = 0;
      this.btnCommit.IndexImageMouseHover = -1;
      this.btnCommit.LinkSurroundToAutoCheck = false;
      this.btnCommit.Location = new System.Drawing.Point(676, 40);
      this.btnCommit.MyImageList = null;
      this.btnCommit.Name = "btnCommit";
      this.btnCommit.NextControlToFocus = null;
      this.btnCommit.PreviousControlToFocus = null;
      this.btnCommit.RadiusButton = 6F;
      this.btnCommit.ResizeSurroundedButton = 4;
      this.btnCommit.ShowFocus = true;
      this.btnCommit.Size = new System.Drawing.Size(80, 24);
      this.btnCommit.SpaceSeparator = false;
      this.btnCommit.Surround = false;
      this.btnCommit.SurroundAllow = false;
      this.btnCommit.SurroundColor = System.Drawing.Color.Empty;
      this.btnCommit.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
      this.btnCommit.TabIndex = 138;
      this.btnCommit.TabStop = false;
      this.btnCommit.Text = "COMMIT";
      this.btnCommit.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnCommit.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnCommit.TextButton = "COMMIT";
      this.btnCommit.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnCommit.Click += new System.EventHandler(this.btnSync_Click);
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commitCompleteTimeline,
            this.toolStripSeparator,
            this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(299, 54);
      // 
      // commitCompleteTimeline
      // 
      this.commitCompleteTimeline.Name = "commitCompleteTimeline";
      this.commitCompleteTimeline.Size = new System.Drawing.Size(298, 22);
      this.commitCompleteTimeline.Text = "Commit complete edit timeline";
      this.commitCompleteTimeline.Click += new System.EventHandler(this.commitCompleteTimeline_Click);
      // 
      // toolStripSeparator
      // 
      this.toolStripSeparator.Name = "toolStripSeparator";
      this.toolStripSeparator.Size = new System.Drawing.Size(295, 6);
      // 
      // overwriteEditedTimelineWithOnairTimelineToolStripMenuItem
      // 
      this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem.Name = "overwriteEditedTimelineWithOnairTimelineToolStripMenuItem";
      this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
      this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem.Text = "Overwrite edited timeline with on-air timeline";
      this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem.Click += new System.EventHandler(this.overwriteEditedTimelineWithOnairTimelineToolStripMenuItem_Click);
      // 
      // lblOnAirNowLine
      // 
      this.lblOnAirNowLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOnAirNowLine.ForeColor = System.Drawing.Color.Red;
      this.lblOnAirNowLine.Location = new System.Drawing.Point(351, 25);
      this.lblOnAirNowLine.Name = "lblOnAirNowLine";
      this.lblOnAirNowLine.Size = new System.Drawing.Size(102, 15);
      this.lblOnAirNowLine.TabIndex = 141;
      this.lblOnAirNowLine.Text = "On Air Now Line";
      this.lblOnAirNowLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDuration
      // 
      this.lblDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDuration.ForeColor = System.Drawing.Color.White;
      this.lblDuration.Location = new System.Drawing.Point(455, 25);
      this.lblDuration.Name = "lblDuration";
      this.lblDuration.Size = new System.Drawing.Size(102, 15);
      this.lblDuration.TabIndex = 141;
      this.lblDuration.Text = "Duration";
      this.lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblRemCommitDur
      // 
      this.lblRemCommitDur.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblRemCommitDur.ForeColor = System.Drawing.Color.Orange;
      this.lblRemCommitDur.Location = new System.Drawing.Point(561, 25);
      this.lblRemCommitDur.Name = "lblRemCommitDur";
      this.lblRemCommitDur.Size = new System.Drawing.Size(102, 15);
      this.lblRemCommitDur.TabIndex = 141;
      this.lblRemCommitDur.Text = "Rem. Commit Dur.";
      this.lblRemCommitDur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tmrBlink
      // 
      this.tmrBlink.Interval = 500;
      this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
      // 
      // E2APanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblRemCommitDur);
      this.Controls.Add(this.lblDuration);
      this.Controls.Add(this.lblOnAirNowLine);
      this.Controls.Add(this.btnCommit);
      this.Controls.Add(this.btnLock);
      this.Controls.Add(this.tcRemCommitDur);
      this.Controls.Add(this.tcDuration);
      this.Controls.Add(this.tcOnAirNowLine);
      this.Controls.Add(this.pnlTransport);
      this.Controls.Add(this.pnlTLOPreviewBar);
      this.Name = "E2APanel";
      this.Size = new System.Drawing.Size(759, 71);
      this.pnlTransport.ResumeLayout(false);
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
