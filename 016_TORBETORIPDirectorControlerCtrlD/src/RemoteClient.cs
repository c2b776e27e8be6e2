/*
 * Mirrors a logic-layer remote client machine as a controller-side object holding status flags,
 * version strings and nested configuration objects. Each settable property raises a change
 * notification only when the new value differs from the stored one. From pulls values in from an
 * ILogicRemoteClient and keeps that object as SourceRemoteClient. To writes a subset of values
 * back into that same object, creating one first if none exists, and returns it. SetInternal
 * copies from another controller object. The port helpers compare COM ports already used by VTR
 * and remote entries against a port list supplied by the factory, and ToolTipMessage is rebuilt
 * from current values on every read.
 */
using System;
using System.Linq;
using System.Net.Sockets;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Controller data object for one remote client machine, exchanged with the logic layer through
    /// From and To and comparable to a logic client through Equals.
    /// </summary>
    internal class RemoteClient : DataBase<ICtrlRemoteClientInternal, ILogicRemoteClient>, ICtrlRemoteClientInternal, IEquatable<ILogicRemoteClient>
    {
        /// <summary>
        /// Backing fields for the public properties below; setters change them only through the
        /// compare-then-notify pattern so bindings see each real change once.
        /// </summary>
        string m_Message;
        string m_WorkGroup;
        string m_SynchroDBVersion;
        CIPRemoteConstants.RessourceShareConfig m_ShareLsmConfig;
        uint m_SerialNumber;
        string m_RoutageVersion;
        /// <summary>
        /// Separate from m_DataBase: the constructor creates two distinct database objects, and
        /// From and To map them to the source's DataBaseConfig and DataBase respectively.
        /// </summary>
        ICtrlDataBase m_DataBaseConfig;
        ICtrlIPSchedulerConfig m_IPSchedulerConfig;
        ICtrlIpAPIConfig m_IpAPIConfig;
        ICtrlIPDriveConfig m_IPDriveConfig;
        ICtrlIPDirectorConfig m_IPDirectorConfig;
        ICtrlSynchroDBConfig m_SynchroDBConfig;
        ICtrlRoutageConfig m_RoutageConfig;
        ICtrlVtrEngineConfig m_VtrEngineConfig;
        ICtrlRemoteInstallerInfos m_RemoteInstallerInfos;
        int m_NumUser;
        bool m_MachineNeedsToBeRestarted;
        string m_MachineName;
        string m_MachineIP;
        bool m_IsVtrRunning;
        bool m_IsSynchroDBRunning;
        bool m_IsRoutageRunning;
        bool m_IsLocalMachine;
        bool m_IsIpDirectorRunning;
        bool m_isDoingOperation;
        bool m_IsApiSupported;
        string m_IPSchedulerVersion;
        string m_IPDriveVersion;
        string m_IPDirectorVersion;
        string m_IpDirectorConfigDatabaseVersion;
        string m_IpAPIVersion;
        string m_DataBaseServer;
        ICtrlDataBase m_DataBase;
        CtrlClientModes m_ClientMode;
        bool m_RequireApplicationStop;

        #region Public properties

        /// <summary>
        /// Every property setter in this region compares first and calls OnPropertyChanged with the
        /// property name only when the value changes, so assigning the same value again raises
        /// nothing.
        /// </summary>
        public bool RequireApplicationStop
        {
            get
            {
                return m_RequireApplicationStop;
            }
            set
            {
                if (m_RequireApplicationStop != value)
                {
                    m_RequireApplicationStop = value;
                    OnPropertyChanged("RequireApplicationStop");
                }
            }
        }

        public CtrlClientModes ClientMode
        {
            get
            {
                return m_ClientMode;
            }
            set
            {
                if (m_ClientMode != value)
                {
                    m_ClientMode = value;
                    OnPropertyChanged("ClientMode");
                }
            }
        }


        /// <summary>
        /// For interface-typed properties the != test compares references, so replacing the object
        /// with a different but equivalent instance still raises a notification.
        /// </summary>
        public ICtrlDataBase DataBase
        {
            get
            {
                return m_DataBase;
            }
            set
            {
                if (m_DataBase != value)
                {
                    m_DataBase = value;
                    OnPropertyChanged("DataBase");
                }
            }
        }

        public string DataBaseServer
        {
            get
            {
                return m_DataBaseServer;
            }
            set
            {
                if (m_DataBaseServer != value)
                {
                    m_DataBaseServer = value;
                    OnPropertyChanged("DataBaseServer");
                }
            }
        }

        public string IpAPIVersion
        {
            get
            {
                return m_IpAPIVersion;
            }
            set
            {
                if (m_IpAPIVersion != value)
                {
                    m_IpAPIVersion = value;
                    OnPropertyChanged("IpAPIVersion");
                }
            }
        }

        public string IpDirectorConfigDatabaseVersion
        {
            get
            {
                return m_IpDirectorConfigDatabaseVersion;
            }
            set
            {
                if (m_IpDirectorConfigDatabaseVersion != value)
                {
                    m_IpDirectorConfigDatabaseVersion = value;
                    OnPropertyChanged("IpDirectorConfigDatabaseVersion");
                }
            }
        }

        public string IPDirectorVersion
        {
            get
            {
                return m_IPDirectorVersion;
            }
            set
            {
                if (m_IPDirectorVersion != value)
                {
                    m_IPDirectorVersion = value;
                    OnPropertyChanged("IPDirectorVersion");
                }
            }
        }

        public string IPDriveVersion
        {
            get
            {
                return m_IPDriveVersion;
            }
            set
            {
                if (m_IPDriveVersion != value)
                {
                    m_IPDriveVersion = value;
                    OnPropertyChanged("IPDriveVersion");
                }
            }
        }

        public string IPSchedulerVersion
        {
            get
            {
                return m_IPSchedulerVersion;
            }
            set
            {
                if (m_IPSchedulerVersion != value)
                {
                    m_IPSchedulerVersion = value;
                    OnPropertyChanged("IPSchedulerVersion");
                }
            }
        }

        public bool IsApiSupported
        {
            get
            {
                return m_IsApiSupported;
            }
            set
            {
                if (m_IsApiSupported != value)
                {
                    m_IsApiSupported = value;
                    OnPropertyChanged("IsApiSupported");
                }
            }
        }

        public bool isDoingOperation
        {
            get
            {
                return m_isDoingOperation;
            }
            set
            {
                if (m_isDoingOperation != value)
                {
                    m_isDoingOperation = value;
                    OnPropertyChanged("isDoingOperation");
                }
            }
        }

        public bool IsIpDirectorRunning
        {
            get
            {
                return m_IsIpDirectorRunning;
            }
            set
            {
                if (m_IsIpDirectorRunning != value)
                {
                    m_IsIpDirectorRunning = value;
                    OnPropertyChanged("IsIpDirectorRunning");
                }
            }
        }

        public bool IsLocalMachine
        {
            get
            {
                return m_IsLocalMachine;
            }
            set
            {
                if (m_IsLocalMachine != value)
                {
                    m_IsLocalMachine = value;
                    OnPropertyChanged("IsLocalMachine");
                }
            }
        }

        public bool IsRoutageRunning
        {
            get
            {
                return m_IsRoutageRunning;
            }
            set
            {
                if (m_IsRoutageRunning != value)
                {
                    m_IsRoutageRunning = value;
                    OnPropertyChanged("IsRoutageRunning");
                }
            }
        }

        public bool IsSynchroDBRunning
        {
            get
            {
                return m_IsSynchroDBRunning;
            }
            set
            {
                if (m_IsSynchroDBRunning != value)
                {
                    m_IsSynchroDBRunning = value;
                    OnPropertyChanged("IsSynchroDBRunning");
                }
            }
        }

        public bool IsVtrRunning
        {
            get
            {
                return m_IsVtrRunning;
            }
            set
            {
                if (m_IsVtrRunning != value)
                {
                    m_IsVtrRunning = value;
                    OnPropertyChanged("IsVtrRunning");
                }
            }
        }

        public string MachineIP
        {
            get
            {
                return m_MachineIP;
            }
            set
            {
                if (m_MachineIP != value)
                {
                    m_MachineIP = value;
                    OnPropertyChanged("MachineIP");
                }
            }
        }

        public string MachineName
        {
            get
            {
                if (m_MachineIP == m_MachineName && m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName != null
                    && m_RemoteInstallerInfos.MachineName.Length > 0)
                {
                    return m_RemoteInstallerInfos.MachineName;
                }
                else
                    return m_MachineName;
            }
            // The change test compares against the raw stored name, not the substituted getter
            // result, so assigning the displayed installer name stores it and notifies.
            set
            {
                if (m_MachineName != value)
                {
                    m_MachineName = value;
                    OnPropertyChanged("MachineName");
                }
            }
        }

        public bool MachineNeedsToBeRestarted
        {
            get
            {
                return m_MachineNeedsToBeRestarted;
            }
            set
            {
                if (m_MachineNeedsToBeRestarted != value)
                {
                    m_MachineNeedsToBeRestarted = value;
                    OnPropertyChanged("MachineNeedsToBeRestarted");
                }
            }
        }

        public int NumUser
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

        public ICtrlRemoteInstallerInfos RemoteInstallerInfos
        {
            get
            {
                return m_RemoteInstallerInfos;
            }
            set
            {
                if (m_RemoteInstallerInfos != value)
                {
                    m_RemoteInstallerInfos = value;
                    OnPropertyChanged("RemoteInstallerInfos");
                }
            }
        }

        public ICtrlVtrEngineConfig VtrEngineConfig
        {
            get
            {
                return m_VtrEngineConfig;
            }
            set
            {
                if (m_VtrEngineConfig != value)
                {
                    m_VtrEngineConfig = value;
                    OnPropertyChanged("VtrEngineConfig");
                }
            }
        }

        public ICtrlRoutageConfig RoutageConfig
        {
            get
            {
                return m_RoutageConfig;
            }
            set
            {
                if (m_RoutageConfig != value)
                {
                    m_RoutageConfig = value;
                    OnPropertyChanged("RoutageConfig");
                }
            }
        }

        public ICtrlSynchroDBConfig SynchroDBConfig
        {
            get
            {
                return m_SynchroDBConfig;
            }
            set
            {
                if (m_SynchroDBConfig != value)
                {
                    m_SynchroDBConfig = value;
                    OnPropertyChanged("SynchroDBConfig");
                }
            }
        }

        public ICtrlIPDirectorConfig IPDirectorConfig
        {
            get
            {
                return m_IPDirectorConfig;
            }
            set
            {
                if (m_IPDirectorConfig != value)
                {
                    m_IPDirectorConfig = value;
                    OnPropertyChanged("IPDirectorConfig");
                }
            }
        }

        public ICtrlIPDriveConfig IPDriveConfig
        {
            get
            {
                return m_IPDriveConfig;
            }
            set
            {
                if (m_IPDriveConfig != value)
                {
                    m_IPDriveConfig = value;
                    OnPropertyChanged("IPDriveConfig");
                }
            }
        }

        public ICtrlIpAPIConfig IpAPIConfig
        {
            get
            {
                return m_IpAPIConfig;
            }
            set
            {
                if (m_IpAPIConfig != value)
                {
                    m_IpAPIConfig = value;
                    OnPropertyChanged("IpAPIConfig");
                }
            }
        }

        public ICtrlIPSchedulerConfig IPSchedulerConfig
        {
            get
            {
                return m_IPSchedulerConfig;
            }
            set
            {
                if (m_IPSchedulerConfig != value)
                {
                    m_IPSchedulerConfig = value;
                    OnPropertyChanged("IPSchedulerConfig");
                }
            }
        }

        public ICtrlDataBase DataBaseConfig
        {
            get
            {
                return m_DataBaseConfig;
            }
            set
            {
                if (m_DataBaseConfig != value)
                {
                    m_DataBaseConfig = value;
                    OnPropertyChanged("DataBaseConfig");
                }
            }
        }

        public string RoutageVersion
        {
            get
            {
                return m_RoutageVersion;
            }
            set
            {
                if (m_RoutageVersion != value)
                {
                    m_RoutageVersion = value;
                    OnPropertyChanged("RoutageVersion");
                }
            }
        }

        /// <summary>
        /// Unsigned, so it cannot hold a negative serial.
        /// </summary>
        public uint SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
            set
            {
                if (m_SerialNumber != value)
                {
                    m_SerialNumber = value;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Compared with != like the other value properties, so only a different constant raises a
        /// notification.
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareLsmConfig
        {
            get
            {
                return m_ShareLsmConfig;
            }
            set
            {
                if (m_ShareLsmConfig != value)
                {
                    m_ShareLsmConfig = value;
                    OnPropertyChanged("ShareLsmConfig");
                }
            }
        }

        public string SynchroDBVersion
        {
            get
            {
                return m_SynchroDBVersion;
            }
            set
            {
                if (m_SynchroDBVersion != value)
                {
                    m_SynchroDBVersion = value;
                    OnPropertyChanged("SynchroDBVersion");
                }
            }
        }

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

        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                if (m_Message != value)
                {
                    m_Message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Computed on each read rather than stored; no OnPropertyChanged("ToolTipMessage") is
        /// raised in this class, so a bound view refreshes it only when it re-reads the property.
        /// </summary>
        public string ToolTipMessage
        {
            get
            {
                return BuildToolTipMessage();
            }
        }

        /// <summary>
        /// The logic object this instance was loaded from or written to. From sets it, To creates
        /// it when still null, and Equals depends on it being non-null.
        /// </summary>
        public ILogicRemoteClient SourceRemoteClient { get; private set; }
#endregion
        /// <summary>
        /// Creates every nested object up front so From and To can cast and call into them without
        /// null checks. SetInternal later replaces them with the other object's instances.
        /// </summary>
        public RemoteClient()
        {
            // DataBase and DataBaseConfig get two separate instances from the same factory call,
            // so editing one does not change the other.
            DataBase = CtrlFactory.Instance.CreateICtrlDataBase("RemoteClient");
            DataBaseConfig = CtrlFactory.Instance.CreateICtrlDataBase("RemoteClient");
            IPSchedulerConfig = CtrlFactory.Instance.CreateICtrlIPSchedulerConfig("RemoteClient");
            IpAPIConfig = CtrlFactory.Instance.CreateICtrlIpAPIConfig("RemoteClient");
            IPDriveConfig = CtrlFactory.Instance.CreateICtrlIPDriveConfig("RemoteClient");
            IPDirectorConfig = CtrlFactory.Instance.CreateICtrlIPDirectorConfig("RemoteClient");
            SynchroDBConfig = CtrlFactory.Instance.CreateICtrlSynchroDBConfig("RemoteClient");
            RoutageConfig = CtrlFactory.Instance.CreateICtrlRoutageConfig("RemoteClient");
            VtrEngineConfig = CtrlFactory.Instance.CreateICtrlVtrEngineConfig("RemoteClient");
            RemoteInstallerInfos = CtrlFactory.Instance.CreateICtrlRemoteInstallerInfos("RemoteClient");
        }

        #region ICtrlDataBaseInternal


        /// <summary>
        /// Copies every property from another controller object through the setters, so only values
        /// that differ raise notifications. Nested configuration objects are assigned by reference,
        /// so afterwards both controller objects share the same instances. If _obj is null, the
        /// first read throws, the exception is logged and nothing changes. A failure partway leaves
        /// the earlier properties already copied.
        /// </summary>
        public override void SetInternal(ICtrlRemoteClientInternal _obj)
        {
            try
            {
                #region ICtrlRemoteClientInternal
                Message = _obj.Message;
                WorkGroup = _obj.WorkGroup;
                SynchroDBVersion = _obj.SynchroDBVersion;
                ShareLsmConfig = _obj.ShareLsmConfig;
                SerialNumber = _obj.SerialNumber;
                RoutageVersion = _obj.RoutageVersion;
                // Reference assignment, unlike From, which refreshes the existing nested object's
                // contents in place.
                DataBaseConfig = _obj.DataBaseConfig;
                IPSchedulerConfig = _obj.IPSchedulerConfig;
                IpAPIConfig = _obj.IpAPIConfig;
                IPDriveConfig = _obj.IPDriveConfig;
                IPDirectorConfig = _obj.IPDirectorConfig;
                SynchroDBConfig = _obj.SynchroDBConfig;
                RoutageConfig = _obj.RoutageConfig;
                VtrEngineConfig = _obj.VtrEngineConfig;
                RemoteInstallerInfos = _obj.RemoteInstallerInfos;
                NumUser = _obj.NumUser;
                MachineNeedsToBeRestarted = _obj.MachineNeedsToBeRestarted;
                // Reads the other object's MachineName getter, so an installer-substituted name
                // may be stored here as the raw name.
                MachineName = _obj.MachineName;
                MachineIP = _obj.MachineIP;
                IsVtrRunning = _obj.IsVtrRunning;
                IsSynchroDBRunning = _obj.IsSynchroDBRunning;
                IsRoutageRunning = _obj.IsRoutageRunning;
                IsLocalMachine = _obj.IsLocalMachine;
                IsIpDirectorRunning = _obj.IsIpDirectorRunning;
                isDoingOperation = _obj.isDoingOperation;
                IsApiSupported = _obj.IsApiSupported;
                IPSchedulerVersion = _obj.IPSchedulerVersion;
                IPDriveVersion = _obj.IPDriveVersion;
                IPDirectorVersion = _obj.IPDirectorVersion;
                IpDirectorConfigDatabaseVersion = _obj.IpDirectorConfigDatabaseVersion;
                IpAPIVersion = _obj.IpAPIVersion;
                DataBaseServer = _obj.DataBaseServer;
                DataBase = _obj.DataBase;
                ClientMode = _obj.ClientMode;
                RequireApplicationStop = _obj.RequireApplicationStop;
                #endregion

            }
            catch (Exception excep)
            {
                // Exceptions are logged and swallowed, so callers get no signal that the copy was
                // incomplete.
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }

        }

        #endregion

        #region ICtrlDataBase


        /// <summary>
        /// Loads this object from a logic client and remembers it as SourceRemoteClient for later
        /// To and Equals calls. Scalar values go through the setters. Nested objects keep their
        /// identity and are refreshed through their own From, so references held by bindings stay
        /// valid. If _obj is null, SourceRemoteClient becomes null and the next line throws, which
        /// is logged.
        /// </summary>
        public override void From(ILogicRemoteClient _obj)
        {
            try
            {
                // Stored before any copying, so even a failed load leaves To writing into this
                // same logic object.
                SourceRemoteClient = _obj;

                #region ILogicRemoteClient
                Message = SourceRemoteClient.Message;
                WorkGroup = SourceRemoteClient.WorkGroup;
                SynchroDBVersion = SourceRemoteClient.SynchroDBVersion;
                ShareLsmConfig = SourceRemoteClient.ShareLsmConfig;
                SerialNumber = SourceRemoteClient.SerialNumber;
                RoutageVersion = SourceRemoteClient.RoutageVersion;
                // Uses the setter directly, so the raw name is taken from the source; the
                // installer substitution only happens later when the getter is read.
                MachineName = SourceRemoteClient.MachineName;
                ((ICtrlDataBaseInternal)DataBaseConfig).From(SourceRemoteClient.DataBaseConfig);
                ((ICtrlIPSchedulerConfigInternal)IPSchedulerConfig).From(SourceRemoteClient.IPSchedulerConfig);
                ((ICtrlIpAPIConfigInternal)IpAPIConfig).From(SourceRemoteClient.IpAPIConfig);
                ((ICtrlIPDriveConfigInternal)IPDriveConfig).From(SourceRemoteClient.IPDriveConfig);
                ((ICtrlIPDirectorConfigInternal)IPDirectorConfig).From(SourceRemoteClient.IPDirectorConfig);
                ((ICtrlSynchroDBConfigInternal)SynchroDBConfig).From(SourceRemoteClient.SynchroDBConfig);
                ((ICtrlRoutageConfigInternal)RoutageConfig).From(SourceRemoteClient.RoutageConfig);
                ((ICtrlVtrEngineConfigInternal)VtrEngineConfig).From(SourceRemoteClient.VtrEngineConfig);
                ((ICtrlRemoteInstallerInfosInternal)RemoteInstallerInfos).From(SourceRemoteClient.RemoteInstallerInfos);
                // Nested objects were refreshed just above, so RemoteInstallerInfos already holds
                // the source's data by the time MachineName is next read.
                NumUser = SourceRemoteClient.NumUser;
                MachineNeedsToBeRestarted = SourceRemoteClient.MachineNeedsToBeRestarted;
                MachineIP = SourceRemoteClient.MachineIP;
                IsVtrRunning = SourceRemoteClient.IsVtrRunning;
                IsSynchroDBRunning = SourceRemoteClient.IsSynchroDBRunning;
                IsRoutageRunning = SourceRemoteClient.IsRoutageRunning;
                IsLocalMachine = SourceRemoteClient.IsLocalMachine;
                IsIpDirectorRunning = SourceRemoteClient.IsIpDirectorRunning;
                isDoingOperation = SourceRemoteClient.isDoingOperation;
                IsApiSupported = SourceRemoteClient.IsApiSupported;
                IPSchedulerVersion = SourceRemoteClient.IPSchedulerVersion;
                IPDriveVersion = SourceRemoteClient.IPDriveVersion;
                IPDirectorVersion = SourceRemoteClient.IPDirectorVersion;
                IpDirectorConfigDatabaseVersion = SourceRemoteClient.IpDirectorConfigDatabaseVersion;
                IpAPIVersion = SourceRemoteClient.IpAPIVersion;
                DataBaseServer =    SourceRemoteClient.DataBaseServer;
                ((ICtrlDataBaseInternal)DataBase).From(SourceRemoteClient.DataBase);
                // The logic-layer enum is run through a conversion helper instead of being
                // assigned, since the property uses the controller's CtrlClientModes type.
                ClientMode = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicClientModes(SourceRemoteClient.ClientMode);
                RequireApplicationStop = SourceRemoteClient.RequireApplicationStop;
                #endregion



            }
            catch (Exception excep)
            {
                // A failure partway leaves earlier properties loaded and later ones at their
                // previous values.
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }
        }

        /// <summary>
        /// Writes this object's edits back into SourceRemoteClient and returns it. Only Message,
        /// the nested configurations, MachineName, MachineIP, isDoingOperation, DataBase and
        /// RequireApplicationStop are written. Versions, running flags, NumUser and ClientMode stay
        /// as the logic object had them. The object is returned even if an exception interrupts the
        /// copy, so the caller may receive a partly updated one.
        /// </summary>
        public override ILogicRemoteClient To()
        {
            try
            {
                // Lazily creates a logic object when this instance was never loaded through From,
                // so To never returns null unless the factory does.
                if (SourceRemoteClient == null)
                    SourceRemoteClient = LogicFactory.Instance.CreateILogicRemoteClient("CtrlData", null);
                #region ILogicRemoteClient
                SourceRemoteClient.Message = Message;
                // Each nested object's own To is called here, and again for the matching Temp
                // property below, so every nested To runs twice per call.
                SourceRemoteClient.DataBaseConfig = ((ICtrlDataBaseInternal)DataBaseConfig).To();
                SourceRemoteClient.IPSchedulerConfig = ((ICtrlIPSchedulerConfigInternal)IPSchedulerConfig).To();
                SourceRemoteClient.IpAPIConfig = ((ICtrlIpAPIConfigInternal)IpAPIConfig).To();
                SourceRemoteClient.IPDriveConfig = ((ICtrlIPDriveConfigInternal)IPDriveConfig).To();
                SourceRemoteClient.IPDirectorConfig = ((ICtrlIPDirectorConfigInternal)IPDirectorConfig).To();
                SourceRemoteClient.SynchroDBConfig = ((ICtrlSynchroDBConfigInternal)SynchroDBConfig).To();
                SourceRemoteClient.RoutageConfig = ((ICtrlRoutageConfigInternal)RoutageConfig).To();
                SourceRemoteClient.VtrEngineConfig = ((ICtrlVtrEngineConfigInternal)VtrEngineConfig).To();
                SourceRemoteClient.RemoteInstallerInfos = ((ICtrlRemoteInstallerInfosInternal)RemoteInstallerInfos).To();

                // Fills the Temp copies from separate To calls on the same nested objects. Whether
                // they share instances with the properties above depends on each nested To.
                SourceRemoteClient.TempDataBaseConfig = ((ICtrlDataBaseInternal)DataBaseConfig).To();
                SourceRemoteClient.TempIPSchedulerConfig = ((ICtrlIPSchedulerConfigInternal)IPSchedulerConfig).To();
                SourceRemoteClient.TempIpAPIConfig = ((ICtrlIpAPIConfigInternal)IpAPIConfig).To();
                SourceRemoteClient.TempIPDriveConfig = ((ICtrlIPDriveConfigInternal)IPDriveConfig).To();
                SourceRemoteClient.TempIPDirectorConfig = ((ICtrlIPDirectorConfigInternal)IPDirectorConfig).To();
                SourceRemoteClient.TempSynchroDBConfig = ((ICtrlSynchroDBConfigInternal)SynchroDBConfig).To();
                SourceRemoteClient.TempRoutageConfig = ((ICtrlRoutageConfigInternal)RoutageConfig).To();
                SourceRemoteClient.TempVtrEngineConfig = ((ICtrlVtrEngineConfigInternal)VtrEngineConfig).To();
                SourceRemoteClient.TempRemoteInstallerInfos = ((ICtrlRemoteInstallerInfosInternal)RemoteInstallerInfos).To();

                // Writes the getter result, so an installer-substituted name is written back in
                // place of an IP-valued raw name.
                SourceRemoteClient.MachineName = MachineName;
                SourceRemoteClient.MachineIP = MachineIP;
                SourceRemoteClient.isDoingOperation = isDoingOperation;
                SourceRemoteClient.DataBase = ((ICtrlDataBaseInternal)DataBase).To();
                SourceRemoteClient.RequireApplicationStop = RequireApplicationStop;
                #endregion

            }
            catch (System.Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }
            // Returned outside the try so that a logged exception still yields the object.
            return SourceRemoteClient;
        }
        #endregion

        /// <summary>
        /// Returns true as soon as one port in the factory's port list is not in GetUsedPorts. For
        /// example, used ["COM1"] against ["COM1","COM2"] gives true at COM2, while used
        /// ["COM1","COM2"] gives false. An empty port list or an exception also yields false.
        /// </summary>
        public bool AtLeastOnePortFree()
        {
            bool returnValue = false;
            try
            {
                List<string> usedPorts = GetUsedPorts();
                // A new port object is created on each call just to read its PortTypeValues list.
                ICtrlRemoteClientPort remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("AtLeastOnePortFree");
                foreach (String value in remoteClientPort.PortTypeValues)
                {
                    if (!usedPorts.Contains(value))
                    {
                        returnValue = true;
                        break;
                    }
                }

            }
            catch (System.Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }
            return returnValue;
        }

        /// <summary>
        /// Lists ports from the factory's list that are unused, plus _current even when it is in
        /// use, so an entry already on a port can keep it. For example, used ["COM1","COM3"], list
        /// ["COM1","COM2","COM3"] and _current "COM3" give ["COM2","COM3"]. Order follows the
        /// factory list.
        /// </summary>
        public List<string> GetFreePorts(string _current)
        {
            List<string> returnValue = new List<string>();
            try
            {
                List<string> usedPorts = GetUsedPorts();
                ICtrlRemoteClientPort remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("GetFreePorts");
                foreach (String value in remoteClientPort.PortTypeValues)
                {
                    // String equality is exact, so "com3" does not match "COM3"; a null _current
                    // matches only a null list value.
                    if (!usedPorts.Contains(value) || _current == value)
                    {
                        returnValue.Add(value);
                    }
                }

            }
            catch (System.Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }
            // On an exception, the list holds whatever ports were added before the failure.
            return returnValue;
        }

        /// <summary>
        /// Collects the non-empty ComPort values of every VTR entry and then every remote config
        /// entry. Duplicates are kept, which does not affect the Contains checks in the callers. An
        /// entry whose ComPort is null throws on Length; the exception is logged and the ports
        /// gathered so far are returned.
        /// </summary>
        public List<string> GetUsedPorts()
        {
            List<string> returnValue = new List<string>();
            try
            {
                // Guards against missing configuration or lists so a client without VTR or remote
                // setup simply contributes no ports.
                if (VtrEngineConfig != null && VtrEngineConfig.VtrEntries != null && VtrEngineConfig.VtrEntries.Count > 0)
                {
                    foreach (ICtrlVtrEntryConfig entry in VtrEngineConfig.VtrEntries)
                    {
                        // Empty strings mean no port assigned and are skipped so they never block
                        // a real port value.
                        if (entry.ComPort.Length > 0)
                            returnValue.Add(entry.ComPort);
                    }
                }
                // Runs after the VTR loop, so remote config ports appear after VTR ports in the
                // result.
                if (IPDirectorConfig != null && IPDirectorConfig.RemoteConfigList != null && IPDirectorConfig.RemoteConfigList.Count > 0)
                {
                    foreach (ICtrlRemoteConfig entry in IPDirectorConfig.RemoteConfigList)
                    {
                        if (entry.ComPort.Length > 0)
                            returnValue.Add(entry.ComPort);
                    }
                }

            }
            catch (System.Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }
            return returnValue;
        }

        #region IEquatable<ILogicRemoteClient> Members

        /// <summary>
        /// Delegates equality to the remembered logic object, so two controller objects compare by
        /// their sources. If neither From nor To has run, SourceRemoteClient is null; the resulting
        /// exception is logged and false is returned.
        /// </summary>
        public bool Equals(ILogicRemoteClient other)
        {
            try
            {
                return SourceRemoteClient.Equals(other);
            }
            catch (System.Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this, excep);
                return false;
            }
        }

        #endregion
        #region private methods
        private string BuildToolTipMessage()
        {
            string returnValue = "";
            try
            {
                // A null WorkstationDescription throws on Length before anything is appended, so
                // the logged failure returns an empty string.
                if (RoutageConfig != null && RoutageConfig.WorkstationDescription.Length > 0)
                {
                    returnValue += this.WorkGroup + " , " + this.MachineIP + "," + this.RoutageConfig.WorkstationDescription;
                }
                else
                {
                    returnValue += this.WorkGroup + " , " + this.MachineIP;
                }
                // Modes other than these three add no version suffix. A null config for the
                // selected mode throws after the first part is built, so only the workgroup and IP
                // part is returned.
                switch (ClientMode)
                {
                    case CtrlClientModes.IpDirector:
                        returnValue += " (IpDirector version '" + IPDirectorConfig.Version + "')";
                        break;
                    case CtrlClientModes.IpAPI:
                        returnValue += " (IP API version '" + IpAPIConfig.Version + "')";
                        break;
                    case CtrlClientModes.IpDrive:
                        returnValue += " (IP Drive version '" + IPDriveConfig.Version + "')";
                        break;

                }
            }
            catch (System.Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this, excep);
            }
            // Returns whatever was built before any exception, never null.
            return returnValue;
        }
        #endregion

    }
}
