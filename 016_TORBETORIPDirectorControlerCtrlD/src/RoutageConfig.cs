/*
 * Presents an ILogicRoutageConfig to the controller layer as scalar properties that raise
 * OnPropertyChanged, plus two observable connection collections. The constructor creates both
 * collections once, and they are only refilled afterwards, never replaced. From clones the logic
 * object into SourceRoutageConfig, loads the collections from it and then the scalars, converting
 * the status enum. To creates the logic object through LogicFactory if absent, writes the
 * collections (as lists) and then the scalars back into it, and returns it. SetInternal copies
 * from another controller object, collections last, and every method logs and swallows exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class RoutageConfig : DataBase<ICtrlRoutageConfigInternal, ILogicRoutageConfig>, ICtrlRoutageConfigInternal
    {
        #region Properties

        /// <summary>
        /// Created once in the constructor and never reassigned; From and SetInternal refill it in
        /// place, so any holder of the AvailableConnections reference keeps seeing the same
        /// instance.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlConnection, ICtrlConnectionInternal, ILogicConnection> m_AvailableConnections;
        /// <summary>
        /// Only the public collection interface is exposed; the internal one stored in the field is
        /// what offers Set, From and To.
        /// </summary>
        public ICtrlObservableCollection<ICtrlConnection> AvailableConnections
        {
            get
            {
                return m_AvailableConnections;
            }
        }

        /// <summary>
        /// Like m_AvailableConnections, this is created in the constructor and only refilled
        /// afterwards, never replaced.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlConnection, ICtrlConnectionInternal, ILogicConnection> m_Connections;
        public ICtrlObservableCollection<ICtrlConnection> Connections
        {
            get
            {
                return m_Connections;
            }
        }

        private bool m_DisplayTrace;
        public bool DisplayTrace 
        { 
            get
            {
                return m_DisplayTrace;
            }
            set
            { 
                if(m_DisplayTrace != value)
                {
                    m_DisplayTrace = value;
                    OnPropertyChanged("DisplayTrace");
                }
            }
        }

        private bool m_IsAvhPresent;
        public bool IsAvhPresent
        {
            get
            {
                return m_IsAvhPresent;
            }
            set
            {
                if (m_IsAvhPresent != value)
                {
                    m_IsAvhPresent = value;
                    OnPropertyChanged("IsAvhPresent");
                }
            }
        }

        private bool m_IsInstalled;
        public bool IsInstalled
        {
            get
            {
                return m_IsInstalled;
            }
            set
            {
                if (m_IsInstalled != value)
                {
                    m_IsInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }

        /// <summary>
        /// Stored and handed out as the same array reference, not as a copy.
        /// </summary>
        private byte[] m_MatricePhysicalToLogical;
        public byte[] MatricePhysicalToLogical
        {
            get
            {
                return m_MatricePhysicalToLogical;
            }
            set
            {
                // Arrays compare by reference here: assigning a different array with equal
                // contents raises a notification, while editing the current array's elements does
                // not.
                if (m_MatricePhysicalToLogical != value)
                {
                    m_MatricePhysicalToLogical = value;
                    OnPropertyChanged("MatricePhysicalToLogical");
                }
            }
        }

        /// <summary>
        /// Unsigned 16-bit, so values run from 0 to 65535.
        /// </summary>
        private ushort m_NumUser;
        public ushort NumUser
        {
            get
            {
                return m_NumUser;
            }
            set
            {
                if (m_NumUser != value)
                {
                    m_NumUser = value;
                    OnPropertyChanged("NumUser");
                }
            }
        }

        private int m_PcLink;
        public int PcLink
        {
            get
            {
                return m_PcLink;
            }
            set
            {
                if (m_PcLink != value)
                {
                    m_PcLink = value;
                    OnPropertyChanged("PcLink");
                }
            }
        }

        private int m_PcLinkUp;
        public int PcLinkUp
        {
            get
            {
                return m_PcLinkUp;
            }
            set
            {
                if (m_PcLinkUp != value)
                {
                    m_PcLinkUp = value;
                    OnPropertyChanged("PcLinkUp");
                }
            }
        }

        private string m_SharedConfigFile;
        public string SharedConfigFile
        {
            get
            {
                return m_SharedConfigFile;
            }
            set
            {
                if (m_SharedConfigFile != value)
                {
                    m_SharedConfigFile = value;
                    OnPropertyChanged("SharedConfigFile");
                }
            }
        }

        private CtrlEnumStatus m_Status;
        public CtrlEnumStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        private string m_Version;
        public string Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        private string m_WorkGroup;
        public string WorkGroup
        {
            get
            {
                return m_WorkGroup;
            }
            set
            {
                if (m_WorkGroup != value)
                {
                    m_WorkGroup = value;
                    OnPropertyChanged("WorkGroup");
                }
            }
        }

        private string m_WorkstationDescription;
        public string WorkstationDescription
        {
            get
            {
                return m_WorkstationDescription;
            }
            set
            {
                if (m_WorkstationDescription != value)
                {
                    m_WorkstationDescription = value;
                    OnPropertyChanged("WorkstationDescription");
                }
            }
        }

        private int m_XtLink;
        public int XtLink
        {
            get
            {
                return m_XtLink;
            }
            set
            {
                if (m_XtLink != value)
                {
                    m_XtLink = value;
                    OnPropertyChanged("XtLink");
                }
            }
        }

        private int m_XtLinkUp;
        public int XtLinkUp
        {
            get
            {
                return m_XtLinkUp;
            }
            set
            {
                if (m_XtLinkUp != value)
                {
                    m_XtLinkUp = value;
                    OnPropertyChanged("XtLinkUp");
                }
            }
        }
        /// <summary>
        /// Null until From or To runs; To creates it on demand, and Equals needs it to be set.
        /// </summary>
        public ILogicRoutageConfig SourceRoutageConfig { get; private set; }
        #endregion //properties

        #region constructor
        public RoutageConfig()
            : base()
        {
            // Both collections must exist before any From, SetInternal or To call, since those
            // methods call into them without a null check; each is tagged "RoutageConfig" at
            // creation.
            m_AvailableConnections = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlConnection, ICtrlConnectionInternal, ILogicConnection>("RoutageConfig");   
            m_Connections = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlConnection, ICtrlConnectionInternal, ILogicConnection>("RoutageConfig");   
        }
        #endregion //constructor
        #region ICtrlDataBaseInternal Members

        public override void SetInternal(ICtrlRoutageConfigInternal _obj)
        {
            try
            {
                XtLinkUp = _obj.XtLinkUp;
                XtLink = _obj.XtLink;
                WorkstationDescription = _obj.WorkstationDescription;
                WorkGroup = _obj.WorkGroup;
                Version = _obj.Version;
                Status = _obj.Status;
                SharedConfigFile = _obj.SharedConfigFile;
                PcLinkUp = _obj.PcLinkUp;
                PcLink = _obj.PcLink;
                NumUser = _obj.NumUser;
                MatricePhysicalToLogical = _obj.MatricePhysicalToLogical;
                IsInstalled = _obj.IsInstalled;
                IsAvhPresent = _obj.IsAvhPresent;
                DisplayTrace = _obj.DisplayTrace;
                // The collections are copied after the scalars, so a failure in Set leaves the
                // scalars already updated.
                m_AvailableConnections.Set(_obj.AvailableConnections);
                m_Connections.Set(_obj.Connections);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override void From(ILogicRoutageConfig _obj)
        {
            try
            {
                // The clone becomes the object that To later writes into and returns.
                SourceRoutageConfig = _obj.Clone();
                // The collections load first; if either throws, the catch skips all scalar
                // assignments and the properties keep their previous values.
                m_AvailableConnections.From(SourceRoutageConfig.AvailableConnections);
                m_Connections.From(SourceRoutageConfig.Connections);
                XtLinkUp = SourceRoutageConfig.XtLinkUp;
                XtLink = SourceRoutageConfig.XtLink;
                WorkstationDescription = SourceRoutageConfig.WorkstationDescription;
                WorkGroup = SourceRoutageConfig.WorkGroup;
                Version = SourceRoutageConfig.Version;
                // Status is the only scalar that needs enum translation; the matching
                // ConvertCtrlEnumStatus is used in To.
                Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(SourceRoutageConfig.Status);
                SharedConfigFile = SourceRoutageConfig.SharedConfigFile;
                PcLinkUp = SourceRoutageConfig.PcLinkUp;
                PcLink = SourceRoutageConfig.PcLink;
                NumUser = SourceRoutageConfig.NumUser;
                // The setter compares by reference, so a notification fires whenever the source
                // returns a different array instance.
                MatricePhysicalToLogical = SourceRoutageConfig.MatricePhysicalToLogical;
                IsInstalled = SourceRoutageConfig.IsInstalled;
                IsAvhPresent = SourceRoutageConfig.IsAvhPresent;
                DisplayTrace = SourceRoutageConfig.DisplayTrace;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override ILogicRoutageConfig To()
        {
            try
            {
                if (SourceRoutageConfig == null)
                {
                    SourceRoutageConfig = LogicFactory.Instance.CreateILogicRoutageConfig("CtrlData");
                }
                // The casts require the collections' To to return a List<ILogicConnection>; any
                // other type throws InvalidCastException, the catch skips every later assignment,
                // and the partly updated object is still returned.
                SourceRoutageConfig.AvailableConnections = (List<ILogicConnection>)m_AvailableConnections.To();
                SourceRoutageConfig.Connections = (List<ILogicConnection>)m_Connections.To();
                SourceRoutageConfig.XtLinkUp = XtLinkUp;
                SourceRoutageConfig.XtLink = XtLink;
                SourceRoutageConfig.WorkstationDescription = WorkstationDescription;
                SourceRoutageConfig.WorkGroup = WorkGroup;
                SourceRoutageConfig.Version = Version;
                // Converts back to the logic enum, the reverse of the ConvertLogicEnumStatus call
                // in From.
                SourceRoutageConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(Status);
                SourceRoutageConfig.SharedConfigFile = SharedConfigFile;
                SourceRoutageConfig.PcLinkUp = PcLinkUp;
                SourceRoutageConfig.PcLink = PcLink;
                SourceRoutageConfig.NumUser = NumUser;
                SourceRoutageConfig.MatricePhysicalToLogical = MatricePhysicalToLogical;
                SourceRoutageConfig.IsAvhPresent = IsAvhPresent;
                SourceRoutageConfig.DisplayTrace = DisplayTrace;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }  
            // The same stored instance is returned each time; it is null only if the factory call
            // threw.
            return SourceRoutageConfig;
        }
        #endregion //ICtrlDataBaseInternal Members

        #region IEquatable<ILogicRoutageConfig> Members
        /// <summary>
        /// /!\ do not call directly, use Equal(object) from CtrlFactory.ItemEquals
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ILogicRoutageConfig other)
        {
            try
            {
                // Compares against the stored logic object; before From or To that object is null,
                // so the exception is logged and false is returned.
                return (SourceRoutageConfig.Equals((object)other));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
                return false;
            }
        }
        #endregion

    }
}
