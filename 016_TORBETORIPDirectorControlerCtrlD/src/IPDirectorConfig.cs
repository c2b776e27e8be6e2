/*
 * Keeps a controller-side, change-notifying copy of a director configuration made of scalar
 * settings and three observable lists. From clones an incoming logic object, stores the clone in
 * SourceIPDirectorConfig and copies its values into the properties and lists. To writes the
 * current values back onto that stored clone, or onto a new logic object from LogicFactory when
 * none is held, and returns it. SetInternal copies values from another controller-side instance
 * and does not touch the stored clone. Each property setter raises OnPropertyChanged only when the
 * new value differs, so a bulk copy notifies just for the fields that changed; the conversion
 * methods log and swallow exceptions, so a failure part way leaves earlier assignments in place.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using CtrlStaticInternal = TORBETOR.IPDirector.Controler.CtrlStaticInternal;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Infrastructure;
    using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
    using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
    using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
    using TORBETOR.IPDirector.Controler.CtrlData;

    /// <summary>
    /// Pairs the controller interface with the logic-side type through DataBase, whose SetInternal,
    /// From and To are overridden below to move data in both directions.
    /// </summary>
    internal class IPDirectorConfig : DataBase<ICtrlIPDirectorConfigInternal, ILogicIPDirectorConfig>, ICtrlIPDirectorConfigInternal
    {
        private string m_DatabaseVersion;
        /// <summary>
        /// The setter compares array references, not contents: assigning a new array with equal
        /// bytes still notifies, while changing bytes inside the current array and assigning it
        /// again does not.
        /// </summary>
        private byte[] m_MatricePhysicalToLogical;
        private bool m_AutoStartIPApi;
        private bool m_AutoStartIPDrive;
        private bool m_AutoStartCdm2Encoder;
        private bool m_AutoStartVtrEngine;
        private bool m_AutoStartIPScheduler;
        /// <summary>
        /// The three lists are created once in the constructor and never replaced; the getters
        /// expose them only through their public interface type, and data is loaded into them with
        /// Set or From rather than by assignment.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlVideoDisplayInformation, ICtrlVideoDisplayInformationInternal, ILogicVideoDisplayInformation> m_VideoDisplayDeviceList;
        private ICtrlObservableCollectionInternal<ICtrlChannelInformation, ICtrlChannelInformationInternal, ILogicChannelInformation> m_ChannelInformationList;
        private ICtrlObservableCollectionInternal<ICtrlRemoteConfig, ICtrlRemoteConfigInternal, ILogicRemoteConfig> m_RemoteConfigList;
        private CtrlEnumStatus m_Status;
        private string m_Version;
        private bool m_IsInstalled;

        public bool IsInstalled
        {
            get { return m_IsInstalled; }
            set
            {
                //Log not set property if equal
                if (m_IsInstalled != value)
                {
                    m_IsInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }

        public string Version
        {
            get { return m_Version; }
            set
            {
                //Log not set property if equal
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        public CtrlEnumStatus Status
        {
            get { return m_Status; }
            set
            {
                //Log not set property if equal
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        public ICtrlObservableCollection<ICtrlVideoDisplayInformation> VideoDisplayDeviceList
        {
            get { return m_VideoDisplayDeviceList; }
        }

        public ICtrlObservableCollection<ICtrlChannelInformation> ChannelInformationList
        {
            get { return m_ChannelInformationList; }
        }

        public ICtrlObservableCollection<ICtrlRemoteConfig> RemoteConfigList
        {
            get { return m_RemoteConfigList; }
        }

        public bool AutoStartIPScheduler
        {
            get { return m_AutoStartIPScheduler; }
            set
            {
                //Log not set property if equal
                if (m_AutoStartIPScheduler != value)
                {
                    m_AutoStartIPScheduler = value;
                    OnPropertyChanged("AutoStartIPScheduler");
                }
            }
        }

        public bool AutoStartVtrEngine
        {
            get { return m_AutoStartVtrEngine; }
            set
            {
                //Log not set property if equal
                if (m_AutoStartVtrEngine != value)
                {
                    m_AutoStartVtrEngine = value;
                    OnPropertyChanged("AutoStartVtrEngine");
                }
            }
        }

        public bool AutoStartCdm2Encoder
        {
            get { return m_AutoStartCdm2Encoder; }
            set
            {
                //Log not set property if equal
                if (m_AutoStartCdm2Encoder != value)
                {
                    m_AutoStartCdm2Encoder = value;
                    OnPropertyChanged("AutoStartCdm2Encoder");
                }
            }
        }

        public bool AutoStartIPDrive
        {
            get { return m_AutoStartIPDrive; }
            set
            {
                //Log not set property if equal
                if (m_AutoStartIPDrive != value)
                {
                    m_AutoStartIPDrive = value;
                    OnPropertyChanged("AutoStartIPDrive");
                }
            }
        }

        public bool AutoStartIPApi
        {
            get { return m_AutoStartIPApi; }
            set
            {
                //Log not set property if equal
                if (m_AutoStartIPApi != value)
                {
                    m_AutoStartIPApi = value;
                    OnPropertyChanged("AutoStartIPApi");
                }
            }
        }

        public byte[] MatricePhysicalToLogical
        {
            get { return m_MatricePhysicalToLogical; }
            set
            {
                //Log not set property if equal
                if (m_MatricePhysicalToLogical != value)
                {
                    m_MatricePhysicalToLogical = value;
                    OnPropertyChanged("MatricePhysicalToLogical");
                }
            }
        }

        public string DatabaseVersion
        {
            get { return m_DatabaseVersion; }
            set
            {
                //Log not set property if equal
                if (m_DatabaseVersion != value)
                {
                    m_DatabaseVersion = value;
                    OnPropertyChanged("DatabaseVersion");
                }
            }
        }

        /// <summary>
        /// Holds the clone made by From, or the object made by To; To writes into this same
        /// instance and Equals compares against it, so it reflects property edits only after To has
        /// been called.
        /// </summary>
        public ILogicIPDirectorConfig SourceIPDirectorConfig { get; private set; }

        /// <summary>
        /// The lists are built eagerly so that SetInternal, From and To can call into them without
        /// null checks.
        /// </summary>
        public IPDirectorConfig()
        {
            m_RemoteConfigList = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlRemoteConfig, ICtrlRemoteConfigInternal, ILogicRemoteConfig>("IPDirectorConfig");
            m_VideoDisplayDeviceList = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlVideoDisplayInformation, ICtrlVideoDisplayInformationInternal, ILogicVideoDisplayInformation>("IPDirectorConfig");
            m_ChannelInformationList = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlChannelInformation, ICtrlChannelInformationInternal, ILogicChannelInformation>("IPDirectorConfig");
        }

        /// <summary>
        /// Copies another controller-side instance field by field; the lists go first, then the
        /// scalars through their setters so each changed value raises its own notification.
        /// SourceIPDirectorConfig is not copied, so a later To on this instance still writes into
        /// its own stored object or a new one.
        /// </summary>
        public override void SetInternal(ICtrlIPDirectorConfigInternal _obj)
        {
            try
            {
                m_RemoteConfigList.Set(_obj.RemoteConfigList);
                m_VideoDisplayDeviceList.Set(_obj.VideoDisplayDeviceList);
                m_ChannelInformationList.Set(_obj.ChannelInformationList);
                DatabaseVersion = _obj.DatabaseVersion;
                MatricePhysicalToLogical = _obj.MatricePhysicalToLogical;
                AutoStartIPApi = _obj.AutoStartIPApi;
                AutoStartIPDrive = _obj.AutoStartIPDrive;
                AutoStartCdm2Encoder = _obj.AutoStartCdm2Encoder;
                AutoStartVtrEngine = _obj.AutoStartVtrEngine;
                AutoStartIPScheduler = _obj.AutoStartIPScheduler;
                Status = _obj.Status;
                Version = _obj.Version;
                IsInstalled = _obj.IsInstalled;         
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        public override void From(ILogicIPDirectorConfig _obj)       
        {
            try
            {
                // Working on a clone means later calls to To modify this private copy instead of
                // the caller's object. A null argument throws here, is logged, and leaves every
                // property unchanged.
                SourceIPDirectorConfig = _obj.Clone();
                m_RemoteConfigList.From(SourceIPDirectorConfig.RemoteConfigList);
                // The logic type names its lists differently (aVideoDisplayDevice,
                // aChannelInformation) from the controller properties they feed.
                m_VideoDisplayDeviceList.From(SourceIPDirectorConfig.aVideoDisplayDevice);
                m_ChannelInformationList.From(SourceIPDirectorConfig.aChannelInformation);
                DatabaseVersion = SourceIPDirectorConfig.DatabaseVersion;
                MatricePhysicalToLogical = SourceIPDirectorConfig.MatricePhysicalToLogical;
                AutoStartIPApi = SourceIPDirectorConfig.AutoStartIPApi;
                AutoStartIPDrive = SourceIPDirectorConfig.AutoStartIPDrive;
                AutoStartCdm2Encoder = SourceIPDirectorConfig.AutoStartCdm2Encoder;
                AutoStartVtrEngine = SourceIPDirectorConfig.AutoStartVtrEngine;
                AutoStartIPScheduler = SourceIPDirectorConfig.AutoStartIPScheduler;
                // Status uses a different enum on each side, so it goes through the shared
                // converter here and through the reverse converter in To.
                Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(SourceIPDirectorConfig.Status);
                Version = SourceIPDirectorConfig.Version;
                IsInstalled = SourceIPDirectorConfig.IsInstalled;              
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        public override ILogicIPDirectorConfig To()        
        {
            try
            {
                // When From never ran, or failed before storing its clone, a fresh logic object is
                // created so the assignments below always have a target.
                if (SourceIPDirectorConfig == null)
                {
                    SourceIPDirectorConfig = LogicFactory.Instance.CreateILogicIPDirectorConfig("CtrlData");
                }
                // Each list's To result is cast to List; if a cast fails, the exception is logged
                // and the fields after it keep their previous values on the returned object.
                SourceIPDirectorConfig.RemoteConfigList = (List<ILogicRemoteConfig>)m_RemoteConfigList.To();
                SourceIPDirectorConfig.aVideoDisplayDevice = (List<ILogicVideoDisplayInformation>)m_VideoDisplayDeviceList.To();
                SourceIPDirectorConfig.aChannelInformation = (List<ILogicChannelInformation>)m_ChannelInformationList.To();
                SourceIPDirectorConfig.DatabaseVersion = DatabaseVersion;
                SourceIPDirectorConfig.MatricePhysicalToLogical = MatricePhysicalToLogical;
                SourceIPDirectorConfig.AutoStartIPApi = AutoStartIPApi;
                SourceIPDirectorConfig.AutoStartIPDrive = AutoStartIPDrive;
                SourceIPDirectorConfig.AutoStartCdm2Encoder = AutoStartCdm2Encoder ;
                SourceIPDirectorConfig.AutoStartVtrEngine = AutoStartVtrEngine;
                SourceIPDirectorConfig.AutoStartIPScheduler = AutoStartIPScheduler;
                SourceIPDirectorConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(Status);
                SourceIPDirectorConfig.Version = Version;
               
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            // The return sits outside the try, so the caller gets the stored object even after a
            // logged exception, possibly only partly updated, or null if creating it failed.
            return SourceIPDirectorConfig;
        }

        /// <summary>
        /// Delegates to object equality on the stored logic object; when none is held, the
        /// resulting NullReferenceException is caught, logged and reported as false.
        /// </summary>
        public bool Equals(ILogicIPDirectorConfig other)
        {
            try
            {
                return SourceIPDirectorConfig.Equals((object)other);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
                return false;
            }        
        }

    }

}
