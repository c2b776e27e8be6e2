/*
 * Wires ICommand values set through attached properties into WPF drag-and-drop: DragOver and
 * DragDrop make an element a drop target, and DragDropAsked makes it a drag source. Setting one of
 * these properties from null to a command registers the single static DragDrop instance with weak
 * event managers, and ReceiveWeakEvent routes each event to a static handler. On the source side,
 * a left press records a screen start point, and a later preview mouse move runs the command once
 * the pointer passes the tolerance in the same foreground window. On the target side, each event
 * is wrapped in ExtendedDragEventArgs and passed to the command; ItemsControl targets also
 * auto-scroll near their edges and share one DropTargetHighlightAdorner, which DragLeave and Drop
 * clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Runtime.InteropServices;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Owns the attached properties and, through its single static instance, listens to every weak
    /// event subscription. All drag state is held in static fields, so only one drag gesture is
    /// tracked at a time across the application.
    /// </summary>
    public class DragDrop : DependencyObject, IWeakEventListener
    {
        /// <summary>
        /// The one listener passed to every AddListener and RemoveListener call; RemoveListener
        /// must receive this same instance to undo an earlier AddListener.
        /// </summary>
        static DragDrop m_Instance = new DragDrop();
        #region Data members & constructor

        #region Static Data members

        /// <summary>
        /// Setting a command turns the element into a drop target for drag enter and drag over. On
        /// each of those events the command is asked with CanExecute and then run with Execute,
        /// receiving an ExtendedDragEventArgs.
        /// </summary>
        public static DependencyProperty DragOverProperty = DependencyProperty.RegisterAttached("DragOver", typeof(ICommand), typeof(DragDrop), new FrameworkPropertyMetadata(null)
        {
            PropertyChangedCallback = new PropertyChangedCallback(DragOverChanged),
            BindsTwoWayByDefault = false
        });

        /// <summary>
        /// Command run on drop. Going from null to a command enables AllowDrop and subscribes to
        /// PreviewDrop; going back to null unsubscribes.
        /// </summary>
        public static DependencyProperty DragDropProperty = DependencyProperty.RegisterAttached("DragDrop", typeof(ICommand), typeof(DragDrop), new FrameworkPropertyMetadata(null)
        {
            PropertyChangedCallback = new PropertyChangedCallback(DragDropChanged),
            BindsTwoWayByDefault = false
        });

        /// <summary>
        /// Command that starts a drag from this element once a left-button press moves past
        /// StartDragTolerance. Its parameter is the item under the pointer when
        /// ExtendedDragDropAskedEvent finds one; otherwise it is the element itself.
        /// </summary>
        public static DependencyProperty DragDropAskedProperty = DependencyProperty.RegisterAttached("DragDropAsked", typeof(ICommand), typeof(DragDrop), new FrameworkPropertyMetadata(null)
        {
            PropertyChangedCallback = new PropertyChangedCallback(DragDropAskedChanged),
            BindsTwoWayByDefault = false
        });

        /// <summary>
        /// Pairs the foreground window handle with the screen cursor position captured at left
        /// press. Null means no press is pending, and the move handler returns early in that case.
        /// </summary>
        public static DependencyProperty DragDropStartPointProperty = DependencyProperty.RegisterAttached("DragDropStartPoint", typeof(Tuple <IntPtr, Point>), typeof(DragDrop));

        /// <summary>
        /// Minimumn distance required to treat a mouse motion as a drag
        /// </summary>
        public static DependencyProperty StartDragToleranceProperty = DependencyProperty.RegisterAttached("StartDragTolerance", typeof(int), typeof(DragDrop), new FrameworkPropertyMetadata(2));

        /// <summary>
        /// The left-press handler sets this on the pressed element itself, in that element's own
        /// coordinates, next to the screen start point.
        /// </summary>
        public static readonly DependencyProperty DragDropRelativeStartPointProperty = DependencyProperty.Register("DragDropRelativeStartPoint", typeof(Point), typeof(DragDrop));

        public static DependencyProperty IsColapsedProperty = DependencyProperty.RegisterAttached("IsColapsed", typeof(bool), typeof(DragDrop), new FrameworkPropertyMetadata(false)
        {
            BindsTwoWayByDefault = false
        });

        /// <summary>
        /// Chooses whether DragOver shows the highlight adorner; any value other than None turns it
        /// on for ItemsControl targets.
        /// </summary>
        public static DependencyProperty ShowHighLightTrackerProperty = DependencyProperty.Register("ShowHighLightTracker", typeof(HighLightTrackerMode), typeof(DragDrop), new FrameworkPropertyMetadata(HighLightTrackerMode.None)
        {
            PropertyChangedCallback = new PropertyChangedCallback(HighLightTrackerChanged),
            BindsTwoWayByDefault = false
        });

        /// <summary>
        /// Category string passed with every log entry and every logged exception from these
        /// handlers.
        /// </summary>
        static string s_LogType = "DragDrop";

        /// <summary>
        /// True only while a DragDropAsked command is running from the move handler. It stops move
        /// events that arrive during that call from starting a second drag, and the finally block
        /// always clears it.
        /// </summary>
        static bool s_DragInProgress = false;

        /// <summary>
        /// Set on left press and cleared on mouse up; a move can only start a drag while it is
        /// true. It is shared by all sources, so a press on one element arms the moves seen by any
        /// other.
        /// </summary>
        static bool s_ObserveMouseMoveForDrag = false;

        #endregion

        #region Instance data members





        #endregion

        #endregion

        #region WeakEventListener Implementation
        /// <summary>
        /// Dispatches each weak event by the type of the manager that raised it, casting the args
        /// to the matching event args type. Returns true for the nine known managers. Returns false
        /// for any other manager, or when a handler throws, after logging the exception.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender,
          EventArgs e)
        {
            try
            {
                // Drag enter runs the full drag-over logic, so the command and the highlight react
                // before the first drag-over event arrives.
                if (managerType == typeof(PreviewDragEnterWeakEventManager))
                {
                    DragOver_DragEnter(sender, (DragEventArgs)e);
                    return true;
                }
                if (managerType == typeof(PreviewDragOverWeakEventManager))
                {
                    DragOver_DragOver(sender, (DragEventArgs)e);
                    return true;
                }
                if (managerType == typeof(PreviewDragLeaveWeakEventManager))
                {
                    DragOver_DragLeave(sender, (DragEventArgs)e);
                    return true;
                }
                if (managerType == typeof(MouseUpWeakEventManager))
                {
                    DragDropAsked_MouseUp(sender, (MouseButtonEventArgs)e);
                    return true;
                }
                // The tunnelling preview press records the start point and the bubbling press
                // below takes mouse capture; DragDropAskedChanged always subscribes both together.
                if (managerType == typeof(PreviewMouseLeftButtonDownWeakEventManager))
                {
                    DragDropAsked_PreviewMouseLeftButtonDown(sender, (MouseButtonEventArgs)e);
                    return true;
                }
                if (managerType == typeof(MouseLeftButtonDownWeakEventManager))
                {
                    fe_MouseLeftButtonDown(sender, (MouseButtonEventArgs)e);
                    return true;
                }
                if (managerType == typeof(PreviewMouseLeftButtonUpWeakEventManager))
                {
                    fe_PreviewMouseLeftButtonUp(sender, (MouseButtonEventArgs)e);
                    return true;
                }                
                if (managerType == typeof(PreviewMouseMoveWeakEventManager))
                {
                    DragDropAsked_PreviewMouseMove(sender, (MouseEventArgs)e);
                    return true;
                }
            
                if (managerType == typeof(PreviewDropWeakEventManager))
                {
                    DragDrop_Drop(sender, (DragEventArgs)e);
                    return true;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return false;
        }
        #endregion
      
        #region Attached properties

        #region DragDrop.DragOver

        public static ICommand GetDragOver(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(DragOverProperty);
        }

        public static void SetDragOver(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DragOverProperty, value);
        }



        #endregion

        #region DragDrop.DragDrop

        public static ICommand GetDragDrop(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(DragDropProperty);
        }

        public static void SetDragDrop(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DragDropProperty, value);
        }

        #endregion

        #region DragDrop.DragDropAsked

        public static ICommand GetDragDropAsked(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(DragDropAskedProperty);
        }

        public static void SetDragDropAsked(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DragDropAskedProperty, value);
        }

        /// <summary>
        /// Returns null when no press has been recorded on the element, or after a reset.
        /// </summary>
        public static Tuple <IntPtr, Point> GetDragDropStartPoint(DependencyObject obj)
        {
            return (Tuple<IntPtr, Point>)obj.GetValue(DragDropStartPointProperty);
        }

        public static void SetDragDropStartPoint(DependencyObject obj, Tuple<IntPtr, Point> value)
        {
            obj.SetValue(DragDropStartPointProperty, value);
        }

        /// <summary>
        /// The tolerance is checked per axis in screen pixels. With the default of 2, a move from
        /// (100,100) to (103,101) gives a difference of −3 on X, which exceeds 2 and starts a drag;
        /// a move to (101,102) does not.
        /// </summary>
        public static int GetStartDragTolerance(DependencyObject obj)
        {
            return (int)obj.GetValue(StartDragToleranceProperty);
        }

        public static void SetStartDragTolerance(DependencyObject obj, int value)
        {
            obj.SetValue(StartDragToleranceProperty, value);
        }

        /// <summary>
        /// Instance wrapper for the relative start point; the left-press handler writes the value
        /// on the pressed element rather than through this wrapper.
        /// </summary>
        public Point DragDropRelativeStartPoint
        {
            get { return (Point)GetValue(DragDropRelativeStartPointProperty); }
            set { SetValue(DragDropRelativeStartPointProperty, value); }
        }

        public static bool GetIsColapsed(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsColapsedProperty);
        }

        public static void SetIsColapsed(DependencyObject obj, bool value)
        {
            obj.SetValue(IsColapsedProperty, value);
        }

        public static HighLightTrackerMode GetShowHighLightTracker(DependencyObject obj)
        {
            return (HighLightTrackerMode)obj.GetValue(ShowHighLightTrackerProperty);
        }

        public static void SetShowHighLightTracker(DependencyObject obj, HighLightTrackerMode value)
        {
            obj.SetValue(ShowHighLightTrackerProperty, value);
        }

        /// <summary>
        /// Registered as the change callback for ShowHighLightTracker; the mode takes effect when
        /// DragOver_DragOver reads it on the next drag event.
        /// </summary>
        static void HighLightTrackerChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {

        }

        #endregion
        #endregion
        #region Utilities
        /// <summary>
        /// Sequential layout of two 32-bit ints matches the Win32 POINT structure that GetCursorPos
        /// fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;

            /// <summary>
            /// Converts to a WPF Point without scaling, so the result stays in physical screen
            /// pixels rather than device-independent units.
            /// </summary>
            public static implicit operator Point(POINT point)
            {
                return new Point(point.X, point.Y);
            }
        }

        /// <summary>
        /// Returns the current foreground window. The drag code compares it between press and move
        /// so that drags stay within one window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImportAttribute("user32.dll")]
        public static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>
        /// Reads the cursor in screen coordinates, so positions taken over different elements can
        /// be compared. Both the start point and every move use this same source.
        /// </summary>
        public static Point GetCursorPosition()
        {
            DragDrop.POINT p;
            DragDrop.GetCursorPos(out p);
            return p;
        }
        #endregion

        #region Drag Over (IDropTarget)

        /// <summary>
        /// One adorner shared by all drop targets; only the element currently under a drag shows a
        /// highlight.
        /// </summary>
        static DropTargetHighlightAdorner m_DropTargetAdorner;

        /// <summary>
        /// Manages the DropTarget adorner wrapper and clears it when no longer required
        /// </summary>
        static DropTargetHighlightAdorner DropTargetAdorner
        {
            get
            {
                return m_DropTargetAdorner;
            }
            // Detaches the previous adorner from its layer before replacing it. Assigning null
            // removes the visible highlight, and assigning a new adorner never leaves an old one
            // behind.
            set
            {
                if (m_DropTargetAdorner != null)
                {
                    m_DropTargetAdorner.Detatch();
                }
                m_DropTargetAdorner = value;
            }
        }

        /// <summary>
        /// Subscribes only when the value goes from null to a command and unsubscribes only when it
        /// goes back to null. Swapping one command for another therefore keeps exactly one set of
        /// listeners. AllowDrop is set on subscribe and left as it is on unsubscribe.
        /// </summary>
        private static void DragOverChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                FrameworkElement fe = s as FrameworkElement;
                if (fe != null)
                {
                    if (args.NewValue != null)
                    {
                        if (args.OldValue == null)
                        {
                            fe.AllowDrop = true;
                            PreviewDragEnterWeakEventManager.AddListener(fe, m_Instance);
                            PreviewDragOverWeakEventManager.AddListener(fe, m_Instance);
                            PreviewDragLeaveWeakEventManager.AddListener(fe, m_Instance);
                        }
                    }
                    else if (args.OldValue != null)
                    {
                        PreviewDragEnterWeakEventManager.RemoveListener(fe, m_Instance);
                        PreviewDragOverWeakEventManager.RemoveListener(fe, m_Instance);
                        PreviewDragLeaveWeakEventManager.RemoveListener(fe, m_Instance);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Leaving the target removes the highlight; the next enter or drag-over event recreates
        /// it.
        /// </summary>
        private static void DragOver_DragLeave(object sender, DragEventArgs e)
        {
            DropTargetAdorner = null;
        }

        /// <summary>
        /// Builds a fresh ExtendedDragEventArgs for every event and lets the command decide. The
        /// highlight check reads Effects after Execute, so any change the command makes to Effects
        /// decides whether the highlight appears.
        /// </summary>
        private static void DragOver_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                FrameworkElement fe = sender as FrameworkElement;

                if (fe != null)
                {
                    ICommand cmd = DragDrop.GetDragOver(fe);

                    if (fe != null)
                    {
                        ExtendedDragEventArgs eargs = new ExtendedDragEventArgs(sender, e);
                        // When CanExecute is false nothing more happens for this event: the
                        // highlight is not updated and there is no auto-scroll.
                        if (cmd.CanExecute(eargs))
                        {
                            cmd.Execute(eargs);

                            // The highlight and auto-scroll apply only to ItemsControl targets.
                            if (fe is System.Windows.Controls.ItemsControl)
                            {
                                // The highlight needs a mode other than None and either an effect
                                // other than None or a TreeViewSelection target. A
                                // TreeViewSelection target is highlighted even when the drop is
                                // refused.
                                if (GetShowHighLightTracker(fe) != HighLightTrackerMode.None &&
                                    (eargs.DragEventArgs.Effects != DragDropEffects.None ||
                                    fe is TreeViewSelection))

                               
                                {
                                    // Created lazily on the first qualifying event and reused for
                                    // later drag-over events until DragLeave or Drop clears it.
                                    if (DropTargetAdorner == null)
                                    {
                                        DropTargetAdorner = new DropTargetHighlightAdorner((sender as System.Windows.Controls.ItemsControl));
                                    }

                                    if (DropTargetAdorner != null)
                                    {
                                        // Fresh args are handed over on every event, and
                                        // InvalidateVisual makes OnRender draw with the new insert
                                        // position.
                                        DropTargetAdorner.DragEventArgs = eargs;
                                        DropTargetAdorner.InvalidateVisual();
                                    }
                                }
                                // Auto-scrolls whenever CanExecute passed on an ItemsControl,
                                // whether or not a highlight is drawn.
                                Scroll((sender as DependencyObject), e);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

     

        /// <summary>
        /// Enter gets exactly the drag-over treatment, including running the command and updating
        /// the highlight.
        /// </summary>
        private static void DragOver_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                DragOver_DragOver(sender, e);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


       



        /// <summary>
        /// Removes the three drag-over listeners from the element, with the same effect as clearing
        /// the DragOver property.
        /// </summary>
        private static void DragOver_Unloaded(FrameworkElement fe)
        {
            try
            {
                if (fe != null)
                {
                    PreviewDragEnterWeakEventManager.RemoveListener(fe, m_Instance);
                    PreviewDragOverWeakEventManager.RemoveListener(fe, m_Instance);
                    PreviewDragLeaveWeakEventManager.RemoveListener(fe, m_Instance);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        #region DragDrop

        /// <summary>
        /// Applies the same null-transition rule as DragOverChanged, here for the single
        /// PreviewDrop listener.
        /// </summary>
        private static void DragDropChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                FrameworkElement fe = s as FrameworkElement;
                if (fe != null)
                {
                    if (args.NewValue != null)
                    {
                        if (args.OldValue == null)
                        {
                            fe.AllowDrop = true;
                            PreviewDropWeakEventManager.AddListener(fe, m_Instance);
                        }
                    }
                    else if (args.OldValue != null)
                    {
                        PreviewDropWeakEventManager.RemoveListener(fe, m_Instance);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the highlight first, outside the try, so the adorner goes away even if the
        /// command throws.
        /// </summary>
        private static void DragDrop_Drop(object sender, DragEventArgs e)
        {
            DropTargetAdorner = null;
            try
            {
                FrameworkElement fe = sender as FrameworkElement;

                if (fe != null)
                {
                    ICommand cmd = DragDrop.GetDragDrop(fe);

                    if (fe != null)
                    {                        
                        ExtendedDragEventArgs eargs = new ExtendedDragEventArgs(sender, e);
                        // The wrapped args reach the command through the IPD_TryExecute extension;
                        // no highlight or scroll work happens on drop.
                        cmd.IPD_TryExecute(eargs);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Removes the drop listener, with the same effect as clearing the DragDrop property.
        /// </summary>
        private static void DragDrop_Unloaded(FrameworkElement fe)
        {
            try
            {
                if (fe != null)
                {
                    PreviewDropWeakEventManager.RemoveListener(fe, m_Instance);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        #region DragDropAsked (IDragSource)

        /// <summary>
        /// Adds five mouse listeners when the value goes from null to a command; clearing the
        /// command removes all five through DragDropAsked_Unloaded.
        /// </summary>
        private static void DragDropAskedChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                FrameworkElement fe = s as FrameworkElement;
                if (fe != null)
                {
                    if (args.NewValue != null)
                    {
                        if (args.OldValue == null)
                        {
                            MouseLeftButtonDownWeakEventManager.AddListener(fe, m_Instance);
                            PreviewMouseLeftButtonDownWeakEventManager.AddListener(fe, m_Instance);
                            MouseUpWeakEventManager.AddListener(fe, m_Instance);
                            PreviewMouseLeftButtonUpWeakEventManager.AddListener(fe, m_Instance);
                            PreviewMouseMoveWeakEventManager.AddListener(fe, m_Instance);

                        }
                    }
                    else if (args.OldValue != null)
                    {
                        DragDropAsked_Unloaded(fe);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// data ready to get drag and it dose not mean we are already is in drag operation mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void fe_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Capture uses SubTree mode, so move and up events keep reaching this element and its
            // children after the pointer leaves them. A capture already held elsewhere is left
            // alone, and a press with the right button held takes no capture.
            try
            {
                if (Mouse.RightButton != MouseButtonState.Pressed)
                {
                    FrameworkElement fe = sender as FrameworkElement;
                    if (fe != null)
                    {
                        if (Mouse.Captured == null)
                        {
                            Mouse.Capture(fe, CaptureMode.SubTree);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Releases the capture taken on the bubbling press; this tunnelling stage runs before the
        /// bubbling up events.
        /// </summary>
        private static void fe_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                FrameworkElement fe = sender as FrameworkElement;
                if (fe != null)
                {
                    fe.ReleaseMouseCapture();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Disarms move tracking so later moves cannot start a drag without a new press. The start
        /// point itself stays until a move resets it.
        /// </summary>
        private static void DragDropAsked_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                s_ObserveMouseMoveForDrag = false;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Records the screen point with the foreground window, then the element-relative point,
        /// and arms move tracking. A press while the right button is held clears the start point
        /// instead, so no drag can begin from that press.
        /// </summary>
        private static void DragDropAsked_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                FrameworkElement fe = sender as FrameworkElement;
                if (Mouse.RightButton != MouseButtonState.Pressed)
                {
                    if (fe != null)
                    {
                        Point point = DragDrop.GetCursorPosition();
                        InfraStaticPublic.Instance.Log.AddLog(s_LogType, "set drag start: " + point);
                        DragDrop.SetDragDropStartPoint(fe, Tuple.Create(GetForegroundWindow(), point));
                        s_ObserveMouseMoveForDrag = true;
                        Point start = e.GetPosition(fe);
                        fe.SetValue(DragDropRelativeStartPointProperty, start);
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "reset drag start");
                    SetDragDropStartPoint(fe, null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on every preview move over a source. A drag starts only when the left button is
        /// down, the right button is up, tracking is armed, no drag command is running and no
        /// window is being resized. Any other move over the element clears its start point.
        /// </summary>
        private static void DragDropAsked_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                FrameworkElement fe = sender as FrameworkElement;
                if (e.LeftButton == MouseButtonState.Pressed &&
                    Mouse.RightButton != MouseButtonState.Pressed &&
                    DragDrop.s_ObserveMouseMoveForDrag && 
                    !DragDrop.s_DragInProgress && fe != null && !IPDirectorStyle.IsAWindowInResize)
                {                   
                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "drag drop try");

                                        Tuple <IntPtr, Point> startPoint = DragDrop.GetDragDropStartPoint(fe);
                    // Without a recorded press on this element, for example after a reset, there
                    // is nothing to compare against.
                    if (startPoint == null)
                    {
                        return;
                    }
                    // Moves that begin over WPF or Windows Forms text boxes, buttons, rectangles
                    // or a TextBoxView never start a drag, so pressing and moving inside those
                    // keeps its normal behaviour.
                    if (e.OriginalSource is TextBoxBase ||
                        e.OriginalSource is System.Windows.Forms.TextBoxBase ||
                        e.OriginalSource is ButtonBase ||
                        e.OriginalSource is System.Windows.Shapes.Rectangle ||
                        e.OriginalSource.GetType().FullName.EndsWith("TextBoxView"))
                    {
                        return;
                    }
                    // A Thumb whose parent is a Track is the thumb of a scroll bar or slider; its
                    // own dragging must not turn into drag-and-drop.
                    if (e.OriginalSource is System.Windows.Controls.Primitives.Thumb)
                    {
                        var par = VisualTreeHelper.GetParent(e.OriginalSource as System.Windows.Controls.Primitives.Thumb);
                        if (par != null && par is System.Windows.Controls.Primitives.Track)
                        {
                            return;
                        }

                    }
                    // A fresh screen position to compare with the stored one; both come from
                    // GetCursorPos.
                    Point mousePos = DragDrop.GetCursorPosition();

                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "drag drop mouse mousePos: " + mousePos);

                    IntPtr sourceWindow = startPoint.Item1;
                    IntPtr mouseWindow = GetForegroundWindow();

                    Point mouseDown = GetDragDropStartPoint(fe).Item2;

                    // The difference is start minus current. Its sign does not matter, because
                    // each axis is compared by absolute value.
                    Vector diff = GetDragDropStartPoint(fe).Item2 - mousePos;


                    // The tolerance is read from the element that owns the listener, so each
                    // source can set its own StartDragTolerance.
                    int tolerance = DragDrop.GetStartDragTolerance(fe);

                    // check for common window as we do not want Drag operations across windows


                    if (sourceWindow == mouseWindow)
                    {
                        // Crossing the tolerance on either axis is enough; this is not a Euclidean
                        // distance. If the foreground window changed since the press, this whole
                        // block is skipped and a failure is logged instead.
                        if (Math.Abs(diff.X) > tolerance || Math.Abs(diff.Y) > tolerance)
                        {
                            InfraStaticPublic.Instance.Log.AddLog(s_LogType, "drag drop detected diff.X: " + diff.X
                                                                                + " diff.Y: " + diff.Y
                                                                                + " tolerance is: " + tolerance);

                            //find and event setter of this element
                            DependencyObject elem = Mouse.DirectlyOver as DependencyObject;
                            // Set by the tree walk when it reaches an element that vetoes
                            // dragging.
                            Boolean _cancel = false;
                            // Walks up from the element directly under the pointer to the nearest
                            // DragDropAsked command.
                            ICommand cmd = RecursiveGetDragDropAsked(elem, ref _cancel);
                            ExtendedDragDropAskedEvent eea = new ExtendedDragDropAskedEvent(sender, e);

                            // Only the source whose own command is the nearest one above the
                            // pointer starts the drag; the comparison is by reference. With nested
                            // sources, any outer source that also receives the move sees a
                            // different command and logs a cancel.
                            ICommand cmdReal = GetDragDropAsked(fe);

                            if (cmdReal == cmd && !_cancel)
                            {
                                // Marks the move handled and sets the flag before running the
                                // command; the finally block clears the flag even if the command
                                // throws.
                                e.Handled = true;
                                s_DragInProgress = true;
                                try
                                {
                                    // When ExtendedDragDropAskedEvent finds an item under the
                                    // pointer, that item is the command parameter; otherwise the
                                    // source element itself is.
                                    if (eea.VisualTargetItem != null)
                                    {
                                        if (cmdReal.CanExecute(eea.VisualTargetItem))
                                        {
                                            cmdReal.Execute(eea.VisualTargetItem);
                                        }
                                        else
                                        {
                                            InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Drag drop cancelled : CanExecute");
                                        }
                                    }
                                    else if (cmdReal.CanExecute(fe))
                                    {
                                        cmdReal.Execute(fe);
                                    }
                                    else
                                    {
                                        InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Drag drop cancelled : CanExecute");
                                    }
                                }
                                finally
                                {
                                    s_DragInProgress = false;
                                }
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Drag drop cancelled");
                            }
                            // Once past the tolerance the handler returns whatever the outcome.
                            // The failure log below therefore covers only moves within tolerance,
                            // or moves in another foreground window.
                            return;
                        }
                    }

                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "drag drop Failed diff.X: " + diff.X
                                                                                        + " diff.Y: " + diff.Y
                                                                                        + " tolerance is: " + tolerance);
                }
                else if (fe != null)
                {
                    // Any move that fails the entry checks clears the start point, so a later drag
                    // needs a new press.
                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "reset drag start");
                    SetDragDropStartPoint(fe, null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Walks up through parents from the given element until one has a DragDropAsked value,
        /// returning null at the root. It stops with _cancel set at an element whose DataContext is
        /// a WPFJogBarVM, at a DataGridColumnHeader or at any ButtonBase, so a press inside those
        /// cannot start a drag.
        /// </summary>
        static ICommand RecursiveGetDragDropAsked(DependencyObject eleme, ref Boolean _cancel)
        {
            ICommand _cmdElem = null;
            try
            {
                if (eleme != null)
                {
                    if ((eleme is FrameworkElement && (eleme as FrameworkElement).DataContext as WPFJogBarVM != null) ||
                        eleme as DataGridColumnHeader != null ||
                        eleme as System.Windows.Controls.Primitives.ButtonBase != null)
                    {
                        _cancel = true;
                        return null;
                    }
                    // The property is not registered as inheriting, so GetValue sees only a value
                    // set on this element or by its style; each ancestor has to be checked in
                    // turn.
                    _cmdElem = (ICommand)eleme.GetValue(DragDropAskedProperty);
                    if (_cmdElem == null)
                    {
                        // A ContentElement is not a Visual, so its parent comes from the logical
                        // tree; VisualTreeHelper.GetParent only accepts visuals.
                        _cmdElem = RecursiveGetDragDropAsked(eleme is ContentElement ? LogicalTreeHelper.GetParent(eleme) : VisualTreeHelper.GetParent(eleme), ref _cancel);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged with an empty category, and whatever command was found so far
                // is returned.
                InfraStaticPublic.Instance.Log.AddException("", e);
            }
            return _cmdElem;
        }

        /// <summary>
        /// Removes all five source listeners; DragDropAskedChanged calls this when the command is
        /// cleared.
        /// </summary>
        private static void DragDropAsked_Unloaded(FrameworkElement fe)
        {
            try
            {
                if (fe != null)
                {
                    MouseLeftButtonDownWeakEventManager.RemoveListener(fe, m_Instance);
                    PreviewMouseLeftButtonDownWeakEventManager.RemoveListener(fe, m_Instance);
                    MouseUpWeakEventManager.RemoveListener(fe, m_Instance);
                    PreviewMouseLeftButtonUpWeakEventManager.RemoveListener(fe, m_Instance);
                    PreviewMouseMoveWeakEventManager.RemoveListener(fe, m_Instance);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
        #endregion

        #region scrolling

        /// <summary>
        /// Scrolls one step when the pointer is inside an edge band of the target's ScrollViewer.
        /// The band is the smaller of twice the font size and half the height: with FontSize 12 and
        /// ActualHeight 200 it is 24, so Y ≥ 176 scrolls down and Y &lt; 24 scrolls up. Each
        /// drag-over event moves one step, so holding the pointer there keeps scrolling.
        /// </summary>
        private static void Scroll(DependencyObject o, DragEventArgs e)
        {
            ScrollViewer sv = o.GetVisualDescendent<ScrollViewer>();
            ClickableDataGrid dgt = o as ClickableDataGrid;
            if (sv != null)
            {
                Point p = e.GetPosition(sv);
                double y = Math.Min(sv.FontSize * 2, sv.ActualHeight / 2);
                if (p.Y >= sv.ActualHeight - y)
                {
                    // Scrolls down only while more content lies below; an offset equal to
                    // ExtentHeight minus ViewportHeight means the bottom has been reached.
                    if (sv.VerticalOffset < sv.ExtentHeight - sv.ViewportHeight)
                    {
                        // A ClickableDataGrid in custom scroll mode moves its own scrollbar by one
                        // and applies it through ScrollCustomVerticalScroll instead of LineDown.
                        // The range checks on the scroll viewer and on the custom scrollbar must
                        // both pass.
                        if (dgt != null && dgt.CustomVerticalScrollMode && dgt.CustomVerticalScrollbar != null)
                        {
                            if (dgt.CustomVerticalScrollbar.Value < dgt.CustomVerticalScrollbar.Maximum)
                            {
                                dgt.CustomVerticalScrollbar.Value += 1;
                                dgt.ScrollCustomVerticalScroll();
                            }
                        }
                        else
                        {
                            sv.LineDown();
                        }
                    }
                }
                else if (p.Y < y)
                {
                    // Scrolling up stops at offset 0, mirroring the bottom case.
                    if (sv.VerticalOffset > 0)
                    {
                        if (dgt != null && dgt.CustomVerticalScrollMode && dgt.CustomVerticalScrollbar != null)
                        {
                            if (dgt.CustomVerticalScrollbar.Value > dgt.CustomVerticalScrollbar.Minimum)
                            {
                                dgt.CustomVerticalScrollbar.Value -= 1;
                                dgt.ScrollCustomVerticalScroll();
                            }
                        }
                        else
                        {
                            sv.LineUp();
                        }
                    }
                }
            }
        }

        #endregion

        #region Drop Target Highlight

        /// <summary>
        /// Draws the drop indicator over an ItemsControl from the latest ExtendedDragEventArgs.
        /// Before or After draws a line with arrowheads, OnItem fills the item, and Unknown fills
        /// the item's header.
        /// </summary>
        public class DropTargetHighlightAdorner : Adorner
        {
            #region Data members & constructor

            #region Static Data members

            static Pen s_Pen;

            static PathGeometry s_Triangle;

            static Brush s_Brush;

            #endregion

            #region Instance data members

            AdornerLayer m_AdornerLayer;

            Point m_MousePosition;

            #endregion

            static DropTargetHighlightAdorner()
            {

                // Pen styling

                s_Pen = new Pen(Brushes.LightBlue, 6.0);
                // The pen, triangle and brush are built once and frozen, so every instance shares
                // them and none of them can be changed afterwards.
                s_Pen.Freeze();

                // Triangle drawing

                LineSegment seg1 = new LineSegment(new Point(0, -3), false);
                // The triangle has its apex at (3,0) and its base from (0,−3) to (0,3), so it
                // points along +X; DrawTriangle rotates it to point inward from each end of the
                // line.
                seg1.Freeze();

                LineSegment seg2 = new LineSegment(new Point(0, 3), false);
                seg2.Freeze();

                PathFigure fig = new PathFigure();
                fig.StartPoint = new Point(3, 0);
                fig.Segments.Add(seg1);
                fig.Segments.Add(seg2);
                fig.Freeze();

                s_Triangle = new PathGeometry();
                s_Triangle.Figures.Add(fig);
                s_Triangle.Freeze();


                // Translucent fill used for both item and header highlights.
                s_Brush = new SolidColorBrush(Colors.Purple);
                s_Brush.Opacity = 0.4;
                s_Brush.Freeze();
            }

            /// <summary>
            /// Adds itself to the element's adorner layer at once, so it is visible as soon as it
            /// is constructed; this requires an AdornerLayer above the element. Hit testing is
            /// turned off so the overlay does not take drag and mouse events from the items beneath
            /// it.
            /// </summary>
            public DropTargetHighlightAdorner(System.Windows.UIElement adornedElement)
                : base(adornedElement)
            {
                m_AdornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);
                m_AdornerLayer.Add(this);
                this.IsHitTestVisible = false;
            }



            #endregion

            #region Public Interface

            public Point MousePosition
            {
                get
                {
                    return m_MousePosition;
                }
                set
                {
                    // Updates the layer only when the value actually changes.
                    if (m_MousePosition != value)
                    {
                        m_MousePosition = value;
                        m_AdornerLayer.Update(AdornedElement);
                    }
                }
            }

            /// <summary>
            /// Removes this adorner from its layer; the DropTargetAdorner setter calls this when
            /// replacing or clearing the shared instance.
            /// </summary>
            public void Detatch()
            {
                m_AdornerLayer.Remove(this);
            }

            /// <summary>
            /// Must be assigned before the next layout or render, because GetLayoutClip and
            /// OnRender read it. DragOver_DragOver sets it right after construction and again on
            /// each later event.
            /// </summary>
            public ExtendedDragEventArgs DragEventArgs { get; set; }

            #endregion

            #region Adorner Implementation



            /// <summary>
            /// For a TreeViewSelection target the clip covers its full height and its width less 18
            /// units; other targets pass a fixed 10×10 size to the base method.
            /// </summary>
            protected override Geometry GetLayoutClip(Size layoutSlotSize)
            {
                TreeViewSelection tvw = DragEventArgs.VisualTarget as TreeViewSelection;
                if (tvw != null)
                {
                    return new RectangleGeometry(new Rect(0, 0, tvw.ActualWidth - 18, tvw.ActualHeight));
                }
                else
                {
                    return base.GetLayoutClip(new Size(10, 10));
                }
            }

            /// <summary>
            /// Reads the current args on each render; exceptions are logged rather than passed to
            /// the rendering pipeline.
            /// </summary>
            protected override void OnRender(DrawingContext drawingContext)
            {
                try
                {
                    System.Windows.Controls.ItemsControl ic = DragEventArgs.VisualTarget as System.Windows.Controls.ItemsControl;
                    if (ic != null)
                    {

                        ItemsControl itemsControl;

                        // If we have a target item, ask for its parent
                        if (DragEventArgs.VisualTargetItem != null)
                        {
                            // When the container sits inside a nested control, such as a child
                            // tree item, counts come from the control that directly owns it.
                            itemsControl = ItemsControl.ItemsControlFromItemContainer(DragEventArgs.VisualTargetItem);
                        }
                        else // Use the root control
                        {
                            itemsControl = ic;
                        }

                        // Clamps InsertIndex to a valid item index: with 5 items an index of 7
                        // becomes 4, and with no items any index becomes 0.
                        int itemCount = Math.Max(Math.Min(DragEventArgs.InsertIndex, itemsControl.Items.Count - 1), 0);
                        System.Windows.UIElement targetItem = DragEventArgs.VisualTargetItem;


                        // Nothing is drawn when no item is under the pointer.
                        if (targetItem != null)
                        {
                            if (DragEventArgs.InsertMode == ExtendedDragEventArgs.InsertModeType.Before ||
                                DragEventArgs.InsertMode == ExtendedDragEventArgs.InsertModeType.After)
                            {

                                FrameworkElement fe = null;
                                Control ctrl = DragEventArgs.VisualTargetItem as Control;
                                if (ctrl != null)
                                {
                                    // The PART_Content part of the container's template supplies
                                    // the horizontal start and the width; the container itself is
                                    // used when the part is absent.
                                    fe = ctrl.Template.FindName("PART_Content",
                                          DragEventArgs.VisualTargetItem as FrameworkElement) as FrameworkElement;
                                }
                                if (fe == null)
                                {
                                    fe = DragEventArgs.VisualTargetItem as FrameworkElement;
                                }

                                // X and width come from the content part while Y comes from the
                                // container, and the width is shortened by 2.
                                Rect itemRect = new Rect(new Point(fe.TranslatePoint(new Point(), AdornedElement).X, targetItem.TranslatePoint(new Point(), AdornedElement).Y),
                                                                   new Size(fe.ActualWidth - 2, fe.ActualHeight));

                                double rot = 0;

                                if (DragEventArgs.VisualTargetOrientation == System.Windows.Controls.Orientation.Vertical)
                                {
                                    // Adjust the rendering to the bottom of the item
                                    if (DragEventArgs.InsertIndex == itemsControl.Items.Count ||
                                        DragEventArgs.InsertMode == ExtendedDragEventArgs.InsertModeType.After)
                                    {
                                        // Using the bottom seems to work better with virtualized items (such as TreeView)
                                        double delta = targetItem.RenderSize.Height;
                                        // For a DataGrid row, the line moves down by the height of
                                        // its cells presenter instead of the full rendered row
                                        // height.
                                        DataGridCellsPresenter galaxysDataGridVisual = targetItem.GetVisualDescendent<DataGridCellsPresenter>();
                                        if (galaxysDataGridVisual != null)
                                        {
                                            delta = galaxysDataGridVisual.ActualHeight;
                                        }
                                        itemRect.Y += delta;

                                    }

                                    // The line runs across the top or bottom edge of the item,
                                    // with triangles at both ends rotated 0 and 180 degrees so
                                    // they point inward.
                                    var p1 = new Point(itemRect.X, itemRect.Y);
                                    var p2 = new Point(itemRect.Right, itemRect.Y);


                                    drawingContext.DrawLine(s_Pen, p1, p2);

                                    DrawTriangle(drawingContext, p1, rot);
                                    DrawTriangle(drawingContext, p2, 180 + rot);
                                }
                                else
                                {
                                    // Adjust the rendering to the right of the item
                                    if (DragEventArgs.InsertIndex == itemsControl.Items.Count)
                                    {
                                        // Horizontal layouts shift to the right edge only when the
                                        // index equals the item count; After mode does not shift
                                        // here.
                                        itemRect.X += targetItem.RenderSize.Width;
                                    }

                                    var p1 = new Point(itemRect.X, itemRect.Y);
                                    var p2 = new Point(itemRect.X, itemRect.Bottom);
                                   
                                    // Rotations of 90 and 270 degrees turn the triangles to point
                                    // down from the top end and up from the bottom end.
                                    rot = 90;

                                    drawingContext.DrawLine(s_Pen, p1, p2);

                                    DrawTriangle(drawingContext, p1, rot);
                                    DrawTriangle(drawingContext, p2, 180 + rot);
                                }
                            }
                            else if (DragEventArgs.InsertMode == ExtendedDragEventArgs.InsertModeType.OnItem)
                            {
                                FrameworkElement fe = null;
                                Control ctrl = DragEventArgs.VisualTargetItem as Control;
                                if (ctrl != null)
                                {
                                    fe = ctrl.Template.FindName("PART_Content",
                                      DragEventArgs.VisualTargetItem as FrameworkElement) as FrameworkElement;
                                }
                                if (fe == null)
                                {
                                    fe = DragEventArgs.VisualTargetItem as FrameworkElement;
                                }
                                // Fills the content part's full rendered area.
                                Rect itemRect = new Rect(new Point(fe.TranslatePoint(new Point(), AdornedElement).X, fe.TranslatePoint(new Point(), AdornedElement).Y),
                                            new Size(fe.RenderSize.Width, fe.RenderSize.Height));


                                drawingContext.DrawRectangle(s_Brush, null, itemRect);
                            }
                            else if (DragEventArgs.InsertMode == ExtendedDragEventArgs.InsertModeType.Unknown)
                            {
                                FrameworkElement feHeader = null;
                                Control ctrl = DragEventArgs.VisualTargetItem as Control;
                                if (ctrl != null)
                                {
                                    // Unknown mode highlights the PART_Header part of the
                                    // template, falling back to the whole container when that part
                                    // is absent.
                                    feHeader = ctrl.Template.FindName("PART_Header",
                                      DragEventArgs.VisualTargetItem as FrameworkElement) as FrameworkElement;
                                }
                                if (feHeader == null)
                                {
                                    feHeader = DragEventArgs.VisualTargetItem as FrameworkElement;
                                }
                                Rect rectItemHeader = new Rect(new Point(feHeader.TranslatePoint(new Point(), AdornedElement).X, feHeader.TranslatePoint(new Point(), AdornedElement).Y),
                                            new Size(feHeader.RenderSize.Width, feHeader.RenderSize.Height));

                                drawingContext.DrawRectangle(s_Brush, null, rectItemHeader);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                }
            }

            #endregion
            #region Utilities
            /// <summary>
            /// Looks up PART_Content in a tree item's template, returning null when the template
            /// has no such FrameworkElement.
            /// </summary>
            private FrameworkElement GetHeaderControl(TreeViewItem item)
            {
                return item.Template.FindName("PART_Content", item) as FrameworkElement;
            }

            /// <summary>
            /// Pushes the translate before the rotate, so the triangle turns about its own origin
            /// and then sits at the given point; the two Pops restore the context for the next
            /// drawing. It is filled with the pen's brush so the arrowheads match the line colour.
            /// </summary>
            private void DrawTriangle(DrawingContext drawingContext, Point origin, double rotation)
            {
                drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
                drawingContext.PushTransform(new RotateTransform(rotation));

                drawingContext.DrawGeometry(s_Pen.Brush, null, s_Triangle);

                drawingContext.Pop();
                drawingContext.Pop();
            }
            #endregion
        }

        #endregion

    }
}
