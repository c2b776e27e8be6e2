/*
 * Holds the controller-side copy of a small configuration object, so the setup pages can show and
 * change it and the result can be handed back to the logic layer. From stores the logic object and
 * copies each scalar and collection into this object. To writes them back into that same logic
 * object, or into a new one if none was loaded. Each scalar change goes through a change-guarded
 * setter that raises a property notification. The entry methods (add or delete IPDrive and port
 * entries, Clean, StandAlone) work on the selected remote clients and set the flags that tell
 * later steps which parts changed.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
    using TORBETOR.IPDirector.Infrastructure;
    using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;

    /// <summary>
    /// Controller-side copy of the setup configurator's configuration (the Logic SmallConfig): what the
    /// configurator's pages show and edit, written back to the Logic object on apply.
    /// </summary>
    internal class SmallConfig : DataBase<ICtrlSmallConfigInternal, ILogicSmallConfig>, ICtrlSmallConfigInternal
    {
        /// <summary>
        /// Log category passed to every factory call and to the exception log, so collections and
        /// errors of this object share one tag.
        /// </summary>
        private readonly string m_LogType = "CtrlSmallConfig";
        private IPAddress m_DatabaseServerIPAddress;
        private string m_DatabaseServerName = String.Empty;
        private string m_WorkgroupName = String.Empty;
        private ICtrlRemoteClient m_NewIPDriveEntry;
        private ICtrlRemoteClientPort m_NewPortEntry;
        private ICtrlRemoteClient m_SelectedRemoteClientInIPDriveTab;
        private bool m_ForceReordering;
        private bool m_RequireApplicationStop;
        private bool m_ChangeDatabase;
        private bool m_ChangeWorkgroup;
        private bool m_ModifyPorts;
        private bool m_ModifyIPDrive;
        private bool m_CheckUncheckClients;
        private bool m_ApplyAllUpdates;
        private bool m_CleanMode;
        private bool m_OtherXmlUnits;
        /// <summary>
        /// All seven selection indexes start at -1, which is below any valid collection index;
        /// nothing in this class updates them except their setters, and From and To never copy
        /// them.
        /// </summary>
        private int m_SelectedTargetIndex = -1;
        private int m_SelectedNearlineIndex = -1;
        private int m_SelectedPortIndex = -1;
        private int m_SelectedClientIndex = -1;
        private int m_SelectedIPDriveIndex = -1;
        private int m_SelectedXMLUnitIndex = -1;
        private int m_SelectedUserIndex = -1;
        private ICtrlObservableCollectionInternal<ICtrlUser, ICtrlUserInternal, ILogicUser> m_Users;
        private ICtrlObservableCollectionInternal<ICtrlTarget, ICtrlTargetInternal, ILogicTarget> m_Targets;
        private ICtrlObservableCollectionInternal<ICtrlLayout, ICtrlLayoutInternal, ILogicLayout> m_Layouts;
        private ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit> m_XMLUnits;
        private ICtrlObservableCollectionInternal<ICtrlStorage, ICtrlStorageInternal, ILogicStorage> m_Nearlines;
        private ICtrlObservableCollectionInternal<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient> m_RemoteClients;
        /// <summary>
        /// Filled in From from the same logic RemoteClients list as m_RemoteClients, but kept in
        /// its own collection and never written back by To, so it keeps the clients as they were
        /// loaded while m_RemoteClients is edited.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient> m_InitialRemoteClients;
        private ICtrlObservableCollectionInternal<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient> m_SelectedRemoteClients;
        private ICtrlObservableCollectionInternal<ICtrlUser, ICtrlUserInternal, ILogicUser> m_UserProfiles;
        private ICtrlObservableCollectionInternal<ICtrlSmallConfigWarning, ICtrlSmallConfigWarningInternal, ILogicSmallConfigWarning> m_Warnings;
        private ICtrlObservableCollectionInternal<ICtrlLayoutFolder, ICtrlLayoutFolderInternal, ILogicLayoutFolder> m_LayoutFolders;

        /// <summary>
        /// Set on the first From, or by To when none was loaded; To writes into this same instance,
        /// so the caller gets back the object it passed in.
        /// </summary>
        public ILogicSmallConfig SourceSmallConfig { get; private set; }

        /// <summary>
        /// Every collection is created here, so the collection properties are never null and From
        /// can call From on each of them without checks.
        /// </summary>
        public SmallConfig()
        {
            m_Users = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlUser, ICtrlUserInternal, ILogicUser>(m_LogType);
            m_Targets = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget, ICtrlTargetInternal, ILogicTarget>(m_LogType);
            m_Layouts = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLayout, ICtrlLayoutInternal, ILogicLayout>(m_LogType);
            m_XMLUnits = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>(m_LogType);
            m_Nearlines = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlStorage, ICtrlStorageInternal, ILogicStorage>(m_LogType);
            m_RemoteClients = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient>(m_LogType);
            m_InitialRemoteClients = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient>(m_LogType);
            m_SelectedRemoteClients = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient>(m_LogType);
            m_UserProfiles = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlUser, ICtrlUserInternal, ILogicUser>(m_LogType);
            m_Warnings = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlSmallConfigWarning, ICtrlSmallConfigWarningInternal, ILogicSmallConfigWarning>(m_LogType);
            m_LayoutFolders = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLayoutFolder, ICtrlLayoutFolderInternal, ILogicLayoutFolder>(m_LogType);
        }

        #region Properties
        public IPAddress DatabaseServerIPAddress
        {
            get { return m_DatabaseServerIPAddress; }
            // object.Equals compares addresses by value, so setting a different IPAddress instance
            // that holds the same address raises no notification; null to null is also treated as
            // unchanged.
            set { if (!Equals(m_DatabaseServerIPAddress, value)) { m_DatabaseServerIPAddress = value; OnPropertyChanged("DatabaseServerIPAddress"); } }
        }

        public string DatabaseServerName
        {
            get { return m_DatabaseServerName; }
            // String != compares by value, so assigning equal text raises nothing; the same change
            // guard is used by every scalar setter below.
            set { if (m_DatabaseServerName != value) { m_DatabaseServerName = value; OnPropertyChanged("DatabaseServerName"); } }
        }

        public string WorkgroupName
        {
            get { return m_WorkgroupName; }
            set { if (m_WorkgroupName != value) { m_WorkgroupName = value; OnPropertyChanged("WorkgroupName"); } }
        }

        public ICtrlRemoteClient NewIPDriveEntry
        {
            get { return m_NewIPDriveEntry; }
            // Interface types compare by reference here, so only a different client object counts
            // as a change.
            set { if (m_NewIPDriveEntry != value) { m_NewIPDriveEntry = value; OnPropertyChanged("NewIPDriveEntry"); } }
        }

        public ICtrlRemoteClientPort NewPortEntry
        {
            get { return m_NewPortEntry; }
            set { if (m_NewPortEntry != value) { m_NewPortEntry = value; OnPropertyChanged("NewPortEntry"); } }
        }

        public ICtrlRemoteClient SelectedRemoteClientInIPDriveTab
        {
            get { return m_SelectedRemoteClientInIPDriveTab; }
            set { if (m_SelectedRemoteClientInIPDriveTab != value) { m_SelectedRemoteClientInIPDriveTab = value; OnPropertyChanged("SelectedRemoteClientInIPDriveTab"); } }
        }

        public bool ForceReordering
        {
            get { return m_ForceReordering; }
            set { if (m_ForceReordering != value) { m_ForceReordering = value; OnPropertyChanged("ForceReordering"); } }
        }

        public bool RequireApplicationStop
        {
            get { return m_RequireApplicationStop; }
            set { if (m_RequireApplicationStop != value) { m_RequireApplicationStop = value; OnPropertyChanged("RequireApplicationStop"); } }
        }

        public bool ChangeDatabase
        {
            get { return m_ChangeDatabase; }
            set { if (m_ChangeDatabase != value) { m_ChangeDatabase = value; OnPropertyChanged("ChangeDatabase"); } }
        }

        public bool ChangeWorkgroup
        {
            get { return m_ChangeWorkgroup; }
            set { if (m_ChangeWorkgroup != value) { m_ChangeWorkgroup = value; OnPropertyChanged("ChangeWorkgroup"); } }
        }

        public bool ModifyPorts
        {
            get { return m_ModifyPorts; }
            set { if (m_ModifyPorts != value) { m_ModifyPorts = value; OnPropertyChanged("ModifyPorts"); } }
        }

        public bool ModifyIPDrive
        {
            get { return m_ModifyIPDrive; }
            set { if (m_ModifyIPDrive != value) { m_ModifyIPDrive = value; OnPropertyChanged("ModifyIPDrive"); } }
        }

        public bool CheckUncheckClients
        {
            get { return m_CheckUncheckClients; }
            set { if (m_CheckUncheckClients != value) { m_CheckUncheckClients = value; OnPropertyChanged("CheckUncheckClients"); } }
        }

        public bool ApplyAllUpdates
        {
            get { return m_ApplyAllUpdates; }
            set { if (m_ApplyAllUpdates != value) { m_ApplyAllUpdates = value; OnPropertyChanged("ApplyAllUpdates"); } }
        }

        public bool CleanMode
        {
            get { return m_CleanMode; }
            set { if (m_CleanMode != value) { m_CleanMode = value; OnPropertyChanged("CleanMode"); } }
        }

        public bool OtherXmlUnits
        {
            get { return m_OtherXmlUnits; }
            set { if (m_OtherXmlUnits != value) { m_OtherXmlUnits = value; OnPropertyChanged("OtherXmlUnits"); } }
        }

        public int SelectedTargetIndex
        {
            get { return m_SelectedTargetIndex; }
            set { if (m_SelectedTargetIndex != value) { m_SelectedTargetIndex = value; OnPropertyChanged("SelectedTargetIndex"); } }
        }

        public int SelectedNearlineIndex
        {
            get { return m_SelectedNearlineIndex; }
            set { if (m_SelectedNearlineIndex != value) { m_SelectedNearlineIndex = value; OnPropertyChanged("SelectedNearlineIndex"); } }
        }

        public int SelectedPortIndex
        {
            get { return m_SelectedPortIndex; }
            set { if (m_SelectedPortIndex != value) { m_SelectedPortIndex = value; OnPropertyChanged("SelectedPortIndex"); } }
        }

        public int SelectedClientIndex
        {
            get { return m_SelectedClientIndex; }
            set { if (m_SelectedClientIndex != value) { m_SelectedClientIndex = value; OnPropertyChanged("SelectedClientIndex"); } }
        }

        public int SelectedIPDriveIndex
        {
            get { return m_SelectedIPDriveIndex; }
            set { if (m_SelectedIPDriveIndex != value) { m_SelectedIPDriveIndex = value; OnPropertyChanged("SelectedIPDriveIndex"); } }
        }

        public int SelectedXMLUnitIndex
        {
            get { return m_SelectedXMLUnitIndex; }
            set { if (m_SelectedXMLUnitIndex != value) { m_SelectedXMLUnitIndex = value; OnPropertyChanged("SelectedXMLUnitIndex"); } }
        }

        public int SelectedUserIndex
        {
            get { return m_SelectedUserIndex; }
            set { if (m_SelectedUserIndex != value) { m_SelectedUserIndex = value; OnPropertyChanged("SelectedUserIndex"); } }
        }

        /// <summary>
        /// The collection properties have no setter; their contents change only through From,
        /// Clean, StandAlone or the caller working on the returned collection.
        /// </summary>
        public ICtrlObservableCollection<ICtrlUser> Users
        {
            get { return m_Users; }
        }

        public ICtrlObservableCollection<ICtrlTarget> Targets
        {
            get { return m_Targets; }
        }

        public ICtrlObservableCollection<ICtrlLayout> Layouts
        {
            get { return m_Layouts; }
        }

        public ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits
        {
            get { return m_XMLUnits; }
        }

        public ICtrlObservableCollection<ICtrlStorage> Nearlines
        {
            get { return m_Nearlines; }
        }

        public ICtrlObservableCollection<ICtrlRemoteClient> RemoteClients
        {
            get { return m_RemoteClients; }
        }

        public ICtrlObservableCollection<ICtrlRemoteClient> InitialRemoteClients
        {
            get { return m_InitialRemoteClients; }
        }

        public ICtrlObservableCollection<ICtrlRemoteClient> SelectedRemoteClients
        {
            get { return m_SelectedRemoteClients; }
        }

        public ICtrlObservableCollection<ICtrlUser> UserProfiles
        {
            get { return m_UserProfiles; }
        }

        public ICtrlObservableCollection<ICtrlSmallConfigWarning> Warnings
        {
            get { return m_Warnings; }
        }

        public ICtrlObservableCollection<ICtrlLayoutFolder> LayoutFolders
        {
            get { return m_LayoutFolders; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Used after the contents of m_SelectedRemoteClients are replaced, because the property
        /// has no setter that would raise the notification on its own.
        /// </summary>
        public void RaisePropertyChangedOnSelectedRemoteClients()
        {
            OnPropertyChanged("SelectedRemoteClients");
        }

        /// <summary>
        /// The next selected client that does not start IPDrive yet becomes the new IPDrive entry.
        /// </summary>
        public bool AddIPDriveEntry()
        {
            // Clients are checked in selection order and the loop returns after the first match,
            // so one call turns on at most one client; an empty selection, or one where every
            // client already starts IPDrive or has no config, returns false and leaves all flags
            // as they were.
            foreach (ICtrlRemoteClient client in m_SelectedRemoteClients)
            {
                if (client != null && client.IPDirectorConfig != null && !client.IPDirectorConfig.AutoStartIPDrive)
                {
                    client.IPDirectorConfig.AutoStartIPDrive = true;
                    NewIPDriveEntry = client;
                    // Marks the IPDrive settings as changed so the apply step knows to write them;
                    // nothing here ever sets it back to false.
                    ModifyIPDrive = true;
                    return true;
                }
            }
            return false;
        }

        public void DeleteIPDriveEntry(ICtrlRemoteClient _remoteClient)
        {
            // A null client or one without config is ignored completely, and ModifyIPDrive is then
            // left as it was.
            if (_remoteClient != null && _remoteClient.IPDirectorConfig != null)
            {
                _remoteClient.IPDirectorConfig.AutoStartIPDrive = false;
                ModifyIPDrive = true;
                // Reference comparison: the pending new entry is dropped only if it is this very
                // client object.
                if (NewIPDriveEntry == _remoteClient)
                {
                    NewIPDriveEntry = null;
                }
            }
        }

        /// <summary>
        /// A new port entry on the first selected client that still has a free port: an MPlay
        /// remote entry on that port, stored in the client's IPDirector remote list.
        /// </summary>
        public bool AddRemoteClientPortEntry()
        {
            // As in AddIPDriveEntry, only the first selected client with a free port gets an
            // entry, and false is returned when there is none.
            foreach (ICtrlRemoteClient client in m_SelectedRemoteClients)
            {
                if (client != null && client.AtLeastOnePortFree())
                {
                    ICtrlRemoteClientPort port = CtrlFactory.Instance.CreateICtrlRemoteClientPort(m_LogType);
                    port.NumUser = client.NumUser;
                    port.MachineName = client.MachineName;
                    port.parentRemoteClient = client;
                    // Takes the first free port in the order GetFreePorts returns; if the list is
                    // null or empty, port.Port keeps whatever value the factory gave it.
                    List<string> freePorts = client.GetFreePorts(null);
                    if (freePorts != null && freePorts.Count > 0)
                    {
                        port.Port = freePorts[0];
                    }
                    // The first value of ApplicationTypeValues is the default type for a new
                    // entry.
                    port.Type = port.ApplicationTypeValues[0];
                    // Must follow the port assignment above, so the remote config copies the
                    // chosen free port and not an earlier value.
                    port.RemoteConfig.ComPort = port.Port;
                    port.RemoteConfig.Type = "P";
                    port.RemoteConfig.Name = "new entry";
                    // The new entry is only in the client's list from here on; the port object
                    // itself is kept just as NewPortEntry for the pages.
                    client.IPDirectorConfig.RemoteConfigList.Add(port.RemoteConfig);
                    NewPortEntry = port;
                    ModifyPorts = true;
                    return true;
                }
            }
            return false;
        }

        public void DeleteRemoteClientPortEntry(ICtrlRemoteClientPort _remoteClientPort)
        {
            if (_remoteClientPort != null)
            {
                // The port knows its owning client through parentRemoteClient, which
                // AddRemoteClientPortEntry sets; both the remote config and the VTR entry of the
                // port are removed from that client, each only when the matching config exists.
                ICtrlRemoteClient client = _remoteClientPort.parentRemoteClient;
                if (client != null && client.IPDirectorConfig != null)
                {
                    client.IPDirectorConfig.RemoteConfigList.Remove(_remoteClientPort.RemoteConfig);
                }
                if (client != null && client.VtrEngineConfig != null)
                {
                    client.VtrEngineConfig.VtrEntries.Remove(_remoteClientPort.VtrConfig);
                }
                // Set for any non-null port, even when it had no parent client and nothing was
                // removed.
                ModifyPorts = true;
                if (NewPortEntry == _remoteClientPort)
                {
                    NewPortEntry = null;
                }
            }
        }

        /// <summary>
        /// Clean mode: the whole configuration is written again, on every client chosen anew.
        /// </summary>
        public bool Clean()
        {
            // Sets all four change flags to true and empties the selection, so the clients to
            // write must be chosen again before applying; always returns true.
            CleanMode = true;
            ApplyAllUpdates = true;
            ChangeDatabase = true;
            ChangeWorkgroup = true;
            m_SelectedRemoteClients.Clear();
            RaisePropertyChangedOnSelectedRemoteClients();
            return true;
        }

        /// <summary>
        /// Stand-alone mode: this computer alone is configured, everything written again.
        /// </summary>
        public bool StandAlone()
        {
            // Unlike Clean, CleanMode is turned off while all updates, database and workgroup are
            // still written.
            CleanMode = false;
            ApplyAllUpdates = true;
            ChangeDatabase = true;
            ChangeWorkgroup = true;
            m_SelectedRemoteClients.Clear();
            // Every client whose IsLocalMachine is true is selected, so the selection can hold
            // zero, one or several clients; the earlier selection is discarded first.
            foreach (ICtrlRemoteClient client in m_RemoteClients)
            {
                if (client != null && client.IsLocalMachine)
                {
                    m_SelectedRemoteClients.Add(client);
                }
            }
            RaisePropertyChangedOnSelectedRemoteClients();
            return true;
        }
        #endregion

        #region DataBase
        /// <summary>
        /// Values go through the property setters, so each field that differs from its current
        /// value raises a notification; fields that are equal stay silent.
        /// </summary>
        public override void From(ILogicSmallConfig _obj)
        {
            try
            {
                // Stored before any read, so a null argument leaves SourceSmallConfig null and
                // then fails on the next line; the exception is only logged. An exception part way
                // through leaves the earlier fields updated and the later ones with their previous
                // values.
                SourceSmallConfig = _obj;
                IPAddress address;
                DatabaseServerIPAddress = IPAddress.TryParse(_obj.DatabaseServerIPAddress, out address) ? address : null;
                DatabaseServerName = _obj.DatabaseServerName;
                WorkgroupName = _obj.WorkgroupName;
                ForceReordering = _obj.ForceReordering;
                RequireApplicationStop = _obj.RequireApplicationStop;
                ChangeDatabase = _obj.ChangeDatabase;
                ChangeWorkgroup = _obj.ChangeWorkgroup;
                ModifyPorts = _obj.ModifyPorts;
                ModifyIPDrive = _obj.ModifyIPDrive;
                CheckUncheckClients = _obj.CheckUncheckClients;
                ApplyAllUpdates = _obj.ApplyAllUpdates;
                CleanMode = _obj.CleanMode;
                OtherXmlUnits = _obj.OtherXmlUnits;
                m_Users.From(_obj.Users);
                m_Targets.From(_obj.Targets);
                m_Layouts.From(_obj.Layouts);
                m_XMLUnits.From(_obj.XMLUnits);
                m_Nearlines.From(_obj.Nearlines);
                m_RemoteClients.From(_obj.RemoteClients);
                m_SelectedRemoteClients.From(_obj.SelectedRemoteClients);
                m_UserProfiles.From(_obj.UserProfiles);
                m_Warnings.From(_obj.Warnings);
                m_LayoutFolders.From(_obj.LayoutFolders);
                // Loaded from the same RemoteClients list as m_RemoteClients above, giving the
                // second collection that To never reads.
                m_InitialRemoteClients.From(_obj.RemoteClients);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override ILogicSmallConfig To()
        {
            try
            {
                // With no earlier From, a new logic object is created, so To never returns null
                // unless the factory call itself fails.
                if (SourceSmallConfig == null)
                {
                    SourceSmallConfig = LogicFactory.Instance.CreateILogicSmallConfig(m_LogType);
                }
                // The reverse of the parse in From: a null address is written as String.Empty and
                // any other address as its ToString text, so a host name typed in the address
                // field in the logic object does not survive a From and To round trip.
                SourceSmallConfig.DatabaseServerIPAddress = DatabaseServerIPAddress == null ? String.Empty : DatabaseServerIPAddress.ToString();
                SourceSmallConfig.DatabaseServerName = DatabaseServerName;
                SourceSmallConfig.WorkgroupName = WorkgroupName;
                SourceSmallConfig.ForceReordering = ForceReordering;
                SourceSmallConfig.RequireApplicationStop = RequireApplicationStop;
                SourceSmallConfig.ChangeDatabase = ChangeDatabase;
                SourceSmallConfig.ChangeWorkgroup = ChangeWorkgroup;
                SourceSmallConfig.ModifyPorts = ModifyPorts;
                SourceSmallConfig.ModifyIPDrive = ModifyIPDrive;
                SourceSmallConfig.CheckUncheckClients = CheckUncheckClients;
                SourceSmallConfig.ApplyAllUpdates = ApplyAllUpdates;
                SourceSmallConfig.CleanMode = CleanMode;
                SourceSmallConfig.OtherXmlUnits = OtherXmlUnits;
                // Each collection's To result is wrapped in a new List, so the logic object gets
                // fresh list instances rather than the controller collections themselves.
                SourceSmallConfig.Users = new List<ILogicUser>(m_Users.To());
                SourceSmallConfig.Targets = new List<ILogicTarget>(m_Targets.To());
                SourceSmallConfig.Layouts = new List<ILogicLayout>(m_Layouts.To());
                SourceSmallConfig.XMLUnits = new List<ILogicXMLUnit>(m_XMLUnits.To());
                SourceSmallConfig.Nearlines = new List<ILogicStorage>(m_Nearlines.To());
                SourceSmallConfig.RemoteClients = new List<ILogicRemoteClient>(m_RemoteClients.To());
                // Only the collections that From reads are written back; the selection indexes,
                // the new entries, the IPDrive-tab selection and m_InitialRemoteClients stay on
                // the controller side.
                SourceSmallConfig.SelectedRemoteClients = new List<ILogicRemoteClient>(m_SelectedRemoteClients.To());
                SourceSmallConfig.UserProfiles = new List<ILogicUser>(m_UserProfiles.To());
                SourceSmallConfig.Warnings = new List<ILogicSmallConfigWarning>(m_Warnings.To());
                SourceSmallConfig.LayoutFolders = new List<ILogicLayoutFolder>(m_LayoutFolders.To());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // After a logged exception the returned object holds the fields written before the
            // failure and the old values of the rest.
            return SourceSmallConfig;
        }

        /// <summary>
        /// Nothing is released here; the collections and the logic object are not disposed by this
        /// class.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        }
        #endregion
    }
}
