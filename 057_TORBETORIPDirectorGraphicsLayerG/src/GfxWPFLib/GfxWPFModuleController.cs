/*
 * Defines the contract between a module's controller and the window that hosts it, plus a base
 * controller that implements it. Window properties (size, location, size-to-content, title, state)
 * follow a request and report loop. A setter only raises the matching eRequestChange* event when
 * the value differs from the stored one. The stored value and PropertyChanged change only when the
 * window calls back through the Raise*Changed methods of IGfxWPFModuleControllerInternal, so
 * bindings see what the window actually applied. Closing is reported through RaiseClose and
 * eClosed, and CancelClose lets a derived controller keep the window open.
 */
using System;
using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Controller of a module: asks its window for changes through the eRequest* events and learns
    /// the real values back through IGfxWPFModuleControllerInternal.
    /// </summary>
    public interface IGfxWPFModuleController : IGfxViewModelView
    {
        /// <summary>
        /// Reads the last value the window reported, not the last one requested.
        /// </summary>
        Size Size { get; set; }
        Point Location { get; set; }
        SizeToContent SizeToContent { get; set; }
        string WindowTitle { get; set; }
        WindowState WindowState { get; set; }

        /// <summary>
        /// Called once by the window when the module is placed in it.
        /// </summary>
        void Init();

        /// <summary>
        /// Brings the window hosting the module to the front.
        /// </summary>
        void Focus();

        /// <summary>
        /// The desktop (layout) the module was opened on; Guid.Empty when none was named.
        /// </summary>
        void SetDesktopGuid(Guid _desktopGuid);

        /// <summary>
        /// Handlers receive the controller and the requested value, and are expected to apply it to
        /// the window.
        /// </summary>
        event IPEvent<IGfxWPFModuleController, Point>.IPEventEventHandler eRequestChangeLocation;
        event IPEvent<IGfxWPFModuleController, Size>.IPEventEventHandler eRequestChangeSize;
        event IPEvent<IGfxWPFModuleController, SizeToContent>.IPEventEventHandler eRequestChangeSizeToContent;
        event IPEvent<IGfxWPFModuleController, string>.IPEventEventHandler eRequestChangeWindowTitle;
        event IPEvent<IGfxWPFModuleController, WindowState>.IPEventEventHandler eRequestChangeWindowState;
        /// <summary>
        /// Raised with true by RaiseClose when the window reports that it closed.
        /// </summary>
        event IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler eClosed;
    }

    /// <summary>
    /// What the hosting window reports to the controller.
    /// </summary>
    public interface IGfxWPFModuleControllerInternal : IGfxWPFModuleController
    {
        /// <summary>
        /// These calls are the only writers of the stored window values.
        /// </summary>
        void RaiseSizeChanged(Size _newSize);
        void RaiseLocationChanged(Point _newLocation);
        void RaiseSizeToContentChanged(SizeToContent _newSizeToContent);
        void RaiseTitleChanged(string _NewTitle);
        void RaiseWindowStateChanged(WindowState _newWindowState);
        void RaiseClose();

        /// <summary>
        /// True keeps the window open.
        /// </summary>
        bool CancelClose();
    }

    /// <summary>
    /// Base of the controllers of main modules (GfxWPFModule shown in a GfxWPFWindow).
    /// </summary>
    public abstract class GfxWPFModuleController : GfxViewModelView, IGfxWPFModuleControllerInternal
    {
        /// <summary>
        /// Size.Empty differs from any real size, so the first size request is never skipped.
        /// </summary>
        private Size m_Size = Size.Empty;
        /// <summary>
        /// Location, SizeToContent, title and state start at their defaults; for example, setting
        /// Location to (0,0) before any report raises no request.
        /// </summary>
        private Point m_Location;
        private SizeToContent m_SizeToContent;
        private string m_WindowTitle;
        private WindowState m_WindowState;

        private IPEvent<IGfxWPFModuleController, Point> m_RequestChangeLocation = new IPEvent<IGfxWPFModuleController, Point>(false);
        private IPEvent<IGfxWPFModuleController, Size> m_RequestChangeSize = new IPEvent<IGfxWPFModuleController, Size>(false);
        private IPEvent<IGfxWPFModuleController, SizeToContent> m_RequestChangeSizeToContent = new IPEvent<IGfxWPFModuleController, SizeToContent>(false);
        private IPEvent<IGfxWPFModuleController, string> m_RequestChangeWindowTitle = new IPEvent<IGfxWPFModuleController, string>(false);
        private IPEvent<IGfxWPFModuleController, WindowState> m_RequestChangeWindowState = new IPEvent<IGfxWPFModuleController, WindowState>(false);
        private IPEvent<IGfxWPFModuleController, bool> m_Closed = new IPEvent<IGfxWPFModuleController, bool>(false);

        /// <summary>
        /// Guid.Empty until SetDesktopGuid is called.
        /// </summary>
        public Guid DesktopGuid { get; private set; }

        public void SetDesktopGuid(Guid _desktopGuid)
        {
            DesktopGuid = _desktopGuid;
        }

        public void Focus()
        {
            // The hosting window is looked up by ParentWindowGuid; when none is found, nothing
            // happens.
            GfxWPFWindow l_window = GfxWPFWindowList.FindWindow(ParentWindowGuid);
            if (l_window != null)
            {
                l_window.Activate();
            }
        }

        protected GfxWPFModuleController(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
        {
        }

        #region Events

        /// <summary>
        /// Subscriptions are kept in the private IPEvent objects, which the setters and RaiseClose
        /// fire.
        /// </summary>
        public event IPEvent<IGfxWPFModuleController, Point>.IPEventEventHandler eRequestChangeLocation
        {
            add { m_RequestChangeLocation.eEvent += value; }
            remove { m_RequestChangeLocation.eEvent -= value; }
        }
        public event IPEvent<IGfxWPFModuleController, Size>.IPEventEventHandler eRequestChangeSize
        {
            add { m_RequestChangeSize.eEvent += value; }
            remove { m_RequestChangeSize.eEvent -= value; }
        }
        public event IPEvent<IGfxWPFModuleController, SizeToContent>.IPEventEventHandler eRequestChangeSizeToContent
        {
            add { m_RequestChangeSizeToContent.eEvent += value; }
            remove { m_RequestChangeSizeToContent.eEvent -= value; }
        }
        public event IPEvent<IGfxWPFModuleController, string>.IPEventEventHandler eRequestChangeWindowTitle
        {
            add { m_RequestChangeWindowTitle.eEvent += value; }
            remove { m_RequestChangeWindowTitle.eEvent -= value; }
        }
        public event IPEvent<IGfxWPFModuleController, WindowState>.IPEventEventHandler eRequestChangeWindowState
        {
            add { m_RequestChangeWindowState.eEvent += value; }
            remove { m_RequestChangeWindowState.eEvent -= value; }
        }
        public event IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler eClosed
        {
            add { m_Closed.eEvent += value; }
            remove { m_Closed.eEvent -= value; }
        }

        #endregion Events

        #region IGfxWPFModuleController Members

        // Each setter only asks the window; the stored value changes when the window reports back.
        public Size Size
        {
            get { return m_Size; }
            set
            {
                // Example: after the window reported 800x600, setting 800x600 raises nothing;
                // setting 1024x768 raises eRequestChangeSize, yet Size still reads 800x600 until
                // RaiseSizeChanged.
                if (m_Size != value)
                {
                    m_RequestChangeSize.RaiseEvent(this, value);
                }
            }
        }

        public Point Location
        {
            get { return m_Location; }
            set
            {
                if (m_Location != value)
                {
                    m_RequestChangeLocation.RaiseEvent(this, value);
                }
            }
        }

        public SizeToContent SizeToContent
        {
            get { return m_SizeToContent; }
            set
            {
                if (m_SizeToContent != value)
                {
                    m_RequestChangeSizeToContent.RaiseEvent(this, value);
                }
            }
        }

        public string WindowTitle
        {
            get { return m_WindowTitle; }
            set
            {
                // Strings compare by value, so an equal title raises no request.
                if (m_WindowTitle != value)
                {
                    m_RequestChangeWindowTitle.RaiseEvent(this, value);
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
        /// Empty by default; derived controllers put their setup here, run once the module is in
        /// its window.
        /// </summary>
        public virtual void Init()
        {
        }

        #endregion IGfxWPFModuleController Members

        #region IGfxWPFModuleControllerInternal Members

        /// <summary>
        /// Stores the reported value without comparing it, and always notifies bindings.
        /// </summary>
        public void RaiseSizeChanged(Size _newSize)
        {
            m_Size = _newSize;
            OnPropertyChanged("Size");
        }

        public void RaiseLocationChanged(Point _newLocation)
        {
            m_Location = _newLocation;
            OnPropertyChanged("Location");
        }

        public void RaiseSizeToContentChanged(SizeToContent _newSizeToContent)
        {
            m_SizeToContent = _newSizeToContent;
            OnPropertyChanged("SizeToContent");
        }

        public void RaiseTitleChanged(string _NewTitle)
        {
            m_WindowTitle = _NewTitle;
            OnPropertyChanged("WindowTitle");
        }

        public void RaiseWindowStateChanged(WindowState _newWindowState)
        {
            m_WindowState = _newWindowState;
            OnPropertyChanged("WindowState");
        }

        public void RaiseClose()
        {
            // An exception from an eClosed handler is logged and not passed back to the window.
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
        /// The default lets every close go ahead.
        /// </summary>
        public virtual bool CancelClose()
        {
            return false;
        }

        #endregion IGfxWPFModuleControllerInternal Members
    }
}
