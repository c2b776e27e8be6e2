/*
 * Hosts an ingest scheduling timeline on a Windows Forms user control. The constructor builds the
 * model and controller, writes settings into the shared TleConfig, TleLibraryBitmaps and TleZoom
 * singletons, and sets up the zoom bar, touch bar, mouse manager, scroll thread and drop-speed
 * timer. Render runs DoRender on the thread that owns FormMatrix. DoRender draws the pre-built
 * track and timeline bitmaps from TleGraphics.instance into m_IpdGraphics while holding
 * m_LockObject, then blits the result to the screen. Scroll turns a wheel delta into either a
 * vertical scroll step or a zoom step. Close disposes the shared singletons and sets them to null,
 * so any later read of TleGraphics.instance or TleZoom.instance gets null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Drawing.Imaging;
using RenlaNix;
using CLog = Log.CLog;
using UserManager;
using IpdDataObject;

using IpdGraphics;
using LorviDor.IpdScrollBar;
namespace IngestEngine
{
    public partial class IngestScheduler : UserControl
    {
        #region Constructor/Destructor

        /// <summary>
        /// Builds the control in a fixed order: the model comes first because the controller takes
        /// it, and TleZoom receives the controller before the zoom level is set. Any exception
        /// inside the try is logged and swallowed, so every later step is skipped and fields such
        /// as m_SelectedClips or m_MouseMgr stay null.
        /// </summary>
        public IngestScheduler()
        {
            InitializeComponent();

            // Subscribed before the try, so it is attached even if the rest of the set-up throws;
            // Close removes it again.
            ipdVScrollBar1.TrackPositionChanged += new IpdVScrollBar.TrackPositionChangedHandler(ipdVScrollBar1_TrackPositionChanged);

            try
            {
                m_model = new Model(this);
                m_controller = new Controller(this, m_model);

                // Make sure the zoom controller has a pointer to the main controller, so it
                // can warn it upon receiving a click
                TleZoom.instance.SetController(m_controller);

                // Each radio button's Tag carries the LSM_Video quality value it stands for, so
                // code holding the button can read the quality from it.
                radioButton1.Tag = RenlaNix.CIPRemoteConstants.LSM_Video.HQ;
                radioButton2.Tag = RenlaNix.CIPRemoteConstants.LSM_Video.LOW1;
                radioButton3.Tag = RenlaNix.CIPRemoteConstants.LSM_Video.LOW2;

                panelDebug.Visible = false;
                // panelRender is the surface everything is drawn on; Scroll converts mouse
                // positions against it, and the mouse manager is built over it.
                m_DrawControl = panelRender;
                ReinitGraphics();

                // Set the initial configuration values.
                TleConfig.instance.DragDropScrollZone = 50;
                // These values go into the process-wide TleConfig singleton, so every reader of
                // TleConfig.instance sees them, not just this control.
                TleConfig.instance.ResizeGrip = 6;
                TleConfig.instance.MagnetGrip = 8;
                TleConfig.instance.InsertLineColor = IpdColors.Red;
                TleConfig.instance.InsertLineWidth = 2;
                TleConfig.instance.SelectionColor = Color.DarkBlue;
                TleConfig.instance.LightSelectionColor = Color.LightBlue;
                TleConfig.instance.SelectionWidth = 3;
                TleConfig.instance.ActionBlockAlpha = 64;
                TleConfig.instance.ActionBlockColor = Color.LightBlue;
                TleConfig.instance.ActionBlockAltColor = Color.DarkBlue;
                TleConfig.instance.ActionBlockErrorColor = IpdColors.Red;
                TleConfig.instance.BackColor = Color.DimGray;
                TleConfig.instance.LongJumpFrames = 10;
                TleConfig.instance.SetNowLineOffset = 20;
                TleConfig.instance.SmallBlockThreshold = 16;
                TleConfig.instance.ToolTipMaxElems = 10;
                TleConfig.instance.HoverDelay = 1000;
                TleConfig.instance.ToolTipDuration = 5000;
                TleConfig.instance.MouseMoveDelay = 100;
                TleConfig.instance.TouchPanelThreadDelay = 1;

                // Setup UserColors
                TleLibraryBitmaps.instance.UserColors[0] = new TleUserColor(Color.Gray, Color.LightGray);
                // Slots 0 to 4 and the GROUPCOLOR slot each get a pair of colours, a darker one
                // followed by a lighter one.
                TleLibraryBitmaps.instance.UserColors[1] = new TleUserColor(Color.RoyalBlue, Color.LightSkyBlue);
                TleLibraryBitmaps.instance.UserColors[2] = new TleUserColor(Color.DarkGreen, Color.PaleGreen);
                TleLibraryBitmaps.instance.UserColors[3] = new TleUserColor(Color.DarkGoldenrod, Color.Yellow);
                TleLibraryBitmaps.instance.UserColors[4] = new TleUserColor(Color.DarkRed, Color.LightCoral);
                TleLibraryBitmaps.instance.UserColors[TleClip.GROUPCOLOR] = new TleUserColor(Color.Gray, Color.DimGray);


                // The now line is cleared here and filled again by UpdateNowLine below, before
                // GotoTC reads it.
                m_model.Timeline.NowLineTC = null;

                //----------------------
                // Initialize the zoom
                //----------------------

                TleZoom.instance.SetZoomLevel(ZoomLevel.ZOOM_1h, 1);

                //-----------------------
                // Initialize the ZoomBar
                //-----------------------

                ipdZoomBar1.MaximumTick = 9;
                // Ten tooltip strings are added, one for each tick if the ticks run from 0 up to
                // MaximumTick 9; for example, tick 0 shows "15 minutes" and tick 9 shows "1
                // month".
                ipdZoomBar1.TickFrenquency = 1;
                ipdZoomBar1.ToolTipTextList = new List<string>();
                ipdZoomBar1.ToolTipTextList.Add("15 minutes");
                ipdZoomBar1.ToolTipTextList.Add("30 minutes");
                ipdZoomBar1.ToolTipTextList.Add("1 hours");
                ipdZoomBar1.ToolTipTextList.Add("2 hours");
                ipdZoomBar1.ToolTipTextList.Add("6 hours");
                ipdZoomBar1.ToolTipTextList.Add("12 hours");
                ipdZoomBar1.ToolTipTextList.Add("24 hours");
                ipdZoomBar1.ToolTipTextList.Add("2 days");
                ipdZoomBar1.ToolTipTextList.Add("1 week");
                ipdZoomBar1.ToolTipTextList.Add("1 month");

                // DoSetZoom sleeps before acting, so it runs on its own thread to keep the
                // constructor from blocking for that second.
                Thread t = new Thread(DoSetZoom);
                t.Start();


                //------------------------
                // InitializeTouchBar
                //------------------------
                ipdTouchBar1.LimitMax = 100;
                // The touch bar reports values in a symmetric range from -100 to 100.
                ipdTouchBar1.LimitMin = -100;


                timerNL.Start();


                m_model.UpdateNowLine();

                // Scrolls the view to the now line that UpdateNowLine has just computed.
                GotoTC(m_model.Timeline.NowLineTC, true);

                //-----------------------
                // Setup Mouse Maanger
                //-----------------------
                m_MouseMgr = new TleMouseManager(m_DrawControl);
                // The mouse manager raises six events, and each one is routed to a handler here;
                // Close detaches the same six before disposing the manager.
                m_MouseMgr.eMouseMove += new EventHandler<MouseMoveEventArgs>(this_MouseMove);
                m_MouseMgr.eMouseHover += new EventHandler<MouseMoveEventArgs>(this_MouseHover);
                m_MouseMgr.eMouseHoverStop += new EventHandler<MouseMoveEventArgs>(this_MouseHoverStop);
                m_MouseMgr.eMouseDown += new EventHandler<MouseMoveEventArgs>(this_eMouseDown);
                m_MouseMgr.eMouseUp += new EventHandler<MouseMoveEventArgs>(this_eMouseUp);
                m_MouseMgr.eMouseDoubleClick += new EventHandler<MouseMoveEventArgs>(this_eMouseDoubleClick);

                // The event is created unsignalled and assigned before the thread starts, so
                // ThreadScroll never sees this field as null.
                m_ThreadScrollMRE = new ManualResetEvent(false);
                m_ThreadScroll = new Thread(ThreadScroll);
                m_ThreadScroll.Start();
                m_SelectedClips = new List<TleClip>();

                // Initialize All color of Control of this UserControl
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                m_TimerDropSpeed = new System.Windows.Forms.Timer();
                // A Windows Forms timer ticks on the UI thread; its Interval is in milliseconds,
                // so it fires every 25 ms once started. It is not started here.
                m_TimerDropSpeed.Interval = 25;
                m_TimerDropSpeed.Tick += new EventHandler(m_TimerDropSpeed_Tick);

                // Loads the cursor from a resource named DeleteVertex.cur that is embedded under
                // this type's namespace; Close disposes it.
                m_DeleteVertexCursor = new Cursor(this.GetType(), "DeleteVertex.cur");
            }
            catch (Exception e)
            {
                //--------------
                // Write log
                //--------------
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion 

        /// <summary>
        /// Holds a clip to be selected when the mouse button is released; it is null when no such
        /// clip is pending.
        /// </summary>
        private TleClip m_TleClipToSelectOnMouseUp = null;

        /// <summary>
        /// Backing store for LockNowLine; the next field backs LockNowLineOldValue.
        /// </summary>
        private bool m_LockNowLine = false;
        private bool m_LockNowLineOldValue = false;

        /// <summary>
        /// Back buffer that DoRender clears, draws into and blits each frame; Close disposes it.
        /// </summary>
        private IpdGraphics.IpdGraphics m_IpdGraphics = null;
        /// <summary>
        /// DoRender holds this lock through TimedLock for the whole of its drawing and blitting.
        /// </summary>
        private Object m_LockObject = new Object();


        internal Control DrawControl { get { return m_DrawControl; } }

        private Control m_DrawControl;

        internal List<TleClip> SelectedClips { get { return m_SelectedClips; } }

        private ActionObject m_ActionObject = null;
        private int m_ScrollSpeed = 0;
        /// <summary>
        /// Starts as TleGraphics.EmptyPoint, the same marker value Scroll compares world
        /// coordinates against.
        /// </summary>
        private Point m_DownPoint = TleGraphics.EmptyPoint;
        private Boolean m_mouseDown = false;
        private int m_SpeedScroll = 0;


        private Point m_LastSpeedMouseDown = new Point();


        public Controller controller { get { return m_controller; } }
        private Thread m_ThreadScroll;
        private ManualResetEvent m_ThreadScrollMRE;

        private System.Windows.Forms.Timer m_TimerDropSpeed;

        private int m_positionXMouseDown;
        private int m_positionYMouseDown;

        private Cursor m_DeleteVertexCursor;

        #region ZoomBarPosition

        /// <summary>
        /// Scroll moves this by one tick per wheel event in either direction.
        /// </summary>
        public int ZoomBarPosition
        {
            get { return ipdZoomBar1.Position; }
            set { ipdZoomBar1.Position = (int)value; }
        }

        #endregion

        #region VerticalBarPosition

        /// <summary>
        /// Reads TrackPosition directly but writes through SetValue rather than assigning
        /// TrackPosition.
        /// </summary>
        public int VerticalBarPosition
        {
            get { return ipdVScrollBar1.TrackPosition; }
            set { ipdVScrollBar1.SetValue((int)value); }
        }

        #endregion

        internal bool LockNowLine
        {
            get { return m_LockNowLine; }
            set { m_LockNowLine = value; }
        }

        public bool LockNowLineOldValue
        {
            get { return m_LockNowLineOldValue; }
            set { m_LockNowLineOldValue = value; }
        }


        //--------------------
        // SetZoom attributes
        //--------------------
        private List<IpdDataObject.SourceCtrlSourceItem> m_CurrentDestinationSourceItems = 
            new List<IpdDataObject.SourceCtrlSourceItem>();


        #region Scroll

        /// <summary>
        /// Only the sign of delta matters; its size is ignored, so any positive value moves one
        /// step and zero or any negative value moves one step the other way.
        /// </summary>
        public void Scroll(int delta)
        {
            try
            {
                // Control.MousePosition is in screen coordinates; PointToClient turns it into
                // coordinates relative to the drawing panel.
                Point mousePosition = Control.MousePosition;
                Point clientPoint = m_DrawControl.PointToClient(mousePosition);

                TleTrackInstance trackInstance;
                Point worldPoint;
                TleMouseManager.GetCoords(clientPoint, out worldPoint, out trackInstance);

                // Is the mouse outside of the tracks area?
                bool outsideTracks = worldPoint.X == TleGraphics.EmptyPoint.X
                    || worldPoint.Y == TleGraphics.EmptyPoint.Y
                    || worldPoint.Y >= TleGraphics.instance.CanvasHeight - TleGraphics.instance.GetTrackYStart();

                // Is the mouse over the timeline?
                bool overTimeLine = clientPoint.X > TleGraphics.instance.LeftPanelWidth
                    && clientPoint.X < TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth
                    && clientPoint.Y > TleGraphics.instance.TopButtonAreaHeight
                    && clientPoint.Y < TleGraphics.instance.TopButtonAreaHeight + TleGraphics.instance.TLHeight + 30;

                // The view scrolls vertically only when the pointer is outside the tracks and also
                // off the timeline; anywhere else the wheel zooms. For example, delta 120 over a
                // track lowers ZoomBarPosition by one, while delta -120 over the empty area below
                // the tracks raises VerticalBarPosition by one.
                if (outsideTracks && !overTimeLine)
                {
                    //------------------
                    // Vertical scroll
                    //------------------
                    if (delta > 0)
                    {
                        VerticalBarPosition -= 1;
                    }
                    else
                    {
                        VerticalBarPosition += 1;
                    }
                }
                else
                {
                    //------------------
                    // Zoom
                    //------------------
                    if (delta > 0)
                    {
                        ZoomBarPosition -= 1;
                    }
                    else
                    {
                        ZoomBarPosition += 1;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// Runs on the worker thread started by the constructor. After one second, if no zoom has
        /// been applied yet, it sets m_ZoomAlreadySet and posts ipdZoomBar1.SetValue(m_ZoomToSet)
        /// to the UI thread. BeginInvoke throws if the control's window handle does not exist yet,
        /// and that exception is logged.
        /// </summary>
        public void DoSetZoom()
        {
            try
            {
                Thread.Sleep(1000);
                if (!m_ZoomAlreadySet)
                {
                    m_ZoomAlreadySet = true;
                    BeginInvoke(new CCShowDelegate.DelegateDoWithInt(ipdZoomBar1.SetValue), m_ZoomToSet);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #region WakeUp

        /// <summary>
        /// Copies the current user's minimum clip duration and capacity warning into TleConfig.
        /// Casting a negative int to uint wraps in an unchecked context, so -1 would become
        /// 4294967295.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                TleConfig.instance.MinClipLength.SetIRQ((uint)UserManager.CUserManager.UserSetting.MinClipDuration);
                TleConfig.instance.CapacityWarning.SetIRQ((uint)UserManager.CUserManager.UserSetting.CapacityWarning);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion


        #region Close
        /// <summary>
        /// Tears down in this order: shared bitmaps, shared graphics, the back buffer, the mouse
        /// manager, the scroll thread, zoom, model, controller, the drop-speed timer, scroll bar
        /// handlers and the cursor. Each reference is set to null after disposal, so the null
        /// checks skip anything already released. An exception at any step stops the steps after it
        /// and is logged.
        /// </summary>
        public void Close()
        {
            try
            {
                if (TleLibraryBitmaps.instance != null)
                {
                    TleLibraryBitmaps.instance.Dispose();
                    TleLibraryBitmaps.instance = null;
                }

                if (TleGraphics.instance != null)
                {
                    TleGraphics.instance.Dispose();
                    TleGraphics.instance = null;
                }
                if (m_IpdGraphics != null)
                {
                    m_IpdGraphics.Dispose();
                    m_IpdGraphics = null;
                }
                if (m_MouseMgr != null)
                {
                    // Removing with a new delegate instance works because delegates compare equal
                    // when they have the same target and method.
                    m_MouseMgr.eMouseMove -= new EventHandler<MouseMoveEventArgs>(this_MouseMove);
                    m_MouseMgr.eMouseHover -= new EventHandler<MouseMoveEventArgs>(this_MouseHover);
                    m_MouseMgr.eMouseHoverStop -= new EventHandler<MouseMoveEventArgs>(this_MouseHoverStop);
                    m_MouseMgr.eMouseDown -= new EventHandler<MouseMoveEventArgs>(this_eMouseDown);
                    m_MouseMgr.eMouseUp -= new EventHandler<MouseMoveEventArgs>(this_eMouseUp);
                    m_MouseMgr.eMouseDoubleClick -= new EventHandler<MouseMoveEventArgs>(this_eMouseDoubleClick);
                    m_MouseMgr.Dispose();
                    m_MouseMgr = null;
                }

                if (m_ThreadScroll != null)
                {
                    // CUtil.StopThread stops the scroll thread before the reference is cleared.
                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadScroll);
                    m_ThreadScroll = null;
                }

                if (TleZoom.instance != null)
                {
                    TleZoom.instance.Dispose();
                    TleZoom.instance = null;
                }
                if (m_model != null)
                {
                    m_model.Dispose();
                    m_model = null;
                }
                if (m_controller != null)
                {
                    m_controller.Dispose();
                    m_controller = null;
                }
                if (TleZoom.instance != null)
                {
                    TleZoom.instance.Dispose();
                    TleZoom.instance = null;
                }

                //-------------------
                // TouchBar
                //-------------------
                if(m_TimerDropSpeed != null)
                {
                    // The timer is stopped before it is disposed, so it raises no further Tick
                    // events.
                    m_TimerDropSpeed.Stop();
                    m_TimerDropSpeed.Dispose();
                    m_TimerDropSpeed = null;
                }

                // Unhooks the scroll, touch and zoom bar position handlers from their bars.
                ipdVScrollBar1.TrackPositionChanged -= new IpdVScrollBar.TrackPositionChangedHandler(ipdVScrollBar1_TrackPositionChanged);
                ipdTouchBar1.TrackPositionChanged -= new IpdTouchBar.TrackPositionChangedHandler(ipdTouchBar1_TrackPositionChanged);
                ipdZoomBar1.TrackPositionChanged -= new IpdZoomBar.TrackPositionChangedHandler(ipdZoomBar1_TrackPositionChanged);

                //----------------
                // Cursors
                //----------------
                if (m_DeleteVertexCursor != null)
                {
                    m_DeleteVertexCursor.Dispose();
                    m_DeleteVertexCursor = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Render
        /// <summary>
        /// Composes one full frame: the background, visible tracks, the timeline, the left and
        /// right header boxes, blank strips, the now line and the effects overlay, then it updates
        /// the FPS counters and blits. It returns Success after the blit, or logs the error and
        /// returns Failed if anything throws.
        /// </summary>
        private TleReturnCode DoRender()
        {
            int y = 0;

            try
            {

                // Will hold images for each area
                Bitmap bmp;

                // Will hold strings before displaying them
                string str;

                // Find the color of our parent, so we can use it
                //   as background color
                Color BgColor;

                 // Check if this control has a parent
                if (this.Parent != null)
                {
                    // Get the color of the parent's background
                    BgColor = this.Parent.BackColor;
                }
                else
                {
                    // Default background color
                    BgColor = RenlaNix.IpdColors.FormBackColor;
                }

                // Used in a using block so the lock is released even if drawing throws;
                // BlitToScreen also runs inside it.
                using (TimedLock.Lock(m_LockObject))
                {


                    m_IpdGraphics.Clear(BgColor);

                    // Draw all the tracks
                    if (TleGraphics.instance.Tracks != null)
                    {
                        y = TleGraphics.instance.GapBetweenTracks + TleGraphics.instance.TopButtonAreaHeight;
                        for (int i = 0; i < TleGraphics.instance.Tracks.Length; i++)
                        {
                            // For a visible track, IsTrackVisible supplies its y through the out
                            // parameter, and the track start offset is added to it.
                            if (TleGraphics.instance.IsTrackVisible(i, out y))
                            {
                                y += TleGraphics.instance.GetTrackYStart();

                                //----------
                                // Left
                                //----------
                                bmp = TleGraphics.instance.Tracks[i].leftPanel;
                                m_IpdGraphics.DrawImageUnscaled(bmp, 0, y);

                                //----------
                                // Right
                                //----------
                                bmp = TleGraphics.instance.Tracks[i].rightPanel;
                                // The right panel is placed flush against the right edge:
                                // TotalWidth minus RightPanelWidth.
                                m_IpdGraphics.DrawImageUnscaled(bmp, TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth, y);

                                // Sub-tracks stack downward by their bitmap heights, and the loop
                                // stops at the first null entry. A hidden sub-track takes no
                                // space. For example, displayed heights of 20 and 30 starting at y
                                // 100 are drawn at 100 and 120, leaving y at 150.
                                for (int j = 0; j < TleGraphics.instance.Tracks[i].subTracks.Length; j++)
                                {
                                    if (TleGraphics.instance.Tracks[i].subTracks[j] != null)
                                    {
                                        if (TleGraphics.instance.Tracks[i].IsSubTrackDisplayed(j))
                                        {
                                            //-------------------
                                            // Draw background
                                            //-------------------
                                            bmp = TleGraphics.instance.Tracks[i].subTracksBackground[j];
                                            // The background and the sub-track bitmap are drawn at
                                            // the same point, so the sub-track paints over its
                                            // background.
                                            m_IpdGraphics.DrawImageUnscaled(bmp, TleGraphics.instance.LeftPanelWidth, y);

                                            //------------
                                            // Draw track
                                            //------------
                                            bmp = TleGraphics.instance.Tracks[i].subTracks[j];
                                            m_IpdGraphics.DrawImageUnscaled(bmp, TleGraphics.instance.LeftPanelWidth, y);

                                            y += bmp.Height;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Draw Left Top Buttons
                    if (TleGraphics.instance.TimeLine != null)
                    {
                        m_IpdGraphics.DrawImageUnscaled(TleGraphics.instance.TimeLine, TleGraphics.instance.LeftPanelWidth, TleGraphics.instance.TopButtonAreaHeight);
                    }

                    // Draw configuration space
                    Rectangle ConfigurationSpace = new Rectangle(0, 0, TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.GapBetweenTracks - 1, TleGraphics.instance.TopButtonAreaHeight + TleGraphics.instance.TLHeight - 1);
                    Font TextFont = TleGraphics.instance.Fonts[(int)FontType.TopLeftButton];
                    using (SolidBrush backBrush = new SolidBrush(TleConfig.instance.BackColor))
                    {
                        m_IpdGraphics.FillRectangle(backBrush, ConfigurationSpace);
                    }

                    // Adds a 1-pixel border on ConfigurationSpace
                    m_IpdGraphics.DrawRectangle(Pens.Black, ConfigurationSpace.X, ConfigurationSpace.Y, ConfigurationSpace.Width, ConfigurationSpace.Height);

                    // Draws text on ConfigurationSpace
                    str = "Record";
                    // Centres each label by subtracting half its measured width from the box's
                    // centre. For example, a 200 px box and a 60 px label give x = 100 - 30 = 70.
                    // Vertically, the three labels sit at the 1/4, 2/4 and 3/4 heights minus half
                    // the font height.
                    int Width = (int)(m_IpdGraphics.MeasureString(str, TextFont).Width / 2);
                    m_IpdGraphics.DrawString(str, TextFont, System.Drawing.Brushes.Black, ConfigurationSpace.X + (ConfigurationSpace.Width / 2) - Width, (ConfigurationSpace.Height / 4) - (TextFont.Height / 2));

                    str = "Channels";
                    Width = (int)(m_IpdGraphics.MeasureString(str, TextFont).Width / 2);
                    m_IpdGraphics.DrawString(str, TextFont, System.Drawing.Brushes.Black, ConfigurationSpace.X + (ConfigurationSpace.Width / 2) - Width, (2 * ConfigurationSpace.Height / 4) - (TextFont.Height / 2));

                    str = "Status";
                    Width = (int)(m_IpdGraphics.MeasureString(str, TextFont).Width / 2);
                    m_IpdGraphics.DrawString(str, TextFont, System.Drawing.Brushes.Black, ConfigurationSpace.X + (ConfigurationSpace.Width / 2) - Width, (3 * ConfigurationSpace.Height / 4) - (TextFont.Height / 2));

                    // Draws Remaining Capacity on Right corner
                    ConfigurationSpace = new Rectangle(TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth + TleGraphics.instance.GapBetweenTracks, 0,
                            TleGraphics.instance.RightPanelWidth - TleGraphics.instance.GapBetweenTracks - 1, TleGraphics.instance.TLHeight + TleGraphics.instance.TopButtonAreaHeight - 1);
                    TextFont = TleGraphics.instance.Fonts[(int)FontType.TopLeftButton];
                    using (SolidBrush backBrush = new SolidBrush(TleConfig.instance.BackColor))
                    {
                        m_IpdGraphics.FillRectangle(backBrush, ConfigurationSpace);
                    }

                    // Adds an 1-pixel border on ConfigurationSpace
                    m_IpdGraphics.DrawRectangle(Pens.Black, ConfigurationSpace.X, ConfigurationSpace.Y, ConfigurationSpace.Width, ConfigurationSpace.Height);

                    // If we have recording warnings we should draw something else...
                    if (m_model.OneTrackHasWarning)
                    {
                        Image img = LorviDor.IpdImages.ipdImage.ImageList64x64.Images[(int)LorviDor.IpdImages.Image64x64Index.alert];
                        m_IpdGraphics.DrawImage(img,
                            new Point((int)(ConfigurationSpace.X + ConfigurationSpace.Width / 2 - img.Width / 2),
                                      (int)(ConfigurationSpace.Y + ConfigurationSpace.Height / 2 - img.Height / 2)));
                    }
                    else
                    {
                        // Draws text on ConfigurationSpace

                        str = "Remaining";
                        Width = (int)(m_IpdGraphics.MeasureString(str, TextFont).Width / 2);
                        m_IpdGraphics.DrawString(str, TextFont, System.Drawing.Brushes.Black, ConfigurationSpace.X + (ConfigurationSpace.Width / 2) - Width, (ConfigurationSpace.Height / 3) - (TextFont.Height / 2));


                        str = "Capacity";
                        Width = (int)(m_IpdGraphics.MeasureString(str, TextFont).Width / 2);
                        // Here the height is divided by 3 before doubling, whereas the left box
                        // multiplies first. For a height of 100, that gives 2*(100/3) = 66,
                        // compared with 2*100/4 = 50 on the left.
                        m_IpdGraphics.DrawString(str, TextFont, System.Drawing.Brushes.Black, ConfigurationSpace.X + (ConfigurationSpace.Width / 2) - Width, 2 * (ConfigurationSpace.Height / 3) - (TextFont.Height / 2));
                    }

                    // Blank out empty space top (timeline)
                    using (SolidBrush bgBrush = new SolidBrush(BgColor))
                    {
                        m_IpdGraphics.FillRectangle(bgBrush, TleGraphics.instance.LeftPanelWidth, 0,
                            TleGraphics.instance.TotalWidth - TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.RightPanelWidth, TleGraphics.instance.TopButtonAreaHeight);

                        // bottom
                        m_IpdGraphics.FillRectangle(bgBrush, 0,
                            TleGraphics.instance.TopButtonAreaHeight + TleGraphics.instance.TLHeight,
                            TleGraphics.instance.TotalWidth, TleGraphics.instance.GapBetweenTracks);
                        m_IpdGraphics.FillRectangle(bgBrush, 0,
                            TleGraphics.instance.CanvasHeight - TleGraphics.instance.GapBetweenTracks, TleGraphics.instance.TotalWidth, TleGraphics.instance.GapBetweenTracks);
                    }

                    ulong xBegin;
                    ulong xEnd;
                    // GetZoomPoints gives the visible world range; the now line is drawn only when
                    // its units fall inside this range, ends included.
                    TleZoom.instance.GetZoomPoints(out xBegin, out xEnd);

                    if (m_model.Timeline.NowLineTC != null && m_model.Timeline.NowLineTC.Units >= xBegin 
                        && m_model.Timeline.NowLineTC.Units <= xEnd)
                    {
                        // WorldXToScreenX measures from the start of the timeline, so
                        // LeftPanelWidth is added to get a canvas x.
                        int NowLinePosition = TleZoom.instance.WorldXToScreenX(m_model.Timeline.NowLineTC) + TleGraphics.instance.LeftPanelWidth;
                        Pen pen = new Pen(Color.Blue, 3);
                        // The line starts just under the time label (half the timeline height,
                        // plus half the font height, plus 2 px) and runs to the bottom of the
                        // canvas.
                        m_IpdGraphics.DrawLine(
                            pen,
                            NowLinePosition,
                            (TleGraphics.instance.TopButtonAreaHeight + (2*TleGraphics.instance.TLHeight / 4) + (TleGraphics.instance.Fonts[(int)FontType.NowLine].Height / 2) + 2),
                            NowLinePosition,
                            TleGraphics.instance.CanvasHeight
                            );
                        pen.Dispose();

                        // D2 pads each part to two digits; for example, 9 h 5 min 3 s gives
                        // "09:05:03".
                        str = m_model.Timeline.NowLineTC.Hour.ToString("D2") + ":" + m_model.Timeline.NowLineTC.Minute.ToString("D2") + ":" + m_model.Timeline.NowLineTC.Second.ToString("D2");

                        // Measuring the fixed "00:00:00" string gives the same centring offset for
                        // every time, because every label has that same two-digit form.
                        NowLinePosition =
                            NowLinePosition - 
                            (int)m_IpdGraphics.MeasureString("00:00:00", TleGraphics.instance.Fonts[(int)FontType.NowLine]).Width / 2;
                        m_IpdGraphics.DrawString(
                            str, TleGraphics.instance.Fonts[(int)FontType.NowLine],
                            Brushes.Blue, 
                            NowLinePosition,
                            (TleGraphics.instance.TopButtonAreaHeight + (2 * TleGraphics.instance.TLHeight / 4) - (TleGraphics.instance.Fonts[(int)FontType.NowLine].Height / 2))
                            );

                    }

                    //------------
                    // Draw Lines
                    //------------
                    if (TleGraphics.instance.Effects != null)
                    {
                        // The effects bitmap goes on last at the origin, so it overlays the
                        // tracks, headers and now line.
                        m_IpdGraphics.DrawImageUnscaled(TleGraphics.instance.Effects, 0, 0);
                    }

                    //---------------
                    // FPS
                    //---------------
                    if ((DateTime.Now - s_LastFPS).TotalMilliseconds > 1000)
                    {
                        s_LastFPS = DateTime.Now;
                        s_InternalFPS = s_InternalFrameCount;
                        s_InternalFrameCount = 0;
                    }
                    s_InternalFrameCount++;
 


                    // Now that we have drawn everything, blit it to the screen
                    m_IpdGraphics.BlitToScreen();

                    return TleReturnCode.Success;
                }
            }
            catch (Exception e)
            {
                //-------------
                // Write log
                //-------------
                CLog.Log.AddException(m_LogType, e);
                return TleReturnCode.Failed;
            }
        }

        #endregion

        /// <summary>
        /// When the calling thread is not the one that owns FormMatrix, DoRender runs there through
        /// Invoke, which blocks until it finishes and returns the boxed TleReturnCode. On that
        /// thread it calls DoRender directly.
        /// </summary>
        internal TleReturnCode Render()
        {
            try
            {
                if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    Object obj =
                        RenlaNix.StaticMatrixFunction.FormMatrix.Invoke(
                            new TleGraphics.m_RenderDlg(DoRender));

                    return (TleReturnCode)obj;
                }
                else
                {
                    return DoRender();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return TleReturnCode.Failed;
            }
        }

        #region RedrawTimeLineAndTracks

        /// <summary>
        /// Shorthand that always redraws the centre part as well.
        /// </summary>
        internal TleReturnCode RedrawTimeLineAndTracks(Boolean _left, Boolean _right)
        {
            try
            {
                return RedrawTimeLineAndTracks(_left, _right, true);
            }
            catch (Exception e)
            {
                //------------
                // Write log
                //------------
                CLog.Log.AddException(m_LogType, e);
                return TleReturnCode.Failed;
            }
        }

        /// <summary>
        /// Redraws every visible track, then the timeline, and carries on after a failure. For
        /// example, if track 2 fails but track 3 and the timeline succeed, everything is still
        /// redrawn and the result is Failed.
        /// </summary>
        internal TleReturnCode RedrawTimeLineAndTracks(Boolean _left, Boolean _right, Boolean _center)
        {
            Boolean error = false;

            try
            {

                if (TleGraphics.instance.Tracks != null)
                {
                    for (int i = 0; i < TleGraphics.instance.Tracks.Length; i++)
                    {
                        if (TleGraphics.instance.IsTrackVisible(i))
                        {
                            if (RedrawTrack(i, _left, _right, _center) != TleReturnCode.Success)
                            {
                                error = true;
                            }
                        }

                    }
                }

                if (RedrawTimeLine() != TleReturnCode.Success)
                {
                    error = true;
                }

                return error ? TleReturnCode.Failed : TleReturnCode.Success;
            }
            catch (Exception ex)
            {
                //--------------
                // Write log
                //--------------
                CLog.Log.AddException(m_LogType, ex);
                return TleReturnCode.Failed;
            }
        }
        #endregion

        #region Designer


        /// <summary>
        /// Standard designer disposal: components are released only when disposing is true. It does
        /// not call Close, so the shared singletons stay alive unless Close is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
