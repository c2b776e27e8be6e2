using System;
using System.ComponentModel;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib
{
    /// <summary>
    /// Base of every bindable object: property change notification and the dispose pattern.
    /// </summary>
    public interface IGfxViewModelBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// The answer of a dialog view model; setting it notifies the hosting dialog.
        /// </summary>
        Infrastructure.InfraLibrary.ReturnCode DialogResult { get; set; }
    }

    /// <summary>
    /// A view model with its own identity; a dialog window takes this Guid as its window Guid.
    /// </summary>
    public interface IGfxViewModelSL : IGfxViewModelBase
    {
        Guid Guid { get; }
        void WindowLoaded();
    }

    /// <summary>
    /// A view model that knows the window it is shown in.
    /// </summary>
    public interface IGfxViewModelSF : IGfxViewModelSL
    {
        Guid ParentWindowGuid { get; set; }
    }

    public interface IGfxViewModelView : IGfxViewModelSF
    {
    }

    public abstract class GfxViewModelBase : IGfxViewModelBase
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private Infrastructure.InfraLibrary.ReturnCode m_DialogResult;

        public Infrastructure.InfraLibrary.ReturnCode DialogResult
        {
            get { return m_DialogResult; }
            set
            {
                m_DialogResult = value;
                OnPropertyChanged("DialogResult");
            }
        }

        protected void OnPropertyChanged(string _propertyName)
        {
            PropertyChangedEventHandler l_handler = PropertyChanged;
            if (l_handler != null)
            {
                l_handler(this, new PropertyChangedEventArgs(_propertyName));
            }
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases what the derived class owns. _explicit is false when called from the finalizer.
        /// </summary>
        protected abstract void Dispose(bool _explicit);

        ~GfxViewModelBase()
        {
            Dispose(false);
        }

        #endregion IDisposable
    }

    public abstract class GfxViewModelSL : GfxViewModelBase, IGfxViewModelSL
    {
        private readonly Guid m_Guid = Guid.NewGuid();

        public Guid Guid
        {
            get { return m_Guid; }
        }

        /// <summary>
        /// Called once the hosting window has been loaded and placed.
        /// </summary>
        public virtual void WindowLoaded()
        {
        }
    }

    public abstract class GfxViewModelSF : GfxViewModelSL, IGfxViewModelSF
    {
        protected GfxViewModelSF(Guid _ParentWindowGuid)
        {
            ParentWindowGuid = _ParentWindowGuid;
        }

        public Guid ParentWindowGuid { get; set; }
    }

    public abstract class GfxViewModelView : GfxViewModelSF, IGfxViewModelView
    {
        protected GfxViewModelView(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
        {
        }
    }
}
