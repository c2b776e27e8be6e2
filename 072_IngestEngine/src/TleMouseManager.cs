/*
 * Turns raw mouse activity on one WinForms control into timeline-aware events that carry the
 * pointer position, the position inside the track area, the track under it, a timecode and the
 * button state. Presses, releases and double-clicks arrive through the control's own events and
 * are forwarded at once, each with newly built arguments. Movement and hovering are found by
 * polling: a thread started by the constructor wakes every MouseMoveDelay milliseconds and
 * marshals DoMouseMoveThread onto the thread of StaticMatrixFunction.FormMatrix, which compares
 * the pointer with the last position stored in m_Args. GetCoords does the shared coordinate
 * translation for every path, and Dispose detaches the handlers and aborts the polling thread.
 */
using System;


using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using IpdDataObject;
using RenlaNix;
using CLog = Log.CLog;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public class TleMouseManager
    {
        /// <summary>
        /// Polling thread that is created and started in the constructor; it runs until Dispose
        /// aborts it.
        /// </summary>
        Thread m_MouseMoveThread;
        /// <summary>
        /// Time of the last observed pointer change; a hover fires once more than HoverDelay
        /// milliseconds have passed since then.
        /// </summary>
        DateTime m_HoverStart;
        /// <summary>
        /// True between a raised hover and the next detected move, so eMouseHover fires once per
        /// resting period; it is only set when a hover handler is attached.
        /// </summary>
        bool m_Hovering;
        static int m_LogType = 17;

        /// <summary>
        /// Byte form of the LSM_Video value passed to SetFormat; it stays zero until SetFormat is
        /// called.
        /// </summary>
        byte m_Format;
        public byte Format
        {
            get { return m_Format; }
        }

        public Control m_Control;

        /// <summary>
        /// State from the last polled position, shared across ticks; the poll rebuilds it only when
        /// the pointer differs from its mousePt, and handlers receive Clone results rather than
        /// this instance.
        /// </summary>
        MouseMoveEventArgs m_Args = null;

        /// <summary>
        /// Invokes the 'MouseMove' Event
        /// </summary>
        public event EventHandler<MouseMoveEventArgs> eMouseMove;

        
        /// <summary>
        /// Invokes the 'MouseHover' Event
        /// </summary>
        public event EventHandler<MouseMoveEventArgs> eMouseHover;

        /// <summary>
        /// Invokes the 'MouseHoverStop' Event
        /// </summary>
        public event EventHandler<MouseMoveEventArgs> eMouseHoverStop;

        /// <summary>
        /// Invokes the 'MouseDown' Event
        /// </summary>
        public event EventHandler<MouseMoveEventArgs> eMouseDown;

        /// <summary>
        /// Invokes the 'MouseDoubleClick' Event
        /// </summary>
        public event EventHandler<MouseMoveEventArgs> eMouseDoubleClick;

        /// <summary>
        /// Invokes the 'MouseUp' Event
        /// </summary>
        public event EventHandler<MouseMoveEventArgs> eMouseUp;

        /// <summary>
        /// Constructor TleMouseManager
        /// </summary>
        /// <param name="_control">The control that will be managed.</param>
        public TleMouseManager(Control _control)
        {
            m_Control = _control;
            m_Args = new MouseMoveEventArgs();

            // Only press, release and double-click come from control events; movement is detected
            // by the polling thread started below.
            m_Control.MouseDown += new MouseEventHandler(_control_MouseDown);
            m_Control.MouseUp += new MouseEventHandler(_control_MouseUp);
            m_Control.MouseDoubleClick += new MouseEventHandler(_control_MouseDoubleClick);

            m_Hovering = false;
            // Starting the hover clock here means a pointer left still after construction raises a
            // hover once HoverDelay has passed.
            m_HoverStart = System.DateTime.Now;
            
            m_MouseMoveThread = new Thread(new ThreadStart(MouseMoveThread));
            m_MouseMoveThread.Start();
        }

        /// <summary>
        /// Sets the LSM video format flag.
        /// </summary>
        /// <param name="_format">The LSM_Video format flag</param>
        public void SetFormat(CIPRemoteConstants.LSM_Video _format)
        {
            try
            {
                m_Format = (byte)_format;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so these lines detach the handlers added in the constructor.
                m_Control.MouseDown -= new MouseEventHandler(_control_MouseDown);
                m_Control.MouseUp -= new MouseEventHandler(_control_MouseUp);
                m_Control.MouseDoubleClick -= new MouseEventHandler(_control_MouseDoubleClick);
                // Abort raises ThreadAbortException in the polling thread, and the runtime
                // re-raises it at the end of each catch block in MouseMoveThread, so the loop ends
                // instead of resuming.
                m_MouseMoveThread.Abort();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This method translates the current mouse position to values in the TleGraphics instance.
        /// </summary>
        /// <param name="_p">A Point representing the current mouse postion in 'screen' coordinates.</param>
        /// <param name="_pInTracks">An output Point representing the current mouse postion in 'track panel' coordinates or the empty point value.</param>
        /// <param name="_tleTrackInstance">An output TleTrackInstance reference to the track panel currently under the mouse or an empty (-1) TleTrackInstance.</param>
        public static void GetCoords(Point _p, out Point _pInTracks, out TleTrackInstance _tleTrackInstance)
        {
            // The local holds the unclamped offsets, while each output axis starts empty and only
            // takes a value that falls inside the track area.
            Point pInTracks = TleGraphics.EmptyPoint;
            _pInTracks = TleGraphics.EmptyPoint;
            _tleTrackInstance = new TleTrackInstance();            

            try
            {
                // Example: with LeftPanelWidth 100 and a track Y start of 40, the point (150, 60)
                // becomes (50, 20); an X of 90 gives -10, which fails the range check and leaves
                // _pInTracks.X empty.
                pInTracks.X = _p.X - TleGraphics.instance.LeftPanelWidth;
                pInTracks.Y = _p.Y - TleGraphics.instance.GetTrackYStart();

                if ((pInTracks.X >= 0) && (pInTracks.X < TleGraphics.instance.TLWidth))
                {
                    _pInTracks.X = pInTracks.X;
                }

                // Y must lie in [0, CanvasHeight); the else branch restates the empty value
                // already assigned above.
                if ((pInTracks.Y >= 0) && (pInTracks.Y < TleGraphics.instance.CanvasHeight))
                {
                    _pInTracks.Y = pInTracks.Y;
                }
                else
                {
                    _pInTracks.Y = TleGraphics.EmptyPoint.Y;
                }

                // The lookup uses the raw offset even when Y was out of range, so the result for a
                // point above or below the canvas is whatever GetTrackAtYPosition returns for it.
                _tleTrackInstance = TleGraphics.instance.GetTrackAtYPosition(pInTracks.Y);

            }
            catch (Exception ex)
            {
                // On an exception, the outputs keep what was assigned before it, at worst the
                // empty point and a default TleTrackInstance.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void MouseMoveThread()
        {
            try
            {
                // Loops until aborted; an ordinary exception in one tick is logged and polling
                // continues.
                while (true)
                {
                    try
                    {
                        // The delay is read from TleConfig on every tick, so a change takes effect
                        // at the next sleep.
                        Thread.Sleep(TleConfig.instance.MouseMoveDelay);
                        // Invoke blocks this thread until DoMouseMoveThread has run on the thread
                        // owning FormMatrix, so ticks never overlap.
                        StaticMatrixFunction.FormMatrix.Invoke(new CCShowDelegate.DelegateDo(DoMouseMoveThread));
                    }
                    catch (ThreadAbortException ex)
                    {
                      
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
               
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void DoMouseMoveThread()
        {
            try
            {
                Point pClient;
                pClient = new Point();

                // When the control is null or disposed, the raw screen position is used instead,
                // so moves are still reported, but in screen rather than client coordinates.
                if (m_Control != null && !m_Control.IsDisposed)
                {
                    pClient = m_Control.PointToClient(Control.MousePosition);
                }
                else
                {
                    pClient = Control.MousePosition;
                }

                // A change restarts the hover clock before the hover check, so with a positive
                // HoverDelay the tick that sees a move does not raise a hover.
                if (pClient != m_Args.mousePt)
                {
                    m_HoverStart = System.DateTime.Now;                
                }

                DateTime tNow = System.DateTime.Now;

                // Example: with HoverDelay 500 and MouseMoveDelay 50, a pointer that stops at time
                // 0 raises a hover on the first tick later than 500 ms, and not again until it
                // moves.
                if ((!m_Hovering) && (System.DateTime.Now > (m_HoverStart + (new TimeSpan(0, 0, 0, 0, TleConfig.instance.HoverDelay)))))
                {
                    if (eMouseHover != null)
                    {
                        m_Hovering = true;
                        // m_Args still holds the position from the last move, which matches the
                        // current pointer because no change was seen on this tick.
                        eMouseHover(this, m_Args.Clone());
                    }
                }

                // Only a changed position rebuilds m_Args, so its track and timecode describe
                // where the pointer last moved to.
                if (pClient != m_Args.mousePt)
                {
                    // Figure out the point in TL to use.
                    Point p;
                    TleTrackInstance track;

                    GetCoords(pClient, out p, out track);

                    // Store what we have;
                    m_Args.mousePtInTracks  = p;
                    m_Args.track = track;
                    m_Args.mousePt = pClient;
                    // A new TimeCode in the current zoom format is made on each move; when X falls
                    // outside the timeline width, its units are left as constructed.
                    m_Args.tc = new TimeCode(TleZoom.instance.Format);
                    
                    if (m_Args.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                    {
                        if (m_Args.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                        {
                            m_Args.tc.SetUnits(TleZoom.instance.ScreenXToWorldX(m_Args.mousePtInTracks.X));
                        }
                    }

                    // The button state is sampled at poll time, not at the move itself, so a press
                    // and release that both happen between ticks is not seen here.
                    m_Args.buttons = Control.MouseButtons;

                    // A move ends the hover whether or not a move handler is attached.
                    if (eMouseMove != null || m_Hovering)
                    {
                        // The hover stop is raised before the move, so handlers see the hover end
                        // first.
                        if (m_Hovering)
                        {
                            m_Hovering = false;
                            if (eMouseHoverStop != null)
                            {
                                eMouseHoverStop(this, m_Args.Clone());
                            }
                        }
                        
                        if (eMouseMove != null)
                            eMouseMove( this , m_Args.Clone() );
                    }
                }

                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void _control_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Each button event builds its own arguments instead of using m_Args, so the
                // polling state is untouched and the next poll still compares against the last
                // polled position.
                MouseMoveEventArgs Args = new MouseMoveEventArgs();

                // The position is read again from Control.MousePosition and converted, rather than
                // taken from e.
                Point pClient = m_Control.PointToClient(Control.MousePosition);

                // Figure out the point in TL to use.
                Point p;
                TleTrackInstance track;

                GetCoords(pClient, out p, out track);

                Args.mousePtInTracks = p;
                Args.track = track;
                Args.mousePt = pClient;
                Args.tc = new TimeCode(TleZoom.instance.Format);

                if (Args.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                {
                    Args.tc.SetUnits(TleZoom.instance.ScreenXToWorldX(Args.mousePtInTracks.X));
                }

                // Control.MouseButtons gives the button state at the moment of handling, which for a
                // mouse-up no longer includes the button that was released, so that one is added.
                Args.buttons = Control.MouseButtons | e.Button;
                
                if (eMouseUp != null)
                {
                    // The handler receives Args itself, not a clone, since nothing else in this
                    // class keeps a reference to it.
                    eMouseUp(this, Args);
                    
                }

               
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void _control_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                MouseMoveEventArgs Args = new MouseMoveEventArgs();

                Point pClient = m_Control.PointToClient(Control.MousePosition);
                
                // Figure out the point in TL to use.
                Point p;
                TleTrackInstance track;
                
                GetCoords(pClient, out p, out track);

                Args.mousePtInTracks = p;
                Args.track = track;
                Args.mousePt = pClient;
                Args.tc = new TimeCode(TleZoom.instance.Format);

                if (Args.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                {
                    Args.tc.SetUnits(TleZoom.instance.ScreenXToWorldX(Args.mousePtInTracks.X));
                }

                // Unlike the mouse-up handler, buttons here comes from Control.MouseButtons alone,
                // without merging in e.Button.
                Args.buttons = Control.MouseButtons;

                if (eMouseDown != null)
                {
                    eMouseDown(this, Args);
                }

                
            }                          
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void _control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                MouseMoveEventArgs Args = new MouseMoveEventArgs();

                // A double-click goes through the same translation as press and release; only the
                // event raised differs.
                Point pClient = m_Control.PointToClient(Control.MousePosition);

                // Figure out the point in TL to use.
                Point p;
                TleTrackInstance track;

                GetCoords(pClient, out p, out track);

                Args.mousePtInTracks = p;
                Args.track = track;
                Args.mousePt = pClient;
                Args.tc = new TimeCode(TleZoom.instance.Format);

                if (Args.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                {
                    Args.tc.SetUnits(TleZoom.instance.ScreenXToWorldX(Args.mousePtInTracks.X));
                }

                // As with mouse-down, the button that triggered the double-click is not merged in
                // from e.Button.
                Args.buttons = Control.MouseButtons;

                if (eMouseDoubleClick != null)
                {
                    eMouseDoubleClick(this, Args);
                }

                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
    }
}
