/*
 * Hosts one module per window, keeps every open window findable by its Guid, and carries messages
 * both ways between the window and the module's controller. The constructor adds the window to
 * GfxWPFWindowList, and OnClosed takes it out. Setting Module links the window to the module's
 * property changes and to the controller's request events, then calls the controller's Init. After
 * that, the window's size, location, state and title changes go to the controller, and the
 * controller's requests are applied on the window's dispatcher thread. Closing can be vetoed by
 * the controller. The close then notifies the module, the callbacks and the controller in a fixed
 * order before the module is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Each member name must match a WPF ResizeMode member, because the IPResizeMode setter
    /// converts by name with Enum.Parse; a name with no match there would throw.
    /// </summary>
    public enum IPResizeMode
    {
        NoResize,
        CanMinimize,
        CanResize
    }

    /// <summary>
    /// Saved with a window layout (GfxWPFWindowLayout); no status is defined yet.
    /// </summary>
    public enum GfxWindowStatus
    {
    }

    /// <summary>
    /// A window that tells whether the user is resizing it by its borders.
    /// </summary>
    public interface IGfxWindowResizingInfo
    {
        bool IsResizing { get; set; }
    }

    /// <summary>
    /// The open GfxWPFWindows, found by their Guid.
    /// </summary>
    public static class GfxWPFWindowList
    {
        /// <summary>
        /// One table shared by all threads, locked on itself in every access, holding at most one
        /// window per Guid.
        /// </summary>
        private static readonly Dictionary<Guid, GfxWPFWindow> s_Windows = new Dictionary<Guid, GfxWPFWindow>();

        /// <summary>
        /// Null when no open window has this Guid.
        /// </summary>
        public static GfxWPFWindow FindWindow(Guid _guid)
        {
            lock (s_Windows)
            {
                GfxWPFWindow l_window;
                s_Windows.TryGetValue(_guid, out l_window);
                return l_window;
            }
        }

        internal static void Add(GfxWPFWindow _window)
        {
            lock (s_Windows)
            {
                // The indexer assignment replaces an earlier window listed under the same Guid
                // instead of throwing.
                s_Windows[_window.Guid] = _window;
            }
        }

        internal static void Remove(GfxWPFWindow _window)
        {
            lock (s_Windows)
            {
                GfxWPFWindow l_window;
                // The entry is removed only if it is this same window, so closing a window that
                // was replaced under its Guid leaves the newer window listed.
                if (s_Windows.TryGetValue(_window.Guid, out l_window) && l_window == _window)
                {
                    s_Windows.Remove(_window.Guid);
                }
            }
        }
    }

    /// <summary>
    /// The window that hosts one IGfxWPFModule. It is listed in GfxWPFWindowList under its Guid
    /// while open, keeps the module's controller informed of its size, location, title and
    /// state, and applies the controller's requests.
    /// </summary>
    public class GfxWPFWindow : Window, IGfxWindowResizingInfo
    {
        private string m_LogType = "GfxWPFWindow";
        private readonly Guid m_Guid;
        private IGfxWPFModule m_Module;
        private IGfxWPFModuleControllerInternal m_Controller;
        /// <summary>
        /// Starts as CanResize, the same as WPF's own default ResizeMode, so the setter need not
        /// run for the two to agree.
        /// </summary>
        private IPResizeMode m_IPResizeMode = IPResizeMode.CanResize;
        private bool m_IsTitleBarVisible = true;
        private IPEvent<GfxWPFWindow, bool> m_Close = new IPEvent<GfxWPFWindow, bool>(false);

        public GfxWPFWindow(Guid _guid)
        {
            m_Guid = _guid;
            ActivateOwner = true;
            CanBeMinimized = true;
            CanHideTitleBar = true;
            // The window is listed as soon as it is built, before it is shown, and stays listed
            // until OnClosed runs.
            GfxWPFWindowList.Add(this);
            Loaded += GfxWPFWindow_Loaded;
            SizeChanged += GfxWPFWindow_SizeChanged;
            LocationChanged += GfxWPFWindow_LocationChanged;
            StateChanged += GfxWPFWindow_StateChanged;
        }

        /// <summary>
        /// An owner that cannot own this window (not shown yet, or the window itself) is ignored.
        /// </summary>
        public GfxWPFWindow(Window _owner, Guid _guid)
            : this(_guid)
        {
            // Setting Owner throws when the owner cannot own this window; the exception is logged
            // and the window is left without an owner.
            try
            {
                if (_owner != null && _owner != this)
                {
                    Owner = _owner;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #region Properties

        public Guid Guid
        {
            get { return m_Guid; }
        }

        public IntPtr Handle
        {
            // A new helper is built on each read; the handle is IntPtr.Zero until the window's
            // native source exists, which is after it is first shown.
            get { return new WindowInteropHelper(this).Handle; }
        }

        /// <summary>
        /// Setting the module shows it as the content, hands it this window's Guid, takes its
        /// title and size mode, links its controller and initialises the controller.
        /// </summary>
        public IGfxWPFModule Module
        {
            get { return m_Module; }
            set
            {
                // Unhooks the previous module and controller first, so their events stop reaching
                // this window before the new module is linked.
                DetachModule();
                m_Module = value;
                if (m_Module == null)
                {
                    return;
                }
                Content = m_Module;
                GfxWPFModule l_module = m_Module as GfxWPFModule;
                if (l_module != null)
                {
                    l_module.AttachToWindow(m_Guid);
                    // WPF applies WindowStartupLocation only when the window is first shown, so
                    // this has an effect only on a window not yet shown.
                    WindowStartupLocation = l_module.WindowStartupLocation;
                    l_module.eWindowPropertiesChanged += Module_eWindowPropertiesChanged;
                    // Called once straight away so the module's current title and size mode are
                    // taken now, and not only at its next change.
                    Module_eWindowPropertiesChanged(l_module, EventArgs.Empty);
                }
                // A controller that does not implement the internal interface leaves m_Controller
                // null; the window then neither reports to it nor obeys it.
                m_Controller = m_Module.Controller as IGfxWPFModuleControllerInternal;
                if (m_Controller != null)
                {
                    m_Controller.eRequestChangeLocation += Controller_eRequestChangeLocation;
                    m_Controller.eRequestChangeSize += Controller_eRequestChangeSize;
                    m_Controller.eRequestChangeSizeToContent += Controller_eRequestChangeSizeToContent;
                    m_Controller.eRequestChangeWindowTitle += Controller_eRequestChangeWindowTitle;
                    m_Controller.eRequestChangeWindowState += Controller_eRequestChangeWindowState;
                    // Init runs after the subscriptions, so requests the controller raises during
                    // Init already reach the window.
                    m_Controller.Init();
                }
            }
        }

        public bool ActivateOwner { get; set; }
        public bool CanBeMinimized { get; set; }
        public bool CanHideTitleBar { get; set; }
        public bool CouldBeThreatedAsFullScreenMainWindow { get; set; }
        public bool DoNotCenter { get; set; }
        public bool MaximizeOnLoaded { get; set; }
        public bool IsADialog { get; set; }
        public bool LocationManagedOutside { get; set; }
        public bool IsResizing { get; set; }
        public bool IsInPool { get; private set; }

        /// <summary>
        /// Bounds given back to the window when it leaves the maximized or minimized state; 0 keeps
        /// the current value.
        /// </summary>
        public double NormalTop { get; set; }
        public double NormalLeft { get; set; }
        public double NormalWidth { get; set; }
        public double NormalHeight { get; set; }

        public Brush FocusTitleBrush { get; set; }
        public Brush UnFocusTitleBrush { get; set; }

        public WindowClosedDelegate WindowClosedCallBack { get; set; }
        public ModuleClosedDelegate ModuleClosedCallBack { get; set; }
        public WindowClosingDelegate WindowClosingCallBack { get; set; }

        public IPResizeMode IPResizeMode
        {
            get { return m_IPResizeMode; }
            set
            {
                m_IPResizeMode = value;
                // Converts by member name, for example IPResizeMode.CanMinimize becomes
                // ResizeMode.CanMinimize.
                ResizeMode = (ResizeMode)Enum.Parse(typeof(ResizeMode), value.ToString());
            }
        }

        /// <summary>
        /// The size mode, also reported to the module's controller.
        /// </summary>
        public SizeToContent IPSizeToContent
        {
            get { return SizeToContent; }
            set
            {
                // Module_eWindowPropertiesChanged also sets this property, so the controller hears
                // of size-mode changes that come from the module as well as from outside.
                SizeToContent = value;
                if (m_Controller != null)
                {
                    m_Controller.RaiseSizeToContentChanged(value);
                }
            }
        }

        /// <summary>
        /// Without a title bar the window has no border style.
        /// </summary>
        public bool IsTitleBarVisible
        {
            get { return m_IsTitleBarVisible; }
            set
            {
                m_IsTitleBarVisible = value;
                // Setting WindowStyle.None removes the caption and the standard border that WPF
                // draws for SingleBorderWindow.
                WindowStyle = value ? WindowStyle.SingleBorderWindow : WindowStyle.None;
            }
        }

        public event IPEvent<GfxWPFWindow, bool>.IPEventEventHandler eClose
        {
            add { m_Close.eEvent += value; }
            remove { m_Close.eEvent -= value; }
        }

        #endregion Properties

        #region Public methods

        public static GfxWPFWindow FindGfxWPFWindow(FrameworkElement _element)
        {
            return _element == null ? null : Window.GetWindow(_element) as GfxWPFWindow;
        }

        public void ShowHideTitle()
        {
            if (CanHideTitleBar)
            {
                IsTitleBarVisible = !IsTitleBarVisible;
            }
        }

        /// <summary>
        /// A window that cannot be minimized ignores the minimize request.
        /// </summary>
        public void RequestChangeWindowState(WindowState _windowState, bool _fromUser)
        {
            // Requests from the controller go through here too, so they obey the same rule; every
            // other state is applied as given.
            if (_windowState == WindowState.Minimized && !CanBeMinimized)
            {
                return;
            }
            WindowState = _windowState;
        }

        /// <summary>
        /// Hides the window instead of closing it; it keeps its module and stays listed.
        /// </summary>
        public void PutInPool()
        {
            // Hide raises neither Closing nor Closed, so OnClosed does not run: the module is not
            // disposed and the window stays in GfxWPFWindowList.
            IsInPool = true;
            Hide();
        }

        /// <summary>
        /// The caller shows the window again.
        /// </summary>
        public void RetrieveFromPool()
        {
            IsInPool = false;
            if (m_Module != null)
            {
                // Only the module is woken; showing the window again is left to the caller.
                m_Module.WakeUp();
            }
        }

        #endregion Public methods

        #region Window events

        private void GfxWPFWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (MaximizeOnLoaded)
            {
                // Runs after the first layout, so the bounds set before loading become the
                // window's restore bounds.
                WindowState = WindowState.Maximized;
            }
        }

        private void GfxWPFWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (m_Controller != null)
            {
                // This also fires for sizes applied through Controller_eRequestChangeSize, so the
                // controller hears back the size it asked for.
                m_Controller.RaiseSizeChanged(e.NewSize);
            }
        }

        private void GfxWPFWindow_LocationChanged(object sender, EventArgs e)
        {
            if (m_Controller != null)
            {
                m_Controller.RaiseLocationChanged(new Point(Left, Top));
            }
        }

        private void GfxWPFWindow_StateChanged(object sender, EventArgs e)
        {
            // Only the return to Normal restores the saved bounds; a value of 0 or below, such as
            // a window placed at Left 0, leaves that bound as it is.
            if (WindowState == WindowState.Normal)
            {
                if (NormalWidth > 0) Width = NormalWidth;
                if (NormalHeight > 0) Height = NormalHeight;
                if (NormalLeft > 0) Left = NormalLeft;
                if (NormalTop > 0) Top = NormalTop;
            }
            if (m_Controller != null)
            {
                // Reported after the restore, so the controller sees the state once the bounds are
                // back in place.
                m_Controller.RaiseWindowStateChanged(WindowState);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            SetTitleBrush(FocusTitleBrush);
        }

        protected override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);
            SetTitleBrush(UnFocusTitleBrush);
        }

        private void SetTitleBrush(Brush _brush)
        {
            // Only a Panel named PART_Title in the current template is painted; with no such part,
            // or a null brush, the title keeps its colour.
            Panel l_title = Template == null ? null : Template.FindName("PART_Title", this) as Panel;
            if (l_title != null && _brush != null)
            {
                l_title.Background = _brush;
            }
        }

        /// <summary>
        /// The closing callback runs first; the controller may then keep the window open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                if (WindowClosingCallBack != null)
                {
                    WindowClosingCallBack();
                }
                // If the closing callback throws, the catch logs it and the controller is not
                // asked, so the close goes ahead.
                if (m_Controller != null && m_Controller.CancelClose())
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Runs after e.Cancel is set, so handlers of the Closing event see the controller's
            // veto.
            base.OnClosing(e);
        }

        /// <summary>
        /// Tells the module, the callbacks and the controller, disposes the module, leaves the
        /// list and gives the focus back to the owner.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            IGfxWPFModule l_module = m_Module;
            // Local copies are taken because DetachModule below sets m_Controller to null.
            IGfxWPFModuleControllerInternal l_controller = m_Controller;
            try
            {
                GfxWPFModule l_gfxModule = l_module as GfxWPFModule;
                if (l_gfxModule != null)
                {
                    // Order: the module learns of the close first, then the module callback, then
                    // the window callback, and the controller last.
                    l_gfxModule.Closed(e);
                }
                if (ModuleClosedCallBack != null && l_module != null)
                {
                    ModuleClosedCallBack(l_module);
                }
                if (WindowClosedCallBack != null)
                {
                    GfxWPFDialogModule l_dialogModule = l_module as GfxWPFDialogModule;
                    // Only a dialog module passes its user control; for any other module the
                    // callback receives null.
                    WindowClosedCallBack(l_dialogModule == null ? null : l_dialogModule.DialogUserControl);
                }
                if (l_controller != null)
                {
                    l_controller.RaiseClose();
                }
                // Detaching before Dispose keeps events from the module being torn down from
                // reaching this window.
                DetachModule();
                if (l_module != null)
                {
                    l_module.Dispose();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Kept in finally so the window leaves the list, raises eClose and gives the focus
                // back to its owner even when an earlier step threw.
                GfxWPFWindowList.Remove(this);
                m_Close.RaiseEvent(this, true);
                if (ActivateOwner && Owner != null)
                {
                    // Without this, WPF may activate some other application window once an owned
                    // window closes.
                    Owner.Activate();
                }
            }
        }

        #endregion Window events

        #region Module and controller

        private void DetachModule()
        {
            GfxWPFModule l_module = m_Module as GfxWPFModule;
            if (l_module != null)
            {
                l_module.eWindowPropertiesChanged -= Module_eWindowPropertiesChanged;
            }
            if (m_Controller != null)
            {
                m_Controller.eRequestChangeLocation -= Controller_eRequestChangeLocation;
                m_Controller.eRequestChangeSize -= Controller_eRequestChangeSize;
                m_Controller.eRequestChangeSizeToContent -= Controller_eRequestChangeSizeToContent;
                m_Controller.eRequestChangeWindowTitle -= Controller_eRequestChangeWindowTitle;
                m_Controller.eRequestChangeWindowState -= Controller_eRequestChangeWindowState;
                // Cleared so size, location and state changes made after detaching are no longer
                // reported to the old controller.
                m_Controller = null;
            }
        }

        private void Module_eWindowPropertiesChanged(object sender, EventArgs e)
        {
            // A direct cast is safe here because this handler is only subscribed on GfxWPFModule
            // instances.
            GfxWPFModule l_module = (GfxWPFModule)sender;
            // An empty or null module title keeps the window's current title.
            if (!string.IsNullOrEmpty(l_module.Title))
            {
                Title = l_module.Title;
            }
            // Goes through IPSizeToContent, so the controller is told of the new size mode too.
            IPSizeToContent = l_module.SizeToContent;
        }

        private void Controller_eRequestChangeLocation(IGfxWPFModuleController _sender, Point _data)
        {
            // Dispatcher.Invoke runs the change on the window's own thread and blocks the caller
            // until it is done, so the controller may raise requests from any thread.
            Dispatcher.Invoke(new Action(() => { Left = _data.X; Top = _data.Y; }));
        }

        private void Controller_eRequestChangeSize(IGfxWPFModuleController _sender, Size _data)
        {
            Dispatcher.Invoke(new Action(() => { Width = _data.Width; Height = _data.Height; }));
        }

        private void Controller_eRequestChangeSizeToContent(IGfxWPFModuleController _sender, SizeToContent _data)
        {
            Dispatcher.Invoke(new Action(() => IPSizeToContent = _data));
        }

        private void Controller_eRequestChangeWindowTitle(IGfxWPFModuleController _sender, string _data)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                Title = _data;
                // Checked again inside the delegate because the controller may have been detached
                // before the dispatcher ran it.
                if (m_Controller != null)
                {
                    m_Controller.RaiseTitleChanged(_data);
                }
            }));
        }

        private void Controller_eRequestChangeWindowState(IGfxWPFModuleController _sender, WindowState _data)
        {
            // Passed as not coming from the user, and still subject to the CanBeMinimized rule in
            // RequestChangeWindowState.
            Dispatcher.Invoke(new Action(() => RequestChangeWindowState(_data, false)));
        }

        #endregion Module and controller
    }
}
