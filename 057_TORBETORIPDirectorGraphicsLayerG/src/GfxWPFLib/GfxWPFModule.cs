using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Content of a GfxWPFWindow. The window takes its Guid from ParentWindowGuid and gives it
    /// back through SetParentWindowGuid when the module is placed in it.
    /// </summary>
    public interface IGfxWPFModule : IDisposable
    {
        Guid ParentWindowGuid { get; }
        IGfxWPFModuleController Controller { get; }
        SizeToContent SizeToContent { get; set; }
        WindowStartupLocation WindowStartupLocation { get; set; }
        void WakeUp();
        void Sleep();
    }

    public class GfxWPFModule : UserControl, IGfxWPFModule
    {
        private Guid m_ParentWindowGuid = Guid.NewGuid();
        private string m_Title = string.Empty;
        private SizeToContent m_SizeToContent = SizeToContent.Manual;

        /// <summary>
        /// Raised when Title or SizeToContent change, so the hosting window follows them.
        /// </summary>
        internal event EventHandler eWindowPropertiesChanged;

        /// <summary>
        /// A new module has its own Guid until a window adopts it.
        /// </summary>
        public Guid ParentWindowGuid
        {
            get { return m_ParentWindowGuid; }
        }

        public IGfxWPFModuleController Controller { get; set; }

        public string Title
        {
            get { return m_Title; }
            set
            {
                m_Title = value;
                RaiseWindowPropertiesChanged();
            }
        }

        public SizeToContent SizeToContent
        {
            get { return m_SizeToContent; }
            set
            {
                m_SizeToContent = value;
                RaiseWindowPropertiesChanged();
            }
        }

        public WindowStartupLocation WindowStartupLocation { get; set; }

        public GfxWPFModule()
        {
            WindowStartupLocation = WindowStartupLocation.Manual;
        }

        /// <summary>
        /// Called by the window that hosts this module.
        /// </summary>
        internal void AttachToWindow(Guid _windowGuid)
        {
            SetParentWindowGuid(_windowGuid);
        }

        protected virtual void SetParentWindowGuid(Guid _guid)
        {
            m_ParentWindowGuid = _guid;
        }

        private void RaiseWindowPropertiesChanged()
        {
            EventHandler l_handler = eWindowPropertiesChanged;
            if (l_handler != null)
            {
                l_handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The window is shown again (taken back from the pool).
        /// </summary>
        public virtual void WakeUp()
        {
        }

        /// <summary>
        /// The window is hidden in the pool instead of being closed.
        /// </summary>
        public virtual void Sleep()
        {
        }

        /// <summary>
        /// Called by the window once it has closed, before the module is disposed.
        /// </summary>
        public virtual void Closed(EventArgs _e)
        {
        }

        #region IDisposable

        public void Dispose()
        {
            try
            {
                Dispose(true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFModule", e);
            }
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool _explicit)
        {
        }

        #endregion IDisposable
    }
}
