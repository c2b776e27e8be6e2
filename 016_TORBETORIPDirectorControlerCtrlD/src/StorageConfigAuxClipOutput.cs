using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// View model pairing a storage with its aux clip output configuration and a flag for whether
    /// that configuration can run yet.
    /// </summary>
    internal class StorageConfigAuxClipOutput
        : GfxViewModelBase,
        ICtrlStorageConfigAuxClipOutput
    {
        #region Properties

        /// <summary>
        /// Gets the num user.
        /// </summary>
        /// <value>The num user.</value>
        public byte NumUser
        {
            get
            {
                // Throws NullReferenceException while Storage is null.
                return this.Storage.NumUser;
            }
        }

        /// <summary>
        /// Gets or sets the storage.
        /// </summary>
        /// <value>The storage.</value>
        public ICtrlStorage Storage
        {
            get
            {
                return m_Storage;
            }
            set
            {
                // The change event is raised only for a different reference. Setting the same
                // value again raises nothing.
                if( m_Storage != value )
                {
                    m_Storage = value;
                    OnPropertyChanged( "Storage" );
                }
            }
        }
        /// <summary>
        /// Never read or written. The property uses m_ConfigAvailable below.
        /// </summary>
        private bool m_ConfigAvailble;
        private ICtrlStorage m_Storage;

        /// <summary>
        /// Gets or sets the config.
        /// </summary>
        /// <value>The config.</value>
        public CtrlConfigAuxClipOutput Config
        {
            get
            {
                return m_Config;
            }
            set
            {
                if( m_Config != value )
                {
                    m_Config = value;
                    OnPropertyChanged( "Config" );
                }
            }
        }
        private CtrlConfigAuxClipOutput m_Config;

        /// <summary>
        /// Gets or sets a value indicating whether [config available].
        /// </summary>
        /// <value><c>true</c> if [config available]; otherwise, <c>false</c>.</value>
        public bool ConfigAvailable
        {
            get
            {
                return m_ConfigAvailable;
            }
            set
            {
                if( m_ConfigAvailable != value )
                {
                    m_ConfigAvailable = value;
                    OnPropertyChanged( "ConfigAvailable" );
                }
            }
        }
        private bool m_ConfigAvailable;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageConfigAuxClipOutput"/> class.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <param name="config">The config.</param>
        public StorageConfigAuxClipOutput( ICtrlStorage storage, CtrlConfigAuxClipOutput config )
        {
            m_Storage = storage;
            m_Config = config;
            // Fields are assigned directly, so building the object raises no property-change
            // events.
            m_ConfigAvailable = false; // the storage is not ready to run CtrlConfigAuxClipOutput
        }
        #endregion Constructor

        /// <summary>
        /// Empty override. The base class cleanup is not called.
        /// </summary>
        protected override void Dispose( bool _explicit )
        {
        }
    }
}
