/*
 * Connects a module's view model to the WPF window that hosts it, and parks or restores that
 * window as virtual desktops switch. Most property setters do not store their value. They raise a
 * request event, and the stored field changes only when the window reports back through the Raise…
 * and …Changed methods. Those callbacks then raise the matching Changed event or PropertyChanged.
 * SetDesktopGuid binds the controller to a desktop and snapshots its position. HideUnActiveDesktop
 * and ShowActiveDesktop then swap between that snapshot and a parked off-screen spot.
 * GfxWPFMainModule is a separate static holder for one GfxWPFModule.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Window-side controller for a dialog module. Each controller keeps one view model, received
    /// at construction, and passes load and location notifications on to it.
    /// </summary>
    public class GfxWPFDialogModuleController : GfxViewModelView, IGfxWPFModuleControllerInternal
    {
        #region "Locals"

        private Point m_Location;
        private Point m_NormalLocation;
        /// <summary>
        /// Size.Empty has negative-infinity width and height, so no real size equals it and the
        /// first Size assignment always raises a request.
        /// </summary>
        private Size m_Size = Size.Empty;
        private Size m_NormalSize = Size.Empty;
        private SizeToContent m_SizeToContent;
        private string m_WindowTitle;
        private BitmapImage m_WindowIcon;
        private WindowState m_WindowState;
        /// <summary>
        /// Guid.Empty means the controller belongs to no desktop, and ShowActiveDesktop and
        /// HideUnActiveDesktop then do nothing.
        /// </summary>
        private Guid m_DesktopGuid = Guid.Empty;
        private RenderTargetBitmap m_Thumbnail;
        private IGfxViewModelSL m_UserControlDataContext;

        /// <summary>
        /// Snapshot of position and state taken while the window is visible on its desktop, used to
        /// restore it after it has been parked.
        /// </summary>
        private Point m_DesktopLocation;
        private WindowState m_DesktopWindowState;

        #endregion

        #region "Events"

        /// <summary>
        /// The …Changed events fire only from the window's callbacks, after the stored field has
        /// been updated, so handlers see the applied value.
        /// </summary>
        private IPEvent<IGfxWPFModuleController, Point> m_LocationChanged = new IPEvent<IGfxWPFModuleController, Point>(false);
        public event IPEvent<IGfxWPFModuleController, Point>.IPEventEventHandler eLocationChanged
        {
            add { m_LocationChanged.eEvent += value; }
            remove { m_LocationChanged.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, Size> m_SizeChanged = new IPEvent<IGfxWPFModuleController, Size>(false);
        public event IPEvent<IGfxWPFModuleController, Size>.IPEventEventHandler eSizeChanged
        {
            add { m_SizeChanged.eEvent += value; }
            remove { m_SizeChanged.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, SizeToContent> m_SizeToContentChanged = new IPEvent<IGfxWPFModuleController, SizeToContent>(false);
        public event IPEvent<IGfxWPFModuleController, SizeToContent>.IPEventEventHandler eSizeToContentChanged
        {
            add { m_SizeToContentChanged.eEvent += value; }
            remove { m_SizeToContentChanged.eEvent -= value; }
        }

        /// <summary>
        /// The Request… events fire from the property setters and carry the wanted value. A
        /// listener must apply it to the window, or the property keeps its old value.
        /// </summary>
        private IPEvent<IGfxWPFModuleController, Point> m_RequestChangeLocation = new IPEvent<IGfxWPFModuleController, Point>(false);
        public event IPEvent<IGfxWPFModuleController, Point>.IPEventEventHandler eRequestChangeLocation
        {
            add { m_RequestChangeLocation.eEvent += value; }
            remove { m_RequestChangeLocation.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, Point> m_RequestChangeNormalLocation = new IPEvent<IGfxWPFModuleController, Point>(false);
        public event IPEvent<IGfxWPFModuleController, Point>.IPEventEventHandler eRequestChangeNormalLocation
        {
            add { m_RequestChangeNormalLocation.eEvent += value; }
            remove { m_RequestChangeNormalLocation.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, Size> m_RequestChangeSize = new IPEvent<IGfxWPFModuleController, Size>(false);
        public event IPEvent<IGfxWPFModuleController, Size>.IPEventEventHandler eRequestChangeSize
        {
            add { m_RequestChangeSize.eEvent += value; }
            remove { m_RequestChangeSize.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, Size> m_RequestChangeNormalSize = new IPEvent<IGfxWPFModuleController, Size>(false);
        public event IPEvent<IGfxWPFModuleController, Size>.IPEventEventHandler eRequestChangeNormalSize
        {
            add { m_RequestChangeNormalSize.eEvent += value; }
            remove { m_RequestChangeNormalSize.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, SizeToContent> m_RequestChangeSizeToContent = new IPEvent<IGfxWPFModuleController, SizeToContent>(false);
        public event IPEvent<IGfxWPFModuleController, SizeToContent>.IPEventEventHandler eRequestChangeSizeToContent
        {
            add { m_RequestChangeSizeToContent.eEvent += value; }
            remove { m_RequestChangeSizeToContent.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, string> m_RequestChangeWindowTitle = new IPEvent<IGfxWPFModuleController, string>(false);
        public event IPEvent<IGfxWPFModuleController, string>.IPEventEventHandler eRequestChangeWindowTitle
        {
            add { m_RequestChangeWindowTitle.eEvent += value; }
            remove { m_RequestChangeWindowTitle.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, BitmapImage> m_RequestChangeWindowIcon = new IPEvent<IGfxWPFModuleController, BitmapImage>(false);
        public event IPEvent<IGfxWPFModuleController, BitmapImage>.IPEventEventHandler eRequestChangeWindowIcon
        {
            add { m_RequestChangeWindowIcon.eEvent += value; }
            remove { m_RequestChangeWindowIcon.eEvent -= value; }
        }
        private IPEvent<IGfxWPFModuleController, WindowState> m_RequestChangeWindowState = new IPEvent<IGfxWPFModuleController, WindowState>(false);
        public event IPEvent<IGfxWPFModuleController, WindowState>.IPEventEventHandler eRequestChangeWindowState
        {
            add { m_RequestChangeWindowState.eEvent += value; }
            remove { m_RequestChangeWindowState.eEvent -= value; }
        }

        private IPEvent<IGfxWPFModuleController, WindowState> m_WindowStateChanged = new IPEvent<IGfxWPFModuleController, WindowState>(false);
        public event IPEvent<IGfxWPFModuleController, WindowState>.IPEventEventHandler eWindowStateChanged
        {
            add { m_WindowStateChanged.eEvent += value; }
            remove { m_WindowStateChanged.eEvent -= value; }
        }

        /// <summary>
        /// Raised by Focus with a constant true, so the argument carries no information.
        /// </summary>
        private IPEvent<IGfxWPFModuleController, bool> m_RequestFocus = new IPEvent<IGfxWPFModuleController, bool>(false);
        public event IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler eRequestFocus
        {
            add { m_RequestFocus.eEvent += value; }
            remove { m_RequestFocus.eEvent -= value; }
        }
        /// <summary>
        /// Raised by RaiseClose once the window reports that it has closed.
        /// </summary>
        private IPEvent<IGfxWPFModuleController, bool> m_Closed = new IPEvent<IGfxWPFModuleController, bool>(false);
        public event IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler eClosed
        {
            add { m_Closed.eEvent += value; }
            remove { m_Closed.eEvent -= value; }
        }

        /// <summary>
        /// Set by SetDesktopGuid and cleared to Empty by CloseDesktop.
        /// </summary>
        public Guid DesktopGuid
        {
            get { return m_DesktopGuid; }
        }

        #endregion

        #region IGfxWPFModuleController Members

        public Size Size
        {
            get { return m_Size; }
            set
            {
                // m_Size is not written here, so repeated assignments of the same new size each
                // raise a request until RaiseSizeChanged stores it.
                if (m_Size.Height != value.Height || m_Size.Width != value.Width)
                {
                    m_RequestChangeSize.RaiseEvent(this, value);
                }
            }
        }

        public Size NormalSize
        {
            get { return m_NormalSize; }
            set
            {
                if (m_NormalSize.Height != value.Height || m_NormalSize.Width != value.Width)
                {
                    m_RequestChangeNormalSize.RaiseEvent(this, value);
                }
            }
        }

        /// <summary>
        /// Unlike Size, this setter stores the value at once, so a second assignment of the same
        /// value raises nothing.
        /// </summary>
        public SizeToContent SizeToContent
        {
            get { return m_SizeToContent; }
            set
            {
                if (m_SizeToContent != value)
                {
                    m_SizeToContent = value;
                    m_RequestChangeSizeToContent.RaiseEvent(this, value);
                }
            }
        }

        public Point Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                // For example, with m_Location at (100,200), setting (100,200) does nothing, while
                // setting (100,250) requests a move but leaves Location at (100,200) until
                // RaiseLocationChanged runs.
                if (m_Location.X != value.X || m_Location.Y != value.Y)
                {
                    m_RequestChangeLocation.RaiseEvent(this, value);
                }
            }
        }

        public Point NormalLocation
        {
            get
            {
                return m_NormalLocation;
            }
            set
            {
                // Stored at once, unlike Location, so reads right after the set already return the
                // new value.
                if (m_NormalLocation.X != value.X || m_NormalLocation.Y != value.Y)
                {
                    m_NormalLocation = value;
                    m_RequestChangeNormalLocation.RaiseEvent(this, value);
                }
            }
        }

        public string WindowTitle
        {
            get { return m_WindowTitle; }
            set
            {
                // String inequality compares contents, so an equal title built from a new string
                // raises no request.
                if (m_WindowTitle != value)
                {
                    m_RequestChangeWindowTitle.RaiseEvent(this, value);
                }
            }
        }

        public BitmapImage WindowIcon
        {
            get { return m_WindowIcon; }
            set
            {
                // BitmapImage is compared by reference, so a different instance loaded from the
                // same source still raises a request.
                if (m_WindowIcon != value)
                {
                    m_RequestChangeWindowIcon.RaiseEvent(this, value);
                }
            }
        }

        public WindowState WindowState
        {
            get { return m_WindowState; }
            set
            {
                if (m_WindowState != value)
                {
                    m_RequestChangeWindowState.RaiseEvent(this, value);
                }
            }
        }

        /// <summary>
        /// Not part of the window round trip. It is stored directly and announced through
        /// PropertyChanged for bindings.
        /// </summary>
        public RenderTargetBitmap Thumbnail
        {
            get { return m_Thumbnail; }
            set
            {
                if (m_Thumbnail != value)
                {
                    m_Thumbnail = value;
                    OnPropertyChanged("Thumbnail");
                }
            }
        }

        #endregion //IGfxWPFModuleController


        /// <summary>
        /// The base is keyed by the view model's Guid, so a null view model fails here with an
        /// exception.
        /// </summary>
        public GfxWPFDialogModuleController(IGfxViewModelSL _userControlDataContext)
            : base(_userControlDataContext.Guid)
        {
            m_UserControlDataContext = _userControlDataContext;
        }

        public void Init()
        {

        }
        /// <summary>
        /// Exceptions thrown by focus handlers are logged instead of passed to the caller.
        /// </summary>
        public void Focus()
        {
            try
            {
                m_RequestFocus.RaiseEvent(this, true);
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFDialogModuleController", eX);
            }
        }

        /// <summary>
        /// After this, WindowLoaded and RaiseLocationChanged skip the view-model forwarding,
        /// because both check for null.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            m_UserControlDataContext = null;
        }

        /// <summary>
        /// The snapshot reads the stored fields, which is the last position and state the window
        /// reported.
        /// </summary>
        public void SetDesktopGuid(Guid _guid)
        {
            try
            {
                m_DesktopGuid = _guid;

                this.m_DesktopLocation = this.Location;
                this.m_DesktopWindowState = this.WindowState;
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFDialogModuleController", eX);
            }
        }

        public void ShowActiveDesktop(Guid _activeGuid)
        {
            try
            {
                // Only a controller bound to exactly the activated desktop restores itself.
                // Unbound controllers and those of other desktops are left as they are.
                if (m_DesktopGuid != Guid.Empty && m_DesktopGuid == _activeGuid)
                {
                    this.WakeUpDesktop();

                    // Location is restored before state, reversing the hide order, so the saved
                    // position is applied while the window is still in the parked Normal state.
                    this.Location = m_DesktopLocation;
                    this.WindowState = m_DesktopWindowState;
                }
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFDialogModuleController", eX);
            }
        }

        public void HideUnActiveDesktop(Guid _activeGuid)
        {
            try
            {
                // Acts only on a bound controller whose desktop is not the active one.
                if (m_DesktopGuid != Guid.Empty && m_DesktopGuid != _activeGuid)
                {
                    // Skips the snapshot when the window is already parked. Trace: a window at
                    // (100,200), Maximized, is hidden, and the snapshot keeps (100,200) and
                    // Maximized. Once it reports (4000,4000), a second hide for another desktop
                    // leaves that snapshot untouched.
                    if (this.Location.X != 4000.0d)
                    {
                        this.m_DesktopLocation = this.Location;
                        this.m_DesktopWindowState = this.WindowState;
                    }

                    // The hook runs before the parking requests, mirroring ShowActiveDesktop,
                    // which wakes the window before restoring it.
                    this.SleepDesktop();

                    // Normal is requested before the move, so the off-screen position applies to a
                    // restored window rather than a maximized one.
                    this.WindowState = System.Windows.WindowState.Normal;
                    this.Location = new Point(4000.0d, 4000.0d);
                }
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFDialogModuleController", eX);
            }
        }

        public void CloseDesktop(Guid _activeGuid)
        {
            try
            {
                // Matching guids close the window. The guid is cleared first, so later show or
                // hide calls for this controller return early.
                if (m_DesktopGuid == _activeGuid)
                {
                    m_DesktopGuid = Guid.Empty;
                    CloseForm();
                }
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFDialogModuleController", eX);
            }
        }

        /// <summary>
        /// Empty hook for subclasses, called just before a saved position and state are restored.
        /// </summary>
        public virtual void WakeUpDesktop()
        {

        }

        /// <summary>
        /// Empty hook for subclasses, called just before the window is parked off-screen.
        /// </summary>
        public virtual void SleepDesktop()
        {

        }



        /// <summary>
        /// Closes the hosting window found through ParentWindowGuid. If no window is found, it logs
        /// a critical entry and closes nothing.
        /// </summary>
        public void CloseForm()
        {
            GfxWPFWindow window = GfxWPFWindowList.FindWindow(this.ParentWindowGuid);
            // IsUserClose is cleared so the dialog module can tell this programmatic close from
            // one the user started.
            if (window != null && window.Module is GfxWPFDialogModule)
            {
                ((GfxWPFDialogModule)window.Module).IsUserClose = false;
            }

            //window can be null in the case of the desktop
            if (window != null)
            {
                // Dispatcher.Invoke runs Close on the window's own thread and waits for it, so
                // CloseForm can be called from another thread.
                window.Dispatcher.Invoke(new IPDelegate.DelegateDo(window.Close));
            }
            else
            {
                InfraStaticPublic.Instance.Log.AddCritical("GfxWPFDialogModuleController", "Could not find guid " + this.ParentWindowGuid);
            }
        }

        #region IGfxWPFModuleControllerInternal Members

        /// <summary>
        /// Called by the window after it has resized. This and the constructor are the only places
        /// m_Size is written.
        /// </summary>
        public void RaiseSizeChanged(Size _newSize)
        {
            try
            {
                m_Size = _newSize;
                m_SizeChanged.RaiseEvent(this, m_Size);
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// Stores the normal size without raising any event.
        /// </summary>
        public void NormalSizeChanged(Size _newSize)
        {
            try
            {
                m_NormalSize = _newSize;
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// Stores the mode and notifies, so a later setter call with the same value raises no
        /// request.
        /// </summary>
        public void RaiseSizeToContentChanged(SizeToContent _newSizeToContent)
        {
            try
            {
                m_SizeToContent = _newSizeToContent;
                m_SizeToContentChanged.RaiseEvent(this, _newSizeToContent);
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// Announced through PropertyChanged rather than an IPEvent, so bindings on WindowTitle
        /// refresh.
        /// </summary>
        public void RaiseTitleChanged(string _NewTitle)
        {
            try
            {
                m_WindowTitle = _NewTitle;
                OnPropertyChanged("WindowTitle");
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        public void RaiseIconChanged(BitmapImage _NewIcon)
        {
            try
            {
                m_WindowIcon = _NewIcon;
                OnPropertyChanged("WindowIcon");
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// Completes the round trip started by the WindowState setter. Until this runs, the getter
        /// returns the previous state.
        /// </summary>
        public void RaiseWindowStateChanged(WindowState _newWindowState)
        {
            try
            {
                m_WindowState = _newWindowState;
                m_WindowStateChanged.RaiseEvent(this, m_WindowState);
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// The window's position report. It stores the point, mirrors it into a view model that is
        /// itself a GfxWPFModuleController, and calls the view model's WindowLoaded on every move.
        /// Listeners are told last.
        /// </summary>
        public void RaiseLocationChanged(Point _newLocation)
        {
            try
            {
                m_Location = _newLocation;

                if (m_UserControlDataContext is GfxWPFModuleController)
                    ((GfxWPFModuleController)m_UserControlDataContext).Location = m_Location;
                // The data context is null after Dispose, so it is only called when still held.
                if (m_UserControlDataContext != null)
                    m_UserControlDataContext.WindowLoaded();

                m_LocationChanged.RaiseEvent(this, m_Location);
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }
        /// <summary>
        /// Stores the normal position without raising any event, unlike RaiseLocationChanged.
        /// </summary>
        public void NormalLocationChanged(Point _newLocation)
        {
            try
            {
                m_NormalLocation = _newLocation;
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// Notifies eClosed listeners. Exceptions from their handlers are logged and swallowed.
        /// </summary>
        public void RaiseClose()
        {
            try
            {
                m_Closed.RaiseEvent(this, true);
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }

        /// <summary>
        /// Returns false in every case, so this controller never vetoes a window close.
        /// </summary>
        public bool CancelClose()
        {
            return false;
        }

        #endregion //IGfxWPFModuleControllerInternal

        /// <summary>
        /// The base handling runs first, then the view model is told that the window has loaded, if
        /// the view model is still held.
        /// </summary>
        public override void WindowLoaded()
        {
            try
            {
                base.WindowLoaded();
                if (this.m_UserControlDataContext != null)
                {
                    this.m_UserControlDataContext.WindowLoaded();
                }
            }
            catch (Exception eX)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModuleController", eX);
            }
        }
    }
    
    /// <summary>
    /// Holds one GfxWPFModule in a static property that any code can read or replace. It starts as
    /// null until something assigns it.
    /// </summary>
    public sealed class GfxWPFMainModule
    {
        public static GfxWPFModule MainModule {get;set; }
    }
}
