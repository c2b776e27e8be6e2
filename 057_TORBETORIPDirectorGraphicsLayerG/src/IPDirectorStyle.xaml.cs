/*
 * Code-behind for a resource dictionary whose window templates raise these handlers for title bar
 * buttons, the title area and resize borders. Each handler first maps the clicked template part to
 * its window with GetWindow, and most of them do nothing while ScreenManager.IsWorkspaceFreezed is
 * true. Title clicks drag, close, minimize, maximize or restore a window, or toggle its title bar,
 * and two left-button releases on the title within one second also toggle maximize. Pressing on a
 * border rectangle starts a native Win32 sizing loop through User32Api, and IsAWindowInResize and
 * the window's IsResizing flag are held true while that loop runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Shapes;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls 
{
    public partial class IPDirectorStyle : ResourceDictionary
    {
        /// <summary>
        /// Static, so it covers all windows; it is true only while StartResizeWindow's SendMessage
        /// call runs for a window implementing IGfxWindowResizingInfo, and its finally block resets
        /// it to false.
        /// </summary>
        internal static bool IsAWindowInResize { get; set; }
        /// <summary>
        /// Time of the last title release that could begin a double click;
        /// PART_Title_PreviewMouseLeftButtonUp sets it to DateTime.MinValue after a toggle so the
        /// next release starts a new pair.
        /// </summary>
        private DateTime m_firstClick = DateTime.Now;
        // Finds the window from the sender object.
        private static Window GetWindow(object sender)
        {
            try
            {
                // Covers parts placed directly in the window template, whose TemplatedParent is
                // the window, and parts one template deeper, whose TemplatedParent's
                // TemplatedParent is the window. Deeper nesting, a sender that is not a
                // FrameworkElement, or any exception all yield null.
                if (sender is FrameworkElement)
                {
                    if (((FrameworkElement)sender).TemplatedParent is Window)
                    {
                        return (Window)((FrameworkElement)sender).TemplatedParent;
                    }
                    else
                    {
                        if (((FrameworkElement)sender).TemplatedParent is FrameworkElement
                            && ((FrameworkElement)((FrameworkElement)sender).TemplatedParent).TemplatedParent is Window)
                        {
                            return (Window)((FrameworkElement)((FrameworkElement)sender).TemplatedParent).TemplatedParent;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        #region "Titlebar"

        // Called when the mouse is pressed down within the window title.
        private void PART_Title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Window parentWindow = GetWindow(sender);
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                // The main window may be dragged only when ScreenManager.S_Resizable is true;
                // other windows may always be dragged.
                if (ScreenManager.S_Resizable || Application.Current.MainWindow != parentWindow)
                {
                    // Requiring ClickCount 1 keeps the second press of a double click from
                    // starting another drag and leaves that click to the maximize logic.
                    if (parentWindow != null &&  e.ClickCount == 1)
                        parentWindow.DragMove();
                }
            }
        }

        // Closes the corresponding window when the close button is clicked.
        private void PART_Title_Close_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                Window parentWindow = GetWindow(sender);
                if (parentWindow != null)
                    parentWindow.Close();
            }
        }
        // Hides/Shows the title bar for the corresponding windows when the hide/show button is clicked.
        private void PART_Title_HideTitle_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                Window parentWindow = GetWindow(sender);
                GfxWPFWindow gfxWindow = null;
                if (parentWindow != null && parentWindow is GfxWPFWindow)
                {
                    gfxWindow = (GfxWPFWindow)parentWindow;
                    gfxWindow.ShowHideTitle();
                }
            }
        }

        // Minimizes the corresponding window when the minimize button is clicked.
        private void PART_Title_Minimize_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                Window parentWindow = GetWindow(sender);
                GfxWPFWindow gfxWindow = null;
                if (parentWindow != null && parentWindow is GfxWPFWindow)
                {
                    gfxWindow = (GfxWPFWindow)parentWindow;
                    gfxWindow.RequestChangeWindowState(WindowState.Minimized, true);
                }
            }
        }

        // Maximizes/Restores the corresponding window when the maximize/restore button is clicked.
        private void PART_Title_Maximize_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Maximize(sender);
        }

        /// <summary>
        /// Toggles between Maximized and Normal through RequestChangeWindowState; windows that are
        /// not a GfxWPFWindow are left alone.
        /// </summary>
        private static void Maximize(object sender)
        {
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                Window parentWindow = GetWindow(sender);
                GfxWPFWindow gfxWindow = null;
                if (parentWindow != null && parentWindow is GfxWPFWindow)
                {
                    gfxWindow = (GfxWPFWindow)parentWindow;
                    if (gfxWindow.WindowState == WindowState.Maximized)
                    {
                        gfxWindow.RequestChangeWindowState(WindowState.Normal, true);
                    }
                    else
                    {
                        gfxWindow.RequestChangeWindowState(WindowState.Maximized, true);
                    }
                }
            }
        }
        // Call when the mouse is pressing inside the PreContent, for manual maximize the Window.
        private void PART_Title_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                Window parentWindow = GetWindow(sender);
                if (ScreenManager.S_Resizable || Application.Current.MainWindow != parentWindow)
                {
                    if (parentWindow != null)
                    {
                        // A gap over 1000 ms makes this release the first of a pair. For example,
                        // releases at 0 ms and 400 ms toggle maximize on the second, while a
                        // release 1500 ms after the previous one only records its time.
                        if ((DateTime.Now - m_firstClick).TotalMilliseconds > 1000)
                        {
                            m_firstClick = DateTime.Now;
                            return;
                        }
                        //if object is called back by a MouseClick then manually maximize the window
                        Maximize(sender);
                        // MinValue makes the next gap huge, so a third quick release starts a new
                        // pair instead of toggling again.
                        m_firstClick = DateTime.MinValue;
                        //Needed to avoid the ContentControl_MouseDoubleClick to maximize the window twice 
                        e.Handled = true;
                    }
                }
            }
        }
        // Call when the double click on the PreContent, for manual maximize the Window.
        private void ContentControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Shares the release handler's timing state, so a double click toggles only when the
            // last recorded release lies within 1000 ms.
            PART_Title_PreviewMouseLeftButtonUp(sender, e);
        }
        #endregion
        #region "Resizing"

        // Call when the mouse button is pressed over a "resize border" and begins the resize operation.
        private void PART_Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // ResizeMode=IPResizeMode.NoResize then do nothing
            if (!ScreenManager.IsWorkspaceFreezed)
            {
                Window window = GetWindow(sender);
                GfxWPFWindow gfxWindow = null;
                if (window != null && window is GfxWPFWindow)
                {
                    gfxWindow = (GfxWPFWindow)window;
                    // No resize starts for NoResize windows or for maximized ones, whose size
                    // comes from their state.
                    if (gfxWindow.IPResizeMode != IPResizeMode.NoResize)
                    {
                        if (gfxWindow.WindowState != WindowState.Maximized)
                        {
                            // The rectangle's Name picks the edge or corner that StartResizeWindow
                            // maps to a sizing command.
                            Rectangle segment = (Rectangle)sender;
                            this.StartResizeWindow(segment.Name, gfxWindow);
                        }
                    }
                }
            }
        }
        // Call when the mouse button is release over a "resize border" and ends the resize operation.
        private void PART_Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
        // Call when the mouse is moving over a "resize border" -> change the mouse icon
        private void PART_Border_MouseMove(object sender, MouseEventArgs e)
        {
            Window window = GetWindow(sender);
            // e.Source may be the border rectangle itself or an element holding one; in the second
            // case the first Rectangle found beneath it supplies the cursor, and if there is none
            // the window cursor is left as it is.
            Rectangle segment = e.Source as Rectangle;
            if (segment == null)
            {
                FrameworkElement source = e.Source as FrameworkElement;
                segment = UIChildFinder.FindChild<Rectangle>(source) as Rectangle;
                if (segment == null)
                    return;
            }
            window.Cursor = segment.Cursor;
        }
        // Call when the mouse leave a "resize border" -> reset the mouse icon to default
        private void PART_Border_MouseLeave(object sender, MouseEventArgs e)
        {
            Window window = GetWindow(sender);
            // Null clears the window's local cursor so the default cursor applies again.
            window.Cursor = null;
        }
        // Starts the window resize operation.
        private void StartResizeWindow(string _borderSegmentName, Window _window)
        {
            // The flags are raised before the sizing loop so code running during the resize can
            // tell that one is in progress.
            if (_window is IGfxWindowResizingInfo)
            {
                ((IGfxWindowResizingInfo)_window).IsResizing = true;
                IsAWindowInResize = true;
            }
            try
            {
                GfxWPFWindow gfxWindow = null;
                if (_window is GfxWPFWindow)
                {
                    gfxWindow = _window as GfxWPFWindow;
                    // The window must not automatically size it's size to it's content.
                    if (gfxWindow.IPSizeToContent != SizeToContent.Manual)
                        gfxWindow.IPSizeToContent = SizeToContent.Manual;
                }
                // Windows proc custom action
                int wParam = -1;
                // An unrecognised name leaves wParam at -1, and the check below then sends
                // nothing.
                switch (_borderSegmentName)
                {
                    case "PART_ResizeBorderLeft":
                        wParam = User32Api.SC_SZLEFT; // = 61441;
                        break;
                    case "PART_ResizeBorderTopLeft":
                        wParam = User32Api.SC_SZTOPLEFT; // = 61444;
                        break;
                    case "PART_ResizeBorderTop":
                        wParam = User32Api.SC_SZTOP; // = 61443;
                        break;
                    case "PART_ResizeBorderTopRight":
                        wParam = User32Api.SC_SZTOPRIGHT; // = 61445;
                        break;
                    case "PART_ResizeBorderRight":
                        wParam = User32Api.SC_SZRIGHT; // = 61442;
                        break;
                    case "PART_ResizeBorderBottomRight":
                        wParam = User32Api.SC_SZBOTTOMRIGHT; // = 61448;
                        break;
                    case "PART_ResizeBorderBottom":
                        wParam = User32Api.SC_SZBOTTOM; // = 61446;
                        break;
                    case "PART_ResizeBorderBottomLeft":
                        wParam = User32Api.SC_SZBOTTOMLEFT; // = 61447;
                        break;
                }
                if (wParam > 0)
                {
                    // Releasing the mouse capture held by WPF lets Windows take over the pressed
                    // button. WM_SYSCOMMAND with a sizing code then runs Windows' own modal sizing
                    // loop, and SendMessage returns only when that loop ends.
                    User32Api.ReleaseCapture();
                    User32Api.SendMessage(new WindowInteropHelper(_window).Handle, User32Api.WM_SYSCOMMAND, wParam, false);
                }
            }
            finally
            {
                // Runs after the sizing loop ends or on any exception, so the flags do not stay
                // set; IsAWindowInResize is cleared even when the window lacks the interface.
                if (_window is IGfxWindowResizingInfo)
                {
                    ((IGfxWindowResizingInfo)_window).IsResizing = false;
                }
                IsAWindowInResize = false;
            }
        }
        #endregion
    }
}
