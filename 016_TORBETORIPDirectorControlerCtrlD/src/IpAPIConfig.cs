/*
 * Keeps a controller-side, change-notifying copy of an API service configuration made only of
 * scalar settings. From clones an incoming logic object, stores the clone in SourceIpAPIConfig and
 * copies its values through the setters; To writes the current values back onto that clone, or
 * onto a new one from LogicFactory when none is held, and returns it. SetInternal copies from
 * another controller-side instance and leaves the stored clone alone. Setters raise
 * OnPropertyChanged only when the value differs, and the conversion methods log and swallow
 * exceptions.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
    using CtrlStaticInternal = TORBETOR.IPDirector.Controler.CtrlStaticInternal;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Infrastructure;
    using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
    using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
    using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class IpAPIConfig : DataBase<ICtrlIpAPIConfigInternal, ILogicIpAPIConfig>, ICtrlIpAPIConfigInternal
    {
        private string m_WorkstationDescription;
        private string m_WorkGroup;
        private string m_Version;
        private CtrlEnumStatus m_Status;
        /// <summary>
        /// Uses the remote protocol's enum directly, so unlike Status it needs no conversion
        /// between the controller and logic sides.
        /// </summary>
        private CIPRemoteConstants.IPWSState m_StartingMode;
        private bool m_IsInstalled;
        private bool m_ForceProxy;

        public bool ForceProxy
        {
            get { return m_ForceProxy; }
            set
            {
                //Log not set property if equal
                if (m_ForceProxy != value)
                {
                    m_ForceProxy = value;
                    OnPropertyChanged("ForceProxy");
                }
            }
        }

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

        public CIPRemoteConstants.IPWSState StartingMode
        {
            get { return m_StartingMode; }
            set
            {
                //Log not set property if equal
                if (m_StartingMode != value)
                {
                    m_StartingMode = value;
                    OnPropertyChanged("StartingMode");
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

        public string WorkGroup
        {
            get { return m_WorkGroup; }
            set
            {
                //Log not set property if equal
                if (m_WorkGroup != value)
                {
                    m_WorkGroup = value;
                    OnPropertyChanged("WorkGroup");
                }
            }
        }

        public string WorkstationDescription
        {
            get { return m_WorkstationDescription; }
            set
            {
                //Log not set property if equal
                if (m_WorkstationDescription != value)
                {
                    m_WorkstationDescription = value;
                    OnPropertyChanged("WorkstationDescription");
                }
            }
        }

        /// <summary>
        /// Target of To and the basis of Equals; set by From as a clone, or by To on first use.
        /// </summary>
        public ILogicIpAPIConfig SourceIpAPIConfig { get; private set; }

        /// <summary>
        /// There are no lists to create, so every field starts at its default until SetInternal or
        /// From runs.
        /// </summary>
        public IpAPIConfig()
        {
        }

        /// <summary>
        /// Copies straight from another controller-side instance; Status is already the controller
        /// enum here, so no conversion is needed.
        /// </summary>
        public override void SetInternal(ICtrlIpAPIConfigInternal _obj)
        {
            try
            {
                WorkstationDescription = _obj.WorkstationDescription;
                WorkGroup = _obj.WorkGroup;
                Version = _obj.Version;
                Status = _obj.Status;
                StartingMode = _obj.StartingMode;
                IsInstalled = _obj.IsInstalled;
                ForceProxy = _obj.ForceProxy;            
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        public override void From(ILogicIpAPIConfig _obj)
        {
            try
            {
                // The clone keeps later To calls from modifying the caller's object; a null
                // argument throws here, is logged, and leaves all properties unchanged.
                SourceIpAPIConfig = _obj.Clone();
                WorkstationDescription = SourceIpAPIConfig.WorkstationDescription;
                WorkGroup = SourceIpAPIConfig.WorkGroup;
                Version = SourceIpAPIConfig.Version ;
                // Status is converted from the logic enum here, and To applies the reverse
                // conversion.
                Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(SourceIpAPIConfig.Status);
                StartingMode = SourceIpAPIConfig.StartingMode;
                IsInstalled = SourceIpAPIConfig.IsInstalled;
                ForceProxy = SourceIpAPIConfig.ForceProxy;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        public override ILogicIpAPIConfig To()
        {
            try
            {
                // Creates a target when From has not stored one, so the assignments below have an
                // object to write into.
                if (SourceIpAPIConfig == null)
                {
                    SourceIpAPIConfig = LogicFactory.Instance.CreateILogicIpAPIConfig("CtrlData");
                }
             
                SourceIpAPIConfig.WorkstationDescription = WorkstationDescription;
                SourceIpAPIConfig.WorkGroup = WorkGroup;
                SourceIpAPIConfig.Version = Version;
                SourceIpAPIConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(Status);
                SourceIpAPIConfig.StartingMode = StartingMode;
                SourceIpAPIConfig.ForceProxy = ForceProxy;       
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            // Returned outside the try, so callers may get a partly updated object after a logged
            // exception, or null if creating it failed.
            return SourceIpAPIConfig;
        }

        public bool Equals(ILogicIpAPIConfig other)
        {
            try
            {
                // Compares the stored logic object rather than the current properties, so edits
                // show only after To has run; with nothing stored the exception is logged and
                // false is returned.
                return SourceIpAPIConfig.Equals((object)other);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
                return false;
            }
        }

    }

}
